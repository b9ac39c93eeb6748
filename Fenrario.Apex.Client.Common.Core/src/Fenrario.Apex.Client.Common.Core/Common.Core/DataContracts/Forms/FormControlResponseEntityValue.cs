namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="FormControlResponseEntityValue", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FormControlResponseEntityValue : FormControlResponseValue {
        
        [OptionalField()]
        private long EntityKeyField;
        
        [OptionalField()]
        private string IdentifierField;
        
        [DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
            public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
    }
}
