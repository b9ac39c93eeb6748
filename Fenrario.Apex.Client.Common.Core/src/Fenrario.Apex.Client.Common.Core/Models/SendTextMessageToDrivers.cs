using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="SendTextMessageToDrivers", Namespace="http://fenrario.com/apex/")]
    [Serializable()]
    public class SendTextMessageToDrivers : object, IExtensibleDataObject {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private RegionContext contextField;
        
        [OptionalFieldAttribute()]
        private DomainInstance[] routeInstancesField;
        
        [OptionalFieldAttribute()]
        private string messageField;
        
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

        [DataMemberAttribute(Order=2)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
