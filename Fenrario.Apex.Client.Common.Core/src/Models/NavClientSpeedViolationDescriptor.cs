using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavClientSpeedViolationDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class NavClientSpeedViolationDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private Speed AllowedSpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance DistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan DurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Speed MaxViolatingSpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Speed OverLimitThresholdField;
        
        /// <summary>
        /// Initializes a new instance of the NavClientSpeedViolationDescriptor class.
        /// </summary>
        public NavClientSpeedViolationDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed AllowedSpeed
        {
            get
            {
                return this.AllowedSpeedField;
            }
            set
            {
                this.AllowedSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance Distance
        {
            get
            {
                return this.DistanceField;
            }
            set
            {
                this.DistanceField = value;
            }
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
        public Speed MaxViolatingSpeed
        {
            get
            {
                return this.MaxViolatingSpeedField;
            }
            set
            {
                this.MaxViolatingSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed OverLimitThreshold
        {
            get
            {
                return this.OverLimitThresholdField;
            }
            set
            {
                this.OverLimitThresholdField = value;
            }
        }
    }
}
