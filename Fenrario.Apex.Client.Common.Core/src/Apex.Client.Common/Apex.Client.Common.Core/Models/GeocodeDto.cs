namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "CityCenterCandidate", Namespace = "http://dispatch.example/apex/DataContracts/")]
    public class CityCenterCandidate : GeocodeCandidate
    {
        [System.Runtime.Serialization.OptionalField]
        private string CityField;

        [System.Runtime.Serialization.DataMember]
        public string City
        {
            get
            {
                return this.CityField;
            }
            set
            {
                this.CityField = value;
            }
        }

        public CityCenterCandidate()
        {
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "CrossStreetCandidate", Namespace = "http://dispatch.example/apex/DataContracts/")]
    public class CrossStreetCandidate : GeocodeCandidate
    {
        [System.Runtime.Serialization.OptionalField]
        private NetworkArc[] CrossArcsField;

        [System.Runtime.Serialization.DataMember]
        public NetworkArc[] CrossArcs
        {
            get
            {
                return this.CrossArcsField;
            }
            set
            {
                this.CrossArcsField = value;
            }
        }

        public CrossStreetCandidate()
        {
        }
    }
}
