namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OpportunityScenario", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class OpportunityScenario : DomainEntity 
    {
        [OptionalField]
        private OpportunityExample[] ExamplesField;

        [OptionalField]
        private string ScenarioType_TypeField;

        [OptionalField]
        private OpportunityMetrics TotalMetricsField;

        [DataMember]
        public OpportunityExample[] Examples
        {
            get { return ExamplesField; }
            set { ExamplesField = value; }
        }

        [DataMember]
        public string ScenarioType_Type
        {
            get { return ScenarioType_TypeField; }
            set { ScenarioType_TypeField = value; }
        }

        [DataMember]
        public OpportunityMetrics TotalMetrics
        {
            get { return TotalMetricsField; }
            set { TotalMetricsField = value; }
        }

        [DataMember]
        public ScenarioType Type
        {
            get
            {
                Enum.TryParse(ScenarioType_Type, out ScenarioType value);
                return value;
            }
            set
            {
                ScenarioType_Type = value.ToString();
            }
        }
    }
}
