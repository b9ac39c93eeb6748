using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ProcessMobileDeviceActionsWithResults", Namespace="http://fenrario.com/apex/")]
    [Serializable()]
    public class ProcessMobileDeviceActionsWithResults : object, IExtensibleDataObject {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private RegionContext regionContextField;
        
        [OptionalFieldAttribute()]
        private long deviceEntityKeyField;
        
        [OptionalFieldAttribute()]
        private DomainInstance routeInstanceField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<long> workerEntityKeyField;
        
        [OptionalFieldAttribute()]
        private MobileDeviceAction[] actionsField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public RegionContext regionContext {
            get {
                return this.regionContextField;
            }
            set {
                this.regionContextField = value;
            }
        }
        
        [DataMemberAttribute(Order=1)]
        public long deviceEntityKey {
            get {
                return this.deviceEntityKeyField;
            }
            set {
                this.deviceEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute(Order=2)]
        public DomainInstance routeInstance {
            get {
                return this.routeInstanceField;
            }
            set {
                this.routeInstanceField = value;
            }
        }
        
        [DataMemberAttribute(Order=3)]
        public System.Nullable<long> workerEntityKey {
            get {
                return this.workerEntityKeyField;
            }
            set {
                this.workerEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute(Order=4)]
        public MobileDeviceAction[] actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
    }
}
