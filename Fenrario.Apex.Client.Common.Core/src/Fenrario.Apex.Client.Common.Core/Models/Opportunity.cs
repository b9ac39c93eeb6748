namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Opportunity", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Opportunity : AggregateRootEntity 
    {
        [OptionalField]
        private string EndDateField;

        [OptionalField]
        private OpportunityScenario[] ScenariosField;

        [OptionalField]
        private string StartDateField;

        [DataMember]
        public string EndDate
        {
            get { return EndDateField; }
            set { EndDateField = value; }
        }

        [DataMember]
        public OpportunityScenario[] Scenarios
        {
            get { return ScenariosField; }
            set { ScenariosField = value; }
        }

        [DataMember]
        public string StartDate
        {
            get { return StartDateField; }
            set { StartDateField = value; }
        }
    }
}
