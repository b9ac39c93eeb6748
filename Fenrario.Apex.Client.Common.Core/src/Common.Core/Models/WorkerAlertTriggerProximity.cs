using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Indicates what or when the worker is at specified proximity
    /// </summary>
    [DataContract(Name = "WorkerAlertTriggerProximity", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum WorkerAlertTriggerProximity
    {
        /// <summary>
        /// No proximity information.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Tell the specified person when if the vehicle has arrived.
        /// </summary>
        [EnumMember]
        Arrived,

        /// <summary>
        /// Tell the specified person when if the vehicle is arriving.
        /// </summary>
        [EnumMember]
        Arriving,

        /// <summary>
        /// Tell the specified person when if the vehicle is approaching.
        /// </summary>
        [EnumMember]
        Approaching,

        /// <summary>
        /// Tell the specified person when the vehicle is near.
        /// </summary>
        [EnumMember]
        Near,
    }
}
