namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TemperatureDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class TemperatureDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan DurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsCompletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Temperature TemperatureField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TemperatureLimitType_LimitTypeField;
        
        /// <summary>
        /// Initializes a new instance of the TemperatureDescriptor class.
        /// </summary>
        public TemperatureDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCompleted
        {
            get
            {
                return this.IsCompletedField;
            }
            set
            {
                this.IsCompletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Temperature Temperature
        {
            get
            {
                return this.TemperatureField;
            }
            set
            {
                this.TemperatureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemperatureLimitType_LimitType
        {
            get
            {
                return this.TemperatureLimitType_LimitTypeField;
            }
            set
            {
                this.TemperatureLimitType_LimitTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TemperatureLimitType LimitType
        {
            get
            {
                TemperatureLimitType valueToReturn;
                System.Enum.TryParse(TemperatureLimitType_LimitType, out valueToReturn);
                return valueToReturn;
            }
            set
            {
                TemperatureLimitType_LimitType = value.ToString();
            }
        }
    }
}
