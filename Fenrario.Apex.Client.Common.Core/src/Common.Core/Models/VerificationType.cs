using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Types of verification
    /// </summary>
    [DataContract(Name = "VerificationType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum VerificationType
    {
        /// <summary>
        /// Scan On 
        /// </summary>
        [EnumMember]
        ScanOn = 0,

        /// <summary>
        ///  Pickup 
        /// </summary>
        [EnumMember]
        Pickup = 1,

        /// <summary>
        ///  Delivery 
        /// </summary>
        [EnumMember]
        Delivery = 2,

        /// <summary>
        /// Scan Off
        /// </summary>
        [EnumMember]
        ScanOff = 3
    }
}
