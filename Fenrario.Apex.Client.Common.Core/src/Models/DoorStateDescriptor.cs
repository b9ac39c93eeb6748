namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DoorStateDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class DoorStateDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan DoorOpenDurationField;
        
        /// <summary>
        /// Initializes a new instance of the DoorStateDescriptor class.
        /// </summary>
        public DoorStateDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan DoorOpenDuration
        {
            get
            {
                return this.DoorOpenDurationField;
            }
            set
            {
                this.DoorOpenDurationField = value;
            }
        }
    }
}
