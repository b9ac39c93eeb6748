namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveOrderInfos", Namespace="http://fenrario.com/apex/")]
    public class RetrieveOrderInfos : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext regionContextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] serviceLocationEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string startServiceDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string endServiceDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> showPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string distanceUnitField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RegionContext regionContext {
            get {
                return this.regionContextField;
            }
            set {
                this.regionContextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] serviceLocationEntityKeys {
            get {
                return this.serviceLocationEntityKeysField;
            }
            set {
                this.serviceLocationEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string startServiceDate {
            get {
                return this.startServiceDateField;
            }
            set {
                this.startServiceDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string endServiceDate {
            get {
                return this.endServiceDateField;
            }
            set {
                this.endServiceDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Nullable<bool> showPosition {
            get {
                return this.showPositionField;
            }
            set {
                this.showPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string distanceUnit {
            get {
                return this.distanceUnitField;
            }
            set {
                this.distanceUnitField = value;
            }
        }
    }
}
