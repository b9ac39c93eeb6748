using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <remarks>
    /// Ordinal values need to match the TimeWindowImportance enum in Fenrario.Apex.Server.Entities.LogicalEntities.
    /// </remarks>
    [DataContract(Name = "TimeWindowImportance", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TimeWindowImportance
    {
        /// <summary>
        /// Value indicating the time window is of lowest importance.
        /// </summary>
        [EnumMember]
        Lowest = -2,

        /// <summary>
        /// Value indicating the time window is of lower importance.
        /// </summary>
        [EnumMember]
        Lower = -1,

        /// <summary>
        /// Value indicating the time window is of normal importance.
        /// </summary>
        [EnumMember]
        Normal = 0,

        /// <summary>
        /// Value indicating the time window is of higher importance.
        /// </summary>
        [EnumMember]
        Higher = 1,

        /// <summary>
        /// Value indicating the time window is of highest importance.
        /// </summary>
        [EnumMember]
        Highest = 2,

        /// <summary>
        /// Value indicating the time window is a must make time window.
        /// </summary>
        [EnumMember]
        MustMake = 3
    }
}
