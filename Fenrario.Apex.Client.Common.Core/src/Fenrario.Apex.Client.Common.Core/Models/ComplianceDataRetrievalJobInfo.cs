#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComplianceDataRetrievalJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class ComplianceDataRetrievalJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private DVIRResult[] DVIREntitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PercentCompleteField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DVIRResult[] DVIREntities {
            get {
                return this.DVIREntitiesField;
            }
            set {
                this.DVIREntitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
    }
}
