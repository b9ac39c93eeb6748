namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportTestContainedObjectPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ImportTestContainedObjectPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CategoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CategoryEntityKey {
            get {
                return this.CategoryEntityKeyField;
            }
            set {
                this.CategoryEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
}
