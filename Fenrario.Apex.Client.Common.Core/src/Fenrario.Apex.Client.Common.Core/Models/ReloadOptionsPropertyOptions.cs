namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "ReloadOptionsPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ReloadOptionsPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool AllConsideredSizesMustMeetMinTripCapacityField;
        [OptionalField]
        private bool AvailableReloadDepotsEntityKeysField;
        [OptionalField]
        private bool CapacityReloadThresholdPercentField;
        [OptionalField]
        private bool ConsiderReloadDepotSkuCostsField;
        [OptionalField]
        private bool ConsiderReloadDepotSkuRestrictionsField;
        [OptionalField]
        private bool EnableCapacityReloadsField;
        [OptionalField]
        private bool EnableRunTimeReloadsField;
        [OptionalField]
        private bool FixedReloadTimeField;
        [OptionalField]
        private bool LoadAction_ReloadActionField;
        [OptionalField]
        private bool MaxRouteQuantityField;
        [OptionalField]
        private bool MaximumNumberOfReloadsField;
        [OptionalField]
        private bool MustMeetAllTripMinimumsField;
        [OptionalField]
        private bool NonGeographicReloadingField;
        [OptionalField]
        private bool ReloadAfterLastStopField;
        [OptionalField]
        private bool TripMaximumPaidTimeField;
        [OptionalField]
        private bool TripMinimumPaidTimeField;
        [OptionalField]
        private bool TripMinimumPercentOfCapacityField;
        [OptionalField]
        private bool UseDepotServiceTimeForReloadTimeField;
        [OptionalField]
        private bool UseMaxRouteQuantitySize1Field;
        [OptionalField]
        private bool UseMaxRouteQuantitySize2Field;
        [OptionalField]
        private bool UseMaxRouteQuantitySize3Field;
        [OptionalField]
        private bool UseOriginAsReloadDepotField;
        [OptionalField]
        private bool VariableReloadTimeField;

        [DataMember]
        public bool AllConsideredSizesMustMeetMinTripCapacity {
            get {
                return AllConsideredSizesMustMeetMinTripCapacityField;
            }
            set {
                AllConsideredSizesMustMeetMinTripCapacityField = value;
            }
        }

        [DataMember]
        public bool AvailableReloadDepotsEntityKeys {
            get {
                return AvailableReloadDepotsEntityKeysField;
            }
            set {
                AvailableReloadDepotsEntityKeysField = value;
            }
        }

        [DataMember]
        public bool CapacityReloadThresholdPercent {
            get {
                return CapacityReloadThresholdPercentField;
            }
            set {
                CapacityReloadThresholdPercentField = value;
            }
        }

        [DataMember]
        public bool ConsiderReloadDepotSkuCosts {
            get {
                return ConsiderReloadDepotSkuCostsField;
            }
            set {
                ConsiderReloadDepotSkuCostsField = value;
            }
        }

        [DataMember]
        public bool ConsiderReloadDepotSkuRestrictions {
            get {
                return ConsiderReloadDepotSkuRestrictionsField;
            }
            set {
                ConsiderReloadDepotSkuRestrictionsField = value;
            }
        }

        [DataMember]
        public bool EnableCapacityReloads {
            get {
                return EnableCapacityReloadsField;
            }
            set {
                EnableCapacityReloadsField = value;
            }
        }

        [DataMember]
        public bool EnableRunTimeReloads {
            get {
                return EnableRunTimeReloadsField;
            }
            set {
                EnableRunTimeReloadsField = value;
            }
        }

        [DataMember]
        public bool FixedReloadTime {
            get {
                return FixedReloadTimeField;
            }
            set {
                FixedReloadTimeField = value;
            }
        }

        [DataMember]
        public bool LoadAction_ReloadAction {
            get {
                return LoadAction_ReloadActionField;
            }
            set {
                LoadAction_ReloadActionField = value;
            }
        }

        [DataMember]
        public bool MaxRouteQuantity {
            get {
                return MaxRouteQuantityField;
            }
            set {
                MaxRouteQuantityField = value;
            }
        }

        [DataMember]
        public bool MaximumNumberOfReloads {
            get {
                return MaximumNumberOfReloadsField;
            }
            set {
                MaximumNumberOfReloadsField = value;
            }
        }

        [DataMember]
        public bool MustMeetAllTripMinimums {
            get {
                return MustMeetAllTripMinimumsField;
            }
            set {
                MustMeetAllTripMinimumsField = value;
            }
        }

        [DataMember]
        public bool NonGeographicReloading {
            get {
                return NonGeographicReloadingField;
            }
            set {
                NonGeographicReloadingField = value;
            }
        }

        [DataMember]
        public bool ReloadAfterLastStop {
            get {
                return ReloadAfterLastStopField;
            }
            set {
                ReloadAfterLastStopField = value;
            }
        }

        [DataMember]
        public bool TripMaximumPaidTime {
            get {
                return TripMaximumPaidTimeField;
            }
            set {
                TripMaximumPaidTimeField = value;
            }
        }

        [DataMember]
        public bool TripMinimumPaidTime {
            get {
                return TripMinimumPaidTimeField;
            }
            set {
                TripMinimumPaidTimeField = value;
            }
        }

        [DataMember]
        public bool TripMinimumPercentOfCapacity {
            get {
                return TripMinimumPercentOfCapacityField;
            }
            set {
                TripMinimumPercentOfCapacityField = value;
            }
        }

        [DataMember]
        public bool UseDepotServiceTimeForReloadTime {
            get {
                return UseDepotServiceTimeForReloadTimeField;
            }
            set {
                UseDepotServiceTimeForReloadTimeField = value;
            }
        }

        [DataMember]
        public bool UseMaxRouteQuantitySize1 {
            get {
                return UseMaxRouteQuantitySize1Field;
            }
            set {
                UseMaxRouteQuantitySize1Field = value;
            }
        }

        [DataMember]
        public bool UseMaxRouteQuantitySize2 {
            get {
                return UseMaxRouteQuantitySize2Field;
            }
            set {
                UseMaxRouteQuantitySize2Field = value;
            }
        }

        [DataMember]
        public bool UseMaxRouteQuantitySize3 {
            get {
                return UseMaxRouteQuantitySize3Field;
            }
            set {
                UseMaxRouteQuantitySize3Field = value;
            }
        }

        [DataMember]
        public bool UseOriginAsReloadDepot {
            get {
                return UseOriginAsReloadDepotField;
            }
            set {
                UseOriginAsReloadDepotField = value;
            }
        }

        [DataMember]
        public bool VariableReloadTime {
            get {
                return VariableReloadTimeField;
            }
            set {
                VariableReloadTimeField = value;
            }
        }
        
        [DataMember]
        public bool ReloadAction {
            get {
                return this.LoadAction_ReloadAction;
            }
            set {
                this.LoadAction_ReloadAction = value;
            }
        }
    }
}
