#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentTypePropertyOptions", Namespace="http://routing-vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class EquipmentTypePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustServiceTimePercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustTravelTimePerStopField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustTravelTimePerStopDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustTravelTimePercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlternativeDeliveryVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AverageFuelConsumptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CapacityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CarbonFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompartmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.EquipmentTypeCompartmentPropertyOptions CompartmentsOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentClassification_ClassificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExemptFromTollsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FixedCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HourlyCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdlingFuelUsagePerHourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfAxlesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexOneGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PowerUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedCommercialRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedHeightWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedTimeOfDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoRoutingOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoVehicleGroupIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VariableCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WidthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustServiceTimePercent {
            get {
                return this.AdjustServiceTimePercentField;
            }
            set {
                this.AdjustServiceTimePercentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustTravelTimePerStop {
            get {
                return this.AdjustTravelTimePerStopField;
            }
            set {
                this.AdjustTravelTimePerStopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustTravelTimePerStopDistance {
            get {
                return this.AdjustTravelTimePerStopDistanceField;
            }
            set {
                this.AdjustTravelTimePerStopDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustTravelTimePercent {
            get {
                return this.AdjustTravelTimePercentField;
            }
            set {
                this.AdjustTravelTimePercentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlternativeDeliveryVehicle {
            get {
                return this.AlternativeDeliveryVehicleField;
            }
            set {
                this.AlternativeDeliveryVehicleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AverageFuelConsumption {
            get {
                return this.AverageFuelConsumptionField;
            }
            set {
                this.AverageFuelConsumptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Capacity {
            get {
                return this.CapacityField;
            }
            set {
                this.CapacityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CarbonFactor {
            get {
                return this.CarbonFactorField;
            }
            set {
                this.CarbonFactorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Compartments {
            get {
                return this.CompartmentsField;
            }
            set {
                this.CompartmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentTypeCompartmentPropertyOptions CompartmentsOptions {
            get {
                return this.CompartmentsOptionsField;
            }
            set {
                this.CompartmentsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentClassification_Classification {
            get {
                return this.EquipmentClassification_ClassificationField;
            }
            set {
                this.EquipmentClassification_ClassificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExemptFromTolls {
            get {
                return this.ExemptFromTollsField;
            }
            set {
                this.ExemptFromTollsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FixedCost {
            get {
                return this.FixedCostField;
            }
            set {
                this.FixedCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HourlyCost {
            get {
                return this.HourlyCostField;
            }
            set {
                this.HourlyCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IdlingFuelUsagePerHour {
            get {
                return this.IdlingFuelUsagePerHourField;
            }
            set {
                this.IdlingFuelUsagePerHourField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Length {
            get {
                return this.LengthField;
            }
            set {
                this.LengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfAxles {
            get {
                return this.NumberOfAxlesField;
            }
            set {
                this.NumberOfAxlesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneGuid {
            get {
                return this.BelbemexOneGuidField;
            }
            set {
                this.BelbemexOneGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PowerUnit {
            get {
                return this.PowerUnitField;
            }
            set {
                this.PowerUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedCommercialRoads {
            get {
                return this.RestrictedCommercialRoadsField;
            }
            set {
                this.RestrictedCommercialRoadsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedHeightWeight {
            get {
                return this.RestrictedHeightWeightField;
            }
            set {
                this.RestrictedHeightWeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedTimeOfDay {
            get {
                return this.RestrictedTimeOfDayField;
            }
            set {
                this.RestrictedTimeOfDayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoRoutingOptions {
            get {
                return this.BrimetoRoutingOptionsField;
            }
            set {
                this.BrimetoRoutingOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoVehicleGroupId {
            get {
                return this.BrimetoVehicleGroupIdField;
            }
            set {
                this.BrimetoVehicleGroupIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VariableCost {
            get {
                return this.VariableCostField;
            }
            set {
                this.VariableCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Weight {
            get {
                return this.WeightField;
            }
            set {
                this.WeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Classification {
            get {
                return EquipmentClassification_Classification;
            }
            set {
                EquipmentClassification_Classification = value;
            }
        }
    }
}
#pragma warning restore 1591
