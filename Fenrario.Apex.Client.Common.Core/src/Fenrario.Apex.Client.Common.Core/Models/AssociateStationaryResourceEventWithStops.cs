using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="AssociateStationaryResourceEventWithStops", Namespace="http://routing.example/apex/")]
    public class AssociateStationaryResourceEventWithStops : object, IExtensibleDataObject {
        
        [field:NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;
        
        [OptionalField()]
        private DomainInstance routeInstanceField;
        
        [OptionalField()]
        private System.DateTime stationaryEventStartTimestampField;
        
        [OptionalField()]
        private long[] stopEntityKeysField;
        
        [OptionalField()]
        private AssociateStationaryResourceEventWithStopsOptions optionsField;
        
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
        
        [DataMemberAttribute()]
        public long[] stopEntityKeys {
            get {
                return this.stopEntityKeysField;
            }
            set {
                this.stopEntityKeysField = value;
            }
        }
        
        [DataMemberAttribute(Order=4)]
        public AssociateStationaryResourceEventWithStopsOptions options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
    }
}

#pragma warning restore 1591
