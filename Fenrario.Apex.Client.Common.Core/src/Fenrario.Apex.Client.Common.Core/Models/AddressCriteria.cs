namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// Data for an address based location
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Da" +
        "taContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class AddressCriteria : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HouseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Locality LocalityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkStreet StreetField;
        
        /// <summary>
        /// House Number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HouseNumber {
            get {
                return this.HouseNumberField;
            }
            set {
                this.HouseNumberField = value;
            }
        }
        
        /// <summary>
        /// Locality
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Locality Locality {
            get {
                return this.LocalityField;
            }
            set {
                this.LocalityField = value;
            }
        }
        
        /// <summary>
        /// Street name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkStreet Street {
            get {
                return this.StreetField;
            }
            set {
                this.StreetField = value;
            }
        }
    }
}
