namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class contains a summary of the client application's installation information.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Login", Name = "ClientInstallInfo")]
    public class ClientInstallInfo : IExtensibleDataObject
    {
        /// <summary>
        /// Skipped by [Serializable] runtime serialization, so unknown members held here are
        /// dropped when the object is serialized that way. Data contract serialization still
        /// round-trips them through ExtensionData.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionData;

        /// <summary>
        /// Gets or sets the data of members this contract version does not know.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            // Copying this value to another instance carries the unknown members along when that
            // instance is sent back.
            get { return extensionData; }
            set { extensionData = value; }
        }

        /// <summary>
        /// Gets or sets the Client Application Build Type (Debug or Release).
        /// </summary>
        [DataMember()]
        public string BuildType { get; set; }
        
        /// <summary>
        /// Gets or sets the absolute URL of the culture-specific installation package.
        /// </summary>
        [DataMember()]
        public string CultureUrl { get; set; }

        /// <summary>
        /// Gets or sets the version of the culture-specific installation package.
        /// </summary>
        [DataMember()]
        public string CultureVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the absolute URL of the client application installation package.
        /// </summary>
        [DataMember()]
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the version of the client application installation package.
        /// </summary>
        [DataMember()]
        public string Version { get; set; }
    }
}
