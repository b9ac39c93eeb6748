namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A point of interest on the Network.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkPOI", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkPOI : INetworkSpatial
    {
        /// <summary>
        /// The house number of the POI.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string HouseNumberField;

        /// <summary>
        /// A region identifier that is associated with the POI.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private Locality LocalityField;

        /// <summary>
        /// A marketing name associated with a POI.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;

        /// <summary>
        /// The network POI type_ type
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkPOIType_TypeField;

        /// <summary>
        /// The phone number
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string PhoneNumberField;

        /// <summary>
        /// The location of the POI.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate PointField;

        /// <summary>
        /// The streets associated with the POI.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private NetworkStreet[] StreetsField;

        /// <summary>
        /// The type specified
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool TypeSpecifiedField;

        /// <summary>
        /// The house number of the POI.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HouseNumber
        {
            get
            {
                return this.HouseNumberField;
            }
            set
            {
                this.HouseNumberField = value;
            }
        }

        /// <summary>
        /// A region identifier that is associated with the POI.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Locality Locality
        {
            get
            {
                return this.LocalityField;
            }
            set
            {
                this.LocalityField = value;
            }
        }

        /// <summary>
        /// A marketing name associated with a POI.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        /// <summary>
        /// The network POI type_ type
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkPOIType_Type
        {
            get
            {
                return this.NetworkPOIType_TypeField;
            }
            set
            {
                this.NetworkPOIType_TypeField = value;
            }
        }

        /// <summary>
        /// The phone number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumber
        {
            get
            {
                return this.PhoneNumberField;
            }
            set
            {
                this.PhoneNumberField = value;
            }
        }

        /// <summary>
        /// The location of the POI.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Point
        {
            get
            {
                return this.PointField;
            }
            set
            {
                this.PointField = value;
            }
        }

        /// <summary>
        /// The streets associated with the POI.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkStreet[] Streets
        {
            get
            {
                return this.StreetsField;
            }
            set
            {
                this.StreetsField = value;
            }
        }

        /// <summary>
        /// The type specified
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TypeSpecified
        {
            get
            {
                return this.TypeSpecifiedField;
            }
            set
            {
                this.TypeSpecifiedField = value;
            }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkPOIType Type
        {
            get
            {
                NetworkPOIType retVal;
                global::System.Enum.TryParse<NetworkPOIType>(this.NetworkPOIType_Type, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkPOIType_Type = value.ToString();
            }
        }
    }
}
