namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PotentialHOSDutyTimeViolationDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.D" +
        "ataContracts.ResourceExceptionRuleFunctions")]
    public class PotentialHOSDutyTimeViolationDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan PotentialDutyTimeViolationTimeField;
        
        /// <summary>
        /// Initializes a new instance of the PotentialHOSDutyTimeViolationDescriptor class.
        /// </summary>
        public PotentialHOSDutyTimeViolationDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PotentialDutyTimeViolationTime
        {
            get
            {
                return this.PotentialDutyTimeViolationTimeField;
            }
            set
            {
                this.PotentialDutyTimeViolationTimeField = value;
            }
        }
    }
}
