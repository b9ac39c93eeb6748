using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Helper to retrieve URLs
    /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UrlSet", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class UrlSet : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        [System.Runtime.Serialization.OptionalField]
        private string mapRenderingServiceField;
        [System.Runtime.Serialization.OptionalField]
        private string mappingServiceField;
        [System.Runtime.Serialization.OptionalField]
        private string routingServiceField;
        /// <summary>
        /// Specifies the URL of the map rendering service.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapRenderingService
        {
            get
            {
                return this.mapRenderingServiceField;
            }
            set
            {
                this.mapRenderingServiceField = value;
            }
        }

        /// <summary>
        /// Specifies the URL of the mapping service.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MappingService
        {
            get
            {
                return this.mappingServiceField;
            }
            set
            {
                this.mappingServiceField = value;
            }
        }

        /// <summary>
        /// Specifies the URL of the routing service.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoutingService
        {
            get
            {
                return this.routingServiceField;
            }
            set
            {
                this.routingServiceField = value;
            }
        }

        [NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

    }

}
