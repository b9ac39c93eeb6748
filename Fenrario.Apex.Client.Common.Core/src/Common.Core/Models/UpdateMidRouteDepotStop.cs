namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="UpdateMidRouteDepotStop", Namespace="http://fenrario.com/apex/")]
    public partial class UpdateMidRouteDepotStop : object, IExtensibleDataObject {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;
        
        [OptionalField()]
        private SaveMidRouteDepotStopArgs midRouteDepotStopArgsField;
        
        [OptionalField()]
        private DomainInstance owningRouteInstanceField;
        
        [OptionalField()]
        private RouteRetrievalOptions[] retrievalOptionsField;
        
        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        public ExtensionDataObject ExtensionData {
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
        [DataMemberAttribute()]
        public RegionContext context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the midRouteDepotStopArgs.
        /// </summary>
        [DataMemberAttribute()]
        public SaveMidRouteDepotStopArgs midRouteDepotStopArgs {
            get {
                return this.midRouteDepotStopArgsField;
            }
            set {
                this.midRouteDepotStopArgsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the owningRouteInstance.
        /// </summary>
        [DataMemberAttribute()]
        public DomainInstance owningRouteInstance {
            get {
                return this.owningRouteInstanceField;
            }
            set {
                this.owningRouteInstanceField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the retrieval options.
        /// </summary>
        [DataMemberAttribute()]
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
