namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateConvertedCustomerJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class UpdateConvertedCustomerJobInfo : JobInfo
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OverallPercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessingRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal StagePercentCompleteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverallPercentComplete {
            get {
                return this.OverallPercentCompleteField;
            }
            set {
                this.OverallPercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessingRegionIdentifier {
            get {
                return this.ProcessingRegionIdentifierField;
            }
            set {
                this.ProcessingRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StagePercentComplete {
            get {
                return this.StagePercentCompleteField;
            }
            set {
                this.StagePercentCompleteField = value;
            }
        }
    }
}
