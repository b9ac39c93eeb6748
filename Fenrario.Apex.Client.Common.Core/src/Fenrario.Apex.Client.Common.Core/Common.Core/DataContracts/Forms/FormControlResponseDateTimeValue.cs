namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="FormControlResponseDateTimeValue", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FormControlResponseDateTimeValue : FormControlResponseValue {
        
        [OptionalField()]
        private System.Nullable<System.DateTime> DateTimeValueField;
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeValue {
            get {
                return this.DateTimeValueField;
            }
            set {
                this.DateTimeValueField = value;
            }
        }
    }
}
