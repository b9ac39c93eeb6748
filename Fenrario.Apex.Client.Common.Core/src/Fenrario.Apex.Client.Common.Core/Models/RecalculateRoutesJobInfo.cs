using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="RecalculateRoutesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class RecalculateRoutesJobInfo : JobInfo
    {
        
        [OptionalField()]
        private double PercentCompleteField;
        
        [OptionalField()]
        private RecalculateRoutesJobResult ResultField;

        [DataMemberAttribute()]
        public double PercentComplete
        {
            get
            {
                return this.PercentCompleteField;
            }
            set
            {
                this.PercentCompleteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public RecalculateRoutesJobResult Result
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
    }
}
