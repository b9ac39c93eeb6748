namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="FormControlResponseInspectionValue", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FormControlResponseInspectionValue : FormControlResponseValue {
        
        [OptionalField()]
        private bool IsPositiveField;
        
        [OptionalField()]
        private string TextValueField;
        
        [DataMemberAttribute()]
        public bool IsPositive {
            get {
                return this.IsPositiveField;
            }
            set {
                this.IsPositiveField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TextValue {
            get {
                return this.TextValueField;
            }
            set {
                this.TextValueField = value;
            }
        }
    }
}
