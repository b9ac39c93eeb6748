namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A result containing the distance calculated and the jurisidctions it traversed
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculateDistanceByJurisdictionResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping." +
        "DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class CalculateDistanceByJurisdictionResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JurisdictionDistance[] JurisdictionDistancesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelPathErrorCode_DestinationPathErrorField;
        
        /// <summary>
        /// A list with total distance data for each jurisdiction the trip has passed
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JurisdictionDistance[] JurisdictionDistances {
            get {
                return this.JurisdictionDistancesField;
            }
            set {
                this.JurisdictionDistancesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelPathErrorCode_DestinationPathError {
            get {
                return this.TravelPathErrorCode_DestinationPathErrorField;
            }
            set {
                this.TravelPathErrorCode_DestinationPathErrorField = value;
            }
        }
        
        /// <summary>
        /// The reason for why a destination for the path failed, or NONE if it did not
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TravelPathErrorCode DestinationPathError {
            get {
			        TravelPathErrorCode enumValue;
			        System.Enum.TryParse(TravelPathErrorCode_DestinationPathError, out enumValue);
			        return enumValue;
			    }
			    set
			    {
			        this.TravelPathErrorCode_DestinationPathError = value.ToString();
			    }
		    }
    }
}
