namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PotentialHOSDutyTimeViolationFunction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.ResourceExceptionRuleFunctions")]
    public partial class PotentialHOSDutyTimeViolationFunction : ResourceExceptionRuleFunction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidBreaksConsideredHosOffDutyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnpaidBreaksConsideredHosOffDutyField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PaidBreaksConsideredHosOffDuty {
            get {
                return this.PaidBreaksConsideredHosOffDutyField;
            }
            set {
                this.PaidBreaksConsideredHosOffDutyField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnpaidBreaksConsideredHosOffDuty {
            get {
                return this.UnpaidBreaksConsideredHosOffDutyField;
            }
            set {
                this.UnpaidBreaksConsideredHosOffDutyField = value;
            }
        }
    }
}
