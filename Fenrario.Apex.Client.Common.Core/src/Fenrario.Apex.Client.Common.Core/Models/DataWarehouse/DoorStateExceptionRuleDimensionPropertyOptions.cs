namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DoorStateExceptionRuleDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
    public class DoorStateExceptionRuleDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuleDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuleIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuleDescription {
            get {
                return this.RuleDescriptionField;
            }
            set {
                this.RuleDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuleIdentifier {
            get {
                return this.RuleIdentifierField;
            }
            set {
                this.RuleIdentifierField = value;
            }
        }
    }
}
