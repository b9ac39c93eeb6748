using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines the error code returned by the TravelPath operation.
    /// </summary>
    [DataContract(Name = "TravelPathErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TravelPathErrorCode
    {
        /// <summary>
        /// No error occurred.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// No path could be found.
        /// </summary>
        [EnumMember]
        NoPath,

        /// <summary>
        /// Time of day restriction violation.
        /// </summary>
        [EnumMember]
        TimeOfDayRestrictionViolation,

        /// <summary>
        /// Restriction violation.
        /// </summary>
        [EnumMember]
        RestrictionViolation,
    }
}
