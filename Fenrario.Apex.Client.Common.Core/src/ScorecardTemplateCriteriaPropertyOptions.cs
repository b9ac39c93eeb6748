#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScorecardTemplateCriteriaPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ScorecardTemplateCriteriaPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxScoreThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinScoreThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResourceExceptionRuleEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WeightingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxScoreThreshold {
            get {
                return this.MaxScoreThresholdField;
            }
            set {
                this.MaxScoreThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinScoreThreshold {
            get {
                return this.MinScoreThresholdField;
            }
            set {
                this.MinScoreThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResourceExceptionRuleEntityKey {
            get {
                return this.ResourceExceptionRuleEntityKeyField;
            }
            set {
                this.ResourceExceptionRuleEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Scale {
            get {
                return this.ScaleField;
            }
            set {
                this.ScaleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Weighting {
            get {
                return this.WeightingField;
            }
            set {
                this.WeightingField = value;
            }
        }
    }
}

#pragma warning restore 1591
