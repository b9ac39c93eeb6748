using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines the possible UVA classifications.
    /// </summary>
    [DataContract(Name = "UvaClassification", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum UvaClassification
    {
        /// <summary>
        /// Classified to another session
        /// </summary>
        [EnumMember]
        Reclassified,

        /// <summary>
        /// Classified to a pickup or delivery route
        /// </summary>
        [EnumMember]
        Assigned,

        /// <summary>
        /// Classified to the rejected orders session
        /// </summary>
        [EnumMember]
        Rejected,

        /// <summary>
        /// Unclassified
        /// </summary>
        [EnumMember]
        Unassigned,

        /// <summary>
        /// All classifications
        /// </summary>
        [EnumMember]
        All
    }
}
