namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdjustServiceTimesForStops", Namespace="http://fenrario.com/apex/")]
    public partial class AdjustServiceTimesForStops : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext contextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance owningRouteInstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] stopEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptionsField;
        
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
        /// Gets or sets the OwningRoute instance.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance owningRouteInstance {
            get {
                return this.owningRouteInstanceField;
            }
            set {
                this.owningRouteInstanceField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the stopEntityKeys.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] stopEntityKeys {
            get {
                return this.stopEntityKeysField;
            }
            set {
                this.stopEntityKeysField = value;
            }
        }

        /// <summary>
        /// Gets or sets the Adjust Fixed ServiceTime options.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptions
        {
            get
            {
                return this.adjustFixedServiceTimeOptionsField;
            }
            set
            {
                this.adjustFixedServiceTimeOptionsField = value;
            }
        }

        /// <summary>
        /// Gets or sets the Adjust PerUnit ServiceTime options.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptions
        {
            get
            {
                return this.adjustPerUnitServiceTimeOptionsField;
            }
            set
            {
                this.adjustPerUnitServiceTimeOptionsField = value;
            }
        }

        /// <summary>
        /// Gets or sets the retrieval options.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public RouteRetrievalOptions[] retrievalOptions
        {
            get
            {
                return this.retrievalOptionsField;
            }
            set
            {
                this.retrievalOptionsField = value;
            }
        }
    }
}
