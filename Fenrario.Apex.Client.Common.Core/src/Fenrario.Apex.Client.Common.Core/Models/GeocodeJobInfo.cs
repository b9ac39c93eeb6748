namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GeocodeJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class GeocodeJobInfo : JobInfo
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GeocodeResult[] ResultsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocodeResult[] Results {
            get {
                return this.ResultsField;
            }
            set {
                this.ResultsField = value;
            }
        }
    }
}
