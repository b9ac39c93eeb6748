namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="InsertMaintenanceStop", Namespace="http://fenrario.com/apex/")]
    public partial class InsertMaintenanceStop : object, IExtensibleDataObject {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private SaveMaintenanceStopArgs maintenanceStopArgsField;

        [OptionalField()]
        private Placement placementField;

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
        /// Gets or sets the maintenanceStopArgs.
        /// </summary>
        [DataMemberAttribute()]
        public SaveMaintenanceStopArgs maintenanceStopArgs {
            get {
                return this.maintenanceStopArgsField;
            }
            set {
                this.maintenanceStopArgsField = value;
            }
        }

        /// <summary>
        /// Gets or sets the placement.
        /// </summary>
        [DataMemberAttribute()]
        public Placement placement {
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
