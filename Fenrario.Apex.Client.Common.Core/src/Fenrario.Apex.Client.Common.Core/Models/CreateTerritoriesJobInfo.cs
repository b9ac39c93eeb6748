#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateTerritoriesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class CreateTerritoriesJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private DepotPlannerOrderLocationSummaryResult[] LocationSummaryResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CreateTerritoriesParameters ParametersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CreateTerritoriesResult ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DepotPlannerOrderLocationSummaryResult[] LocationSummaryResult {
            get {
                return this.LocationSummaryResultField;
            }
            set {
                this.LocationSummaryResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CreateTerritoriesParameters Parameters {
            get {
                return this.ParametersField;
            }
            set {
                this.ParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CreateTerritoriesResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
