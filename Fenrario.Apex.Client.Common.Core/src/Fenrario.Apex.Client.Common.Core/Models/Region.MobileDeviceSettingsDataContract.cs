using Fenrario.Apex.Client.Common.Core.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models {

	/// <summary>
	/// Container entity for all Regional settings used by the client 
	/// applications.
	/// </summary>
	public partial class Region : BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware {
		[Serializable]
		[DebuggerStepThrough]
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "Region.MobileDeviceSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
		public partial class MobileDeviceSettings : DataTransferObject {
			[OptionalField()]
			private bool AccumulateDistanceOnlyWhileInTransitField;

			[OptionalField()]
			private bool AddServiceableStopsNextField;

			[OptionalField()]
			private bool AllowContactlessSignatureField;

			[OptionalField()]
			private bool AllowStopEtaDisplayField;

			[OptionalField()]
			private bool AllowTextMessagesWhileDrivingField;

			[OptionalField()]
			private bool AllowTrackingWorkerToAddStopsField;

			[OptionalField()]
			private bool AllowWorkerToAddBreaksField;

			[OptionalField()]
			private bool AllowWorkerToAddDelaysField;

			[OptionalField()]
			private bool AllowWorkerToAddFreeformReasonCodesField;

			[OptionalField()]
			private bool AllowWorkerToAddLineItemsField;

			[OptionalField()]
			private bool AllowWorkerToAddOrdersField;

			[OptionalField()]
			private bool AllowWorkerToAddOrdersAndLineItemsField;

			[OptionalField()]
			private bool AllowWorkerToAddPicturesField;

			[OptionalField()]
			private bool AllowWorkerToAddServiceableStopsField;

			[OptionalField()]
			private bool AllowWorkerToArriveAndWaitField;

			[OptionalField()]
			private bool AllowWorkerToAssignEquipmentField;

			[OptionalField()]
			private bool AllowWorkerToAssociateUnknownStopsField;

			[OptionalField()]
			private bool AllowWorkerToCallLocationField;

			[OptionalField()]
			private bool AllowWorkerToCancelOrdersField;

			[OptionalField()]
			private bool AllowWorkerToCancelStopsField;

			[OptionalField()]
			private bool AllowWorkerToCheckUncheckDeliveryGroupsField;

			[OptionalField()]
			private bool AllowWorkerToCreateGroupStopsField;

			[OptionalField()]
			private bool AllowWorkerToDropHookTrailerField;

			[OptionalField()]
			private bool AllowWorkerToEditDetailsField;

			[OptionalField()]
			private bool AllowWorkerToGeocodeLocationsField;

			[OptionalField()]
			private bool AllowWorkerToLoadRouteWithEquipmentInUseField;

			[OptionalField()]
			private bool AllowWorkerToManuallyCheckOffQuantitiesField;

			[OptionalField()]
			private bool AllowWorkerToNavigateField;

			[OptionalField()]
			private bool AllowWorkerToRedeliverStopsField;

			[OptionalField()]
			private bool AllowWorkerToResequenceStopsField;

			[OptionalField()]
			private bool AllowWorkerToReverseChainedStopsField;

			[OptionalField()]
			private bool AllowWorkerToSelectRouteField;

			[OptionalField()]
			private bool AllowWorkerToSkipSignatureField;

			[OptionalField()]
			private bool AllowWorkerToSuspendRouteField;

			[OptionalField()]
			private bool AllowWorkerToSuspendStopsField;

			[OptionalField()]
			private bool AllowWorkerToTransferStopsField;

			[OptionalField()]
			private bool AllowWorkerToUndeliverStopsField;

			[OptionalField()]
			private bool AllowWorkerToViewLocationCommentsField;

			[OptionalField()]
			private bool AllowWorkerToViewLocationServiceHistoryField;

			[OptionalField()]
			private bool AlwaysRedeliverUndeliveredStopsField;

			[OptionalField()]
			private bool AutoFixupDetailsField;

			[OptionalField()]
			private bool AutoLogOffWorkerOnRouteCompletionField;

			[OptionalField()]
			private bool AutoNavigateOnPrimaryDeviceField;

			[OptionalField()]
			private bool AutoNavigateOnSecondaryDeviceField;

			[OptionalField()]
			private bool ComplianceAllowAutomaticSoftwareUpdateField;

			[OptionalField()]
			private bool ComplianceEnableForceLogoutField;

			[OptionalField()]
			private bool ConsigneeRequiredField;

			[OptionalField()]
			private string CustomerAgreementField;

			[OptionalField()]
			private bool DefaultWorkerAddedCommentsToInactiveField;

			[OptionalField()]
			private bool DeliveryImageRequiredWhenSignatureSkippedField;

			[OptionalField()]
			private bool DesignateUnplannedBreaksAsPaidField;

			[OptionalField()]
			private int DisableAppDriveSpeedTriggerField;

			[OptionalField()]
			private bool DisableAppWhileDrivingField;

			[OptionalField()]
			private bool DisableGpsTrackingDuringBreaksAndLayoversField;

			[OptionalField()]
			private bool DisableNetworkGpsField;

			[OptionalField()]
			private bool DisableRouteUpdateAlertsField;

			[OptionalField()]
			private bool DisplayCancelReasonCodeConfirmationField;

			[OptionalField()]
			private bool DisplayGroupCheckOffConfirmationField;

			[OptionalField()]
			private bool DisplayOrderAndLineItemDetailsField;

			[OptionalField()]
			private bool DisplayQuantityReasonCodesOnSignatureScreenField;

			[OptionalField()]
			private bool DisplayRouteDetailsOnStopListField;

			[OptionalField()]
			private bool DoubleScanAlertEnabledField;

			[OptionalField()]
			private string DriverStatsMetric_DriverStatsMetricField;

			[OptionalField()]
			private bool EmptyOrdersRequireActionField;

			[OptionalField()]
			private bool EnableEndOfServiceForStopsField;

			[OptionalField()]
			private bool EnableGroupStopSignaturesField;

			[OptionalField()]
			private bool EnableMidRouteDepotScanField;

			[OptionalField()]
			private bool EnableNavTriggeredAutoArriveField;

			[OptionalField()]
			private bool EnableOSDQuantitiesField;

			[OptionalField()]
			private bool EnableOrderSignaturesField;

			[OptionalField()]
			private bool EnablePreDeliveryScanField;

			[OptionalField()]
			private bool EnableQuantitiesOnDeviceField;

			[OptionalField()]
			private bool EnableRatioModeField;

			[OptionalField()]
			private bool EnableRoutePreviewField;

			[OptionalField()]
			private bool EnableRouteSyncField;

			[OptionalField()]
			private bool EnableRouteTenderingField;

			[OptionalField()]
			private bool EnableScanOffField;

			[OptionalField()]
			private bool EnableScanOnField;

			[OptionalField()]
			private bool HideQuantitySize1Field;

			[OptionalField()]
			private bool HideQuantitySize2Field;

			[OptionalField()]
			private bool HideQuantitySize3Field;

			[OptionalField()]
			private bool IgnoreQuantityValidationIfZeroPlannedField;

			[OptionalField()]
			private Speed InMotionSpeedThresholdField;

			[OptionalField()]
			private bool InMotionTriggersNavigateToNextStopField;

			[OptionalField()]
			private bool IsLineItemCustomProperty1VisibleOnVerifyOrderScreenField;

			[OptionalField()]
			private bool IsLineItemCustomProperty2VisibleOnVerifyOrderScreenField;

			[OptionalField()]
			private bool IsLineItemCustomProperty3VisibleOnVerifyOrderScreenField;

			[OptionalField()]
			private bool IsOrderCustomProperty1VisibleOnVerifyOrderScreenField;

			[OptionalField()]
			private bool IsOrderCustomProperty2VisibleOnVerifyOrderScreenField;

			[OptionalField()]
			private bool IsOrderCustomProperty3VisibleOnVerifyOrderScreenField;

			[OptionalField()]
			private bool IsQuickAddOrderAndLineItemEnabledField;

			[OptionalField()]
			private bool IsRouteCustomProperty1VisibleOnLoadRouteScreenField;

			[OptionalField()]
			private bool IsRouteSharingEnabledField;

			[OptionalField()]
			private long? LineItemCustomProperty1EntityKeyField;

			[OptionalField()]
			private long? LineItemCustomProperty2EntityKeyField;

			[OptionalField()]
			private long? LineItemCustomProperty3EntityKeyField;

			[OptionalField()]
			private long? LineItemCustomProperty4EntityKeyField;

			[OptionalField()]
			private long? LineItemCustomProperty5EntityKeyField;

			[OptionalField()]
			private long? LineItemCustomProperty6EntityKeyField;

			[OptionalField()]
			private long? LocationCustomProperty1EntityKeyField;

			[OptionalField()]
			private long? LocationCustomProperty2EntityKeyField;

			[OptionalField()]
			private long? LocationCustomProperty3EntityKeyField;

			[OptionalField()]
			private long? LocationCustomProperty4EntityKeyField;

			[OptionalField()]
			private long? LocationCustomProperty5EntityKeyField;

			[OptionalField()]
			private long? LocationCustomProperty6EntityKeyField;

			[OptionalField()]
			private int? MaximumPercentAbovePlannedSize1Field;

			[OptionalField()]
			private int? MaximumPercentAbovePlannedSize2Field;

			[OptionalField()]
			private int? MaximumPercentAbovePlannedSize3Field;

			[OptionalField()]
			private int? MaximumQuantitySize1Field;

			[OptionalField()]
			private int? MaximumQuantitySize2Field;

			[OptionalField()]
			private int? MaximumQuantitySize3Field;

			[OptionalField()]
			private string MobileComplianceCachedLoginTimeLimit_ComplianceCachedLoginTimeLimitField;

			[OptionalField()]
			private string MobileCompliancePaperLogModeActivationTime_CompliancePaperLogModeActivationTimeField;

			[OptionalField()]
			private string MobileComplianceReenableBTWaitTime_ComplianceReenableBTWaitTimeField;

			[OptionalField()]
			private string MobileLoggingLevel_LoggingLevelField;

			[OptionalField()]
			private string MobileScanningOption_ScanningOptionField;

			[OptionalField()]
			private bool NewSignatureRequiredForQuantityChangesField;

			[OptionalField()]
			private long? OrderCustomProperty1EntityKeyField;

			[OptionalField()]
			private long? OrderCustomProperty2EntityKeyField;

			[OptionalField()]
			private long? OrderCustomProperty3EntityKeyField;

			[OptionalField()]
			private long? OrderCustomProperty4EntityKeyField;

			[OptionalField()]
			private long? OrderCustomProperty5EntityKeyField;

			[OptionalField()]
			private long? OrderCustomProperty6EntityKeyField;

			[OptionalField()]
			private TimeSpan PollRateField;

			[OptionalField()]
			private bool PreDeliveryScanRequiredField;

			[OptionalField()]
			private string QuantityType_ReasonCodeRequiredQuantityTypesField;

			[OptionalField()]
			private bool RequireDeliveryImageWithContactlessSignatureField;

			[OptionalField()]
			private bool RequireUpdateEquipmentBeforeDepartingRouteField;

			[OptionalField()]
			private bool ResetEquipmentOnRouteCompletionField;

			[OptionalField()]
			private bool RestrictTrailerDropHookToServiceableStopField;

			[OptionalField()]
			private string RouteAlias_RouteAliasField;

			[OptionalField()]
			private long? RouteCustomProperty1EntityKeyField;

			[OptionalField()]
			private long? RouteCustomProperty2EntityKeyField;

			[OptionalField()]
			private long? RouteCustomProperty3EntityKeyField;

			[OptionalField()]
			private long? RouteCustomProperty4EntityKeyField;

			[OptionalField()]
			private long? RouteCustomProperty5EntityKeyField;

			[OptionalField()]
			private long? RouteCustomProperty6EntityKeyField;

			[OptionalField()]
			private bool ScanOffRequiredField;

			[OptionalField()]
			private bool ScanOnRequireAllToBeLoadedField;

			[OptionalField()]
			private bool ScanOnRequiredField;

			[OptionalField()]
			private bool SendFormResultsOnUndeliverField;

			[OptionalField()]
			private Distance SendGPSByDistanceField;

			[OptionalField()]
			private TimeSpan SendGPSByTimeField;

			[OptionalField()]
			private Distance ServiceLocationSearchRadiusField;

			[OptionalField()]
			private bool ShowBreakTypeField;

			[OptionalField()]
			private bool ShowConfirmationBoxesField;

			[OptionalField()]
			private bool ShowConsigneeHistoryField;

			[OptionalField()]
			private bool ShowPlannedArrivalTimeField;

			[OptionalField()]
			private bool ShowPlannedDepartureTimeField;

			[OptionalField()]
			private bool ShowPlannedServiceTimeField;

			[OptionalField()]
			private bool ShowPlannedTimesOnPreviewField;

			[OptionalField()]
			private bool SignatureCaptureRequiredField;

			[OptionalField()]
			private bool TracingField;

			[OptionalField()]
			private bool UseAddressForUriNavigationField;

			[OptionalField()]
			private bool ValidateQuantitiesField;

			[OptionalField()]
			private bool VerifyByExceptionField;

			[OptionalField()]
			private bool WorkerSelectRouteExcludeRoutesAssignedToOtherWorkersField;

			[OptionalField()]
			private bool WorkerSelectRouteExcludeUnassignedRoutesField;

			[OptionalField()]
			private int WorkerSelectRouteFromFutureDaysField;

			[OptionalField()]
			private bool WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipmentField;

			[DataMember]
			public bool AccumulateDistanceOnlyWhileInTransit {
				get {
					return this.AccumulateDistanceOnlyWhileInTransitField;
				}
				set {
					this.AccumulateDistanceOnlyWhileInTransitField = value;
				}
			}

			[DataMember]
			public bool AddServiceableStopsNext {
				get {
					return this.AddServiceableStopsNextField;
				}
				set {
					this.AddServiceableStopsNextField = value;
				}
			}

			[DataMember]
			public bool AllowContactlessSignature {
				get {
					return this.AllowContactlessSignatureField;
				}
				set {
					this.AllowContactlessSignatureField = value;
				}
			}

			[DataMember]
			public bool AllowStopEtaDisplay {
				get {
					return this.AllowStopEtaDisplayField;
				}
				set {
					this.AllowStopEtaDisplayField = value;
				}
			}

			[DataMember]
			public bool AllowTextMessagesWhileDriving {
				get {
					return this.AllowTextMessagesWhileDrivingField;
				}
				set {
					this.AllowTextMessagesWhileDrivingField = value;
				}
			}

			[DataMember]
			public bool AllowTrackingWorkerToAddStops {
				get {
					return this.AllowTrackingWorkerToAddStopsField;
				}
				set {
					this.AllowTrackingWorkerToAddStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddBreaks {
				get {
					return this.AllowWorkerToAddBreaksField;
				}
				set {
					this.AllowWorkerToAddBreaksField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddDelays {
				get {
					return this.AllowWorkerToAddDelaysField;
				}
				set {
					this.AllowWorkerToAddDelaysField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddFreeformReasonCodes {
				get {
					return this.AllowWorkerToAddFreeformReasonCodesField;
				}
				set {
					this.AllowWorkerToAddFreeformReasonCodesField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddLineItems {
				get {
					return this.AllowWorkerToAddLineItemsField;
				}
				set {
					this.AllowWorkerToAddLineItemsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddOrders {
				get {
					return this.AllowWorkerToAddOrdersField;
				}
				set {
					this.AllowWorkerToAddOrdersField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddOrdersAndLineItems {
				get {
					return this.AllowWorkerToAddOrdersAndLineItemsField;
				}
				set {
					this.AllowWorkerToAddOrdersAndLineItemsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddPictures {
				get {
					return this.AllowWorkerToAddPicturesField;
				}
				set {
					this.AllowWorkerToAddPicturesField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAddServiceableStops {
				get {
					return this.AllowWorkerToAddServiceableStopsField;
				}
				set {
					this.AllowWorkerToAddServiceableStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToArriveAndWait {
				get {
					return this.AllowWorkerToArriveAndWaitField;
				}
				set {
					this.AllowWorkerToArriveAndWaitField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAssignEquipment {
				get {
					return this.AllowWorkerToAssignEquipmentField;
				}
				set {
					this.AllowWorkerToAssignEquipmentField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToAssociateUnknownStops {
				get {
					return this.AllowWorkerToAssociateUnknownStopsField;
				}
				set {
					this.AllowWorkerToAssociateUnknownStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToCallLocation {
				get {
					return this.AllowWorkerToCallLocationField;
				}
				set {
					this.AllowWorkerToCallLocationField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToCancelOrders {
				get {
					return this.AllowWorkerToCancelOrdersField;
				}
				set {
					this.AllowWorkerToCancelOrdersField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToCancelStops {
				get {
					return this.AllowWorkerToCancelStopsField;
				}
				set {
					this.AllowWorkerToCancelStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToCheckUncheckDeliveryGroups {
				get {
					return this.AllowWorkerToCheckUncheckDeliveryGroupsField;
				}
				set {
					this.AllowWorkerToCheckUncheckDeliveryGroupsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToCreateGroupStops {
				get {
					return this.AllowWorkerToCreateGroupStopsField;
				}
				set {
					this.AllowWorkerToCreateGroupStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToDropHookTrailer {
				get {
					return this.AllowWorkerToDropHookTrailerField;
				}
				set {
					this.AllowWorkerToDropHookTrailerField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToEditDetails {
				get {
					return this.AllowWorkerToEditDetailsField;
				}
				set {
					this.AllowWorkerToEditDetailsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToGeocodeLocations {
				get {
					return this.AllowWorkerToGeocodeLocationsField;
				}
				set {
					this.AllowWorkerToGeocodeLocationsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToLoadRouteWithEquipmentInUse {
				get {
					return this.AllowWorkerToLoadRouteWithEquipmentInUseField;
				}
				set {
					this.AllowWorkerToLoadRouteWithEquipmentInUseField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToManuallyCheckOffQuantities {
				get {
					return this.AllowWorkerToManuallyCheckOffQuantitiesField;
				}
				set {
					this.AllowWorkerToManuallyCheckOffQuantitiesField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToNavigate {
				get {
					return this.AllowWorkerToNavigateField;
				}
				set {
					this.AllowWorkerToNavigateField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToRedeliverStops {
				get {
					return this.AllowWorkerToRedeliverStopsField;
				}
				set {
					this.AllowWorkerToRedeliverStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToResequenceStops {
				get {
					return this.AllowWorkerToResequenceStopsField;
				}
				set {
					this.AllowWorkerToResequenceStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToReverseChainedStops {
				get {
					return this.AllowWorkerToReverseChainedStopsField;
				}
				set {
					this.AllowWorkerToReverseChainedStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToSelectRoute {
				get {
					return this.AllowWorkerToSelectRouteField;
				}
				set {
					this.AllowWorkerToSelectRouteField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToSkipSignature {
				get {
					return this.AllowWorkerToSkipSignatureField;
				}
				set {
					this.AllowWorkerToSkipSignatureField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToSuspendRoute {
				get {
					return this.AllowWorkerToSuspendRouteField;
				}
				set {
					this.AllowWorkerToSuspendRouteField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToSuspendStops {
				get {
					return this.AllowWorkerToSuspendStopsField;
				}
				set {
					this.AllowWorkerToSuspendStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToTransferStops {
				get {
					return this.AllowWorkerToTransferStopsField;
				}
				set {
					this.AllowWorkerToTransferStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToUndeliverStops {
				get {
					return this.AllowWorkerToUndeliverStopsField;
				}
				set {
					this.AllowWorkerToUndeliverStopsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToViewLocationComments {
				get {
					return this.AllowWorkerToViewLocationCommentsField;
				}
				set {
					this.AllowWorkerToViewLocationCommentsField = value;
				}
			}

			[DataMember]
			public bool AllowWorkerToViewLocationServiceHistory {
				get {
					return this.AllowWorkerToViewLocationServiceHistoryField;
				}
				set {
					this.AllowWorkerToViewLocationServiceHistoryField = value;
				}
			}

			[DataMember]
			public bool AlwaysRedeliverUndeliveredStops {
				get {
					return this.AlwaysRedeliverUndeliveredStopsField;
				}
				set {
					this.AlwaysRedeliverUndeliveredStopsField = value;
				}
			}

			[DataMember]
			public bool AutoFixupDetails {
				get {
					return this.AutoFixupDetailsField;
				}
				set {
					this.AutoFixupDetailsField = value;
				}
			}

			[DataMember]
			public bool AutoLogOffWorkerOnRouteCompletion {
				get {
					return this.AutoLogOffWorkerOnRouteCompletionField;
				}
				set {
					this.AutoLogOffWorkerOnRouteCompletionField = value;
				}
			}

			[DataMember]
			public bool AutoNavigateOnPrimaryDevice {
				get {
					return this.AutoNavigateOnPrimaryDeviceField;
				}
				set {
					this.AutoNavigateOnPrimaryDeviceField = value;
				}
			}

			[DataMember]
			public bool AutoNavigateOnSecondaryDevice {
				get {
					return this.AutoNavigateOnSecondaryDeviceField;
				}
				set {
					this.AutoNavigateOnSecondaryDeviceField = value;
				}
			}

			[DataMember]
			public bool ComplianceAllowAutomaticSoftwareUpdate {
				get {
					return this.ComplianceAllowAutomaticSoftwareUpdateField;
				}
				set {
					this.ComplianceAllowAutomaticSoftwareUpdateField = value;
				}
			}

			[DataMember]
			public bool ComplianceEnableForceLogout {
				get {
					return this.ComplianceEnableForceLogoutField;
				}
				set {
					this.ComplianceEnableForceLogoutField = value;
				}
			}

			[DataMember]
			public bool ConsigneeRequired {
				get {
					return this.ConsigneeRequiredField;
				}
				set {
					this.ConsigneeRequiredField = value;
				}
			}

			[DataMember]
			public string CustomerAgreement {
				get {
					return this.CustomerAgreementField;
				}
				set {
					this.CustomerAgreementField = value;
				}
			}

			[DataMember]
			public bool DefaultWorkerAddedCommentsToInactive {
				get {
					return this.DefaultWorkerAddedCommentsToInactiveField;
				}
				set {
					this.DefaultWorkerAddedCommentsToInactiveField = value;
				}
			}

			[DataMember]
			public bool DeliveryImageRequiredWhenSignatureSkipped {
				get {
					return this.DeliveryImageRequiredWhenSignatureSkippedField;
				}
				set {
					this.DeliveryImageRequiredWhenSignatureSkippedField = value;
				}
			}
		}
	}
}
