using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The Vehicle Bus status.
    /// </summary>
    [DataContract(Name = "VehicleBusStatus", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum VehicleBusStatus
    {
        /// <summary>
        /// The Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0, 

        /// <summary>
        /// The Detected
        /// </summary>
        [EnumMember]
        Detected = 1,

        /// <summary>
        /// The NotDetectedVinSent
        /// </summary>
        [EnumMember]
        NotDetectedVinSent = 2,

        /// <summary>
        /// The NotDetectedNoVinConfigured
        /// </summary>
        [EnumMember]
        NotDetectedNoVinConfigured = 3,

        /// <summary>
        /// The Disabled
        /// </summary>
        [EnumMember]
        Disabled = 4
    }
}
