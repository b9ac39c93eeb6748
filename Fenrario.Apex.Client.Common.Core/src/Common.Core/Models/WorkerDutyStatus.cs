using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines Duty Status types.
    /// </summary>
    [DataContract(Name = "WorkerDutyStatus", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum WorkerDutyStatus
    {
        /// <summary>
        /// Unknown status type.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// OffDuty Status.
        /// </summary>
        [EnumMember]
        OffDuty,

        /// <summary>
        /// SleeperBerth Status.
        /// </summary>
        [EnumMember]
        SleeperBerth,

        /// <summary>
        /// Driving Status.
        /// </summary>
        [EnumMember]
        Driving,

        /// <summary>
        /// OnDuty Status.
        /// </summary>
        [EnumMember]
        OnDuty
    }
}
