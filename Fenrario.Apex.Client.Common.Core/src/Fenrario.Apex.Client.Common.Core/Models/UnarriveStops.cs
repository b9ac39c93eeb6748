namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnarriveStops", Namespace="http://fenrario.com/apex/")]
    public class UnarriveStops : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.RegionContext contextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] stopEntityKeysField;
        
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
        public long[] stopEntityKeys {
            get {
                return this.stopEntityKeysField;
            }
            set {
                this.stopEntityKeysField = value;
            }
        }
    }
}
