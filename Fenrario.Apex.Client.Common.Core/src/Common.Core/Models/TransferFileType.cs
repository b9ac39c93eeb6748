using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Types of transfer files supported by the transfer template
    /// </summary>
    [DataContract(Name = "TransferFileType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TransferFileType
    {
        /// <summary>
        /// Fixed length 
        /// </summary>
        [EnumMember]
        FixedLength,

        /// <summary>
        /// Delimited 
        /// </summary>
        [EnumMember]
        Delimited,

        /// <summary>
        /// CSV 
        /// </summary>
        [EnumMember]
        CSV,

        /// <summary>
        /// Excel 
        /// </summary>
        [EnumMember]
        Excel,
        /// <summary>
        /// Values are implicit, running from FixedLength 0 to Import 4, so inserting a member above
        /// renumbers every member after it.
        /// </summary>
        [EnumMember]
        Import,
    }
}
