using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="RetrieveAssociatedStops", Namespace="http://routing.example/apex/")]
    public class RetrieveAssociatedStops : object, IExtensibleDataObject {
        
        [field:NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;
        
        [OptionalField()]
        private DomainInstance routeInstanceField;
        
        [OptionalField()]
        private System.DateTime stationaryEventStartTimestampField;
        
        [OptionalField()]
        private bool ignoreUnknownStopsField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        [DataMemberAttribute()]
        public DomainInstance routeInstance {
            get {
                return this.routeInstanceField;
            }
            set {
                this.routeInstanceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime stationaryEventStartTimestamp {
            get {
                return this.stationaryEventStartTimestampField;
            }
            set {
                this.stationaryEventStartTimestampField = value;
            }
        }
        
        [DataMemberAttribute(Order=3)]
        public bool ignoreUnknownStops {
            get {
                return this.ignoreUnknownStopsField;
            }
            set {
                this.ignoreUnknownStopsField = value;
            }
        }
    }
}

#pragma warning restore 1591
