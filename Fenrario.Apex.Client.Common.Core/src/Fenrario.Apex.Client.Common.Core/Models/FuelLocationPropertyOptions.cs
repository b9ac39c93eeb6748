namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FuelLocationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FuelLocationPropertyOptions : LocationPropertyOptions {
        [OptionalField]
        private bool AdditionalFixedTravelTimeField;
        [OptionalField]
        private bool FuelPriceField;
        [OptionalField]
        private bool FuelPriceEffectiveDateField;
        [OptionalField]
        private bool UnleadedFuelPriceField;
        [OptionalField]
        private bool UnleadedFuelPriceEffectiveDateField;

        [DataMemberAttribute()]
        public bool AdditionalFixedTravelTime {
            get {
                return this.AdditionalFixedTravelTimeField;
            }
            set {
                this.AdditionalFixedTravelTimeField = value;
            }
        }

        [DataMemberAttribute()]
        public bool FuelPrice {
            get {
                return this.FuelPriceField;
            }
            set {
                this.FuelPriceField = value;
            }
        }

        [DataMemberAttribute()]
        public bool FuelPriceEffectiveDate {
            get {
                return this.FuelPriceEffectiveDateField;
            }
            set {
                this.FuelPriceEffectiveDateField = value;
            }
        }

        [DataMemberAttribute()]
        public bool UnleadedFuelPrice {
            get {
                return this.UnleadedFuelPriceField;
            }
            set {
                this.UnleadedFuelPriceField = value;
            }
        }

        [DataMemberAttribute()]
        public bool UnleadedFuelPriceEffectiveDate {
            get {
                return this.UnleadedFuelPriceEffectiveDateField;
            }
            set {
                this.UnleadedFuelPriceEffectiveDateField = value;
            }
        }
    }
}
