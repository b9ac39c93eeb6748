namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InsertRouteDelay", Namespace="http://fenrario.com/apex/")]
    public partial class InsertRouteDelay : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext contextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SaveRouteDelayArgs routeDelayArgsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance placementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteRetrievalOptions[] retrievalOptionsField;
        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the region context.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RegionContext context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the routeDelayArgs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SaveRouteDelayArgs routeDelayArgs {
            get {
                return this.routeDelayArgsField;
            }
            set {
                this.routeDelayArgsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the placement.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public DomainInstance placement {
            get {
                return this.placementField;
            }
            set {
                this.placementField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the retrieval options.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public RouteRetrievalOptions[] retrievalOptions {
            get {
                return this.retrievalOptionsField;
            }
            set {
                this.retrievalOptionsField = value;
            }
        }
    }
}
