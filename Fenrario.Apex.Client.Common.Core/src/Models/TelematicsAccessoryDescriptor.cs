namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsAccessoryDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class TelematicsAccessoryDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private string SensorValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.TelematicsInputOutputAccessory TelematicsInputOutputAccessoryField;
        
        /// <summary>
        /// Initializes a new instance of the TelematicsAccessoryDescriptor class.
        /// </summary>
        public TelematicsAccessoryDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SensorValue
        {
            get
            {
                return this.SensorValueField;
            }
            set
            {
                this.SensorValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsInputOutputAccessory TelematicsInputOutputAccessory
        {
            get
            {
                return this.TelematicsInputOutputAccessoryField;
            }
            set
            {
                this.TelematicsInputOutputAccessoryField = value;
            }
        }
    }
}
