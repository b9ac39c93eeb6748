using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DeleteBusinessUnitJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class DeleteBusinessUnitJobInfo : JobInfo
    {
        [OptionalField()]
        private decimal OverallPercentCompleteField;
        [OptionalField()]
        private DeleteBusinessUnitResult ResultField;
        [OptionalField()]
        private string StageField;
        [OptionalField()]
        private decimal StagePercentCompleteField;
        
        [DataMemberAttribute()]
        public decimal OverallPercentComplete
        {
            get
            {
                return this.OverallPercentCompleteField;
            }
            set
            {
                this.OverallPercentCompleteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public DeleteBusinessUnitResult Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                this.ResultField = value;
            }
        }

        [DataMemberAttribute()]
        public string Stage
        {
            get
            {
                return this.StageField;
            }
            set
            {
                this.StageField = value;
            }
        }
 
        [DataMemberAttribute()]
        public decimal StagePercentComplete
        {
            get
            {
                return this.StagePercentCompleteField;
            }
            set
            {
                this.StagePercentCompleteField = value;
            }
        }
    }
}
