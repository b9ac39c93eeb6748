using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The data types for template properties.
    /// </summary>
    [DataContract(Name = "TransferablePropertyDataType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Transferable")]
    public enum TransferablePropertyDataType
    {
        /// <summary>
        /// String data
        /// </summary>
        [EnumMember]
        String,

        /// <summary>
        /// Time data
        /// </summary>
        [EnumMember]
        Time,

        /// <summary>
        /// Date data
        /// </summary>
        [EnumMember]
        Date,

        /// <summary>
        /// DateTime data
        /// </summary>
        [EnumMember]
        DateTime,

        /// <summary>
        /// Numeric data
        /// </summary>
        [EnumMember]
        Numeric
    }
}
