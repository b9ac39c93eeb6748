namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductTypeRestrictionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ProductTypeRestrictionPropertyOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowDisallow_RuleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProductTypeEntityKeysField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowDisallow_Rule {
            get {
                return this.AllowDisallow_RuleField;
            }
            set {
                this.AllowDisallow_RuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProductTypeEntityKeys {
            get {
                return this.ProductTypeEntityKeysField;
            }
            set {
                this.ProductTypeEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Rule {
            get {
                return this.AllowDisallow_Rule;
            }
            set {
                this.AllowDisallow_Rule = value;
            }
        }
    }
}
