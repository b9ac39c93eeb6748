namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransferResourceEventSet", Namespace="http://fenrario.com/apex/")]
    public class TransferResourceEventSet : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.RegionContext contextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long resourceEventSetEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteInstanceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long resourceEventSetEntityKey {
            get {
                return this.resourceEventSetEntityKeyField;
            }
            set {
                this.resourceEventSetEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteInstance {
            get {
                return this.destinationRouteInstanceField;
            }
            set {
                this.destinationRouteInstanceField = value;
            }
        }
    }
}
