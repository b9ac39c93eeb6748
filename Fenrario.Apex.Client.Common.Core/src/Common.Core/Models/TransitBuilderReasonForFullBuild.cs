using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Enum indicating the reason(s) a TB performed a full build.
    /// </summary>
    [DataContract(Name = "TransitBuilderReasonForFullBuild", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TransitBuilderReasonForFullBuild
    {
        /// <summary>
        /// No reason for a full build.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Changed road points greater than allowed half build count.
        /// </summary>
        [EnumMember]
        ChangedPointsGreaterThanHalf,

        /// <summary>
        /// Changed road points greater than allowed maximum build count.
        /// </summary>
        [EnumMember]
        ChangedPointsGreaterThanMax,

        /// <summary>
        /// Build attribute configurations changed since last successful build
        /// </summary>
        [EnumMember]
        BuildAttributesChanged,

        /// <summary>
        /// Forced full build requested by user.
        /// </summary>
        [EnumMember]
        ForceFullBuild
    }
}
