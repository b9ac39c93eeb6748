namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PotentialHOSDriveTimeViolationDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.D" +
        "ataContracts.ResourceExceptionRuleFunctions")]
    public class PotentialHOSDriveTimeViolationDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan PotentialDriveTimeViolationTimeField;
        
        /// <summary>
        /// Initializes a new instance of the PotentialHOSDriveTimeViolationDescriptor class.
        /// </summary>
        public PotentialHOSDriveTimeViolationDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PotentialDriveTimeViolationTime
        {
            get
            {
                return this.PotentialDriveTimeViolationTimeField;
            }
            set
            {
                this.PotentialDriveTimeViolationTimeField = value;
            }
        }
    }
}
