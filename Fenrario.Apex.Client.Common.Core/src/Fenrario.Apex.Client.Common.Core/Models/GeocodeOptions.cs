namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// Geocoding options
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GeocodeOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataCo" +
        "ntracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class GeocodeOptions : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GeocoderVendor GeocoderVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyInclusionMode NetworkArcCandidatePropertyInclusionModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkArcCandidatePropertyOptions NetworkArcCandidatePropertyOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyInclusionMode NetworkPOICandidatePropertyInclusionModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkPOICandidatePropertyOptions NetworkPOICandidatePropertyOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyInclusionMode NetworkPointAddressCandidatePropertyInclusionModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkPointAddressCandidatePropertyOptions NetworkPointAddressCandidatePropertyOptionsField;
        
        /// <summary>
        /// Geocoder vendor
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocoderVendor GeocoderVendor {
            get {
                return this.GeocoderVendorField;
            }
            set {
                this.GeocoderVendorField = value;
            }
        }
        
        /// <summary>
        /// Network Arc Candidate Property Inclusion Mode
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyInclusionMode NetworkArcCandidatePropertyInclusionMode {
            get {
                return this.NetworkArcCandidatePropertyInclusionModeField;
            }
            set {
                this.NetworkArcCandidatePropertyInclusionModeField = value;
            }
        }
        
        /// <summary>
        /// Network Arc Candidate Property Options
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkArcCandidatePropertyOptions NetworkArcCandidatePropertyOptions {
            get {
                return this.NetworkArcCandidatePropertyOptionsField;
            }
            set {
                this.NetworkArcCandidatePropertyOptionsField = value;
            }
        }
        
        /// <summary>
        /// Network POI Candidate Property Inclusion Mode
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyInclusionMode NetworkPOICandidatePropertyInclusionMode {
            get {
                return this.NetworkPOICandidatePropertyInclusionModeField;
            }
            set {
                this.NetworkPOICandidatePropertyInclusionModeField = value;
            }
        }
        
        /// <summary>
        /// Network POI Candidate Property Options
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkPOICandidatePropertyOptions NetworkPOICandidatePropertyOptions {
            get {
                return this.NetworkPOICandidatePropertyOptionsField;
            }
            set {
                this.NetworkPOICandidatePropertyOptionsField = value;
            }
        }
        
        /// <summary>
        /// Network Point Address Candidate Property Inclusion Mode
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyInclusionMode NetworkPointAddressCandidatePropertyInclusionMode {
            get {
                return this.NetworkPointAddressCandidatePropertyInclusionModeField;
            }
            set {
                this.NetworkPointAddressCandidatePropertyInclusionModeField = value;
            }
        }
        
        /// <summary>
        /// Network Point Address Candidate Property Options
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkPointAddressCandidatePropertyOptions NetworkPointAddressCandidatePropertyOptions {
            get {
                return this.NetworkPointAddressCandidatePropertyOptionsField;
            }
            set {
                this.NetworkPointAddressCandidatePropertyOptionsField = value;
            }
        }
    }
}
