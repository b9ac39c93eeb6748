using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="AssignDispatcher", Namespace="http://routing.example/apex/")]
    public class AssignDispatcher : object, IExtensibleDataObject {
        
        [field:NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;
        
        [OptionalField()]
        private DomainInstance[] routeInstancesField;
        
        [OptionalField()]
        private long userEntityKeyField;
        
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
        public DomainInstance[] routeInstances {
            get {
                return this.routeInstancesField;
            }
            set {
                this.routeInstancesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long userEntityKey {
            get {
                return this.userEntityKeyField;
            }
            set {
                this.userEntityKeyField = value;
            }
        }
    }
}

#pragma warning restore 1591
