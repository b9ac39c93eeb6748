using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="AcknowledgeUnknownStops", Namespace="http://routing.example/apex/")]
    public class AcknowledgeUnknownStops : object, IExtensibleDataObject {
        
        [field:NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;
        
        [OptionalField()]
        private DomainInstance owningRouteInstanceField;
        
        [OptionalField()]
        private long[] stopEntityKeysField;
        
        [OptionalField()]
        private bool acknowledgedField;
        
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
        public DomainInstance owningRouteInstance {
            get {
                return this.owningRouteInstanceField;
            }
            set {
                this.owningRouteInstanceField = value;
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
        
        [DataMemberAttribute(Order=3)]
        public bool acknowledged {
            get {
                return this.acknowledgedField;
            }
            set {
                this.acknowledgedField = value;
            }
        }
    }
}

#pragma warning restore 1591
