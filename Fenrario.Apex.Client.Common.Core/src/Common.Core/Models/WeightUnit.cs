using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Possible values for weight units.
    /// </summary>
    [DataContract(Name = "WeightUnit", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum WeightUnit
    {
        /// <summary>
        /// The ounces weight unit.
        /// </summary>
        [EnumMember]
        Ounces, 

        /// <summary>
        /// The pounds weight unit.
        /// </summary>
        [EnumMember]
        Pounds,

        /// <summary>
        /// The tons weight unit.
        /// </summary>
        [EnumMember]
        Tons,

        /// <summary>
        /// The grams weight unit.
        /// </summary>
        [EnumMember]
        Grams,

        /// <summary>
        /// The kilograms weight unit.
        /// </summary>
        [EnumMember]
        Kilograms,
        /// <summary>
        /// The metric tonnes weight unit.
        /// </summary>
        [EnumMember]
        MetricTonne
    }
}
