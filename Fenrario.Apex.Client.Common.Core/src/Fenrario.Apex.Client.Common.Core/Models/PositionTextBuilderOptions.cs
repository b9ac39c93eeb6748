#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PositionTextBuilderOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class PositionTextBuilderOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShouldInterpolateHouseNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShouldPopulateAddressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShouldPopulateClosestCityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShouldPopulateNearbyPOINameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShouldPrioritizePOIAddressField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldInterpolateHouseNumber {
            get {
                return this.ShouldInterpolateHouseNumberField;
            }
            set {
                this.ShouldInterpolateHouseNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldPopulateAddress {
            get {
                return this.ShouldPopulateAddressField;
            }
            set {
                this.ShouldPopulateAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldPopulateClosestCity {
            get {
                return this.ShouldPopulateClosestCityField;
            }
            set {
                this.ShouldPopulateClosestCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldPopulateNearbyPOIName {
            get {
                return this.ShouldPopulateNearbyPOINameField;
            }
            set {
                this.ShouldPopulateNearbyPOINameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldPrioritizePOIAddress {
            get {
                return this.ShouldPrioritizePOIAddressField;
            }
            set {
                this.ShouldPrioritizePOIAddressField = value;
            }
        }
    }
}

#pragma warning restore 1591
