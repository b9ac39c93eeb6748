using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The time unit.
    /// </summary>
    [DataContract(Name = "TimeUnit", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TimeUnit
    {
        /// <summary>
        /// The minute time unit.
        /// </summary>
        [EnumMember]
        Minute, 

        /// <summary>
        /// The hour time unit.
        /// </summary>
        [EnumMember]
        Hour,

        /// <summary>
        /// The day time unit.
        /// </summary>
        [EnumMember]
        Day,

        /// <summary>
        /// The week time unit.
        /// </summary>
        [EnumMember]
        Week,

        /// <summary>
        /// The month time unit.
        /// </summary>
        [EnumMember]
        Month,

        /// <summary>
        /// The quarter time unit.
        /// </summary>
        [EnumMember]
        Quarter,

        /// <summary>
        /// The year time unit.
        /// </summary>
        [EnumMember]
        Year,

        /// <summary>
        /// The forever time unit.
        /// </summary>
        [EnumMember]
        Forever
    }
}
