namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StrategicRoutingJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class StrategicRoutingJobInfo : Fenrario.Apex.Client.Common.Core.Models.JobInfo {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters ParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingResult ResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingStage_StageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters Parameters {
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
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingResult Result {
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
        public Fenrario.Apex.Client.Common.Core.Models.RoutingStage Stage {
            get {
                Fenrario.Apex.Client.Common.Core.Models.RoutingStage enum_value;
                Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.RoutingStage>(this.RoutingStage_Stage,out enum_value);
                return enum_value;
            }
            set {
                this.RoutingStage_Stage = ((Fenrario.Apex.Client.Common.Core.Models.RoutingStage)(value)).ToString();
            }
        }
    }
}
