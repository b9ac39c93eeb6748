namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    public partial class Region : global::Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity, global::Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, global::Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, global::Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        public partial class DefaultSettings : DataTransferObject {
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> LocationCategoryEntityKey {
                get {
                    return this.LocationCategoryEntityKeyField;
                }
                set {
                    this.LocationCategoryEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> OrderClassEntityKey {
                get {
                    return this.OrderClassEntityKeyField;
                }
                set {
                    this.OrderClassEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PackageTypeDescription {
                get {
                    return this.PackageTypeDescriptionField;
                }
                set {
                    this.PackageTypeDescriptionField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> PackageTypeEntityKey {
                get {
                    return this.PackageTypeEntityKeyField;
                }
                set {
                    this.PackageTypeEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PackageTypeIdentifier {
                get {
                    return this.PackageTypeIdentifierField;
                }
                set {
                    this.PackageTypeIdentifierField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> ServiceLocationCategoryEntityKey {
                get {
                    return this.ServiceLocationCategoryEntityKeyField;
                }
                set {
                    this.ServiceLocationCategoryEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> ServiceTimeTypeEntityKey {
                get {
                    return this.ServiceTimeTypeEntityKeyField;
                }
                set {
                    this.ServiceTimeTypeEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string TimeWindowImportance_TimeWindowImportance {
                get {
                    return this.TimeWindowImportance_TimeWindowImportanceField;
                }
                set {
                    this.TimeWindowImportance_TimeWindowImportanceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> TimeWindowTypeEntityKey {
                get {
                    return this.TimeWindowTypeEntityKeyField;
                }
                set {
                    this.TimeWindowTypeEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public WorkerCosts WorkerCost {
                get {
                    return this.WorkerCostField;
                }
                set {
                    this.WorkerCostField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> WorkflowConfigurationEntityKey {
                get {
                    return this.WorkflowConfigurationEntityKeyField;
                }
                set {
                    this.WorkflowConfigurationEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string WorldTimeZone_TimeZone {
                get {
                    return this.WorldTimeZone_TimeZoneField;
                }
                set {
                    this.WorldTimeZone_TimeZoneField = value;
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public TimeWindowImportance TimeWindowImportance {
                get {
                    TimeWindowImportance result;
                    System.Enum.TryParse(this.TimeWindowImportance_TimeWindowImportance, out result);
                    return result;
                }
                set {
                    this.TimeWindowImportance_TimeWindowImportance = value.ToString();
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public global::Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone TimeZone {
                get {
                    global::Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone result;
                    System.Enum.TryParse(this.WorldTimeZone_TimeZone, out result);
                    return result;
                }
                set {
                    this.WorldTimeZone_TimeZone = value.ToString();
                }
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DispatchSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.SerializableAttribute()]
        public class DispatchSettings : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AllowPlanChangesForStartedRoutesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ConsiderCurrentTimeWhenCalculatingRoutesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool CreatePlannedOriginOnRouteLoadField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableAutonomousDispatchField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableAutonomousOptimizationAssignOrdersField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableAutonomousOptimizationReassignStopsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableAutonomousOptimizationSequenceRoutesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableDistanceByJurisdictionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableRealTimeTrafficPathsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<int> FleetViewMissedServiceWindowThresholdMinutesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.TimeSpan FutureTimestampToleranceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string MobileDataSource_ArrivalDepartureDataSourceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string MobileDataSource_PositionDataSourceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string MobileDataSource_WorkerStatusSourceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.TimeSpan RefreshWithRTTAfterDelayField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool UseTelematicsAsMobileLocationDataSourceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool UseTravelSpeedAsFallbackField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowPlanChangesForStartedRoutes {
                get {
                    return this.AllowPlanChangesForStartedRoutesField;
                }
                set {
                    this.AllowPlanChangesForStartedRoutesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool ConsiderCurrentTimeWhenCalculatingRoutes {
                get {
                    return this.ConsiderCurrentTimeWhenCalculatingRoutesField;
                }
                set {
                    this.ConsiderCurrentTimeWhenCalculatingRoutesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool CreatePlannedOriginOnRouteLoad {
                get {
                    return this.CreatePlannedOriginOnRouteLoadField;
                }
                set {
                    this.CreatePlannedOriginOnRouteLoadField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableAutonomousDispatch {
                get {
                    return this.EnableAutonomousDispatchField;
                }
                set {
                    this.EnableAutonomousDispatchField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableAutonomousOptimizationAssignOrders {
                get {
                    return this.EnableAutonomousOptimizationAssignOrdersField;
                }
                set {
                    this.EnableAutonomousOptimizationAssignOrdersField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableAutonomousOptimizationReassignStops {
                get {
                    return this.EnableAutonomousOptimizationReassignStopsField;
                }
                set {
                    this.EnableAutonomousOptimizationReassignStopsField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableAutonomousOptimizationSequenceRoutes {
                get {
                    return this.EnableAutonomousOptimizationSequenceRoutesField;
                }
                set {
                    this.EnableAutonomousOptimizationSequenceRoutesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableDistanceByJurisdiction {
                get {
                    return this.EnableDistanceByJurisdictionField;
                }
                set {
                    this.EnableDistanceByJurisdictionField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableRealTimeTrafficPaths {
                get {
                    return this.EnableRealTimeTrafficPathsField;
                }
                set {
                    this.EnableRealTimeTrafficPathsField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<int> FleetViewMissedServiceWindowThresholdMinutes {
                get {
                    return this.FleetViewMissedServiceWindowThresholdMinutesField;
                }
                set {
                    this.FleetViewMissedServiceWindowThresholdMinutesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan FutureTimestampTolerance {
                get {
                    return this.FutureTimestampToleranceField;
                }
                set {
                    this.FutureTimestampToleranceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string MobileDataSource_ArrivalDepartureDataSource {
                get {
                    return this.MobileDataSource_ArrivalDepartureDataSourceField;
                }
                set {
                    this.MobileDataSource_ArrivalDepartureDataSourceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string MobileDataSource_PositionDataSource {
                get {
                    return this.MobileDataSource_PositionDataSourceField;
                }
                set {
                    this.MobileDataSource_PositionDataSourceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string MobileDataSource_WorkerStatusSource {
                get {
                    return this.MobileDataSource_WorkerStatusSourceField;
                }
                set {
                    this.MobileDataSource_WorkerStatusSourceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan RefreshWithRTTAfterDelay {
                get {
                    return this.RefreshWithRTTAfterDelayField;
                }
                set {
                    this.RefreshWithRTTAfterDelayField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool UseTelematicsAsMobileLocationDataSource {
                get {
                    return this.UseTelematicsAsMobileLocationDataSourceField;
                }
                set {
                    this.UseTelematicsAsMobileLocationDataSourceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool UseTravelSpeedAsFallback {
                get {
                    return this.UseTravelSpeedAsFallbackField;
                }
                set {
                    this.UseTravelSpeedAsFallbackField = value;
                }
            }
            
            public DispatchSettings() {
                this.ConsiderCurrentTimeWhenCalculatingRoutes = true;
                this.AllowPlanChangesForStartedRoutes = false;
                this.FutureTimestampTolerance = System.TimeSpan.FromMinutes(20d);
                this.FleetViewMissedServiceWindowThresholdMinutes = 0;
                this.PositionDataSource = global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource.MobileDevice;
                this.UseTelematicsAsMobileLocationDataSource = true;
                this.ArrivalDepartureDataSource = global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource.MobileDevice;
                this.WorkerStatusSource = global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource.MobileDevice;
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource ArrivalDepartureDataSource {
                get {
                    global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource result;
                    System.Enum.TryParse(this.MobileDataSource_ArrivalDepartureDataSource, out result);
                    return result;
                }
                set {
                    this.MobileDataSource_ArrivalDepartureDataSource = value.ToString();
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource PositionDataSource {
                get {
                    global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource result;
                    System.Enum.TryParse(this.MobileDataSource_PositionDataSource, out result);
                    return result;
                }
                set {
                    this.MobileDataSource_PositionDataSource = value.ToString();
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource WorkerStatusSource {
                get {
                    global::Fenrario.Apex.Client.Common.Core.Models.Region.MobileDataSource result;
                    System.Enum.TryParse(this.MobileDataSource_WorkerStatusSource, out result);
                    return result;
                }
                set {
                    this.MobileDataSource_WorkerStatusSource = value.ToString();
                }
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DriverRouteComplianceSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.SerializableAttribute()]
        public class DriverRouteComplianceSettings : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private double OutOfRouteThresholdInMilesField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double OutOfRouteThresholdInMiles {
                get {
                    return this.OutOfRouteThresholdInMilesField;
                }
                set {
                    this.OutOfRouteThresholdInMilesField = value;
                }
            }
            
            public DriverRouteComplianceSettings() {
                this.OutOfRouteThresholdInMiles = 0.5;
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.SerializableAttribute()]
        public partial class HosSettings : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string AddressField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AllowAobrdLogEditingField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AllowCoDriverUseWhileVehicleInMotionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AllowCoDriversField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AllowDriverToChangeCarrierField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AllowDriverToChangeRuleSetField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AllowSplitPairingsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AutoSelectShortHaulField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AutomaticBigResetSelectionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string CityField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string CountryISO3AbbrField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DefaultEnableDriverComplianceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<long> DefaultReportingLocationEntityKeyField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string DefaultRuleField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string DefaultRuleCanadaField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string DefaultRuleCanadaPreviousField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string DefaultRuleUsaField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableAdverseWeatherField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableBigDayExceptionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnablePersonalConveyanceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnablePromptForYardMoveField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableRestrictYardMoveField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableShortHaulExemptionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableYardMoveField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableYardMoveGeoFenceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableYardMovePowerCycleField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnableYardMoveSpeedField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string EnabledRulesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string FleetNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosDriverDutyStatusNumberOfCommentsOptions_DriverDutyStatusNumberOfCommentsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosInMotionMobileWarningTimeOptions_InMotionMobileWarningTimeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosLowOnDutyFirstWarnTimeOptions_LowOnDutyFirstWarnTimeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosLowOnDutySecondWarnTimeOptions_LowOnDutySecondWarnTimeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosManualTimeAdjustmentOfDutyStatusOptions_AllowManualTimeAdjustmentOfDutyStatusChangesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosShippingIdMethodOptions_ShippingIdMethodField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosShortHaulWarnDistanceOptions_ShortHaulWarnDistanceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosTimeToTriggerDToOnOptions_TimeToTriggerDToOnField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string HosYardMoveTerminationOptions_YardMoveTerminationField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string[] ListOfHosPrefillCommentPermissionType_DriverDutyStatusPrefillField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string[] ListOfHosPrefillCommentPermissionType_HostEditorPrefillField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string[] ListOfHosPrefillCommentPermissionType_MobileEditorPrefillField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string[] ListOfHosPrefillCommentPermissionType_MobileRemarksPrefillField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private double MaxConveyanceDistanceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private global::Fenrario.Apex.Client.Common.Core.Models.Region.OrganizationAddress OrganizationAddressField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string PostalCodeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private HosPrefillComment[] PrefillCommentsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool PromptForOffDutyAtLogoutField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool PromptForOnDutyAtLoginField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string StateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int UvaMilesThresholdField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool WillPairField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Address {
                get {
                    return this.AddressField;
                }
                set {
                    this.AddressField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowAobrdLogEditing {
                get {
                    return this.AllowAobrdLogEditingField;
                }
                set {
                    this.AllowAobrdLogEditingField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowCoDriverUseWhileVehicleInMotion {
                get {
                    return this.AllowCoDriverUseWhileVehicleInMotionField;
                }
                set {
                    this.AllowCoDriverUseWhileVehicleInMotionField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowCoDrivers {
                get {
                    return this.AllowCoDriversField;
                }
                set {
                    this.AllowCoDriversField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowDriverToChangeCarrier {
                get {
                    return this.AllowDriverToChangeCarrierField;
                }
                set {
                    this.AllowDriverToChangeCarrierField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowDriverToChangeRuleSet {
                get {
                    return this.AllowDriverToChangeRuleSetField;
                }
                set {
                    this.AllowDriverToChangeRuleSetField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowSplitPairings {
                get {
                    return this.AllowSplitPairingsField;
                }
                set {
                    this.AllowSplitPairingsField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AutoSelectShortHaul {
                get {
                    return this.AutoSelectShortHaulField;
                }
                set {
                    this.AutoSelectShortHaulField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AutomaticBigResetSelection {
                get {
                    return this.AutomaticBigResetSelectionField;
                }
                set {
                    this.AutomaticBigResetSelectionField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string City {
                get {
                    return this.CityField;
                }
                set {
                    this.CityField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string CountryISO3Abbr {
                get {
                    return this.CountryISO3AbbrField;
                }
                set {
                    this.CountryISO3AbbrField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool DefaultEnableDriverCompliance {
                get {
                    return this.DefaultEnableDriverComplianceField;
                }
                set {
                    this.DefaultEnableDriverComplianceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> DefaultReportingLocationEntityKey {
                get {
                    return this.DefaultReportingLocationEntityKeyField;
                }
                set {
                    this.DefaultReportingLocationEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DefaultRule {
                get {
                    return this.DefaultRuleField;
                }
                set {
                    this.DefaultRuleField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DefaultRuleCanada {
                get {
                    return this.DefaultRuleCanadaField;
                }
                set {
                    this.DefaultRuleCanadaField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DefaultRuleCanadaPrevious {
                get {
                    return this.DefaultRuleCanadaPreviousField;
                }
                set {
                    this.DefaultRuleCanadaPreviousField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DefaultRuleUsa {
                get {
                    return this.DefaultRuleUsaField;
                }
                set {
                    this.DefaultRuleUsaField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableAdverseWeather {
                get {
                    return this.EnableAdverseWeatherField;
                }
                set {
                    this.EnableAdverseWeatherField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableBigDayException {
                get {
                    return this.EnableBigDayExceptionField;
                }
                set {
                    this.EnableBigDayExceptionField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnablePersonalConveyance {
                get {
                    return this.EnablePersonalConveyanceField;
                }
                set {
                    this.EnablePersonalConveyanceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnablePromptForYardMove {
                get {
                    return this.EnablePromptForYardMoveField;
                }
                set {
                    this.EnablePromptForYardMoveField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableRestrictYardMove {
                get {
                    return this.EnableRestrictYardMoveField;
                }
                set {
                    this.EnableRestrictYardMoveField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableShortHaulExemption {
                get {
                    return this.EnableShortHaulExemptionField;
                }
                set {
                    this.EnableShortHaulExemptionField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableYardMove {
                get {
                    return this.EnableYardMoveField;
                }
                set {
                    this.EnableYardMoveField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableYardMoveGeoFence {
                get {
                    return this.EnableYardMoveGeoFenceField;
                }
                set {
                    this.EnableYardMoveGeoFenceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableYardMovePowerCycle {
                get {
                    return this.EnableYardMovePowerCycleField;
                }
                set {
                    this.EnableYardMovePowerCycleField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableYardMoveSpeed {
                get {
                    return this.EnableYardMoveSpeedField;
                }
                set {
                    this.EnableYardMoveSpeedField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string EnabledRules {
                get {
                    return this.EnabledRulesField;
                }
                set {
                    this.EnabledRulesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FleetName {
                get {
                    return this.FleetNameField;
                }
                set {
                    this.FleetNameField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosDriverDutyStatusNumberOfCommentsOptions_DriverDutyStatusNumberOfComments {
                get {
                    return this.HosDriverDutyStatusNumberOfCommentsOptions_DriverDutyStatusNumberOfCommentsField;
                }
                set {
                    this.HosDriverDutyStatusNumberOfCommentsOptions_DriverDutyStatusNumberOfCommentsField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosInMotionMobileWarningTimeOptions_InMotionMobileWarningTime {
                get {
                    return this.HosInMotionMobileWarningTimeOptions_InMotionMobileWarningTimeField;
                }
                set {
                    this.HosInMotionMobileWarningTimeOptions_InMotionMobileWarningTimeField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosLowOnDutyFirstWarnTimeOptions_LowOnDutyFirstWarnTime {
                get {
                    return this.HosLowOnDutyFirstWarnTimeOptions_LowOnDutyFirstWarnTimeField;
                }
                set {
                    this.HosLowOnDutyFirstWarnTimeOptions_LowOnDutyFirstWarnTimeField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosLowOnDutySecondWarnTimeOptions_LowOnDutySecondWarnTime {
                get {
                    return this.HosLowOnDutySecondWarnTimeOptions_LowOnDutySecondWarnTimeField;
                }
                set {
                    this.HosLowOnDutySecondWarnTimeOptions_LowOnDutySecondWarnTimeField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosManualTimeAdjustmentOfDutyStatusOptions_AllowManualTimeAdjustmentOfDutyStatusChanges {
                get {
                    return this.HosManualTimeAdjustmentOfDutyStatusOptions_AllowManualTimeAdjustmentOfDutyStatusChangesField;
                }
                set {
                    this.HosManualTimeAdjustmentOfDutyStatusOptions_AllowManualTimeAdjustmentOfDutyStatusChangesField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosShippingIdMethodOptions_ShippingIdMethod {
                get {
                    return this.HosShippingIdMethodOptions_ShippingIdMethodField;
                }
                set {
                    this.HosShippingIdMethodOptions_ShippingIdMethodField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosShortHaulWarnDistanceOptions_ShortHaulWarnDistance {
                get {
                    return this.HosShortHaulWarnDistanceOptions_ShortHaulWarnDistanceField;
                }
                set {
                    this.HosShortHaulWarnDistanceOptions_ShortHaulWarnDistanceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosTimeToTriggerDToOnOptions_TimeToTriggerDToOn {
                get {
                    return this.HosTimeToTriggerDToOnOptions_TimeToTriggerDToOnField;
                }
                set {
                    this.HosTimeToTriggerDToOnOptions_TimeToTriggerDToOnField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string HosYardMoveTerminationOptions_YardMoveTermination {
                get {
                    return this.HosYardMoveTerminationOptions_YardMoveTerminationField;
                }
                set {
                    this.HosYardMoveTerminationOptions_YardMoveTerminationField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string[] ListOfHosPrefillCommentPermissionType_DriverDutyStatusPrefill {
                get {
                    return this.ListOfHosPrefillCommentPermissionType_DriverDutyStatusPrefillField;
                }
                set {
                    this.ListOfHosPrefillCommentPermissionType_DriverDutyStatusPrefillField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string[] ListOfHosPrefillCommentPermissionType_HostEditorPrefill {
                get {
                    return this.ListOfHosPrefillCommentPermissionType_HostEditorPrefillField;
                }
                set {
                    this.ListOfHosPrefillCommentPermissionType_HostEditorPrefillField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string[] ListOfHosPrefillCommentPermissionType_MobileEditorPrefill {
                get {
                    return this.ListOfHosPrefillCommentPermissionType_MobileEditorPrefillField;
                }
                set {
                    this.ListOfHosPrefillCommentPermissionType_MobileEditorPrefillField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string[] ListOfHosPrefillCommentPermissionType_MobileRemarksPrefill {
                get {
                    return this.ListOfHosPrefillCommentPermissionType_MobileRemarksPrefillField;
                }
                set {
                    this.ListOfHosPrefillCommentPermissionType_MobileRemarksPrefillField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public global::Fenrario.Apex.Client.Common.Core.Models.Region.OrganizationAddress OrganizationAddress {
                get {
                    return this.OrganizationAddressField;
                }
                set {
                    this.OrganizationAddressField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public HosPrefillComment[] PrefillComments {
                get {
                    return this.PrefillCommentsField;
                }
                set {
                    this.PrefillCommentsField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double MaxConveyanceDistance {
                get {
                    return this.MaxConveyanceDistanceField;
                }
                set {
                    this.MaxConveyanceDistanceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool WillPair {
                get {
                    return this.WillPairField;
                }
                set {
                    this.WillPairField = value;
                }
            }
            
            public HosYardMoveTerminationOptions YardMoveTermination {
                get {
                    HosYardMoveTerminationOptions tempYardMoveTermination;
                    System.Enum.TryParse(HosYardMoveTerminationOptions_YardMoveTermination, out tempYardMoveTermination);
                    return tempYardMoveTermination;
                }
                set {
                    HosYardMoveTerminationOptions_YardMoveTermination = value.ToString();
                }
            }
        }
    }
}
