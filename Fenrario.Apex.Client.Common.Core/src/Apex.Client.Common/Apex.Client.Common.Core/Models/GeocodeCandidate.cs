namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "GeocodeCandidate", Namespace = "http://dispatch.example/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownType(typeof(CityCenterCandidate))]
    [System.Runtime.Serialization.KnownType(typeof(CrossStreetCandidate))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkArcCandidate))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkPOICandidate))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkPointAddressCandidate))]
    [System.Runtime.Serialization.KnownType(typeof(PostalCenterCandidate))]
    [System.Runtime.Serialization.KnownType(typeof(PostalDetailCandidate))]
    public class GeocodeCandidate : DataTransferObject
    {
        [System.Runtime.Serialization.OptionalField]
        private Coordinate CoordinateField;

        [System.Runtime.Serialization.OptionalField]
        private string GeocodeAccuracy_QualityField;

        [System.Runtime.Serialization.OptionalField]
        private int ScoreField;

        [System.Runtime.Serialization.DataMember]
        public Coordinate Coordinate
        {
            get
            {
                return this.CoordinateField;
            }
            set
            {
                this.CoordinateField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string GeocodeAccuracy_Quality
        {
            get
            {
                return this.GeocodeAccuracy_QualityField;
            }
            set
            {
                this.GeocodeAccuracy_QualityField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public int Score
        {
            get
            {
                return this.ScoreField;
            }
            set
            {
                this.ScoreField = value;
            }
        }

        /// <summary>
        /// Gets or sets the Quality property.
        /// </summary>
        /// <remarks>
        ///		Backing store eases WCF ServiceFramework save issues.
        /// </remarks>
		[System.Runtime.Serialization.DataMember]
		public GeocodeAccuracy Quality
		{
			get
			{
                GeocodeAccuracy result;
                System.Enum.TryParse<GeocodeAccuracy>(this.GeocodeAccuracy_Quality, out result);
				return result; 
			}
			set 
			{
				this.GeocodeAccuracy_Quality = value.ToString();
			} 
		}

        public GeocodeCandidate()
        {
        }
    }
}
