namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="FormControlResponseBinaryValue", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FormControlResponseBinaryValue : FormControlResponseValue {
        
        [OptionalField()]
        private string BinaryDataTypeField;
        
        [OptionalField()]
        private byte[] BinaryValueField;
        
        [OptionalField()]
        private string TextValueField;
        
        [DataMemberAttribute()]
        public string BinaryDataType {
            get {
                return this.BinaryDataTypeField;
            }
            set {
                this.BinaryDataTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte[] BinaryValue {
            get {
                return this.BinaryValueField;
            }
            set {
                this.BinaryValueField = value;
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
