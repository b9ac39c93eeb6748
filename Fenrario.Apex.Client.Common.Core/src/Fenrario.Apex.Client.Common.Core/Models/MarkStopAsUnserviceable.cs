namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkStopAsUnserviceable", Namespace="http://fenrario.com/apex/")]
    public class MarkStopAsUnserviceable : object, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.RegionContext contextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long stopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.MarkStopAsUnserviceableOptions optionsField;
        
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
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance {
            get {
                return this.routeInstanceField;
            }
            set {
                this.routeInstanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long stopEntityKey {
            get {
                return this.stopEntityKeyField;
            }
            set {
                this.stopEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.MarkStopAsUnserviceableOptions options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
    }
}
