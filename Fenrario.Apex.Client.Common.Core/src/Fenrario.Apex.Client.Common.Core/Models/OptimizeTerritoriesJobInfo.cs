#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OptimizeTerritoriesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class OptimizeTerritoriesJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private OptimizeTerritoriesResult ResultField;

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
        public OptimizeTerritoriesResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
