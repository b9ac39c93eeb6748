namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A DataContract for local search results returned from a Bing Maps REST request
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MapLocalSearchResultData", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mappin" +
        "g.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MapLocalSearchResultData : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject, Fenrario.Apex.Client.Common.Core.Interfaces.IMappable {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressFormattedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double BBoxRadiusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NamedPlace CandidateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocodeAccuracy_QualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ScoreField;
        
        /// <summary>
        /// Formatted address
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressFormatted {
            get {
                return this.AddressFormattedField;
            }
            set {
                this.AddressFormattedField = value;
            }
        }
        
        /// <summary>
        /// Bounding box search radius in the units of the Coordinate class
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BBoxRadius {
            get {
                return this.BBoxRadiusField;
            }
            set {
                this.BBoxRadiusField = value;
            }
        }
        
        /// <summary>
        /// The named place that matched the criteria
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NamedPlace Candidate {
            get {
                return this.CandidateField;
            }
            set {
                this.CandidateField = value;
            }
        }
        
        /// <summary>
        /// Description of the named place
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodeAccuracy_Quality {
            get {
                return this.GeocodeAccuracy_QualityField;
            }
            set {
                this.GeocodeAccuracy_QualityField = value;
            }
        }
        
        /// <summary>
        /// Geocode accuracy, read via property "Quality"
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocodeAccuracy Quality {
            get {
			        GeocodeAccuracy enumValue;
			        System.Enum.TryParse(GeocodeAccuracy_Quality, out enumValue);
			        return enumValue;
			    }
			    set
			    {
			        this.GeocodeAccuracy_Quality = value.ToString();
			    }
		    }
        
        /// <summary>
        /// Coordinates of the place
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Location {
            get {
                return this.LocationField;
            }
            set {
                this.LocationField = value;
            }
        }
        
        /// <summary>
        /// Phone number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                this.PhoneNumberField = value;
            }
        }
        
        /// <summary>
        /// Score assigned by the search
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Score {
            get {
                return this.ScoreField;
            }
            set {
                this.ScoreField = value;
            }
        }
        
        public override string ToString() {
            return this.Description;
        }

        public string MapDescription
        {
            get { return ToString(); }
        }
    }
}
