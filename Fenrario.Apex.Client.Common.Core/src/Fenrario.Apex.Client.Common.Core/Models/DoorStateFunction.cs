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
    [System.Runtime.Serialization.DataContractAttribute(Name="DoorStateFunction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.ResourceExceptionRuleFunctions")]
    public partial class DoorStateFunction : ResourceExceptionRuleFunction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan MinimumDoorOpenDurationField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MinimumDoorOpenDuration {
            get {
                return this.MinimumDoorOpenDurationField;
            }
            set {
                this.MinimumDoorOpenDurationField = value;
            }
        }
    }
}
