#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class Route : RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDepotContextAwareEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IMappablePath, Fenrario.Apex.Client.Common.Core.Interfaces.IMappable, Fenrario.Apex.Client.Common.Core.Interfaces.IPrintableMapItem {
        
        [System.Runtime.Serialization.OptionalField()]
        private QualityPairedDateTime ArrivalTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan ArrivalTimeDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double ArrivalTimePercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities CapacityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> CellEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Color ColorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CompartmentContents[] CompartmentContentsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private QualityPairedDateTime CompleteTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan CompleteTimeDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double CompleteTimePercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteCosts CostsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DataCommunicationsType_TelematicsDeviceCurrentDataCommsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private QualityPairedDateTime DepartureTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan DepartureTimeDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double DepartureTimePercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate DestinationDepotCoordinateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DestinationDepotDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> DestinationDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DestinationDepotIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> DestinationEngineIdleTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> DestinationEngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private LiquidVolume DestinationFuelUsedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private WorkflowExtension[] DestinationWorkflowExtensionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DestinationWorkflowStopTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DestinationWorkflowStopTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DeviceLoadTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DispatcherAutoCompletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DispatcherEmailAddressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long DispatcherEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PersonName DispatcherNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DisplayNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DisplayNameOverriddenField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DistanceByJurisdictionHasBeenCalculatedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private QualityPairedDistance DistanceToDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance DistanceToDestinationGpsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance DistanceToDestinationOdometerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance DistanceToFirstStopField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> EngineRunTimeToDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteEquipmentBase[] EquipmentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool FirstStopIsOriginField;
        
        [System.Runtime.Serialization.OptionalField()]
        private FuelEconomy FuelEconomyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private LiquidVolume FuelUsedToDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private GroupStop[] GroupStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasPositionHistoryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HelperField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IgnoreErrorsDuringMobileMessageProcessingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteScores InternalScoringField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsLoadedToDeviceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsLoadedToMobileDeviceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsLoadedToTelematicsDeviceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsPlannedOptimalValidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsReadyToLoadToDeviceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteJurisdiction[] JurisdictionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KeepRelativeSequenceOfLockedStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastContactTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate LastKnownPositionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LastKnownPositionTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastKnownPositionTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int LastMessageIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LastStopIsDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LoadAction_OriginLoadActionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private short LoadPriorityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities MaxRunningQuantityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan MaximumRuntimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> MaximumTravelTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan MissedOpenCloseEarlyDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan MissedOpenCloseLateDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan MissedServiceWindowsEarlyDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan MissedServiceWindowsLateDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan MissedTimeWindowDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private BatteryState MobileDeviceBatteryStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MobileDeviceDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> MobileDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> NetRevenueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkHazmatTypeFlags_RemainingHazmatField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfCancelledStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfCompletedServiceableStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfLayoverStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfLockedStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfMidRouteDepotStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfMissedOpenCloseEarlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfMissedOpenCloseLateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfMissedServiceWindowsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfMissedServiceWindowsEarlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfMissedServiceWindowsLateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfNavigationEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfNonServiceableStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfOrdersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfPendingDispatcherOptimizationSuggestionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfProcessedSuggestedResequenceOptimizationsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfServiceableStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfUnacknowledgedExceptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfUnacknowledgedNotesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfUnknownStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteOptimizationSuggestion[] OptimizationSuggestionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate OriginDepotCoordinateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OriginDepotDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long OriginDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OriginDepotIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> OriginEngineIdleTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> OriginEngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private LiquidVolume OriginFuelUsedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private WorkflowExtension[] OriginWorkflowExtensionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OriginWorkflowStopTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OriginWorkflowStopTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OutOfSequenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PassCompartmentRoutingIsEnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PassDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long PassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PassIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PassMaximumLayoverDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PassMinimumLayoverDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PassMultiDayRoutingIsEnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PassRecalculateBreaksAfterRouteCreationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PassRecalculateLayoversAfterRouteCreationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PlannedArrivalTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteCosts PlannedBusinessOptimalCostsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PlannedCompleteTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteCosts PlannedCostsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PlannedDepartureTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance PlannedDistanceToDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedMaxRunningQuantityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedMissedOpenCloseEarlyDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedMissedOpenCloseLateDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedMissedServiceWindowsEarlyDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedMissedServiceWindowsLateDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedMissedTimeWindowDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfLayoverStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfMidRouteDepotStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfMissedOpenCloseEarlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfMissedOpenCloseLateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfMissedServiceWindowsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfMissedServiceWindowsEarlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfMissedServiceWindowsLateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfNonServiceableStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PlannedNumberOfServiceableStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedPostRouteTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedPreRouteTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedRunningQuantityAfterOriginField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PlannedStartTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedTotalDeliveryCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedTotalDeliveryCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedTotalDeliveryCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedTotalPickupCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedTotalPickupCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedTotalPickupCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PlannedTravelTimeToDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteCosts PlannedTrueOptimalCostsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan PostRouteTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PostStartDelayField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan PreRouteTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> PreStartDelayField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan PreferredRuntimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> ProfitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProjectedNumberOfMissedServiceWindowsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProjectedNumberOfMissedServiceWindowsEarlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProjectedNumberOfMissedServiceWindowsLateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PublishedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RegionDeletedEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> ResourceEventsEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteAlertFlags_AlertsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteAutonomousDispatchState_AutonomousDispatchReassignStopsStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteAutonomousDispatchState_AutonomousDispatchResequenceStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteAutonomousDispatchState_AutonomousDispatchStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteConstraintFlags_BrokenConstraintsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteCreationMethod_CreationMethodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoutePhase_PhaseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteState_StateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteStatus_StatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteTenderState_TenderStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteTender[] RouteTendersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RouterEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PersonName RouterNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoutingSessionDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> RoutingSessionDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoutingSessionDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RoutingSessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RoutingSessionIsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities RunningQuantityAfterOriginField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SessionMode_RoutingSessionModeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShouldTreatAsTemplateOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private QualityPairedDateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan StartTimeDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double StartTimePercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Stop[] StopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TeamSplitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> TelematicsDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TelematicsDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TerritoryDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> TerritoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TerritoryIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalBreakTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalDeliveryDamagedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalDeliveryOverQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalDeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalDeliveryShortQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalDepotServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> TotalDestinationDepotFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalDistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalDistanceByGpsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalDistanceByOdometerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalDistanceDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double TotalDistancePercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalEngineIdleTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalEngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double TotalFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private LiquidVolume TotalFuelUsedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalLayoverTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalNumberOfExceptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double TotalOriginDepotFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalPaidBreakTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalPaidLayoverTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalPaidTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalPickupDamagedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalPickupOverQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalPickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalPickupShortQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedBreakTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalPlannedBusinessOptimalDistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedBusinessOptimalTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalPlannedDeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedDepotServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> TotalPlannedDestinationDepotFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalPlannedDistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> TotalPlannedFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedLayoverTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> TotalPlannedOriginDepotFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedPaidBreakTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedPaidLayoverTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities TotalPlannedPickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedTravelTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalPlannedTrueOptimalDistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedTrueOptimalTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedUnpaidBreakTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedUnpaidLayoverTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedVariableServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalPlannedWaitTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalStopDelayTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalStopEngineIdleTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalTravelTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalUnpaidBreakTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalUnpaidLayoverTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalUnpaidTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TotalVariableServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalWaitTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long TravelPathChangedVersionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TravelTimeToDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteWorker[] WorkersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorkflowConfigurationDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> WorkflowConfigurationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorkflowConfigurationVersionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private WorkflowExtension[] WorkflowExtensionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorldTimeZone_DestinationDepotTimeZoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorldTimeZone_OriginDepotTimeZoneField;
        
        private RoutingSession _routingSession;
        
        private Pass _pass;
        
        private long _pathId;
        
        private long _lastTravelPathChangedVersionWithPathId;
        
        private System.Nullable<System.DateTime> _displayedRegionStartTime;
        
        private MobileDevice _mobileDevice;
        
        private Color _displayColor;
        
        private System.Collections.Generic.List<EquipmentTypeCompartment> _compartments;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime ArrivalTime {
            get {
                return this.ArrivalTimeField;
            }
            set {
                this.ArrivalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan ArrivalTimeDifference {
            get {
                return this.ArrivalTimeDifferenceField;
            }
            set {
                this.ArrivalTimeDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ArrivalTimePercentageDifference {
            get {
                return this.ArrivalTimePercentageDifferenceField;
            }
            set {
                this.ArrivalTimePercentageDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities Capacity {
            get {
                return this.CapacityField;
            }
            set {
                this.CapacityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CellEntityKey {
            get {
                return this.CellEntityKeyField;
            }
            set {
                this.CellEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Color Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
    }
}

#pragma warning restore 1591
