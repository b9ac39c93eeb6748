namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// An vehicle constraint for the Network. Routes can account for vehicle travel restrictions, such as width, length, height and weight. Vehicle constraints can be maintained by the NetworkManager for referencing the Network. 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkVehicleConstraint", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkVehicleConstraint : DataTransferObject
    {
        /// <summary>
        /// The hazmat info
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private NetworkHazmatInfo HazmatInfoField;

        /// <summary>
        /// The network vehicle constraint type_ type
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkVehicleConstraintType_TypeField;

        /// <summary>
        /// The value
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private double ValueField;

        /// <summary>
        /// The value is metric
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool ValueIsMetricField;

        /// <summary>
        /// The hazmat info
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkHazmatInfo HazmatInfo
        {
            get
            {
                return this.HazmatInfoField;
            }
            set
            {
                this.HazmatInfoField = value;
            }
        }

        /// <summary>
        /// The network vehicle constraint type_ type
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkVehicleConstraintType_Type
        {
            get
            {
                return this.NetworkVehicleConstraintType_TypeField;
            }
            set
            {
                this.NetworkVehicleConstraintType_TypeField = value;
            }
        }

        /// <summary>
        /// The value
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }

        /// <summary>
        /// The value is metric
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValueIsMetric
        {
            get
            {
                return this.ValueIsMetricField;
            }
            set
            {
                this.ValueIsMetricField = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the network vehicle constraint.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkVehicleConstraintType Type
        {
            get
            {
                NetworkVehicleConstraintType retVal;
                global::System.Enum.TryParse<NetworkVehicleConstraintType>(this.NetworkVehicleConstraintType_Type, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkVehicleConstraintType_Type = value.ToString();
            }
        }
    }

    /// <summary>
    /// The types classes of hazardous material.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkHazmatInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkHazmatInfo : DataTransferObject
    {
        /// <summary>
        /// The network hazmat mode_ mode
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkHazmatMode_ModeField;

        /// <summary>
        /// The network hazmat type flags_ types
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkHazmatTypeFlags_TypesField;

        /// <summary>
        /// The network hazmat mode_ mode
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkHazmatMode_Mode
        {
            get
            {
                return this.NetworkHazmatMode_ModeField;
            }
            set
            {
                this.NetworkHazmatMode_ModeField = value;
            }
        }

        /// <summary>
        /// The network hazmat type flags_ types
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkHazmatTypeFlags_Types
        {
            get
            {
                return this.NetworkHazmatTypeFlags_TypesField;
            }
            set
            {
                this.NetworkHazmatTypeFlags_TypesField = value;
            }
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkHazmatMode Mode
        {
            get
            {
                NetworkHazmatMode retVal;
                global::System.Enum.TryParse<NetworkHazmatMode>(this.NetworkHazmatMode_Mode, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkHazmatMode_Mode = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the types.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkHazmatTypeFlags Types
        {
            get
            {
                NetworkHazmatTypeFlags retVal;
                global::System.Enum.TryParse<NetworkHazmatTypeFlags>(this.NetworkHazmatTypeFlags_Types, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkHazmatTypeFlags_Types = value.ToString();
            }
        }
    }
}
