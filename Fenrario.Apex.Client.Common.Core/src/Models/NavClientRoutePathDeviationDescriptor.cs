namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavClientRoutePathDeviationDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class NavClientRoutePathDeviationDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance DeviationDistanceThresholdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate EndDeviationPointField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime EndDeviationTimestampField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance MaxDeviatedDistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TimeInDeviationField;
        
        /// <summary>
        /// Initializes a new instance of the NavClientRoutePathDeviationDescriptor class.
        /// </summary>
        public NavClientRoutePathDeviationDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DeviationDistanceThreshold
        {
            get
            {
                return this.DeviationDistanceThresholdField;
            }
            set
            {
                this.DeviationDistanceThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate EndDeviationPoint
        {
            get
            {
                return this.EndDeviationPointField;
            }
            set
            {
                this.EndDeviationPointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDeviationTimestamp
        {
            get
            {
                return this.EndDeviationTimestampField;
            }
            set
            {
                this.EndDeviationTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance MaxDeviatedDistance
        {
            get
            {
                return this.MaxDeviatedDistanceField;
            }
            set
            {
                this.MaxDeviatedDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TimeInDeviation
        {
            get
            {
                return this.TimeInDeviationField;
            }
            set
            {
                this.TimeInDeviationField = value;
            }
        }
    }
}
