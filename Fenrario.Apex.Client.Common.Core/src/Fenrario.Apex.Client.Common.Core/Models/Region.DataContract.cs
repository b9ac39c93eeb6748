#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// Represents the region class in Apex
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Region", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class Region : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AcknowledgeRouteExceptionsOnArchiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AcknowledgeRouteNotesOnArchiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.ActiveAlertSettings ActiveAlertField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.AutoArriveDepartSettings AutoArriveDepartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.AutonomousOptimizationSettings AutonomousOptimizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessDisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessUnitDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessUnitIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CarrierEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] ChildRegionEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoPilotAllowAutomaticMapUpgradesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoPilotAllowCellularMapDownloadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoPilotAllowTelematicsDevHotspotMapDownloadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CoPilotArrivedStopDistHundredthsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoPilotEnableRouteSyncField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CoPilotRouteSyncNumWaypointsPerStopField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoPilotUseAssignedOT1RoutingProfileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.CombineOrdersSettings CombineOrdersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.ComplianceAddressSettings ComplianceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ComplianceModuleEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double CostOfFuelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.DVIRSettings DVIRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_BusinessWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.DefaultSettings DefaultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.DispatchSettings DispatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayInternationalTimeZonesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.DriverRouteComplianceSettings DriverRouteComplianceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttentionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.HosSettings HosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.IftaSettings IftaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsParentRegionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRootField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTopLevelComplianceRegionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.RegionMatrixOptions MatrixOptionsOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxUrgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.MeasurementOptionsSettings MeasurementOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.MobileDeviceSettings MobileDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.BelbemexNavigationSettings BelbemexNavigationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> BelbemexOneGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OverridableRegionProperties OverriddenPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ParentRegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.PerformanceSettings PerformanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreferredFuelPriceSortOptions_PreferredFuelPriceSortOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Quantities_Field_UnitOfRestrictivenessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Quantities_Field_UnitOfSplitLineItemsOnWholeNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionLevelEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.RegionRestrictedOperatingTimeDetail[] RestrictedOperatingTimesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.RestrictedTravelSpeedsByRoadClass RestrictedTravelSpeedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.RouteAlertOption[] RouteAlertOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.RoutingSessionSettings RoutingSessionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RushHourOverrides_RushHourOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.SearchSettings SearchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance ServiceRadiusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortestDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.MessagingProviderSettings SmsProviderSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SplitLineItemsOnWholeNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.StationaryEventSettings StationaryEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.StopAlertOption[] StopAlertOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.StopQuantityRoundToWholeNumberSettings StopQuantityRoundToWholeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.StopTemplateAlertOption[] StopTemplateAlertOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.StrategicPlanningSettings StrategicPlanningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.StreetSideLocationTravelRules StreetSideTravelRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.TelematicsSettings TelematicsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan TimeLimitToArchiveCompletedRoutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan TimeLimitToArchivePlannedRoutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TransitMatrixBuildRequestSenderEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransitMatrixBuildStatus_TransitMatrixBuildStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TransitMatrixLastBuildCompleteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TransitMatrixLastBuildRequestSendTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TransitMatrixPriorityQueueEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransitMatrixTimeOfDayToSendBuildRequestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.TravelPathCalculatorSettings TravelPathCalculatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.UnassignedOrderGroupAlertOption[] UnassignedOrderGroupAlertOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseLineItemsToCalculateOrderSizesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseSingleFixedServiceTimeForSameCoordinateStopsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.VideoSettings VideoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WarnBeforeDispatchingRouteWithNoEquipmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WarnBeforeDispatchingRouteWithNoWorkerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecOrganizationSidField;
        
        private System.Nullable<System.DateTime> _transitMatrixBuildStartTime;
        
        private Fenrario.Apex.Client.Common.Core.Models.PackageType _defaultPackageType;

        private Fenrario.Apex.Client.Common.Core.Models.Country _country;

        private Fenrario.Apex.Client.Common.Core.Models.Region _parentRegion;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AcknowledgeRouteExceptionsOnArchive {
            get {
                return this.AcknowledgeRouteExceptionsOnArchiveField;
            }
            set {
                this.AcknowledgeRouteExceptionsOnArchiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AcknowledgeRouteNotesOnArchive {
            get {
                return this.AcknowledgeRouteNotesOnArchiveField;
            }
            set {
                this.AcknowledgeRouteNotesOnArchiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.ActiveAlertSettings ActiveAlert {
            get {
                return this.ActiveAlertField;
            }
            set {
                this.ActiveAlertField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.AutoArriveDepartSettings AutoArriveDepart {
            get {
                return this.AutoArriveDepartField;
            }
            set {
                this.AutoArriveDepartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.AutonomousOptimizationSettings AutonomousOptimization {
            get {
                return this.AutonomousOptimizationField;
            }
            set {
                this.AutonomousOptimizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessDisplayName {
            get {
                return this.BusinessDisplayNameField;
            }
            set {
                this.BusinessDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessUnitDescription {
            get {
                return this.BusinessUnitDescriptionField;
            }
            set {
                this.BusinessUnitDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessUnitIdentifier {
            get {
                return this.BusinessUnitIdentifierField;
            }
            set {
                this.BusinessUnitIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CarrierEntityKey {
            get {
                return this.CarrierEntityKeyField;
            }
            set {
                this.CarrierEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] ChildRegionEntityKeys {
            get {
                return this.ChildRegionEntityKeysField;
            }
            set {
                this.ChildRegionEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoPilotAllowAutomaticMapUpgrades {
            get {
                return this.CoPilotAllowAutomaticMapUpgradesField;
            }
            set {
                this.CoPilotAllowAutomaticMapUpgradesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoPilotAllowCellularMapDownload {
            get {
                return this.CoPilotAllowCellularMapDownloadField;
            }
            set {
                this.CoPilotAllowCellularMapDownloadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoPilotAllowTelematicsDevHotspotMapDownload {
            get {
                return this.CoPilotAllowTelematicsDevHotspotMapDownloadField;
            }
            set {
                this.CoPilotAllowTelematicsDevHotspotMapDownloadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CoPilotArrivedStopDistHundredths {
            get {
                return this.CoPilotArrivedStopDistHundredthsField;
            }
            set {
                this.CoPilotArrivedStopDistHundredthsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoPilotEnableRouteSync {
            get {
                return this.CoPilotEnableRouteSyncField;
            }
            set {
                this.CoPilotEnableRouteSyncField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CoPilotRouteSyncNumWaypointsPerStop {
            get {
                return this.CoPilotRouteSyncNumWaypointsPerStopField;
            }
            set {
                this.CoPilotRouteSyncNumWaypointsPerStopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoPilotUseAssignedOT1RoutingProfile {
            get {
                return this.CoPilotUseAssignedOT1RoutingProfileField;
            }
            set {
                this.CoPilotUseAssignedOT1RoutingProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.CombineOrdersSettings CombineOrders {
            get {
                return this.CombineOrdersField;
            }
            set {
                this.CombineOrdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.ComplianceAddressSettings ComplianceAddress {
            get {
                return this.ComplianceAddressField;
            }
            set {
                this.ComplianceAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComplianceModuleEnabled {
            get {
                return this.ComplianceModuleEnabledField;
            }
            set {
                this.ComplianceModuleEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CostOfFuel {
            get {
                return this.CostOfFuelField;
            }
            set {
                this.CostOfFuelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.DVIRSettings DVIR {
            get {
                return this.DVIRField;
            }
            set {
                this.DVIRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_BusinessWeek {
            get {
                return this.DayOfWeekFlags_BusinessWeekField;
            }
            set {
                this.DayOfWeekFlags_BusinessWeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.DefaultSettings Defaults {
            get {
                return this.DefaultsField;
            }
            set {
                this.DefaultsField = value;
            }
        }
        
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
        public Fenrario.Apex.Client.Common.Core.Models.Region.DispatchSettings Dispatch {
            get {
                return this.DispatchField;
            }
            set {
                this.DispatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayInternationalTimeZones {
            get {
                return this.DisplayInternationalTimeZonesField;
            }
            set {
                this.DisplayInternationalTimeZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.DriverRouteComplianceSettings DriverRouteCompliance {
            get {
                return this.DriverRouteComplianceField;
            }
            set {
                this.DriverRouteComplianceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttention {
            get {
                return this.GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttentionField;
            }
            set {
                this.GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttentionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.HosSettings Hos {
            get {
                return this.HosField;
            }
            set {
                this.HosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.IftaSettings Ifta {
            get {
                return this.IftaField;
            }
            set {
                this.IftaField = value;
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
        public bool IsParentRegion {
            get {
                return this.IsParentRegionField;
            }
            set {
                this.IsParentRegionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRoot {
            get {
                return this.IsRootField;
            }
            set {
                this.IsRootField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTopLevelComplianceRegion {
            get {
                return this.IsTopLevelComplianceRegionField;
            }
            set {
                this.IsTopLevelComplianceRegionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions {
            get {
                return this.ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegionsField;
            }
            set {
                this.ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.RegionMatrixOptions MatrixOptionsOverride {
            get {
                return this.MatrixOptionsOverrideField;
            }
            set {
                this.MatrixOptionsOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxUrgency {
            get {
                return this.MaxUrgencyField;
            }
            set {
                this.MaxUrgencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.MeasurementOptionsSettings MeasurementOptions {
            get {
                return this.MeasurementOptionsField;
            }
            set {
                this.MeasurementOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.MobileDeviceSettings MobileDevice {
            get {
                return this.MobileDeviceField;
            }
            set {
                this.MobileDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.BelbemexNavigationSettings BelbemexNavigation {
            get {
                return this.BelbemexNavigationField;
            }
            set {
                this.BelbemexNavigationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> BelbemexOneGuid {
            get {
                return this.BelbemexOneGuidField;
            }
            set {
                this.BelbemexOneGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OverridableRegionProperties OverriddenProperties {
            get {
                return this.OverriddenPropertiesField;
            }
            set {
                this.OverriddenPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentRegionDescription {
            get {
                return this.ParentRegionDescriptionField;
            }
            set {
                this.ParentRegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ParentRegionEntityKey {
            get {
                return this.ParentRegionEntityKeyField;
            }
            set {
                this.ParentRegionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentRegionIdentifier {
            get {
                return this.ParentRegionIdentifierField;
            }
            set {
                this.ParentRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.PerformanceSettings Performance {
            get {
                return this.PerformanceField;
            }
            set {
                this.PerformanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredFuelPriceSortOptions_PreferredFuelPriceSortOption {
            get {
                return this.PreferredFuelPriceSortOptions_PreferredFuelPriceSortOptionField;
            }
            set {
                this.PreferredFuelPriceSortOptions_PreferredFuelPriceSortOptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Quantities_Field_UnitOfRestrictiveness {
            get {
                return this.Quantities_Field_UnitOfRestrictivenessField;
            }
            set {
                this.Quantities_Field_UnitOfRestrictivenessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Quantities_Field_UnitOfSplitLineItemsOnWholeNumbers {
            get {
                return this.Quantities_Field_UnitOfSplitLineItemsOnWholeNumbersField;
            }
            set {
                this.Quantities_Field_UnitOfSplitLineItemsOnWholeNumbersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionLevelEntityKey {
            get {
                return this.RegionLevelEntityKeyField;
            }
            set {
                this.RegionLevelEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RegionRestrictedOperatingTimeDetail[] RestrictedOperatingTimes {
            get {
                return this.RestrictedOperatingTimesField;
            }
            set {
                this.RestrictedOperatingTimesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.RestrictedTravelSpeedsByRoadClass RestrictedTravelSpeeds {
            get {
                return this.RestrictedTravelSpeedsField;
            }
            set {
                this.RestrictedTravelSpeedsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RouteAlertOption[] RouteAlertOptions {
            get {
                return this.RouteAlertOptionsField;
            }
            set {
                this.RouteAlertOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.RoutingSessionSettings RoutingSessions {
            get {
                return this.RoutingSessionsField;
            }
            set {
                this.RoutingSessionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RushHourOverrides_RushHourOverride {
            get {
                return this.RushHourOverrides_RushHourOverrideField;
            }
            set {
                this.RushHourOverrides_RushHourOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.SearchSettings Search {
            get {
                return this.SearchField;
            }
            set {
                this.SearchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance ServiceRadius {
            get {
                return this.ServiceRadiusField;
            }
            set {
                this.ServiceRadiusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortestDistance {
            get {
                return this.ShortestDistanceField;
            }
            set {
                this.ShortestDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.MessagingProviderSettings SmsProviderSettings {
            get {
                return this.SmsProviderSettingsField;
            }
            set {
                this.SmsProviderSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SplitLineItemsOnWholeNumbers {
            get {
                return this.SplitLineItemsOnWholeNumbersField;
            }
            set {
                this.SplitLineItemsOnWholeNumbersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.StationaryEventSettings StationaryEvent {
            get {
                return this.StationaryEventField;
            }
            set {
                this.StationaryEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.StopAlertOption[] StopAlertOptions {
            get {
                return this.StopAlertOptionsField;
            }
            set {
                this.StopAlertOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.StopQuantityRoundToWholeNumberSettings StopQuantityRoundToWholeNumber {
            get {
                return this.StopQuantityRoundToWholeNumberField;
            }
            set {
                this.StopQuantityRoundToWholeNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.StopTemplateAlertOption[] StopTemplateAlertOptions {
            get {
                return this.StopTemplateAlertOptionsField;
            }
            set {
                this.StopTemplateAlertOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.StrategicPlanningSettings StrategicPlanning {
            get {
                return this.StrategicPlanningField;
            }
            set {
                this.StrategicPlanningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.StreetSideLocationTravelRules StreetSideTravelRules {
            get {
                return this.StreetSideTravelRulesField;
            }
            set {
                this.StreetSideTravelRulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.TelematicsSettings Telematics {
            get {
                return this.TelematicsField;
            }
            set {
                this.TelematicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TimeLimitToArchiveCompletedRoutes {
            get {
                return this.TimeLimitToArchiveCompletedRoutesField;
            }
            set {
                this.TimeLimitToArchiveCompletedRoutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TimeLimitToArchivePlannedRoutes {
            get {
                return this.TimeLimitToArchivePlannedRoutesField;
            }
            set {
                this.TimeLimitToArchivePlannedRoutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransitMatrixBuildRequestSenderEnabled {
            get {
                return this.TransitMatrixBuildRequestSenderEnabledField;
            }
            set {
                this.TransitMatrixBuildRequestSenderEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransitMatrixBuildStatus_TransitMatrixBuildStatus {
            get {
                return this.TransitMatrixBuildStatus_TransitMatrixBuildStatusField;
            }
            set {
                this.TransitMatrixBuildStatus_TransitMatrixBuildStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TransitMatrixLastBuildCompleteTime {
            get {
                return this.TransitMatrixLastBuildCompleteTimeField;
            }
            set {
                this.TransitMatrixLastBuildCompleteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TransitMatrixLastBuildRequestSendTime {
            get {
                return this.TransitMatrixLastBuildRequestSendTimeField;
            }
            set {
                this.TransitMatrixLastBuildRequestSendTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransitMatrixPriorityQueueEnabled {
            get {
                return this.TransitMatrixPriorityQueueEnabledField;
            }
            set {
                this.TransitMatrixPriorityQueueEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransitMatrixTimeOfDayToSendBuildRequest {
            get {
                return this.TransitMatrixTimeOfDayToSendBuildRequestField;
            }
            set {
                this.TransitMatrixTimeOfDayToSendBuildRequestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.TravelPathCalculatorSettings TravelPathCalculator {
            get {
                return this.TravelPathCalculatorField;
            }
            set {
                this.TravelPathCalculatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.UnassignedOrderGroupAlertOption[] UnassignedOrderGroupAlertOptions {
            get {
                return this.UnassignedOrderGroupAlertOptionsField;
            }
            set {
                this.UnassignedOrderGroupAlertOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseLineItemsToCalculateOrderSizes {
            get {
                return this.UseLineItemsToCalculateOrderSizesField;
            }
            set {
                this.UseLineItemsToCalculateOrderSizesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSingleFixedServiceTimeForSameCoordinateStops {
            get {
                return this.UseSingleFixedServiceTimeForSameCoordinateStopsField;
            }
            set {
                this.UseSingleFixedServiceTimeForSameCoordinateStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.VideoSettings Video {
            get {
                return this.VideoField;
            }
            set {
                this.VideoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WarnBeforeDispatchingRouteWithNoEquipment {
            get {
                return this.WarnBeforeDispatchingRouteWithNoEquipmentField;
            }
            set {
                this.WarnBeforeDispatchingRouteWithNoEquipmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WarnBeforeDispatchingRouteWithNoWorker {
            get {
                return this.WarnBeforeDispatchingRouteWithNoWorkerField;
            }
            set {
                this.WarnBeforeDispatchingRouteWithNoWorkerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecOrganizationSid {
            get {
                return this.QuavitecOrganizationSidField;
            }
            set {
                this.QuavitecOrganizationSidField = value;
            }
        }
    }
}
#pragma warning restore 1591
