using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Verification location
    /// </summary>
    [DataContract(Name = "VerificationLocationType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum VerificationLocationType
    {
        /// <summary>
        /// The none
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Origin
        /// </summary>
        [EnumMember]
        Origin = 1,

        /// <summary>
        /// Stop
        /// </summary>
        [EnumMember]
        Stop = 2,

        /// <summary>
        /// MidrouteDepot
        /// </summary>
        [EnumMember]
        MidrouteDepot = 3,

        /// <summary>
        /// Destination
        /// </summary>
        [EnumMember]
        Destination = 4
    }
}
