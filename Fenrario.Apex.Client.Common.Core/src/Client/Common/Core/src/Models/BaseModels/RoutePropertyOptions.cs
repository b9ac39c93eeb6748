#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RoutePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RoutePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntityPropertyOptions, System.IComparable<RoutePropertyOptions> {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ArrivalTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ArrivalTimeDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ArrivalTimePercentageDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CapacityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CellEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompartmentContentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompleteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompleteTimeDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompleteTimePercentageDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CostsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteCostsPropertyOptions CostsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataCommunicationsType_TelematicsDeviceCurrentDataCommsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepartureTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepartureTimeDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepartureTimePercentageDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationDepotCoordinateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationDepotDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationDepotEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationDepotIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationEngineIdleTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationEngineRunTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationFuelUsedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationWorkflowExtensionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationWorkflowStopTypeDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationWorkflowStopTypeIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeviceLoadTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DispatcherAutoCompletedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DispatcherEmailAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DispatcherEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DispatcherNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayNameOverriddenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceByJurisdictionHasBeenCalculatedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToDestinationGpsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToDestinationOdometerField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToFirstStopField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EngineRunTimeToDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteEquipmentPropertyOptions EquipmentOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FirstStopIsOriginField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FuelEconomyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FuelUsedToDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GroupStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GroupStopPropertyOptions GroupStopsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPositionHistoryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HelperField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreErrorsDuringMobileMessageProcessingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InternalScoringField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteScoresPropertyOptions InternalScoringOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadedToDeviceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadedToMobileDeviceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadedToTelematicsDeviceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPlannedOptimalValidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReadyToLoadToDeviceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool JurisdictionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteJurisdictionPropertyOptions JurisdictionsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KeepRelativeSequenceOfLockedStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastContactTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastKnownPositionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastKnownPositionTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastKnownPositionTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastMessageIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastStopIsDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoadAction_OriginLoadActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoadPriorityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxRunningQuantityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaximumRuntimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaximumTravelTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedOpenCloseEarlyDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedOpenCloseLateDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedServiceWindowsEarlyDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedServiceWindowsLateDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedTimeWindowDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileDeviceBatteryStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileDeviceDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileDeviceEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileDeviceIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetRevenueField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_RemainingHazmatField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfCancelledStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfCompletedServiceableStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfLayoverStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfLockedStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfMidRouteDepotStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfMissedOpenCloseEarlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfMissedOpenCloseLateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfMissedServiceWindowsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfMissedServiceWindowsEarlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfMissedServiceWindowsLateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfNavigationEventsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfNonServiceableStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfOrdersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfPendingDispatcherOptimizationSuggestionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfProcessedSuggestedResequenceOptimizationsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfServiceableStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfUnacknowledgedExceptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfUnacknowledgedNotesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfUnknownStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OptimizationSuggestionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteOptimizationSuggestionPropertyOptions OptimizationSuggestionsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginDepotCoordinateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginDepotDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginDepotEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginDepotIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginEngineIdleTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginEngineRunTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginFuelUsedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginWorkflowExtensionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginWorkflowStopTypeDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginWorkflowStopTypeIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OutOfSequenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassCompartmentRoutingIsEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassMaximumLayoverDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassMinimumLayoverDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassMultiDayRoutingIsEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassRecalculateBreaksAfterRouteCreationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassRecalculateLayoversAfterRouteCreationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedArrivalTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedBusinessOptimalCostsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteCostsPropertyOptions PlannedBusinessOptimalCostsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedCompleteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedCostsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteCostsPropertyOptions PlannedCostsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDepartureTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDistanceToDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedMaxRunningQuantityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedMissedOpenCloseEarlyDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedMissedOpenCloseLateDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedMissedServiceWindowsEarlyDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedMissedServiceWindowsLateDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedMissedTimeWindowDurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfLayoverStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfMidRouteDepotStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfMissedOpenCloseEarlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfMissedOpenCloseLateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfMissedServiceWindowsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfMissedServiceWindowsEarlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfMissedServiceWindowsLateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfNonServiceableStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedNumberOfServiceableStopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedPostRouteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedPreRouteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedRunningQuantityAfterOriginField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedStartTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalDeliveryCategory1QuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalDeliveryCategory2QuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalDeliveryCategory3QuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalPickupCategory1QuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalPickupCategory2QuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalPickupCategory3QuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTravelTimeToDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTrueOptimalCostsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteCostsPropertyOptions PlannedTrueOptimalCostsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PositionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostRouteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostStartDelayField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreRouteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreStartDelayField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferredRuntimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProfitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProjectedNumberOfMissedServiceWindowsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProjectedNumberOfMissedServiceWindowsEarlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProjectedNumberOfMissedServiceWindowsLateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PublishedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResourceEventsEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteAlertFlags_AlertsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteAutonomousDispatchState_AutonomousDispatchReassignStopsStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteAutonomousDispatchState_AutonomousDispatchResequenceStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteAutonomousDispatchState_AutonomousDispatchStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteConstraintFlags_BrokenConstraintsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteCreationMethod_CreationMethodField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoutePhase_PhaseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteState_StateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteStatus_StatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteTenderState_TenderStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteTendersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteTenderPropertyOptions RouteTendersOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouterEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouterNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoutingSessionDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoutingSessionDepotEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoutingSessionDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoutingSessionEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoutingSessionIsDeletedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RunningQuantityAfterOriginField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionMode_RoutingSessionModeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldTreatAsTemplateOverrideField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartTimeDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartTimePercentageDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private StopPropertyOptions StopsOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TeamSplitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsDeviceEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsDeviceIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TerritoryDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TerritoryEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TerritoryIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalBreakTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryDamagedQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryOverQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryShortQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDepotServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDestinationDepotFeeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDistanceByGpsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDistanceByOdometerField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDistanceDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDistancePercentageDifferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalEngineIdleTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalEngineRunTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalFeeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalFixedServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalFuelUsedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalLayoverTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalNumberOfExceptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalOriginDepotFeeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPaidBreakTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPaidLayoverTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPaidTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupDamagedQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupOverQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupShortQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedBreakTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedBusinessOptimalDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedBusinessOptimalTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedDeliveryQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedDepotServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedDestinationDepotFeeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedFeeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedFixedServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedLayoverTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedOriginDepotFeeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedPaidBreakTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedPaidLayoverTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedPickupQuantitiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedTravelTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedTrueOptimalDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedTrueOptimalTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedUnpaidBreakTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedUnpaidLayoverTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedVariableServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedWaitTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalStopDelayTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalStopEngineIdleTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalTravelTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalUnpaidBreakTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalUnpaidLayoverTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalUnpaidTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalVariableServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWaitTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TravelPathChangedVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TravelTimeToDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteWorkerPropertyOptions WorkersOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowConfigurationDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowConfigurationEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowConfigurationVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowExtensionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_DestinationDepotTimeZoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_OriginDepotTimeZoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ArrivalTime {
            get {
                return this.ArrivalTimeField;
            }
            set {
                this.ArrivalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ArrivalTimeDifference {
            get {
                return this.ArrivalTimeDifferenceField;
            }
            set {
                this.ArrivalTimeDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ArrivalTimePercentageDifference {
            get {
                return this.ArrivalTimePercentageDifferenceField;
            }
            set {
                this.ArrivalTimePercentageDifferenceField = value;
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
        public bool CellEntityKey {
            get {
                return this.CellEntityKeyField;
            }
            set {
                this.CellEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CompartmentContents {
            get {
                return this.CompartmentContentsField;
            }
            set {
                this.CompartmentContentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CompleteTime {
            get {
                return this.CompleteTimeField;
            }
            set {
                this.CompleteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CompleteTimeDifference {
            get {
                return this.CompleteTimeDifferenceField;
            }
            set {
                this.CompleteTimeDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CompleteTimePercentageDifference {
            get {
                return this.CompleteTimePercentageDifferenceField;
            }
            set {
                this.CompleteTimePercentageDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Costs {
            get {
                return this.CostsField;
            }
            set {
                this.CostsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCostsPropertyOptions CostsOptions {
            get {
                return this.CostsOptionsField;
            }
            set {
                this.CostsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataCommunicationsType_TelematicsDeviceCurrentDataComms {
            get {
                return this.DataCommunicationsType_TelematicsDeviceCurrentDataCommsField;
            }
            set {
                this.DataCommunicationsType_TelematicsDeviceCurrentDataCommsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartureTime {
            get {
                return this.DepartureTimeField;
            }
            set {
                this.DepartureTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartureTimeDifference {
            get {
                return this.DepartureTimeDifferenceField;
            }
            set {
                this.DepartureTimeDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartureTimePercentageDifference {
            get {
                return this.DepartureTimePercentageDifferenceField;
            }
            set {
                this.DepartureTimePercentageDifferenceField = value;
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
        public bool DestinationDepotCoordinate {
            get {
                return this.DestinationDepotCoordinateField;
            }
            set {
                this.DestinationDepotCoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationDepotDescription {
            get {
                return this.DestinationDepotDescriptionField;
            }
            set {
                this.DestinationDepotDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationDepotEntityKey {
            get {
                return this.DestinationDepotEntityKeyField;
            }
            set {
                this.DestinationDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationDepotIdentifier {
            get {
                return this.DestinationDepotIdentifierField;
            }
            set {
                this.DestinationDepotIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationEngineIdleTime {
            get {
                return this.DestinationEngineIdleTimeField;
            }
            set {
                this.DestinationEngineIdleTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationEngineRunTime {
            get {
                return this.DestinationEngineRunTimeField;
            }
            set {
                this.DestinationEngineRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationFuelUsed {
            get {
                return this.DestinationFuelUsedField;
            }
            set {
                this.DestinationFuelUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationWorkflowExtensions {
            get {
                return this.DestinationWorkflowExtensionsField;
            }
            set {
                this.DestinationWorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationWorkflowStopTypeDescription {
            get {
                return this.DestinationWorkflowStopTypeDescriptionField;
            }
            set {
                this.DestinationWorkflowStopTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationWorkflowStopTypeIdentifier {
            get {
                return this.DestinationWorkflowStopTypeIdentifierField;
            }
            set {
                this.DestinationWorkflowStopTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeviceLoadTime {
            get {
                return this.DeviceLoadTimeField;
            }
            set {
                this.DeviceLoadTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DispatcherAutoCompleted {
            get {
                return this.DispatcherAutoCompletedField;
            }
            set {
                this.DispatcherAutoCompletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DispatcherEmailAddress {
            get {
                return this.DispatcherEmailAddressField;
            }
            set {
                this.DispatcherEmailAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DispatcherEntityKey {
            get {
                return this.DispatcherEntityKeyField;
            }
            set {
                this.DispatcherEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DispatcherName {
            get {
                return this.DispatcherNameField;
            }
            set {
                this.DispatcherNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayNameOverridden {
            get {
                return this.DisplayNameOverriddenField;
            }
            set {
                this.DisplayNameOverriddenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DistanceByJurisdictionHasBeenCalculated {
            get {
                return this.DistanceByJurisdictionHasBeenCalculatedField;
            }
            set {
                this.DistanceByJurisdictionHasBeenCalculatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DistanceToDestination {
            get {
                return this.DistanceToDestinationField;
            }
            set {
                this.DistanceToDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DistanceToDestinationGps {
            get {
                return this.DistanceToDestinationGpsField;
            }
            set {
                this.DistanceToDestinationGpsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DistanceToDestinationOdometer {
            get {
                return this.DistanceToDestinationOdometerField;
            }
            set {
                this.DistanceToDestinationOdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DistanceToFirstStop {
            get {
                return this.DistanceToFirstStopField;
            }
            set {
                this.DistanceToFirstStopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EngineRunTimeToDestination {
            get {
                return this.EngineRunTimeToDestinationField;
            }
            set {
                this.EngineRunTimeToDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Equipment {
            get {
                return this.EquipmentField;
            }
            set {
                this.EquipmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteEquipmentPropertyOptions EquipmentOptions {
            get {
                return this.EquipmentOptionsField;
            }
            set {
                this.EquipmentOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstStopIsOrigin {
            get {
                return this.FirstStopIsOriginField;
            }
            set {
                this.FirstStopIsOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FuelEconomy {
            get {
                return this.FuelEconomyField;
            }
            set {
                this.FuelEconomyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FuelUsedToDestination {
            get {
                return this.FuelUsedToDestinationField;
            }
            set {
                this.FuelUsedToDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupStops {
            get {
                return this.GroupStopsField;
            }
            set {
                this.GroupStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GroupStopPropertyOptions GroupStopsOptions {
            get {
                return this.GroupStopsOptionsField;
            }
            set {
                this.GroupStopsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPositionHistory {
            get {
                return this.HasPositionHistoryField;
            }
            set {
                this.HasPositionHistoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Helper {
            get {
                return this.HelperField;
            }
            set {
                this.HelperField = value;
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
        public bool IgnoreErrorsDuringMobileMessageProcessing {
            get {
                return this.IgnoreErrorsDuringMobileMessageProcessingField;
            }
            set {
                this.IgnoreErrorsDuringMobileMessageProcessingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InternalScoring {
            get {
                return this.InternalScoringField;
            }
            set {
                this.InternalScoringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteScoresPropertyOptions InternalScoringOptions {
            get {
                return this.InternalScoringOptionsField;
            }
            set {
                this.InternalScoringOptionsField = value;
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
        public bool IsLoadedToDevice {
            get {
                return this.IsLoadedToDeviceField;
            }
            set {
                this.IsLoadedToDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadedToMobileDevice {
            get {
                return this.IsLoadedToMobileDeviceField;
            }
            set {
                this.IsLoadedToMobileDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadedToTelematicsDevice {
            get {
                return this.IsLoadedToTelematicsDeviceField;
            }
            set {
                this.IsLoadedToTelematicsDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPlannedOptimalValid {
            get {
                return this.IsPlannedOptimalValidField;
            }
            set {
                this.IsPlannedOptimalValidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReadyToLoadToDevice {
            get {
                return this.IsReadyToLoadToDeviceField;
            }
            set {
                this.IsReadyToLoadToDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Jurisdictions {
            get {
                return this.JurisdictionsField;
            }
            set {
                this.JurisdictionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteJurisdictionPropertyOptions JurisdictionsOptions {
            get {
                return this.JurisdictionsOptionsField;
            }
            set {
                this.JurisdictionsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepRelativeSequenceOfLockedStops {
            get {
                return this.KeepRelativeSequenceOfLockedStopsField;
            }
            set {
                this.KeepRelativeSequenceOfLockedStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastContactTime {
            get {
                return this.LastContactTimeField;
            }
            set {
                this.LastContactTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastKnownPosition {
            get {
                return this.LastKnownPositionField;
            }
            set {
                this.LastKnownPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastKnownPositionText {
            get {
                return this.LastKnownPositionTextField;
            }
            set {
                this.LastKnownPositionTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastKnownPositionTime {
            get {
                return this.LastKnownPositionTimeField;
            }
            set {
                this.LastKnownPositionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastMessageId {
            get {
                return this.LastMessageIdField;
            }
            set {
                this.LastMessageIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastStopIsDestination {
            get {
                return this.LastStopIsDestinationField;
            }
            set {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadAction_OriginLoadAction {
            get {
                return this.LoadAction_OriginLoadActionField;
            }
            set {
                this.LoadAction_OriginLoadActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadPriority {
            get {
                return this.LoadPriorityField;
            }
            set {
                this.LoadPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxRunningQuantity {
            get {
                return this.MaxRunningQuantityField;
            }
            set {
                this.MaxRunningQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaximumRuntime {
            get {
                return this.MaximumRuntimeField;
            }
            set {
                this.MaximumRuntimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaximumTravelTime {
            get {
                return this.MaximumTravelTimeField;
            }
            set {
                this.MaximumTravelTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MissedOpenCloseEarlyDuration {
            get {
                return this.MissedOpenCloseEarlyDurationField;
            }
            set {
                this.MissedOpenCloseEarlyDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MissedOpenCloseLateDuration {
            get {
                return this.MissedOpenCloseLateDurationField;
            }
            set {
                this.MissedOpenCloseLateDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MissedServiceWindowsEarlyDuration {
            get {
                return this.MissedServiceWindowsEarlyDurationField;
            }
            set {
                this.MissedServiceWindowsEarlyDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MissedServiceWindowsLateDuration {
            get {
                return this.MissedServiceWindowsLateDurationField;
            }
            set {
                this.MissedServiceWindowsLateDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MissedTimeWindowDuration {
            get {
                return this.MissedTimeWindowDurationField;
            }
            set {
                this.MissedTimeWindowDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileDeviceBatteryState {
            get {
                return this.MobileDeviceBatteryStateField;
            }
            set {
                this.MobileDeviceBatteryStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileDeviceDescription {
            get {
                return this.MobileDeviceDescriptionField;
            }
            set {
                this.MobileDeviceDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetRevenue {
            get {
                return this.NetRevenueField;
            }
            set {
                this.NetRevenueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_RemainingHazmat {
            get {
                return this.NetworkHazmatTypeFlags_RemainingHazmatField;
            }
            set {
                this.NetworkHazmatTypeFlags_RemainingHazmatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfCancelledStops {
            get {
                return this.NumberOfCancelledStopsField;
            }
            set {
                this.NumberOfCancelledStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfCompletedServiceableStops {
            get {
                return this.NumberOfCompletedServiceableStopsField;
            }
            set {
                this.NumberOfCompletedServiceableStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfLayoverStops {
            get {
                return this.NumberOfLayoverStopsField;
            }
            set {
                this.NumberOfLayoverStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfLockedStops {
            get {
                return this.NumberOfLockedStopsField;
            }
            set {
                this.NumberOfLockedStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfMidRouteDepotStops {
            get {
                return this.NumberOfMidRouteDepotStopsField;
            }
            set {
                this.NumberOfMidRouteDepotStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfMissedOpenCloseEarly {
            get {
                return this.NumberOfMissedOpenCloseEarlyField;
            }
            set {
                this.NumberOfMissedOpenCloseEarlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfMissedOpenCloseLate {
            get {
                return this.NumberOfMissedOpenCloseLateField;
            }
            set {
                this.NumberOfMissedOpenCloseLateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfMissedServiceWindows {
            get {
                return this.NumberOfMissedServiceWindowsField;
            }
            set {
                this.NumberOfMissedServiceWindowsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfMissedServiceWindowsEarly {
            get {
                return this.NumberOfMissedServiceWindowsEarlyField;
            }
            set {
                this.NumberOfMissedServiceWindowsEarlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfMissedServiceWindowsLate {
            get {
                return this.NumberOfMissedServiceWindowsLateField;
            }
            set {
                this.NumberOfMissedServiceWindowsLateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfNavigationEvents {
            get {
                return this.NumberOfNavigationEventsField;
            }
            set {
                this.NumberOfNavigationEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfNonServiceableStops {
            get {
                return this.NumberOfNonServiceableStopsField;
            }
            set {
                this.NumberOfNonServiceableStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfOrders {
            get {
                return this.NumberOfOrdersField;
            }
            set {
                this.NumberOfOrdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfPendingDispatcherOptimizationSuggestions {
            get {
                return this.NumberOfPendingDispatcherOptimizationSuggestionsField;
            }
            set {
                this.NumberOfPendingDispatcherOptimizationSuggestionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfProcessedSuggestedResequenceOptimizations {
            get {
                return this.NumberOfProcessedSuggestedResequenceOptimizationsField;
            }
            set {
                this.NumberOfProcessedSuggestedResequenceOptimizationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfServiceableStops {
            get {
                return this.NumberOfServiceableStopsField;
            }
            set {
                this.NumberOfServiceableStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfUnacknowledgedExceptions {
            get {
                return this.NumberOfUnacknowledgedExceptionsField;
            }
            set {
                this.NumberOfUnacknowledgedExceptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfUnacknowledgedNotes {
            get {
                return this.NumberOfUnacknowledgedNotesField;
            }
            set {
                this.NumberOfUnacknowledgedNotesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfUnknownStops {
            get {
                return this.NumberOfUnknownStopsField;
            }
            set {
                this.NumberOfUnknownStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OptimizationSuggestions {
            get {
                return this.OptimizationSuggestionsField;
            }
            set {
                this.OptimizationSuggestionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteOptimizationSuggestionPropertyOptions OptimizationSuggestionsOptions {
            get {
                return this.OptimizationSuggestionsOptionsField;
            }
            set {
                this.OptimizationSuggestionsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginDepotCoordinate {
            get {
                return this.OriginDepotCoordinateField;
            }
            set {
                this.OriginDepotCoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginDepotDescription {
            get {
                return this.OriginDepotDescriptionField;
            }
            set {
                this.OriginDepotDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginDepotEntityKey {
            get {
                return this.OriginDepotEntityKeyField;
            }
            set {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginDepotIdentifier {
            get {
                return this.OriginDepotIdentifierField;
            }
            set {
                this.OriginDepotIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginEngineIdleTime {
            get {
                return this.OriginEngineIdleTimeField;
            }
            set {
                this.OriginEngineIdleTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginEngineRunTime {
            get {
                return this.OriginEngineRunTimeField;
            }
            set {
                this.OriginEngineRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginFuelUsed {
            get {
                return this.OriginFuelUsedField;
            }
            set {
                this.OriginFuelUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginWorkflowExtensions {
            get {
                return this.OriginWorkflowExtensionsField;
            }
            set {
                this.OriginWorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginWorkflowStopTypeDescription {
            get {
                return this.OriginWorkflowStopTypeDescriptionField;
            }
            set {
                this.OriginWorkflowStopTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginWorkflowStopTypeIdentifier {
            get {
                return this.OriginWorkflowStopTypeIdentifierField;
            }
            set {
                this.OriginWorkflowStopTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutOfSequence {
            get {
                return this.OutOfSequenceField;
            }
            set {
                this.OutOfSequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassCompartmentRoutingIsEnabled {
            get {
                return this.PassCompartmentRoutingIsEnabledField;
            }
            set {
                this.PassCompartmentRoutingIsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassDescription {
            get {
                return this.PassDescriptionField;
            }
            set {
                this.PassDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassEntityKey {
            get {
                return this.PassEntityKeyField;
            }
            set {
                this.PassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassIdentifier {
            get {
                return this.PassIdentifierField;
            }
            set {
                this.PassIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassMaximumLayoverDuration {
            get {
                return this.PassMaximumLayoverDurationField;
            }
            set {
                this.PassMaximumLayoverDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassMinimumLayoverDuration {
            get {
                return this.PassMinimumLayoverDurationField;
            }
            set {
                this.PassMinimumLayoverDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassMultiDayRoutingIsEnabled {
            get {
                return this.PassMultiDayRoutingIsEnabledField;
            }
            set {
                this.PassMultiDayRoutingIsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassRecalculateBreaksAfterRouteCreation {
            get {
                return this.PassRecalculateBreaksAfterRouteCreationField;
            }
            set {
                this.PassRecalculateBreaksAfterRouteCreationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassRecalculateLayoversAfterRouteCreation {
            get {
                return this.PassRecalculateLayoversAfterRouteCreationField;
            }
            set {
                this.PassRecalculateLayoversAfterRouteCreationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedArrivalTime {
            get {
                return this.PlannedArrivalTimeField;
            }
            set {
                this.PlannedArrivalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedBusinessOptimalCosts {
            get {
                return this.PlannedBusinessOptimalCostsField;
            }
            set {
                this.PlannedBusinessOptimalCostsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCostsPropertyOptions PlannedBusinessOptimalCostsOptions {
            get {
                return this.PlannedBusinessOptimalCostsOptionsField;
            }
            set {
                this.PlannedBusinessOptimalCostsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedCompleteTime {
            get {
                return this.PlannedCompleteTimeField;
            }
            set {
                this.PlannedCompleteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedCosts {
            get {
                return this.PlannedCostsField;
            }
            set {
                this.PlannedCostsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCostsPropertyOptions PlannedCostsOptions {
            get {
                return this.PlannedCostsOptionsField;
            }
            set {
                this.PlannedCostsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDepartureTime {
            get {
                return this.PlannedDepartureTimeField;
            }
            set {
                this.PlannedDepartureTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDistanceToDestination {
            get {
                return this.PlannedDistanceToDestinationField;
            }
            set {
                this.PlannedDistanceToDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedMaxRunningQuantity {
            get {
                return this.PlannedMaxRunningQuantityField;
            }
            set {
                this.PlannedMaxRunningQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedMissedOpenCloseEarlyDuration {
            get {
                return this.PlannedMissedOpenCloseEarlyDurationField;
            }
            set {
                this.PlannedMissedOpenCloseEarlyDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedMissedOpenCloseLateDuration {
            get {
                return this.PlannedMissedOpenCloseLateDurationField;
            }
            set {
                this.PlannedMissedOpenCloseLateDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedMissedServiceWindowsEarlyDuration {
            get {
                return this.PlannedMissedServiceWindowsEarlyDurationField;
            }
            set {
                this.PlannedMissedServiceWindowsEarlyDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedMissedServiceWindowsLateDuration {
            get {
                return this.PlannedMissedServiceWindowsLateDurationField;
            }
            set {
                this.PlannedMissedServiceWindowsLateDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedMissedTimeWindowDuration {
            get {
                return this.PlannedMissedTimeWindowDurationField;
            }
            set {
                this.PlannedMissedTimeWindowDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfLayoverStops {
            get {
                return this.PlannedNumberOfLayoverStopsField;
            }
            set {
                this.PlannedNumberOfLayoverStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfMidRouteDepotStops {
            get {
                return this.PlannedNumberOfMidRouteDepotStopsField;
            }
            set {
                this.PlannedNumberOfMidRouteDepotStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfMissedOpenCloseEarly {
            get {
                return this.PlannedNumberOfMissedOpenCloseEarlyField;
            }
            set {
                this.PlannedNumberOfMissedOpenCloseEarlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfMissedOpenCloseLate {
            get {
                return this.PlannedNumberOfMissedOpenCloseLateField;
            }
            set {
                this.PlannedNumberOfMissedOpenCloseLateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfMissedServiceWindows {
            get {
                return this.PlannedNumberOfMissedServiceWindowsField;
            }
            set {
                this.PlannedNumberOfMissedServiceWindowsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfMissedServiceWindowsEarly {
            get {
                return this.PlannedNumberOfMissedServiceWindowsEarlyField;
            }
            set {
                this.PlannedNumberOfMissedServiceWindowsEarlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfMissedServiceWindowsLate {
            get {
                return this.PlannedNumberOfMissedServiceWindowsLateField;
            }
            set {
                this.PlannedNumberOfMissedServiceWindowsLateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfNonServiceableStops {
            get {
                return this.PlannedNumberOfNonServiceableStopsField;
            }
            set {
                this.PlannedNumberOfNonServiceableStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedNumberOfServiceableStops {
            get {
                return this.PlannedNumberOfServiceableStopsField;
            }
            set {
                this.PlannedNumberOfServiceableStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPostRouteTime {
            get {
                return this.PlannedPostRouteTimeField;
            }
            set {
                this.PlannedPostRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPreRouteTime {
            get {
                return this.PlannedPreRouteTimeField;
            }
            set {
                this.PlannedPreRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedRunningQuantityAfterOrigin {
            get {
                return this.PlannedRunningQuantityAfterOriginField;
            }
            set {
                this.PlannedRunningQuantityAfterOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedStartTime {
            get {
                return this.PlannedStartTimeField;
            }
            set {
                this.PlannedStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalDeliveryCategory1Quantities {
            get {
                return this.PlannedTotalDeliveryCategory1QuantitiesField;
            }
            set {
                this.PlannedTotalDeliveryCategory1QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalDeliveryCategory2Quantities {
            get {
                return this.PlannedTotalDeliveryCategory2QuantitiesField;
            }
            set {
                this.PlannedTotalDeliveryCategory2QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalDeliveryCategory3Quantities {
            get {
                return this.PlannedTotalDeliveryCategory3QuantitiesField;
            }
            set {
                this.PlannedTotalDeliveryCategory3QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalPickupCategory1Quantities {
            get {
                return this.PlannedTotalPickupCategory1QuantitiesField;
            }
            set {
                this.PlannedTotalPickupCategory1QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalPickupCategory2Quantities {
            get {
                return this.PlannedTotalPickupCategory2QuantitiesField;
            }
            set {
                this.PlannedTotalPickupCategory2QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalPickupCategory3Quantities {
            get {
                return this.PlannedTotalPickupCategory3QuantitiesField;
            }
            set {
                this.PlannedTotalPickupCategory3QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTravelTimeToDestination {
            get {
                return this.PlannedTravelTimeToDestinationField;
            }
            set {
                this.PlannedTravelTimeToDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTrueOptimalCosts {
            get {
                return this.PlannedTrueOptimalCostsField;
            }
            set {
                this.PlannedTrueOptimalCostsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCostsPropertyOptions PlannedTrueOptimalCostsOptions {
            get {
                return this.PlannedTrueOptimalCostsOptionsField;
            }
            set {
                this.PlannedTrueOptimalCostsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Position {
            get {
                return this.PositionField;
            }
            set {
                this.PositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostRouteTime {
            get {
                return this.PostRouteTimeField;
            }
            set {
                this.PostRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostStartDelay {
            get {
                return this.PostStartDelayField;
            }
            set {
                this.PostStartDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreRouteTime {
            get {
                return this.PreRouteTimeField;
            }
            set {
                this.PreRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreStartDelay {
            get {
                return this.PreStartDelayField;
            }
            set {
                this.PreStartDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRuntime {
            get {
                return this.PreferredRuntimeField;
            }
            set {
                this.PreferredRuntimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profit {
            get {
                return this.ProfitField;
            }
            set {
                this.ProfitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProjectedNumberOfMissedServiceWindows {
            get {
                return this.ProjectedNumberOfMissedServiceWindowsField;
            }
            set {
                this.ProjectedNumberOfMissedServiceWindowsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProjectedNumberOfMissedServiceWindowsEarly {
            get {
                return this.ProjectedNumberOfMissedServiceWindowsEarlyField;
            }
            set {
                this.ProjectedNumberOfMissedServiceWindowsEarlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProjectedNumberOfMissedServiceWindowsLate {
            get {
                return this.ProjectedNumberOfMissedServiceWindowsLateField;
            }
            set {
                this.ProjectedNumberOfMissedServiceWindowsLateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Published {
            get {
                return this.PublishedField;
            }
            set {
                this.PublishedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionDescription {
            get {
                return this.RegionDescriptionField;
            }
            set {
                this.RegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResourceEventsEntityKey {
            get {
                return this.ResourceEventsEntityKeyField;
            }
            set {
                this.ResourceEventsEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteAlertFlags_Alerts {
            get {
                return this.RouteAlertFlags_AlertsField;
            }
            set {
                this.RouteAlertFlags_AlertsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersStateField;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteAutonomousDispatchState_AutonomousDispatchReassignStopsState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchReassignStopsStateField;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchReassignStopsStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteAutonomousDispatchState_AutonomousDispatchResequenceState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchResequenceStateField;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchResequenceStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteAutonomousDispatchState_AutonomousDispatchState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchStateField;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteConstraintFlags_BrokenConstraints {
            get {
                return this.RouteConstraintFlags_BrokenConstraintsField;
            }
            set {
                this.RouteConstraintFlags_BrokenConstraintsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteCreationMethod_CreationMethod {
            get {
                return this.RouteCreationMethod_CreationMethodField;
            }
            set {
                this.RouteCreationMethod_CreationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutePhase_Phase {
            get {
                return this.RoutePhase_PhaseField;
            }
            set {
                this.RoutePhase_PhaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteState_State {
            get {
                return this.RouteState_StateField;
            }
            set {
                this.RouteState_StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteStatus_Status {
            get {
                return this.RouteStatus_StatusField;
            }
            set {
                this.RouteStatus_StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteTenderState_TenderState {
            get {
                return this.RouteTenderState_TenderStateField;
            }
            set {
                this.RouteTenderState_TenderStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteTenders {
            get {
                return this.RouteTendersField;
            }
            set {
                this.RouteTendersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteTenderPropertyOptions RouteTendersOptions {
            get {
                return this.RouteTendersOptionsField;
            }
            set {
                this.RouteTendersOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouterEntityKey {
            get {
                return this.RouterEntityKeyField;
            }
            set {
                this.RouterEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouterName {
            get {
                return this.RouterNameField;
            }
            set {
                this.RouterNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutingSessionDate {
            get {
                return this.RoutingSessionDateField;
            }
            set {
                this.RoutingSessionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutingSessionDepotEntityKey {
            get {
                return this.RoutingSessionDepotEntityKeyField;
            }
            set {
                this.RoutingSessionDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutingSessionDescription {
            get {
                return this.RoutingSessionDescriptionField;
            }
            set {
                this.RoutingSessionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutingSessionEntityKey {
            get {
                return this.RoutingSessionEntityKeyField;
            }
            set {
                this.RoutingSessionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutingSessionIsDeleted {
            get {
                return this.RoutingSessionIsDeletedField;
            }
            set {
                this.RoutingSessionIsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RunningQuantityAfterOrigin {
            get {
                return this.RunningQuantityAfterOriginField;
            }
            set {
                this.RunningQuantityAfterOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionMode_RoutingSessionMode {
            get {
                return this.SessionMode_RoutingSessionModeField;
            }
            set {
                this.SessionMode_RoutingSessionModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldTreatAsTemplateOverride {
            get {
                return this.ShouldTreatAsTemplateOverrideField;
            }
            set {
                this.ShouldTreatAsTemplateOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartTimeDifference {
            get {
                return this.StartTimeDifferenceField;
            }
            set {
                this.StartTimeDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartTimePercentageDifference {
            get {
                return this.StartTimePercentageDifferenceField;
            }
            set {
                this.StartTimePercentageDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Stops {
            get {
                return this.StopsField;
            }
            set {
                this.StopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StopPropertyOptions StopsOptions {
            get {
                return this.StopsOptionsField;
            }
            set {
                this.StopsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TeamSplit {
            get {
                return this.TeamSplitField;
            }
            set {
                this.TeamSplitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsDeviceIdentifier {
            get {
                return this.TelematicsDeviceIdentifierField;
            }
            set {
                this.TelematicsDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryDescription {
            get {
                return this.TerritoryDescriptionField;
            }
            set {
                this.TerritoryDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryEntityKey {
            get {
                return this.TerritoryEntityKeyField;
            }
            set {
                this.TerritoryEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryIdentifier {
            get {
                return this.TerritoryIdentifierField;
            }
            set {
                this.TerritoryIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalBreakTime {
            get {
                return this.TotalBreakTimeField;
            }
            set {
                this.TotalBreakTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDeliveryDamagedQuantities {
            get {
                return this.TotalDeliveryDamagedQuantitiesField;
            }
            set {
                this.TotalDeliveryDamagedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDeliveryOverQuantities {
            get {
                return this.TotalDeliveryOverQuantitiesField;
            }
            set {
                this.TotalDeliveryOverQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDeliveryQuantities {
            get {
                return this.TotalDeliveryQuantitiesField;
            }
            set {
                this.TotalDeliveryQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDeliveryShortQuantities {
            get {
                return this.TotalDeliveryShortQuantitiesField;
            }
            set {
                this.TotalDeliveryShortQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDepotServiceTime {
            get {
                return this.TotalDepotServiceTimeField;
            }
            set {
                this.TotalDepotServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDestinationDepotFee {
            get {
                return this.TotalDestinationDepotFeeField;
            }
            set {
                this.TotalDestinationDepotFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDistance {
            get {
                return this.TotalDistanceField;
            }
            set {
                this.TotalDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDistanceByGps {
            get {
                return this.TotalDistanceByGpsField;
            }
            set {
                this.TotalDistanceByGpsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDistanceByOdometer {
            get {
                return this.TotalDistanceByOdometerField;
            }
            set {
                this.TotalDistanceByOdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDistanceDifference {
            get {
                return this.TotalDistanceDifferenceField;
            }
            set {
                this.TotalDistanceDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDistancePercentageDifference {
            get {
                return this.TotalDistancePercentageDifferenceField;
            }
            set {
                this.TotalDistancePercentageDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalEngineIdleTime {
            get {
                return this.TotalEngineIdleTimeField;
            }
            set {
                this.TotalEngineIdleTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalEngineRunTime {
            get {
                return this.TotalEngineRunTimeField;
            }
            set {
                this.TotalEngineRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalFee {
            get {
                return this.TotalFeeField;
            }
            set {
                this.TotalFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalFixedServiceTime {
            get {
                return this.TotalFixedServiceTimeField;
            }
            set {
                this.TotalFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalFuelUsed {
            get {
                return this.TotalFuelUsedField;
            }
            set {
                this.TotalFuelUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalLayoverTime {
            get {
                return this.TotalLayoverTimeField;
            }
            set {
                this.TotalLayoverTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalNumberOfExceptions {
            get {
                return this.TotalNumberOfExceptionsField;
            }
            set {
                this.TotalNumberOfExceptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalOriginDepotFee {
            get {
                return this.TotalOriginDepotFeeField;
            }
            set {
                this.TotalOriginDepotFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPaidBreakTime {
            get {
                return this.TotalPaidBreakTimeField;
            }
            set {
                this.TotalPaidBreakTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPaidLayoverTime {
            get {
                return this.TotalPaidLayoverTimeField;
            }
            set {
                this.TotalPaidLayoverTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPaidTime {
            get {
                return this.TotalPaidTimeField;
            }
            set {
                this.TotalPaidTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPickupDamagedQuantities {
            get {
                return this.TotalPickupDamagedQuantitiesField;
            }
            set {
                this.TotalPickupDamagedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPickupOverQuantities {
            get {
                return this.TotalPickupOverQuantitiesField;
            }
            set {
                this.TotalPickupOverQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPickupQuantities {
            get {
                return this.TotalPickupQuantitiesField;
            }
            set {
                this.TotalPickupQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPickupShortQuantities {
            get {
                return this.TotalPickupShortQuantitiesField;
            }
            set {
                this.TotalPickupShortQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedBreakTime {
            get {
                return this.TotalPlannedBreakTimeField;
            }
            set {
                this.TotalPlannedBreakTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedBusinessOptimalDistance {
            get {
                return this.TotalPlannedBusinessOptimalDistanceField;
            }
            set {
                this.TotalPlannedBusinessOptimalDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedBusinessOptimalTime {
            get {
                return this.TotalPlannedBusinessOptimalTimeField;
            }
            set {
                this.TotalPlannedBusinessOptimalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedDeliveryQuantities {
            get {
                return this.TotalPlannedDeliveryQuantitiesField;
            }
            set {
                this.TotalPlannedDeliveryQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedDepotServiceTime {
            get {
                return this.TotalPlannedDepotServiceTimeField;
            }
            set {
                this.TotalPlannedDepotServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedDestinationDepotFee {
            get {
                return this.TotalPlannedDestinationDepotFeeField;
            }
            set {
                this.TotalPlannedDestinationDepotFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedDistance {
            get {
                return this.TotalPlannedDistanceField;
            }
            set {
                this.TotalPlannedDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedFee {
            get {
                return this.TotalPlannedFeeField;
            }
            set {
                this.TotalPlannedFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedFixedServiceTime {
            get {
                return this.TotalPlannedFixedServiceTimeField;
            }
            set {
                this.TotalPlannedFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedLayoverTime {
            get {
                return this.TotalPlannedLayoverTimeField;
            }
            set {
                this.TotalPlannedLayoverTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedOriginDepotFee {
            get {
                return this.TotalPlannedOriginDepotFeeField;
            }
            set {
                this.TotalPlannedOriginDepotFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedPaidBreakTime {
            get {
                return this.TotalPlannedPaidBreakTimeField;
            }
            set {
                this.TotalPlannedPaidBreakTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedPaidLayoverTime {
            get {
                return this.TotalPlannedPaidLayoverTimeField;
            }
            set {
                this.TotalPlannedPaidLayoverTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedPickupQuantities {
            get {
                return this.TotalPlannedPickupQuantitiesField;
            }
            set {
                this.TotalPlannedPickupQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedServiceTime {
            get {
                return this.TotalPlannedServiceTimeField;
            }
            set {
                this.TotalPlannedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedTime {
            get {
                return this.TotalPlannedTimeField;
            }
            set {
                this.TotalPlannedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedTravelTime {
            get {
                return this.TotalPlannedTravelTimeField;
            }
            set {
                this.TotalPlannedTravelTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedTrueOptimalDistance {
            get {
                return this.TotalPlannedTrueOptimalDistanceField;
            }
            set {
                this.TotalPlannedTrueOptimalDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedTrueOptimalTime {
            get {
                return this.TotalPlannedTrueOptimalTimeField;
            }
            set {
                this.TotalPlannedTrueOptimalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedUnpaidBreakTime {
            get {
                return this.TotalPlannedUnpaidBreakTimeField;
            }
            set {
                this.TotalPlannedUnpaidBreakTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedUnpaidLayoverTime {
            get {
                return this.TotalPlannedUnpaidLayoverTimeField;
            }
            set {
                this.TotalPlannedUnpaidLayoverTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedVariableServiceTime {
            get {
                return this.TotalPlannedVariableServiceTimeField;
            }
            set {
                this.TotalPlannedVariableServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPlannedWaitTime {
            get {
                return this.TotalPlannedWaitTimeField;
            }
            set {
                this.TotalPlannedWaitTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalServiceTime {
            get {
                return this.TotalServiceTimeField;
            }
            set {
                this.TotalServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalStopDelayTime {
            get {
                return this.TotalStopDelayTimeField;
            }
            set {
                this.TotalStopDelayTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalStopEngineIdleTime {
            get {
                return this.TotalStopEngineIdleTimeField;
            }
            set {
                this.TotalStopEngineIdleTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalTime {
            get {
                return this.TotalTimeField;
            }
            set {
                this.TotalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalTravelTime {
            get {
                return this.TotalTravelTimeField;
            }
            set {
                this.TotalTravelTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalUnpaidBreakTime {
            get {
                return this.TotalUnpaidBreakTimeField;
            }
            set {
                this.TotalUnpaidBreakTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalUnpaidLayoverTime {
            get {
                return this.TotalUnpaidLayoverTimeField;
            }
            set {
                this.TotalUnpaidLayoverTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalUnpaidTime {
            get {
                return this.TotalUnpaidTimeField;
            }
            set {
                this.TotalUnpaidTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalVariableServiceTime {
            get {
                return this.TotalVariableServiceTimeField;
            }
            set {
                this.TotalVariableServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalWaitTime {
            get {
                return this.TotalWaitTimeField;
            }
            set {
                this.TotalWaitTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TravelPathChangedVersion {
            get {
                return this.TravelPathChangedVersionField;
            }
            set {
                this.TravelPathChangedVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TravelTimeToDestination {
            get {
                return this.TravelTimeToDestinationField;
            }
            set {
                this.TravelTimeToDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteWorkerPropertyOptions WorkersOptions {
            get {
                return this.WorkersOptionsField;
            }
            set {
                this.WorkersOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowConfigurationDescription {
            get {
                return this.WorkflowConfigurationDescriptionField;
            }
            set {
                this.WorkflowConfigurationDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowConfigurationEntityKey {
            get {
                return this.WorkflowConfigurationEntityKeyField;
            }
            set {
                this.WorkflowConfigurationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowConfigurationVersion {
            get {
                return this.WorkflowConfigurationVersionField;
            }
            set {
                this.WorkflowConfigurationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowExtensions {
            get {
                return this.WorkflowExtensionsField;
            }
            set {
                this.WorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorldTimeZone_DestinationDepotTimeZone {
            get {
                return this.WorldTimeZone_DestinationDepotTimeZoneField;
            }
            set {
                this.WorldTimeZone_DestinationDepotTimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorldTimeZone_OriginDepotTimeZone {
            get {
                return this.WorldTimeZone_OriginDepotTimeZoneField;
            }
            set {
                this.WorldTimeZone_OriginDepotTimeZoneField = value;
            }
        }
        
        public override bool Contains(PropertyOptions optionsToCompare) {
            
            var other = optionsToCompare as RoutePropertyOptions;
            if (this.CompareTo(other) >= 0) {
                return true;
            }
            
            return false;
        }
        
        public int CompareTo(RoutePropertyOptions other) {
            
            if (this.Stops == true && other.Stops == false) {
                return 1;
            }
            
            if (this.Stops == false && other.Stops == true) {
                return -1;
            }
            
            if (this.StopsOptions != null && other.StopsOptions != null) {
                return this.StopsOptions.CompareTo(other.StopsOptions);
            }
            
            if (this.StopsOptions == null && other.StopsOptions != null) {
                return -1;
            }
            
            if (this.StopsOptions != null && other.StopsOptions == null) {
                return 1;
            }
            
            return 0;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationDepotTimeZone {
            get {
                return this.WorldTimeZone_DestinationDepotTimeZone;
            }
            set {
                this.WorldTimeZone_DestinationDepotTimeZone = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginDepotTimeZone {
            get {
                return this.WorldTimeZone_OriginDepotTimeZone;
            }
            set {
                this.WorldTimeZone_OriginDepotTimeZone = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Alerts {
            get {
                return this.RouteAlertFlags_Alerts;
            }
            set {
                this.RouteAlertFlags_Alerts = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutonomousDispatchAssignOrdersState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersState;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersState = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutonomousDispatchReassignStopsState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchReassignStopsState;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchReassignStopsState = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutonomousDispatchResequenceState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchResequenceState;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchResequenceState = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutonomousDispatchState {
            get {
                return this.RouteAutonomousDispatchState_AutonomousDispatchState;
            }
            set {
                this.RouteAutonomousDispatchState_AutonomousDispatchState = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrokenConstraints {
            get {
                return this.RouteConstraintFlags_BrokenConstraints;
            }
            set {
                this.RouteConstraintFlags_BrokenConstraints = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreationMethod {
            get {
                return this.RouteCreationMethod_CreationMethod;
            }
            set {
                this.RouteCreationMethod_CreationMethod = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Phase {
            get {
                return this.RoutePhase_Phase;
            }
            set {
                this.RoutePhase_Phase = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool State {
            get {
                return this.RouteState_State;
            }
            set {
                this.RouteState_State = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status {
            get {
                return this.RouteStatus_Status;
            }
            set {
                this.RouteStatus_Status = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TenderState {
            get {
                return this.RouteTenderState_TenderState;
            }
            set {
                this.RouteTenderState_TenderState = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutingSessionMode {
            get {
                return this.SessionMode_RoutingSessionMode;
            }
            set {
                this.SessionMode_RoutingSessionMode = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginLoadAction {
            get {
                return this.LoadAction_OriginLoadAction;
            }
            set {
                this.LoadAction_OriginLoadAction = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlags;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemainingHazmat {
            get {
                return this.NetworkHazmatTypeFlags_RemainingHazmat;
            }
            set {
                this.NetworkHazmatTypeFlags_RemainingHazmat = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsDeviceCurrentDataComms {
            get {
                return this.DataCommunicationsType_TelematicsDeviceCurrentDataComms;
            }
            set {
                this.DataCommunicationsType_TelematicsDeviceCurrentDataComms = value;
            }
        }
    }
}

#pragma warning restore 1591
