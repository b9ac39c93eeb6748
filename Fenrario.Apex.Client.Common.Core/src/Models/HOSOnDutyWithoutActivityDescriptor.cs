namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HOSOnDutyWithoutActivityDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class HOSOnDutyWithoutActivityDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan OnDutyWithoutActivityTimeField;
        
        /// <summary>
        /// Initializes a new instance of the HOSOnDutyWithoutActivityDescriptor class.
        /// </summary>
        public HOSOnDutyWithoutActivityDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan OnDutyWithoutActivityTime
        {
            get
            {
                return this.OnDutyWithoutActivityTimeField;
            }
            set
            {
                this.OnDutyWithoutActivityTimeField = value;
            }
        }
    }
}
