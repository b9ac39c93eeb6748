using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines DSD Role types.
    /// </summary>
    [DataContract(Name = "WorkerDSDRole", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum WorkerDSDRole
    {
        /// <summary>
        /// None DSD Role.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Driver DSD Role.
        /// </summary>
        [EnumMember]
        Driver,

        /// <summary>
        /// Sales DSD Role.
        /// </summary>
        [EnumMember]
        Sales,

        /// <summary>
        /// Merchandiser DSD Role.
        /// </summary>
        [EnumMember]
        Merchandiser
    }
}
