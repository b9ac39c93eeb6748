namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ResourceEventList", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ResourceEventList : DataTransferObject {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] BytesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResourceEvent[] EventsField;
        
        /// <remarks/>
        [DataMemberAttribute()]
        public byte[] Bytes {
            get {
                return this.BytesField;
            }
            set {
                this.BytesField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public ResourceEvent[] Events {
            get {
                return this.EventsField;
            }
            set {
                this.EventsField = value;
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ScorecardTemplate", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ScorecardTemplate : RegionBasedAggregateRootEntity {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScorecardTemplateCriteria[] CriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScorecardThresholdConfiguration ThresholdConfigurationField;
        
        /// <remarks/>
        [DataMemberAttribute()]
        public ScorecardTemplateCriteria[] Criteria {
            get {
                return this.CriteriaField;
            }
            set {
                this.CriteriaField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public ScorecardThresholdConfiguration ThresholdConfiguration {
            get {
                return this.ThresholdConfigurationField;
            }
            set {
                this.ThresholdConfigurationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ScorecardTemplateCriteria", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ScorecardTemplateCriteria : DomainEntity {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MaxScoreThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MinScoreThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ResourceExceptionRuleEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScorecardTemplateCriteria_CriteriaType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScorecardTemplateCriteria_ScaleType_ScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long WeightingField;
        
        /// <remarks/>
        [DataMemberAttribute()]
        public double MaxScoreThreshold {
            get {
                return this.MaxScoreThresholdField;
            }
            set {
                this.MaxScoreThresholdField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public double MinScoreThreshold {
            get {
                return this.MinScoreThresholdField;
            }
            set {
                this.MinScoreThresholdField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public System.Nullable<long> ResourceExceptionRuleEntityKey {
            get {
                return this.ResourceExceptionRuleEntityKeyField;
            }
            set {
                this.ResourceExceptionRuleEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public string ScorecardTemplateCriteria_CriteriaType_Type {
            get {
                return this.ScorecardTemplateCriteria_CriteriaType_TypeField;
            }
            set {
                this.ScorecardTemplateCriteria_CriteriaType_TypeField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public string ScorecardTemplateCriteria_ScaleType_Scale {
            get {
                return this.ScorecardTemplateCriteria_ScaleType_ScaleField;
            }
            set {
                this.ScorecardTemplateCriteria_ScaleType_ScaleField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public long Weighting {
            get {
                return this.WeightingField;
            }
            set {
                this.WeightingField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public CriteriaType Type {
            get {
                CriteriaType tmpValue;
                System.Enum.TryParse(this.ScorecardTemplateCriteria_CriteriaType_Type, out tmpValue);
                return tmpValue;
            }
            set {
                this.ScorecardTemplateCriteria_CriteriaType_Type = value.ToString();
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public ScaleType Scale {
            get {
                ScaleType tmpValue;
                System.Enum.TryParse(this.ScorecardTemplateCriteria_ScaleType_Scale, out tmpValue);
                return tmpValue;
            }
            set {
                this.ScorecardTemplateCriteria_ScaleType_Scale = value.ToString();
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ScorecardTemplateCriteria.CriteriaType", Namespace="http://fenrario.example/apex/DataContracts/")]
        public enum CriteriaType {
            
            /// <remarks/>
            [EnumMemberAttribute()]
            ResourceExceptionRule,
            
            /// <remarks/>
            [EnumMemberAttribute()]
            IdlingEvent,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ScorecardTemplateCriteria.ScaleType", Namespace="http://fenrario.example/apex/DataContracts/")]
        public enum ScaleType {
            
            /// <remarks/>
            [EnumMemberAttribute()]
            OccurencesPerHundredMiles,
            
            /// <remarks/>
            [EnumMemberAttribute()]
            PercentOfTotalRunTime,
            
            /// <remarks/>
            [EnumMemberAttribute()]
            PercentOfTotalTravelTime,
            
            /// <remarks/>
            [EnumMemberAttribute()]
            PercentOfTotalDistance,
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ScorecardThresholdConfiguration", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ScorecardThresholdConfiguration : DataTransferObject {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HigherThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LowerThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScorecardThresholdConfiguration_Thresholds_ThresholdSchemeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SecondColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ThirdColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TopColorField;
        
        /// <remarks/>
        [DataMemberAttribute()]
        public int HigherThreshold {
            get {
                return this.HigherThresholdField;
            }
            set {
                this.HigherThresholdField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public int LowerThreshold {
            get {
                return this.LowerThresholdField;
            }
            set {
                this.LowerThresholdField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public string ScorecardThresholdConfiguration_Thresholds_ThresholdScheme {
            get {
                return this.ScorecardThresholdConfiguration_Thresholds_ThresholdSchemeField;
            }
            set {
                this.ScorecardThresholdConfiguration_Thresholds_ThresholdSchemeField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public int SecondColor {
            get {
                return this.SecondColorField;
            }
            set {
                this.SecondColorField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public int ThirdColor {
            get {
                return this.ThirdColorField;
            }
            set {
                this.ThirdColorField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public int TopColor {
            get {
                return this.TopColorField;
            }
            set {
                this.TopColorField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public Thresholds ThresholdScheme {
            get {
                Thresholds tmpValue;
                System.Enum.TryParse(this.ScorecardThresholdConfiguration_Thresholds_ThresholdScheme, out tmpValue);
                return tmpValue;
            }
            set {
                this.ScorecardThresholdConfiguration_Thresholds_ThresholdScheme = value.ToString();
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ScorecardThresholdConfiguration.Thresholds", Namespace="http://fenrario.example/apex/DataContracts/")]
        public enum Thresholds {
            
            /// <remarks/>
            [EnumMemberAttribute()]
            NoThresholds = 0,
            
            /// <remarks/>
            [EnumMemberAttribute()]
            OneThreshold = 1,
            
            /// <remarks/>
            [EnumMemberAttribute()]
            TwoThresholds = 2,
        }
    }
}
