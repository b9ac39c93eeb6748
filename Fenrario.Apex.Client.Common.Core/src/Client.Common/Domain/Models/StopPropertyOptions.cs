using System;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StopPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class StopPropertyOptions : DomainEntityPropertyOptions, System.IComparable<StopPropertyOptions> {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private StopActionPropertyOptions ActionsOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AddressField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustedFixedServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustedPerUnitServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ArrivalCoordinateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ArrivalTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ArrivalTimeDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ArrivalTimePercentageDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BeginDateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelNeedsAttentionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelledReasonCodeDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelledReasonCodeEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelledReasonCodeIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelledTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CellEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConsigneeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoordinateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayOfWeekFlags_ServiceLocationDeliveryDaysField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DelayLocationDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DelayLocationEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DelayLocationIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeliveryRatingField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepartureField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepartureTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepartureTimeDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepartureTimePercentageDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotAddressField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotCoordinateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotServiceAreaOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotServiceRadiusOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeviceStopIdField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToGpsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToOdometerField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceToPercentageDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndDateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EngineIdleTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EngineRunTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EngineRunTimeToField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FuelUsedField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FuelUsedToField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeAccuracy_DepotGeocodeAccuracyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeAccuracy_LayoverLocationGeocodeAccuracyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeAccuracy_ServiceLocationGeocodeAccuracyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeAttentionReason_DepotGeocodeAttentionReasonField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeMethod_DepotGeocodeMethodField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeMethod_ServiceLocationGeocodeMethodField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GroupStopEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasBeenArrivedAtField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasBeenDepartedFromField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasCoordinateOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPreferredRouteIdentifierOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPriorityOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasSignatureField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IndexField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InternalScoringField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private StopScoresPropertyOptions InternalScoringOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCancelledField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRedeliveryField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSuspendedField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUnserviceableField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationAccountEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationAddressField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationAlternateContactField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationContactField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationFixedFeeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationIsDeletedField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationPhoneNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationServiceAreaOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LayoverLocationStandardInstructionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoadAction_LoadActionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationCategoryEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationAccountEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationAddressField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationAlternateContactField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationAlternatePhoneNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationContactField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationCustomPropertiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationIsDeletedField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationPhoneNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationServiceAreaOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintenanceLocationStandardInstructionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ManipulationSource_CancelSourceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxUrgencyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MilesAheadCancelledReasonTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MilesAheadCancelledReasonValueField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MilesAheadUnserviceableReasonTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MilesAheadUnserviceableReasonValueField;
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
        private bool MissedTimeWindowType_MissedTimeWindowDurationTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedTimeWindowType_PlannedMissedTimeWindowDurationTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileQuantityItemSource_SourceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NearbyPOIField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetRevenueField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_RemainingHazmatField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfOrdersField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenCloseDetailsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenCloseDetailPropertyOptions OpenCloseDetailsOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassEntityKeysField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrdersLockedField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlacementType_PlacementField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlanVersionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedArrivalTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDepartureTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDistanceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDistanceToField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDurationField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedIndexField;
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
        private bool PlannedRunningQuantityAfterField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedSequenceNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedServiceStartTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTollCostField;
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
        private bool PlannedTravelTimeToField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferredRouteIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriorityField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReloadTimeOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedLocationAddressField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedLocationDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedLocationEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedLocationIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedLocationIsDeletedField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RunningQuantityAfterField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SelectorsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SequenceNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationAccountEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationAddressField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationAlternateContactField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationBuildingDeliverySequenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationCategoryEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationContactField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationCustomPropertiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationEquipmentTypeRestrictionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationIsDeletedField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationPhoneNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationPreferredRouteIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationPriorityField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationServiceAreaOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationServiceRadiusOverrideField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationServiceTimeTypeEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationStandardInstructionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationTimeWindowTypeEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationWorkerRestrictionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkerRestrictionPropertyOptions ServiceLocationWorkerRestrictionOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationZoneField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceStartTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceWindowDetailsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ServiceWindowDetailPropertyOptions ServiceWindowDetailsOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SignatureField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SignatureCaptureEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SkipSignatureField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpecialInstructionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopAlertFlags_AlertsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopReasonCodeDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopReasonCodeEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopReasonCodeIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopState_StateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TemplateStopSequenceNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeWindowImportance_ServiceLocationTimeWindowImportanceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TollCostField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryDamagedQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryOverQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryQuantitiesDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryQuantitiesPercentageDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryShortQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalFeeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalFixedServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupDamagedQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupOverQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupQuantitiesDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupQuantitiesPercentageDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupShortQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedFeeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedFixedServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedPickupQuantitiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPlannedVariableServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalServiceTimeDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalServiceTimePercentageDifferenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalVariableServiceTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TravelTimeToField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TripNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnknownNeedsAttentionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnserviceableReasonCodeDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnserviceableReasonCodeEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnserviceableReasonCodeIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UploadSelectorsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowExtensionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowStopTypeDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowStopTypeIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_TimeZoneField;

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Actions {
            get {
                return this.ActionsField;
            }
            set {
                this.ActionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public StopActionPropertyOptions ActionsOptions {
            get {
                return this.ActionsOptionsField;
            }
            set {
                this.ActionsOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool AdjustedFixedServiceTime {
            get {
                return this.AdjustedFixedServiceTimeField;
            }
            set {
                this.AdjustedFixedServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool AdjustedPerUnitServiceTime {
            get {
                return this.AdjustedPerUnitServiceTimeField;
            }
            set {
                this.AdjustedPerUnitServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ArrivalCoordinate {
            get {
                return this.ArrivalCoordinateField;
            }
            set {
                this.ArrivalCoordinateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ArrivalTime {
            get {
                return this.ArrivalTimeField;
            }
            set {
                this.ArrivalTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ArrivalTimeDifference {
            get {
                return this.ArrivalTimeDifferenceField;
            }
            set {
                this.ArrivalTimeDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ArrivalTimePercentageDifference {
            get {
                return this.ArrivalTimePercentageDifferenceField;
            }
            set {
                this.ArrivalTimePercentageDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool BeginDate {
            get {
                return this.BeginDateField;
            }
            set {
                this.BeginDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CancelNeedsAttention {
            get {
                return this.CancelNeedsAttentionField;
            }
            set {
                this.CancelNeedsAttentionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CancelledReasonCodeDescription {
            get {
                return this.CancelledReasonCodeDescriptionField;
            }
            set {
                this.CancelledReasonCodeDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CancelledReasonCodeEntityKey {
            get {
                return this.CancelledReasonCodeEntityKeyField;
            }
            set {
                this.CancelledReasonCodeEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CancelledReasonCodeIdentifier {
            get {
                return this.CancelledReasonCodeIdentifierField;
            }
            set {
                this.CancelledReasonCodeIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CancelledTime {
            get {
                return this.CancelledTimeField;
            }
            set {
                this.CancelledTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CellEntityKey {
            get {
                return this.CellEntityKeyField;
            }
            set {
                this.CellEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Consignee {
            get {
                return this.ConsigneeField;
            }
            set {
                this.ConsigneeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DayOfWeekFlags_ServiceLocationDeliveryDays {
            get {
                return this.DayOfWeekFlags_ServiceLocationDeliveryDaysField;
            }
            set {
                this.DayOfWeekFlags_ServiceLocationDeliveryDaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DelayLocationDescription {
            get {
                return this.DelayLocationDescriptionField;
            }
            set {
                this.DelayLocationDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DelayLocationEntityKey {
            get {
                return this.DelayLocationEntityKeyField;
            }
            set {
                this.DelayLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DelayLocationIdentifier {
            get {
                return this.DelayLocationIdentifierField;
            }
            set {
                this.DelayLocationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DeliveryRating {
            get {
                return this.DeliveryRatingField;
            }
            set {
                this.DeliveryRatingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Departure {
            get {
                return this.DepartureField;
            }
            set {
                this.DepartureField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepartureTime {
            get {
                return this.DepartureTimeField;
            }
            set {
                this.DepartureTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepartureTimeDifference {
            get {
                return this.DepartureTimeDifferenceField;
            }
            set {
                this.DepartureTimeDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepartureTimePercentageDifference {
            get {
                return this.DepartureTimePercentageDifferenceField;
            }
            set {
                this.DepartureTimePercentageDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotAddress {
            get {
                return this.DepotAddressField;
            }
            set {
                this.DepotAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotCoordinate {
            get {
                return this.DepotCoordinateField;
            }
            set {
                this.DepotCoordinateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotDescription {
            get {
                return this.DepotDescriptionField;
            }
            set {
                this.DepotDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotEntityKey {
            get {
                return this.DepotEntityKeyField;
            }
            set {
                this.DepotEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotIdentifier {
            get {
                return this.DepotIdentifierField;
            }
            set {
                this.DepotIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotServiceAreaOverride {
            get {
                return this.DepotServiceAreaOverrideField;
            }
            set {
                this.DepotServiceAreaOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotServiceRadiusOverride {
            get {
                return this.DepotServiceRadiusOverrideField;
            }
            set {
                this.DepotServiceRadiusOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DeviceStopId {
            get {
                return this.DeviceStopIdField;
            }
            set {
                this.DeviceStopIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Distance {
            get {
                return this.DistanceField;
            }
            set {
                this.DistanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DistanceTo {
            get {
                return this.DistanceToField;
            }
            set {
                this.DistanceToField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DistanceToDifference {
            get {
                return this.DistanceToDifferenceField;
            }
            set {
                this.DistanceToDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DistanceToGps {
            get {
                return this.DistanceToGpsField;
            }
            set {
                this.DistanceToGpsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DistanceToOdometer {
            get {
                return this.DistanceToOdometerField;
            }
            set {
                this.DistanceToOdometerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DistanceToPercentageDifference {
            get {
                return this.DistanceToPercentageDifferenceField;
            }
            set {
                this.DistanceToPercentageDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool EngineIdleTime {
            get {
                return this.EngineIdleTimeField;
            }
            set {
                this.EngineIdleTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool EngineRunTime {
            get {
                return this.EngineRunTimeField;
            }
            set {
                this.EngineRunTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool EngineRunTimeTo {
            get {
                return this.EngineRunTimeToField;
            }
            set {
                this.EngineRunTimeToField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool FuelUsed {
            get {
                return this.FuelUsedField;
            }
            set {
                this.FuelUsedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool FuelUsedTo {
            get {
                return this.FuelUsedToField;
            }
            set {
                this.FuelUsedToField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GeocodeAccuracy_DepotGeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_DepotGeocodeAccuracyField;
            }
            set {
                this.GeocodeAccuracy_DepotGeocodeAccuracyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GeocodeAccuracy_LayoverLocationGeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_LayoverLocationGeocodeAccuracyField;
            }
            set {
                this.GeocodeAccuracy_LayoverLocationGeocodeAccuracyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GeocodeAccuracy_ServiceLocationGeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_ServiceLocationGeocodeAccuracyField;
            }
            set {
                this.GeocodeAccuracy_ServiceLocationGeocodeAccuracyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GeocodeAttentionReason_DepotGeocodeAttentionReason {
            get {
                return this.GeocodeAttentionReason_DepotGeocodeAttentionReasonField;
            }
            set {
                this.GeocodeAttentionReason_DepotGeocodeAttentionReasonField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason {
            get {
                return this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField;
            }
            set {
                this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GeocodeMethod_DepotGeocodeMethod {
            get {
                return this.GeocodeMethod_DepotGeocodeMethodField;
            }
            set {
                this.GeocodeMethod_DepotGeocodeMethodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GeocodeMethod_ServiceLocationGeocodeMethod {
            get {
                return this.GeocodeMethod_ServiceLocationGeocodeMethodField;
            }
            set {
                this.GeocodeMethod_ServiceLocationGeocodeMethodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool GroupStopEntityKey {
            get {
                return this.GroupStopEntityKeyField;
            }
            set {
                this.GroupStopEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HasBeenArrivedAt {
            get {
                return this.HasBeenArrivedAtField;
            }
            set {
                this.HasBeenArrivedAtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HasBeenDepartedFrom {
            get {
                return this.HasBeenDepartedFromField;
            }
            set {
                this.HasBeenDepartedFromField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HasCoordinateOverride {
            get {
                return this.HasCoordinateOverrideField;
            }
            set {
                this.HasCoordinateOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HasPreferredRouteIdentifierOverride {
            get {
                return this.HasPreferredRouteIdentifierOverrideField;
            }
            set {
                this.HasPreferredRouteIdentifierOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HasPriorityOverride {
            get {
                return this.HasPriorityOverrideField;
            }
            set {
                this.HasPriorityOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HasSignature {
            get {
                return this.HasSignatureField;
            }
            set {
                this.HasSignatureField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool InternalScoring {
            get {
                return this.InternalScoringField;
            }
            set {
                this.InternalScoringField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public StopScoresPropertyOptions InternalScoringOptions {
            get {
                return this.InternalScoringOptionsField;
            }
            set {
                this.InternalScoringOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool IsCancelled {
            get {
                return this.IsCancelledField;
            }
            set {
                this.IsCancelledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool IsRedelivery {
            get {
                return this.IsRedeliveryField;
            }
            set {
                this.IsRedeliveryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool IsSuspended {
            get {
                return this.IsSuspendedField;
            }
            set {
                this.IsSuspendedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool IsUnserviceable {
            get {
                return this.IsUnserviceableField;
            }
            set {
                this.IsUnserviceableField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationAccountEntityKey {
            get {
                return this.LayoverLocationAccountEntityKeyField;
            }
            set {
                this.LayoverLocationAccountEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationAddress {
            get {
                return this.LayoverLocationAddressField;
            }
            set {
                this.LayoverLocationAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationAlternateContact {
            get {
                return this.LayoverLocationAlternateContactField;
            }
            set {
                this.LayoverLocationAlternateContactField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationContact {
            get {
                return this.LayoverLocationContactField;
            }
            set {
                this.LayoverLocationContactField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationDescription {
            get {
                return this.LayoverLocationDescriptionField;
            }
            set {
                this.LayoverLocationDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationEntityKey {
            get {
                return this.LayoverLocationEntityKeyField;
            }
            set {
                this.LayoverLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationFixedFee {
            get {
                return this.LayoverLocationFixedFeeField;
            }
            set {
                this.LayoverLocationFixedFeeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationIdentifier {
            get {
                return this.LayoverLocationIdentifierField;
            }
            set {
                this.LayoverLocationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationIsDeleted {
            get {
                return this.LayoverLocationIsDeletedField;
            }
            set {
                this.LayoverLocationIsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationPhoneNumber {
            get {
                return this.LayoverLocationPhoneNumberField;
            }
            set {
                this.LayoverLocationPhoneNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationServiceAreaOverride {
            get {
                return this.LayoverLocationServiceAreaOverrideField;
            }
            set {
                this.LayoverLocationServiceAreaOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationStandardInstructions {
            get {
                return this.LayoverLocationStandardInstructionsField;
            }
            set {
                this.LayoverLocationStandardInstructionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LoadAction_LoadAction {
            get {
                return this.LoadAction_LoadActionField;
            }
            set {
                this.LoadAction_LoadActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LocationCategoryEntityKey {
            get {
                return this.LocationCategoryEntityKeyField;
            }
            set {
                this.LocationCategoryEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationAccountEntityKey {
            get {
                return this.MaintenanceLocationAccountEntityKeyField;
            }
            set {
                this.MaintenanceLocationAccountEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationAddress {
            get {
                return this.MaintenanceLocationAddressField;
            }
            set {
                this.MaintenanceLocationAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationAlternateContact {
            get {
                return this.MaintenanceLocationAlternateContactField;
            }
            set {
                this.MaintenanceLocationAlternateContactField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationAlternatePhoneNumber {
            get {
                return this.MaintenanceLocationAlternatePhoneNumberField;
            }
            set {
                this.MaintenanceLocationAlternatePhoneNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationContact {
            get {
                return this.MaintenanceLocationContactField;
            }
            set {
                this.MaintenanceLocationContactField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationCustomProperties {
            get {
                return this.MaintenanceLocationCustomPropertiesField;
            }
            set {
                this.MaintenanceLocationCustomPropertiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationDescription {
            get {
                return this.MaintenanceLocationDescriptionField;
            }
            set {
                this.MaintenanceLocationDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationEntityKey {
            get {
                return this.MaintenanceLocationEntityKeyField;
            }
            set {
                this.MaintenanceLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationIdentifier {
            get {
                return this.MaintenanceLocationIdentifierField;
            }
            set {
                this.MaintenanceLocationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationIsDeleted {
            get {
                return this.MaintenanceLocationIsDeletedField;
            }
            set {
                this.MaintenanceLocationIsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationPhoneNumber {
            get {
                return this.MaintenanceLocationPhoneNumberField;
            }
            set {
                this.MaintenanceLocationPhoneNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationServiceAreaOverride {
            get {
                return this.MaintenanceLocationServiceAreaOverrideField;
            }
            set {
                this.MaintenanceLocationServiceAreaOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaintenanceLocationStandardInstructions {
            get {
                return this.MaintenanceLocationStandardInstructionsField;
            }
            set {
                this.MaintenanceLocationStandardInstructionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ManipulationSource_CancelSource {
            get {
                return this.ManipulationSource_CancelSourceField;
            }
            set {
                this.ManipulationSource_CancelSourceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MaxUrgency {
            get {
                return this.MaxUrgencyField;
            }
            set {
                this.MaxUrgencyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MilesAheadCancelledReasonText {
            get {
                return this.MilesAheadCancelledReasonTextField;
            }
            set {
                this.MilesAheadCancelledReasonTextField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MilesAheadCancelledReasonValue {
            get {
                return this.MilesAheadCancelledReasonValueField;
            }
            set {
                this.MilesAheadCancelledReasonValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MilesAheadUnserviceableReasonText {
            get {
                return this.MilesAheadUnserviceableReasonTextField;
            }
            set {
                this.MilesAheadUnserviceableReasonTextField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MilesAheadUnserviceableReasonValue {
            get {
                return this.MilesAheadUnserviceableReasonValueField;
            }
            set {
                this.MilesAheadUnserviceableReasonValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedOpenCloseEarlyDuration {
            get {
                return this.MissedOpenCloseEarlyDurationField;
            }
            set {
                this.MissedOpenCloseEarlyDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedOpenCloseLateDuration {
            get {
                return this.MissedOpenCloseLateDurationField;
            }
            set {
                this.MissedOpenCloseLateDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedServiceWindowsEarlyDuration {
            get {
                return this.MissedServiceWindowsEarlyDurationField;
            }
            set {
                this.MissedServiceWindowsEarlyDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedServiceWindowsLateDuration {
            get {
                return this.MissedServiceWindowsLateDurationField;
            }
            set {
                this.MissedServiceWindowsLateDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedTimeWindowDuration {
            get {
                return this.MissedTimeWindowDurationField;
            }
            set {
                this.MissedTimeWindowDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedTimeWindowType_MissedTimeWindowDurationType {
            get {
                return this.MissedTimeWindowType_MissedTimeWindowDurationTypeField;
            }
            set {
                this.MissedTimeWindowType_MissedTimeWindowDurationTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedTimeWindowType_PlannedMissedTimeWindowDurationType {
            get {
                return this.MissedTimeWindowType_PlannedMissedTimeWindowDurationTypeField;
            }
            set {
                this.MissedTimeWindowType_PlannedMissedTimeWindowDurationTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MobileQuantityItemSource_Source {
            get {
                return this.MobileQuantityItemSource_SourceField;
            }
            set {
                this.MobileQuantityItemSource_SourceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool NearbyPOI {
            get {
                return this.NearbyPOIField;
            }
            set {
                this.NearbyPOIField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool NetRevenue {
            get {
                return this.NetRevenueField;
            }
            set {
                this.NetRevenueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool NetworkHazmatTypeFlags_HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool NetworkHazmatTypeFlags_RemainingHazmat {
            get {
                return this.NetworkHazmatTypeFlags_RemainingHazmatField;
            }
            set {
                this.NetworkHazmatTypeFlags_RemainingHazmatField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool NumberOfOrders {
            get {
                return this.NumberOfOrdersField;
            }
            set {
                this.NumberOfOrdersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool OpenCloseDetails {
            get {
                return this.OpenCloseDetailsField;
            }
            set {
                this.OpenCloseDetailsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public OpenCloseDetailPropertyOptions OpenCloseDetailsOptions {
            get {
                return this.OpenCloseDetailsOptionsField;
            }
            set {
                this.OpenCloseDetailsOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool OrderClassEntityKeys {
            get {
                return this.OrderClassEntityKeysField;
            }
            set {
                this.OrderClassEntityKeysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool OrdersLocked {
            get {
                return this.OrdersLockedField;
            }
            set {
                this.OrdersLockedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Paid {
            get {
                return this.PaidField;
            }
            set {
                this.PaidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlacementType_Placement {
            get {
                return this.PlacementType_PlacementField;
            }
            set {
                this.PlacementType_PlacementField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlanVersion {
            get {
                return this.PlanVersionField;
            }
            set {
                this.PlanVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedArrivalTime {
            get {
                return this.PlannedArrivalTimeField;
            }
            set {
                this.PlannedArrivalTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedDepartureTime {
            get {
                return this.PlannedDepartureTimeField;
            }
            set {
                this.PlannedDepartureTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedDistance {
            get {
                return this.PlannedDistanceField;
            }
            set {
                this.PlannedDistanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedDistanceTo {
            get {
                return this.PlannedDistanceToField;
            }
            set {
                this.PlannedDistanceToField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedDuration {
            get {
                return this.PlannedDurationField;
            }
            set {
                this.PlannedDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedIndex {
            get {
                return this.PlannedIndexField;
            }
            set {
                this.PlannedIndexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedMissedOpenCloseEarlyDuration {
            get {
                return this.PlannedMissedOpenCloseEarlyDurationField;
            }
            set {
                this.PlannedMissedOpenCloseEarlyDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedMissedOpenCloseLateDuration {
            get {
                return this.PlannedMissedOpenCloseLateDurationField;
            }
            set {
                this.PlannedMissedOpenCloseLateDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedMissedServiceWindowsEarlyDuration {
            get {
                return this.PlannedMissedServiceWindowsEarlyDurationField;
            }
            set {
                this.PlannedMissedServiceWindowsEarlyDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedMissedServiceWindowsLateDuration {
            get {
                return this.PlannedMissedServiceWindowsLateDurationField;
            }
            set {
                this.PlannedMissedServiceWindowsLateDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedMissedTimeWindowDuration {
            get {
                return this.PlannedMissedTimeWindowDurationField;
            }
            set {
                this.PlannedMissedTimeWindowDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedRunningQuantityAfter {
            get {
                return this.PlannedRunningQuantityAfterField;
            }
            set {
                this.PlannedRunningQuantityAfterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedSequenceNumber {
            get {
                return this.PlannedSequenceNumberField;
            }
            set {
                this.PlannedSequenceNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedServiceStartTime {
            get {
                return this.PlannedServiceStartTimeField;
            }
            set {
                this.PlannedServiceStartTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTollCost {
            get {
                return this.PlannedTollCostField;
            }
            set {
                this.PlannedTollCostField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTotalDeliveryCategory1Quantities {
            get {
                return this.PlannedTotalDeliveryCategory1QuantitiesField;
            }
            set {
                this.PlannedTotalDeliveryCategory1QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTotalDeliveryCategory2Quantities {
            get {
                return this.PlannedTotalDeliveryCategory2QuantitiesField;
            }
            set {
                this.PlannedTotalDeliveryCategory2QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTotalDeliveryCategory3Quantities {
            get {
                return this.PlannedTotalDeliveryCategory3QuantitiesField;
            }
            set {
                this.PlannedTotalDeliveryCategory3QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTotalPickupCategory1Quantities {
            get {
                return this.PlannedTotalPickupCategory1QuantitiesField;
            }
            set {
                this.PlannedTotalPickupCategory1QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTotalPickupCategory2Quantities {
            get {
                return this.PlannedTotalPickupCategory2QuantitiesField;
            }
            set {
                this.PlannedTotalPickupCategory2QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTotalPickupCategory3Quantities {
            get {
                return this.PlannedTotalPickupCategory3QuantitiesField;
            }
            set {
                this.PlannedTotalPickupCategory3QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedTravelTimeTo {
            get {
                return this.PlannedTravelTimeToField;
            }
            set {
                this.PlannedTravelTimeToField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PreferredRouteIdentifier {
            get {
                return this.PreferredRouteIdentifierField;
            }
            set {
                this.PreferredRouteIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Priority {
            get {
                return this.PriorityField;
            }
            set {
                this.PriorityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ReloadTimeOverride {
            get {
                return this.ReloadTimeOverrideField;
            }
            set {
                this.ReloadTimeOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RestrictedLocationAddress {
            get {
                return this.RestrictedLocationAddressField;
            }
            set {
                this.RestrictedLocationAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RestrictedLocationDescription {
            get {
                return this.RestrictedLocationDescriptionField;
            }
            set {
                this.RestrictedLocationDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RestrictedLocationEntityKey {
            get {
                return this.RestrictedLocationEntityKeyField;
            }
            set {
                this.RestrictedLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RestrictedLocationIdentifier {
            get {
                return this.RestrictedLocationIdentifierField;
            }
            set {
                this.RestrictedLocationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RestrictedLocationIsDeleted {
            get {
                return this.RestrictedLocationIsDeletedField;
            }
            set {
                this.RestrictedLocationIsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RunningQuantityAfter {
            get {
                return this.RunningQuantityAfterField;
            }
            set {
                this.RunningQuantityAfterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Selectors {
            get {
                return this.SelectorsField;
            }
            set {
                this.SelectorsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                this.SequenceNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationAccountEntityKey {
            get {
                return this.ServiceLocationAccountEntityKeyField;
            }
            set {
                this.ServiceLocationAccountEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationAddress {
            get {
                return this.ServiceLocationAddressField;
            }
            set {
                this.ServiceLocationAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationAlternateContact {
            get {
                return this.ServiceLocationAlternateContactField;
            }
            set {
                this.ServiceLocationAlternateContactField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationBuildingDeliverySequence {
            get {
                return this.ServiceLocationBuildingDeliverySequenceField;
            }
            set {
                this.ServiceLocationBuildingDeliverySequenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationCategoryEntityKey {
            get {
                return this.ServiceLocationCategoryEntityKeyField;
            }
            set {
                this.ServiceLocationCategoryEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationContact {
            get {
                return this.ServiceLocationContactField;
            }
            set {
                this.ServiceLocationContactField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationCustomProperties {
            get {
                return this.ServiceLocationCustomPropertiesField;
            }
            set {
                this.ServiceLocationCustomPropertiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationDescription {
            get {
                return this.ServiceLocationDescriptionField;
            }
            set {
                this.ServiceLocationDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationEntityKey {
            get {
                return this.ServiceLocationEntityKeyField;
            }
            set {
                this.ServiceLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationEquipmentTypeRestrictions {
            get {
                return this.ServiceLocationEquipmentTypeRestrictionsField;
            }
            set {
                this.ServiceLocationEquipmentTypeRestrictionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationIdentifier {
            get {
                return this.ServiceLocationIdentifierField;
            }
            set {
                this.ServiceLocationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationIsDeleted {
            get {
                return this.ServiceLocationIsDeletedField;
            }
            set {
                this.ServiceLocationIsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationPhoneNumber {
            get {
                return this.ServiceLocationPhoneNumberField;
            }
            set {
                this.ServiceLocationPhoneNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationPreferredRouteIdentifier {
            get {
                return this.ServiceLocationPreferredRouteIdentifierField;
            }
            set {
                this.ServiceLocationPreferredRouteIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationPriority {
            get {
                return this.ServiceLocationPriorityField;
            }
            set {
                this.ServiceLocationPriorityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationServiceAreaOverride {
            get {
                return this.ServiceLocationServiceAreaOverrideField;
            }
            set {
                this.ServiceLocationServiceAreaOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationServiceRadiusOverride {
            get {
                return this.ServiceLocationServiceRadiusOverrideField;
            }
            set {
                this.ServiceLocationServiceRadiusOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationServiceTimeTypeEntityKey {
            get {
                return this.ServiceLocationServiceTimeTypeEntityKeyField;
            }
            set {
                this.ServiceLocationServiceTimeTypeEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationStandardInstructions {
            get {
                return this.ServiceLocationStandardInstructionsField;
            }
            set {
                this.ServiceLocationStandardInstructionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationTimeWindowTypeEntityKey {
            get {
                return this.ServiceLocationTimeWindowTypeEntityKeyField;
            }
            set {
                this.ServiceLocationTimeWindowTypeEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationWorkerRestriction {
            get {
                return this.ServiceLocationWorkerRestrictionField;
            }
            set {
                this.ServiceLocationWorkerRestrictionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public WorkerRestrictionPropertyOptions ServiceLocationWorkerRestrictionOptions {
            get {
                return this.ServiceLocationWorkerRestrictionOptionsField;
            }
            set {
                this.ServiceLocationWorkerRestrictionOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationZone {
            get {
                return this.ServiceLocationZoneField;
            }
            set {
                this.ServiceLocationZoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceStartTime {
            get {
                return this.ServiceStartTimeField;
            }
            set {
                this.ServiceStartTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceWindowDetails {
            get {
                return this.ServiceWindowDetailsField;
            }
            set {
                this.ServiceWindowDetailsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public ServiceWindowDetailPropertyOptions ServiceWindowDetailsOptions {
            get {
                return this.ServiceWindowDetailsOptionsField;
            }
            set {
                this.ServiceWindowDetailsOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Signature {
            get {
                return this.SignatureField;
            }
            set {
                this.SignatureField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool SignatureCaptureEntityKey {
            get {
                return this.SignatureCaptureEntityKeyField;
            }
            set {
                this.SignatureCaptureEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool SkipSignature {
            get {
                return this.SkipSignatureField;
            }
            set {
                this.SkipSignatureField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool SpecialInstructions {
            get {
                return this.SpecialInstructionsField;
            }
            set {
                this.SpecialInstructionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool StopAlertFlags_Alerts {
            get {
                return this.StopAlertFlags_AlertsField;
            }
            set {
                this.StopAlertFlags_AlertsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool StopReasonCodeDescription {
            get {
                return this.StopReasonCodeDescriptionField;
            }
            set {
                this.StopReasonCodeDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool StopReasonCodeEntityKey {
            get {
                return this.StopReasonCodeEntityKeyField;
            }
            set {
                this.StopReasonCodeEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool StopReasonCodeIdentifier {
            get {
                return this.StopReasonCodeIdentifierField;
            }
            set {
                this.StopReasonCodeIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool StopState_State {
            get {
                return this.StopState_StateField;
            }
            set {
                this.StopState_StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TemplateStopSequenceNumber {
            get {
                return this.TemplateStopSequenceNumberField;
            }
            set {
                this.TemplateStopSequenceNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TimeWindowImportance_ServiceLocationTimeWindowImportance {
            get {
                return this.TimeWindowImportance_ServiceLocationTimeWindowImportanceField;
            }
            set {
                this.TimeWindowImportance_ServiceLocationTimeWindowImportanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TollCost {
            get {
                return this.TollCostField;
            }
            set {
                this.TollCostField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalDeliveryDamagedQuantities {
            get {
                return this.TotalDeliveryDamagedQuantitiesField;
            }
            set {
                this.TotalDeliveryDamagedQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalDeliveryOverQuantities {
            get {
                return this.TotalDeliveryOverQuantitiesField;
            }
            set {
                this.TotalDeliveryOverQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalDeliveryQuantities {
            get {
                return this.TotalDeliveryQuantitiesField;
            }
            set {
                this.TotalDeliveryQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalDeliveryQuantitiesDifference {
            get {
                return this.TotalDeliveryQuantitiesDifferenceField;
            }
            set {
                this.TotalDeliveryQuantitiesDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalDeliveryQuantitiesPercentageDifference {
            get {
                return this.TotalDeliveryQuantitiesPercentageDifferenceField;
            }
            set {
                this.TotalDeliveryQuantitiesPercentageDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalDeliveryShortQuantities {
            get {
                return this.TotalDeliveryShortQuantitiesField;
            }
            set {
                this.TotalDeliveryShortQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalFee {
            get {
                return this.TotalFeeField;
            }
            set {
                this.TotalFeeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalFixedServiceTime {
            get {
                return this.TotalFixedServiceTimeField;
            }
            set {
                this.TotalFixedServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPickupDamagedQuantities {
            get {
                return this.TotalPickupDamagedQuantitiesField;
            }
            set {
                this.TotalPickupDamagedQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPickupOverQuantities {
            get {
                return this.TotalPickupOverQuantitiesField;
            }
            set {
                this.TotalPickupOverQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPickupQuantities {
            get {
                return this.TotalPickupQuantitiesField;
            }
            set {
                this.TotalPickupQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPickupQuantitiesDifference {
            get {
                return this.TotalPickupQuantitiesDifferenceField;
            }
            set {
                this.TotalPickupQuantitiesDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPickupQuantitiesPercentageDifference {
            get {
                return this.TotalPickupQuantitiesPercentageDifferenceField;
            }
            set {
                this.TotalPickupQuantitiesPercentageDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPickupShortQuantities {
            get {
                return this.TotalPickupShortQuantitiesField;
            }
            set {
                this.TotalPickupShortQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPlannedDeliveryQuantities {
            get {
                return this.TotalPlannedDeliveryQuantitiesField;
            }
            set {
                this.TotalPlannedDeliveryQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPlannedFee {
            get {
                return this.TotalPlannedFeeField;
            }
            set {
                this.TotalPlannedFeeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPlannedFixedServiceTime {
            get {
                return this.TotalPlannedFixedServiceTimeField;
            }
            set {
                this.TotalPlannedFixedServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPlannedPickupQuantities {
            get {
                return this.TotalPlannedPickupQuantitiesField;
            }
            set {
                this.TotalPlannedPickupQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPlannedServiceTime {
            get {
                return this.TotalPlannedServiceTimeField;
            }
            set {
                this.TotalPlannedServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalPlannedVariableServiceTime {
            get {
                return this.TotalPlannedVariableServiceTimeField;
            }
            set {
                this.TotalPlannedVariableServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalServiceTime {
            get {
                return this.TotalServiceTimeField;
            }
            set {
                this.TotalServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalServiceTimeDifference {
            get {
                return this.TotalServiceTimeDifferenceField;
            }
            set {
                this.TotalServiceTimeDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalServiceTimePercentageDifference {
            get {
                return this.TotalServiceTimePercentageDifferenceField;
            }
            set {
                this.TotalServiceTimePercentageDifferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TotalVariableServiceTime {
            get {
                return this.TotalVariableServiceTimeField;
            }
            set {
                this.TotalVariableServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TravelTimeTo {
            get {
                return this.TravelTimeToField;
            }
            set {
                this.TravelTimeToField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TripNumber {
            get {
                return this.TripNumberField;
            }
            set {
                this.TripNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool UnknownNeedsAttention {
            get {
                return this.UnknownNeedsAttentionField;
            }
            set {
                this.UnknownNeedsAttentionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool UnserviceableReasonCodeDescription {
            get {
                return this.UnserviceableReasonCodeDescriptionField;
            }
            set {
                this.UnserviceableReasonCodeDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool UnserviceableReasonCodeEntityKey {
            get {
                return this.UnserviceableReasonCodeEntityKeyField;
            }
            set {
                this.UnserviceableReasonCodeEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool UnserviceableReasonCodeIdentifier {
            get {
                return this.UnserviceableReasonCodeIdentifierField;
            }
            set {
                this.UnserviceableReasonCodeIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool UploadSelectors {
            get {
                return this.UploadSelectorsField;
            }
            set {
                this.UploadSelectorsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool WorkflowExtensions {
            get {
                return this.WorkflowExtensionsField;
            }
            set {
                this.WorkflowExtensionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool WorkflowStopTypeDescription {
            get {
                return this.WorkflowStopTypeDescriptionField;
            }
            set {
                this.WorkflowStopTypeDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool WorkflowStopTypeIdentifier {
            get {
                return this.WorkflowStopTypeIdentifierField;
            }
            set {
                this.WorkflowStopTypeIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool WorldTimeZone_TimeZone {
            get {
                return this.WorldTimeZone_TimeZoneField;
            }
            set {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        public int CompareTo(StopPropertyOptions other) {
            if (Actions && !other.Actions)
                return 1;
            if (!Actions && other.Actions)
                return -1;
            if (ActionsOptions != null && other.ActionsOptions != null) {
                return ActionsOptions.CompareTo(other.ActionsOptions);
            } else if (ActionsOptions == null && other.ActionsOptions != null) {
                return -1;
            } else if (ActionsOptions != null && other.ActionsOptions == null) {
                return 1;
            }

            return 0;
        }
        // NOTE:  Some of these properties need to be renames as follows for them to line up with the object model.
        #region

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool TimeZone {
            get {
                return this.WorldTimeZone_TimeZone;
            }
            set {
                this.WorldTimeZone_TimeZone = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Alerts {
            get {
                return this.StopAlertFlags_Alerts;
            }
            set {
                this.StopAlertFlags_Alerts = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool State {
            get {
                return this.StopState_State;
            }
            set {
                this.StopState_State = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationTimeWindowImportance {
            get {
                return this.TimeWindowImportance_ServiceLocationTimeWindowImportance;
            }
            set {
                this.TimeWindowImportance_ServiceLocationTimeWindowImportance = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CancelSource {
            get {
                return this.ManipulationSource_CancelSource;
            }
            set {
                this.ManipulationSource_CancelSource = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool MissedTimeWindowDurationType {
            get {
                return this.MissedTimeWindowType_MissedTimeWindowDurationType;
            }
            set {
                this.MissedTimeWindowType_MissedTimeWindowDurationType = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool PlannedMissedTimeWindowDurationType {
            get {
                return this.MissedTimeWindowType_PlannedMissedTimeWindowDurationType;
            }
            set {
                this.MissedTimeWindowType_PlannedMissedTimeWindowDurationType = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Source {
            get {
                return this.MobileQuantityItemSource_Source;
            }
            set {
                this.MobileQuantityItemSource_Source = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlags;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RemainingHazmat {
            get {
                return this.NetworkHazmatTypeFlags_RemainingHazmat;
            }
            set {
                this.NetworkHazmatTypeFlags_RemainingHazmat = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Placement {
            get {
                return this.PlacementType_Placement;
            }
            set {
                this.PlacementType_Placement = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotGeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_DepotGeocodeAccuracy;
            }
            set {
                this.GeocodeAccuracy_DepotGeocodeAccuracy = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LayoverLocationGeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_LayoverLocationGeocodeAccuracy;
            }
            set {
                this.GeocodeAccuracy_LayoverLocationGeocodeAccuracy = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationGeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy;
            }
            set {
                this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotGeocodeAttentionReason {
            get {
                return this.GeocodeAttentionReason_DepotGeocodeAttentionReason;
            }
            set {
                this.GeocodeAttentionReason_DepotGeocodeAttentionReason = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationGeocodeAttentionReason {
            get {
                return this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason;
            }
            set {
                this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DepotGeocodeMethod {
            get {
                return this.GeocodeMethod_DepotGeocodeMethod;
            }
            set {
                this.GeocodeMethod_DepotGeocodeMethod = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationGeocodeMethod {
            get {
                return this.GeocodeMethod_ServiceLocationGeocodeMethod;
            }
            set {
                this.GeocodeMethod_ServiceLocationGeocodeMethod = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LoadAction {
            get {
                return this.LoadAction_LoadAction;
            }
            set {
                this.LoadAction_LoadAction = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool ServiceLocationDeliveryDays {
            get {
                return this.DayOfWeekFlags_ServiceLocationDeliveryDays;
            }
            set {
                this.DayOfWeekFlags_ServiceLocationDeliveryDays = value;
            }
        }
        #endregion
    }
}
