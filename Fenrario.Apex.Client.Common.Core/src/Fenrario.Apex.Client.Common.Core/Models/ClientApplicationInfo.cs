namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class contains a summary of the client application's build information.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Login", Name = "ClientApplicationInfo")]
    public class ClientApplicationInfo : IExtensibleDataObject
    {
        /// <summary>
        /// Excluded from [Serializable] runtime serialization. The data contract serializer does
        /// not use this field directly; it fills ExtensionData through IExtensibleDataObject, so
        /// members the server adds to this contract survive a read-modify-send round trip.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionData;

        /// <summary>
        /// Gets or sets the data of members this contract version does not know.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            // Null on a freshly constructed instance.
            get { return extensionData; }
            set { extensionData = value; }
        }

        /// <summary>
        /// Gets or sets the Client Application Build Type (Debug or Release).
        /// </summary>
        [DataMember()]
        public string BuildType { get; set; }
        
        /// <summary>
        /// Gets or sets the Client Application GUID.
        /// </summary>
        [DataMember()]
        public System.Guid ClientApplicationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the client will check for assembly version backwards compatibility with the version of the server.
        /// </summary>
        [DataMember()]
        public bool UseApplicationVersionBackwardsCompatibility { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the client will check for assembly version forward compatibility with the version of the server.
        /// </summary>
        [DataMember()]
        public bool UseApplicationVersionForwardCompatibility { get; set; }
        
        /// <summary>
        /// Gets or sets the Client Application Version.
        /// </summary>
        [DataMember()]
        public string Version { get; set; }
    }
}
