namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RoutingJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RoutingJobInfo : JobInfo
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RoutingParameters ParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RoutingResult ResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingStage_StageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RoutingParameters Parameters {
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
        public RoutingResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoutingStage_Stage {
            get {
                return this.RoutingStage_StageField;
            }
            set {
                this.RoutingStage_StageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RoutingStage Stage {
            get {
                RoutingStage _value;
                System.Enum.TryParse(this.RoutingStage_Stage, out _value);
                return _value;
            }
            set {
                this.RoutingStage_Stage= value.ToString();
            }
        }
    }
}
