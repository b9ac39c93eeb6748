namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class contains the client application's base culture name.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Login", Name = "CultureOptions")]
    public class CultureOptions : IExtensibleDataObject
    {
        /// <summary>
        /// Holds members the server sends that this contract does not declare. It is marked
        /// NonSerialized so [Serializable] runtime serialization skips it.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionData;

        /// <summary>
        /// Gets or sets the data of members this contract version does not know.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            // Clearing this before sending the object back discards those members.
            get { return extensionData; }
            set { extensionData = value; }
        }

        /// <summary>
        /// Gets or sets the Client Application Base Culture Name.
        /// </summary>
        [DataMember()]
        public string Name{ get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the client will check for culture version backwards compatibility with the version of the server.
        /// </summary>
        [DataMember()]
        public bool UseCultureVersionBackwardsCompatibility { get; set; }
        
        /// <summary>
        /// Gets or sets the Client Application Culture-specific resources Version.
        /// </summary>
        [DataMember()]
        public string Version { get; set; }
    }
}
