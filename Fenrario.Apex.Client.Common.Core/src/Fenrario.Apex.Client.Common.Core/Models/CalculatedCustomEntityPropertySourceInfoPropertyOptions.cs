namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculatedCustomEntityPropertySourceInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CalculatedCustomEntityPropertySourceInfoPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomEntityMetaDataEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomEntityPropertyMetaDataEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomEntityMetaDataEntityKey {
            get {
                return this.CustomEntityMetaDataEntityKeyField;
            }
            set {
                this.CustomEntityMetaDataEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomEntityPropertyMetaDataEntityKey {
            get {
                return this.CustomEntityPropertyMetaDataEntityKeyField;
            }
            set {
                this.CustomEntityPropertyMetaDataEntityKeyField = value;
            }
        }
    }
}
