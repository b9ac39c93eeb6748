namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HosRulesValidationResult", Namespace="http://vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class HosRulesValidationResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HosRulesValidationResultMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HosRulesValidationResultType_HosRulesValidationResultTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HosRulesValidationResultMessage {
            get {
                return this.HosRulesValidationResultMessageField;
            }
            set {
                this.HosRulesValidationResultMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HosRulesValidationResultType_HosRulesValidationResultType {
            get {
                return this.HosRulesValidationResultType_HosRulesValidationResultTypeField;
            }
            set {
                this.HosRulesValidationResultType_HosRulesValidationResultTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HosRulesValidationResultType HosRulesValidationResultType {
            get {
                HosRulesValidationResultType value;
                System.Enum.TryParse(this.HosRulesValidationResultType_HosRulesValidationResultType, out value);
                return value;
            }
            set {
                this.HosRulesValidationResultType_HosRulesValidationResultType = value.ToString();
            }
        }
    }
}
