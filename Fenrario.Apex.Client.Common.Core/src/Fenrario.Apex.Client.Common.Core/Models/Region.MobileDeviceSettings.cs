/*
 * Holds a region's mobile device settings as a serializable object nested in the partial Region
 * class and derived from DataTransferObject. A parameterless constructor seeds a few defaults.
 * Each of the long run of [DataMember] properties reads and writes a field with the same name plus
 * a Field suffix, with no checks or side effects. Two string settings, the route alias and the
 * compliance cached-login time limit, also get typed enum properties. These parse the stored
 * string on every read and write the enum's name back on every write, so the string stays the
 * single stored value and both views agree.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  public partial class Region
  {
    public partial class MobileDeviceSettings : DataTransferObject
    {
      /// <summary>
      /// Sets the starting values for a new object: a 5 minute poll rate, a GPS send every 1
      /// minute, and six flags switched on. A serializer that builds objects without running
      /// constructors would not apply any of these values. A later setter call can still change
      /// each of them.
      /// </summary>
      public MobileDeviceSettings()
      {
        // TimeSpan.FromMinutes(5) is a span of 300 seconds. Because PollRate and SendGPSByTime are
        // TimeSpans, the unit travels with the value and readers need no minutes-versus-seconds
        // conversion.
        PollRate = TimeSpan.FromMinutes(value: 5);

        // One minute here, 60 seconds, against five for polling. This interval has no
        // distance-based partner default: SendGPSByDistance is not assigned in the constructor.
        SendGPSByTime = TimeSpan.FromMinutes(value: 1);

        // This and the next five assignments switch on confirmation boxes, geocoding, text
        // messages while driving, stop cancelling, loading with equipment in use and planned times
        // on preview.
        ShowConfirmationBoxes = true;

        AllowWorkerToGeocodeLocations = true;

        AllowTextMessagesWhileDriving = true;

        AllowWorkerToCancelStops = true;

        AllowWorkerToLoadRouteWithEquipmentInUse = true;

        ShowPlannedTimesOnPreview = true;
      }

      /// <summary>
      /// Each setting from here on is a pass-through property marked [DataMember] so data contract
      /// serialization carries it. Values are stored exactly as given, with no range checks, so any
      /// validation belongs to the callers.
      /// </summary>
      [DataMember] 
      public bool DesignateUnplannedBreaksAsPaid { get { return DesignateUnplannedBreaksAsPaidField; } set { DesignateUnplannedBreaksAsPaidField = value; } }
      /// <summary>
      /// Unlike InMotionSpeedThreshold, which uses the Speed type, this trigger is a bare int. Its
      /// unit is not carried by the type, and any value, including 0 or a negative number, is
      /// stored unchanged.
      /// </summary>
      [DataMember] 
      public int DisableAppDriveSpeedTrigger { get { return DisableAppDriveSpeedTriggerField; } set { DisableAppDriveSpeedTriggerField = value; } }
      [DataMember] 
      public bool DisableAppWhileDriving { get { return DisableAppWhileDrivingField; } set { DisableAppWhileDrivingField = value; } }
      [DataMember] 
      public bool DisableGpsTrackingDuringBreaksAndLayovers { get { return DisableGpsTrackingDuringBreaksAndLayoversField; } set { DisableGpsTrackingDuringBreaksAndLayoversField = value; } }
      [DataMember] 
      public bool DisableNetworkGps { get { return DisableNetworkGpsField; } set { DisableNetworkGpsField = value; } }
      [DataMember] 
      public bool DisableRouteUpdateAlerts { get { return DisableRouteUpdateAlertsField; } set { DisableRouteUpdateAlertsField = value; } }
      [DataMember] 
      public bool DisplayCancelReasonCodeConfirmation { get { return DisplayCancelReasonCodeConfirmationField; } set { DisplayCancelReasonCodeConfirmationField = value; } }
      [DataMember] 
      public bool DisplayGroupCheckOffConfirmation { get { return DisplayGroupCheckOffConfirmationField; } set { DisplayGroupCheckOffConfirmationField = value; } }
      [DataMember] 
      public bool DisplayOrderAndLineItemDetails { get { return DisplayOrderAndLineItemDetailsField; } set { DisplayOrderAndLineItemDetailsField = value; } }
      [DataMember] 
      public bool DisplayQuantityReasonCodesOnSignatureScreen { get { return DisplayQuantityReasonCodesOnSignatureScreenField; } set { DisplayQuantityReasonCodesOnSignatureScreenField = value; } }
      [DataMember] 
      public bool DisplayRouteDetailsOnStopList { get { return DisplayRouteDetailsOnStopListField; } set { DisplayRouteDetailsOnStopListField = value; } }
      [DataMember] 
      public bool DoubleScanAlertEnabled { get { return DoubleScanAlertEnabledField; } set { DoubleScanAlertEnabledField = value; } }
      /// <summary>
      /// Held as raw text with no typed accessor in this class, so consumers parse it themselves.
      /// Null, empty or unknown text is stored as-is.
      /// </summary>
      [DataMember] 
      public string DriverStatsMetric_DriverStatsMetric { get { return DriverStatsMetric_DriverStatsMetricField; } set { DriverStatsMetric_DriverStatsMetricField = value; } }
      [DataMember] 
      public bool EmptyOrdersRequireAction { get { return EmptyOrdersRequireActionField; } set { EmptyOrdersRequireActionField = value; } }
      [DataMember] 
      public bool EnableEndOfServiceForStops { get { return EnableEndOfServiceForStopsField; } set { EnableEndOfServiceForStopsField = value; } }
      [DataMember] 
      public bool EnableGroupStopSignatures { get { return EnableGroupStopSignaturesField; } set { EnableGroupStopSignaturesField = value; } }
      [DataMember] 
      public bool EnableMidRouteDepotScan { get { return EnableMidRouteDepotScanField; } set { EnableMidRouteDepotScanField = value; } }
      [DataMember] 
      public bool EnableNavTriggeredAutoArrive { get { return EnableNavTriggeredAutoArriveField; } set { EnableNavTriggeredAutoArriveField = value; } }
      [DataMember] 
      public bool EnableOSDQuantities { get { return EnableOSDQuantitiesField; } set { EnableOSDQuantitiesField = value; } }
      [DataMember] 
      public bool EnableOrderSignatures { get { return EnableOrderSignaturesField; } set { EnableOrderSignaturesField = value; } }
      [DataMember] 
      public bool EnablePreDeliveryScan { get { return EnablePreDeliveryScanField; } set { EnablePreDeliveryScanField = value; } }
      [DataMember] 
      public bool EnableQuantitiesOnDevice { get { return EnableQuantitiesOnDeviceField; } set { EnableQuantitiesOnDeviceField = value; } }
      [DataMember] 
      public bool EnableRatioMode { get { return EnableRatioModeField; } set { EnableRatioModeField = value; } }
      [DataMember] 
      public bool EnableRoutePreview { get { return EnableRoutePreviewField; } set { EnableRoutePreviewField = value; } }
      [DataMember] 
      public bool EnableRouteSync { get { return EnableRouteSyncField; } set { EnableRouteSyncField = value; } }
      [DataMember] 
      public bool EnableRouteTendering { get { return EnableRouteTenderingField; } set { EnableRouteTenderingField = value; } }
      [DataMember] 
      public bool EnableScanOff { get { return EnableScanOffField; } set { EnableScanOffField = value; } }
      [DataMember] 
      public bool EnableScanOn { get { return EnableScanOnField; } set { EnableScanOnField = value; } }
      /// <summary>
      /// Size slots are numbered 1 to 3. The same numbering recurs in
      /// MaximumPercentAbovePlannedSize1 to 3 and MaximumQuantitySize1 to 3, so the groups line up
      /// by index.
      /// </summary>
      [DataMember] 
      public bool HideQuantitySize1 { get { return HideQuantitySize1Field; } set { HideQuantitySize1Field = value; } }
      [DataMember] 
      public bool HideQuantitySize2 { get { return HideQuantitySize2Field; } set { HideQuantitySize2Field = value; } }
      [DataMember] 
      public bool HideQuantitySize3 { get { return HideQuantitySize3Field; } set { HideQuantitySize3Field = value; } }
      [DataMember] 
      public bool IgnoreQuantityValidationIfZeroPlanned { get { return IgnoreQuantityValidationIfZeroPlannedField; } set { IgnoreQuantityValidationIfZeroPlannedField = value; } }
      [DataMember] 
      public Speed InMotionSpeedThreshold { get { return InMotionSpeedThresholdField; } set { InMotionSpeedThresholdField = value; } }
      [DataMember] 
      public bool InMotionTriggersNavigateToNextStop { get { return InMotionTriggersNavigateToNextStopField; } set { InMotionTriggersNavigateToNextStopField = value; } }
      /// <summary>
      /// Visibility flags exist only for slots 1 to 3 of line item and order custom properties and
      /// for slot 1 of route custom properties. The entity keys below run to slot 6.
      /// </summary>
      [DataMember] 
      public bool IsLineItemCustomProperty1VisibleOnVerifyOrderScreen { get { return IsLineItemCustomProperty1VisibleOnVerifyOrderScreenField; } set { IsLineItemCustomProperty1VisibleOnVerifyOrderScreenField = value; } }
      [DataMember] 
      public bool IsLineItemCustomProperty2VisibleOnVerifyOrderScreen { get { return IsLineItemCustomProperty2VisibleOnVerifyOrderScreenField; } set { IsLineItemCustomProperty2VisibleOnVerifyOrderScreenField = value; } }
      [DataMember] 
      public bool IsLineItemCustomProperty3VisibleOnVerifyOrderScreen { get { return IsLineItemCustomProperty3VisibleOnVerifyOrderScreenField; } set { IsLineItemCustomProperty3VisibleOnVerifyOrderScreenField = value; } }
      [DataMember] 
      public bool IsOrderCustomProperty1VisibleOnVerifyOrderScreen { get { return IsOrderCustomProperty1VisibleOnVerifyOrderScreenField; } set { IsOrderCustomProperty1VisibleOnVerifyOrderScreenField = value; } }
      [DataMember] 
      public bool IsOrderCustomProperty2VisibleOnVerifyOrderScreen { get { return IsOrderCustomProperty2VisibleOnVerifyOrderScreenField; } set { IsOrderCustomProperty2VisibleOnVerifyOrderScreenField = value; } }
      [DataMember] 
      public bool IsOrderCustomProperty3VisibleOnVerifyOrderScreen { get { return IsOrderCustomProperty3VisibleOnVerifyOrderScreenField; } set { IsOrderCustomProperty3VisibleOnVerifyOrderScreenField = value; } }
      [DataMember] 
      public bool IsQuickAddOrderAndLineItemEnabled { get { return IsQuickAddOrderAndLineItemEnabledField; } set { IsQuickAddOrderAndLineItemEnabledField = value; } }
      [DataMember] 
      public bool IsRouteCustomProperty1VisibleOnLoadRouteScreen { get { return IsRouteCustomProperty1VisibleOnLoadRouteScreenField; } set { IsRouteCustomProperty1VisibleOnLoadRouteScreenField = value; } }
      [DataMember] 
      public bool IsRouteSharingEnabled { get { return IsRouteSharingEnabledField; } set { IsRouteSharingEnabledField = value; } }
      /// <summary>
      /// Nullable long keys keep null distinct from 0, so an unset slot and a key of 0 are
      /// different stored states. The same holds for the location, order and route key groups
      /// further down.
      /// </summary>
      [DataMember] 
      public long? LineItemCustomProperty1EntityKey { get { return LineItemCustomProperty1EntityKeyField; } set { LineItemCustomProperty1EntityKeyField = value; } }
      [DataMember] 
      public long? LineItemCustomProperty2EntityKey { get { return LineItemCustomProperty2EntityKeyField; } set { LineItemCustomProperty2EntityKeyField = value; } }
      [DataMember] 
      public long? LineItemCustomProperty3EntityKey { get { return LineItemCustomProperty3EntityKeyField; } set { LineItemCustomProperty3EntityKeyField = value; } }
      [DataMember] 
      public long? LineItemCustomProperty4EntityKey { get { return LineItemCustomProperty4EntityKeyField; } set { LineItemCustomProperty4EntityKeyField = value; } }
      [DataMember] 
      public long? LineItemCustomProperty5EntityKey { get { return LineItemCustomProperty5EntityKeyField; } set { LineItemCustomProperty5EntityKeyField = value; } }
      [DataMember] 
      public long? LineItemCustomProperty6EntityKey { get { return LineItemCustomProperty6EntityKeyField; } set { LineItemCustomProperty6EntityKeyField = value; } }
      [DataMember] 
      public long? LocationCustomProperty1EntityKey { get { return LocationCustomProperty1EntityKeyField; } set { LocationCustomProperty1EntityKeyField = value; } }
      [DataMember] 
      public long? LocationCustomProperty2EntityKey { get { return LocationCustomProperty2EntityKeyField; } set { LocationCustomProperty2EntityKeyField = value; } }
      [DataMember] 
      public long? LocationCustomProperty3EntityKey { get { return LocationCustomProperty3EntityKeyField; } set { LocationCustomProperty3EntityKeyField = value; } }
      [DataMember] 
      public long? LocationCustomProperty4EntityKey { get { return LocationCustomProperty4EntityKeyField; } set { LocationCustomProperty4EntityKeyField = value; } }
      [DataMember] 
      public long? LocationCustomProperty5EntityKey { get { return LocationCustomProperty5EntityKeyField; } set { LocationCustomProperty5EntityKeyField = value; } }
      [DataMember] 
      public long? LocationCustomProperty6EntityKey { get { return LocationCustomProperty6EntityKeyField; } set { LocationCustomProperty6EntityKeyField = value; } }
      /// <summary>
      /// Nullable ints separate an unset limit from 0. Nothing here bounds the numbers, so a
      /// percentage of 150 or -5 is stored as given.
      /// </summary>
      [DataMember] 
      public int? MaximumPercentAbovePlannedSize1 { get { return MaximumPercentAbovePlannedSize1Field; } set { MaximumPercentAbovePlannedSize1Field = value; } }
      [DataMember] 
      public int? MaximumPercentAbovePlannedSize2 { get { return MaximumPercentAbovePlannedSize2Field; } set { MaximumPercentAbovePlannedSize2Field = value; } }
      [DataMember] 
      public int? MaximumPercentAbovePlannedSize3 { get { return MaximumPercentAbovePlannedSize3Field; } set { MaximumPercentAbovePlannedSize3Field = value; } }
      [DataMember] 
      public int? MaximumQuantitySize1 { get { return MaximumQuantitySize1Field; } set { MaximumQuantitySize1Field = value; } }
      [DataMember] 
      public int? MaximumQuantitySize2 { get { return MaximumQuantitySize2Field; } set { MaximumQuantitySize2Field = value; } }
      [DataMember] 
      public int? MaximumQuantitySize3 { get { return MaximumQuantitySize3Field; } set { MaximumQuantitySize3Field = value; } }
      /// <summary>
      /// The typed ComplianceCachedLoginTimeLimit property at the end of the class parses this
      /// string. The paper-log activation and ReenableBTWaitTime strings next to it have no typed
      /// accessor here.
      /// </summary>
      [DataMember] 
      public string MobileComplianceCachedLoginTimeLimit_ComplianceCachedLoginTimeLimit { get { return MobileComplianceCachedLoginTimeLimit_ComplianceCachedLoginTimeLimitField; } set { MobileComplianceCachedLoginTimeLimit_ComplianceCachedLoginTimeLimitField = value; } }
      [DataMember] 
      public string MobileCompliancePaperLogModeActivationTime_CompliancePaperLogModeActivationTime { get { return MobileCompliancePaperLogModeActivationTime_CompliancePaperLogModeActivationTimeField; } set { MobileCompliancePaperLogModeActivationTime_CompliancePaperLogModeActivationTimeField = value; } }
      [DataMember] 
      public string MobileComplianceReenableBTWaitTime_ComplianceReenableBTWaitTime { get { return MobileComplianceReenableBTWaitTime_ComplianceReenableBTWaitTimeField; } set { MobileComplianceReenableBTWaitTime_ComplianceReenableBTWaitTimeField = value; } }
      /// <summary>
      /// Logging level and scanning option are plain strings with no enum view in this class. Any
      /// text can be assigned, and nothing here checks that it names a known value.
      /// </summary>
      [DataMember] 
      public string MobileLoggingLevel_LoggingLevel { get { return MobileLoggingLevel_LoggingLevelField; } set { MobileLoggingLevel_LoggingLevelField = value; } }
      [DataMember] 
      public string MobileScanningOption_ScanningOption { get { return MobileScanningOption_ScanningOptionField; } set { MobileScanningOption_ScanningOptionField = value; } }
      [DataMember] 
      public bool NewSignatureRequiredForQuantityChanges { get { return NewSignatureRequiredForQuantityChangesField; } set { NewSignatureRequiredForQuantityChangesField = value; } }
      [DataMember] 
      public long? OrderCustomProperty1EntityKey { get { return OrderCustomProperty1EntityKeyField; } set { OrderCustomProperty1EntityKeyField = value; } }
      [DataMember] 
      public long? OrderCustomProperty2EntityKey { get { return OrderCustomProperty2EntityKeyField; } set { OrderCustomProperty2EntityKeyField = value; } }
      [DataMember] 
      public long? OrderCustomProperty3EntityKey { get { return OrderCustomProperty3EntityKeyField; } set { OrderCustomProperty3EntityKeyField = value; } }
      [DataMember] 
      public long? OrderCustomProperty4EntityKey { get { return OrderCustomProperty4EntityKeyField; } set { OrderCustomProperty4EntityKeyField = value; } }
      [DataMember] 
      public long? OrderCustomProperty5EntityKey { get { return OrderCustomProperty5EntityKeyField; } set { OrderCustomProperty5EntityKeyField = value; } }
      [DataMember] 
      public long? OrderCustomProperty6EntityKey { get { return OrderCustomProperty6EntityKeyField; } set { OrderCustomProperty6EntityKeyField = value; } }
      /// <summary>
      /// Starts at 5 minutes from the constructor. TimeSpan.Zero and negative spans are accepted
      /// unchanged.
      /// </summary>
      [DataMember] 
      public TimeSpan PollRate { get { return PollRateField; } set { PollRateField = value; } }
      [DataMember] 
      public bool PreDeliveryScanRequired { get { return PreDeliveryScanRequiredField; } set { PreDeliveryScanRequiredField = value; } }
      /// <summary>
      /// A single string despite the plural name. No format for listing several quantity types is
      /// defined or parsed in this class.
      /// </summary>
      [DataMember] 
      public string QuantityType_ReasonCodeRequiredQuantityTypes { get { return QuantityType_ReasonCodeRequiredQuantityTypesField; } set { QuantityType_ReasonCodeRequiredQuantityTypesField = value; } }
      [DataMember] 
      public bool RequireDeliveryImageWithContactlessSignature { get { return RequireDeliveryImageWithContactlessSignatureField; } set { RequireDeliveryImageWithContactlessSignatureField = value; } }
      [DataMember] 
      public bool RequireUpdateEquipmentBeforeDepartingRoute { get { return RequireUpdateEquipmentBeforeDepartingRouteField; } set { RequireUpdateEquipmentBeforeDepartingRouteField = value; } }
      [DataMember] 
      public bool ResetEquipmentOnRouteCompletion { get { return ResetEquipmentOnRouteCompletionField; } set { ResetEquipmentOnRouteCompletionField = value; } }
      [DataMember] 
      public bool RestrictTrailerDropHookToServiceableStop { get { return RestrictTrailerDropHookToServiceableStopField; } set { RestrictTrailerDropHookToServiceableStopField = value; } }
      /// <summary>
      /// This string is the stored form behind the RouteAlias enum property. Writes to RouteAlias
      /// replace it with the enum name, and reads of RouteAlias parse it. Setting it directly to
      /// text that is not a member name therefore changes what RouteAlias returns.
      /// </summary>
      [DataMember] 
      public string RouteAlias_RouteAlias { get { return RouteAlias_RouteAliasField; } set { RouteAlias_RouteAliasField = value; } }
      [DataMember] 
      public long? RouteCustomProperty1EntityKey { get { return RouteCustomProperty1EntityKeyField; } set { RouteCustomProperty1EntityKeyField = value; } }
      [DataMember] 
      public long? RouteCustomProperty2EntityKey { get { return RouteCustomProperty2EntityKeyField; } set { RouteCustomProperty2EntityKeyField = value; } }
      [DataMember] 
      public long? RouteCustomProperty3EntityKey { get { return RouteCustomProperty3EntityKeyField; } set { RouteCustomProperty3EntityKeyField = value; } }
      [DataMember] 
      public long? RouteCustomProperty4EntityKey { get { return RouteCustomProperty4EntityKeyField; } set { RouteCustomProperty4EntityKeyField = value; } }
      [DataMember] 
      public long? RouteCustomProperty5EntityKey { get { return RouteCustomProperty5EntityKeyField; } set { RouteCustomProperty5EntityKeyField = value; } }
      [DataMember] 
      public long? RouteCustomProperty6EntityKey { get { return RouteCustomProperty6EntityKeyField; } set { RouteCustomProperty6EntityKeyField = value; } }
      /// <summary>
      /// The required flags are independent of the enable flags. Nothing here ties ScanOffRequired
      /// or ScanOnRequired to EnableScanOff or EnableScanOn, so a required-but-disabled combination
      /// can be stored.
      /// </summary>
      [DataMember] 
      public bool ScanOffRequired { get { return ScanOffRequiredField; } set { ScanOffRequiredField = value; } }
      [DataMember] 
      public bool ScanOnRequireAllToBeLoaded { get { return ScanOnRequireAllToBeLoadedField; } set { ScanOnRequireAllToBeLoadedField = value; } }
      [DataMember] 
      public bool ScanOnRequired { get { return ScanOnRequiredField; } set { ScanOnRequiredField = value; } }
      [DataMember] 
      public bool SendFormResultsOnUndeliver { get { return SendFormResultsOnUndeliverField; } set { SendFormResultsOnUndeliverField = value; } }
      /// <summary>
      /// The distance and time triggers are stored separately. Only the time trigger gets a default
      /// from the constructor.
      /// </summary>
      [DataMember] 
      public Distance SendGPSByDistance { get { return SendGPSByDistanceField; } set { SendGPSByDistanceField = value; } }
      [DataMember] 
      public TimeSpan SendGPSByTime { get { return SendGPSByTimeField; } set { SendGPSByTimeField = value; } }
      [DataMember] 
      public Distance ServiceLocationSearchRadius { get { return ServiceLocationSearchRadiusField; } set { ServiceLocationSearchRadiusField = value; } }
      [DataMember] 
      public bool ShowBreakType { get { return ShowBreakTypeField; } set { ShowBreakTypeField = value; } }
      [DataMember] 
      public bool ShowConfirmationBoxes { get { return ShowConfirmationBoxesField; } set { ShowConfirmationBoxesField = value; } }
      [DataMember] 
      public bool ShowConsigneeHistory { get { return ShowConsigneeHistoryField; } set { ShowConsigneeHistoryField = value; } }
      [DataMember] 
      public bool ShowPlannedArrivalTime { get { return ShowPlannedArrivalTimeField; } set { ShowPlannedArrivalTimeField = value; } }
      [DataMember] 
      public bool ShowPlannedDepartureTime { get { return ShowPlannedDepartureTimeField; } set { ShowPlannedDepartureTimeField = value; } }
      [DataMember] 
      public bool ShowPlannedServiceTime { get { return ShowPlannedServiceTimeField; } set { ShowPlannedServiceTimeField = value; } }
      [DataMember] 
      public bool ShowPlannedTimesOnPreview { get { return ShowPlannedTimesOnPreviewField; } set { ShowPlannedTimesOnPreviewField = value; } }
      [DataMember] 
      public bool SignatureCaptureRequired { get { return SignatureCaptureRequiredField; } set { SignatureCaptureRequiredField = value; } }
      [DataMember] 
      public bool Tracing { get { return TracingField; } set { TracingField = value; } }
      [DataMember] 
      public bool UseAddressForUriNavigation { get { return UseAddressForUriNavigationField; } set { UseAddressForUriNavigationField = value; } }
      [DataMember] 
      public bool ValidateQuantities { get { return ValidateQuantitiesField; } set { ValidateQuantitiesField = value; } }
      [DataMember] 
      public bool VerifyByException { get { return VerifyByExceptionField; } set { VerifyByExceptionField = value; } }
      /// <summary>
      /// Exclude and include route filters are separate booleans. Nothing here checks that their
      /// combinations are consistent.
      /// </summary>
      [DataMember] 
      public bool WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers { get { return WorkerSelectRouteExcludeRoutesAssignedToOtherWorkersField; } set { WorkerSelectRouteExcludeRoutesAssignedToOtherWorkersField = value; } }
      [DataMember] 
      public bool WorkerSelectRouteExcludeUnassignedRoutes { get { return WorkerSelectRouteExcludeUnassignedRoutesField; } set { WorkerSelectRouteExcludeUnassignedRoutesField = value; } }
      /// <summary>
      /// A plain day count with no bounds, so 0 and negative numbers are stored unchanged.
      /// </summary>
      [DataMember] 
      public int WorkerSelectRouteFromFutureDays { get { return WorkerSelectRouteFromFutureDaysField; } set { WorkerSelectRouteFromFutureDaysField = value; } }
      [DataMember] 
      public bool WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment { get { return WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipmentField; } set { WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipmentField = value; } }

      /// <summary>
      /// This property is a typed view over RouteAlias_RouteAlias with no storage of its own.
      /// Because both members carry [DataMember], a data contract serializer writes the string and
      /// the enum together. When both are read back, whichever setter runs last decides the stored
      /// string.
      /// </summary>
      [DataMember]
      public RouteAlias RouteAlias
      {
        get
        {
          // The bool result is dropped. On failure TryParse leaves output at the enum's 0 value,
          // so null, empty or unknown text such as "Xyz" reads back as that value. Matching is
          // case-sensitive, and a numeric string such as "7" parses to (RouteAlias)7 even when no
          // member has that value.
          Enum.TryParse(RouteAlias_RouteAlias, out RouteAlias output);
          return output;
        }

        set
        {
          // Stores the member name, so a member named A becomes "A". An undefined numeric value
          // becomes its digits, and for a [Flags] enum a combination becomes comma-separated
          // names. The getter's TryParse reads all of these back to the same value, so a write
          // followed by a read returns what was written.
          RouteAlias_RouteAlias = value.ToString();
        }
      }
      
      /// <summary>
      /// Follows the RouteAlias pattern over
      /// MobileComplianceCachedLoginTimeLimit_ComplianceCachedLoginTimeLimit. Both members are
      /// serialized, so the string and the enum travel together.
      /// </summary>
      [DataMember]
      public MobileComplianceCachedLoginTimeLimit ComplianceCachedLoginTimeLimit
      {
        get
        {
          // A failed parse is silent and yields the enum's 0 value. A caller therefore cannot tell
          // an unset or unreadable string from one holding the name of the 0 member.
          Enum.TryParse(MobileComplianceCachedLoginTimeLimit_ComplianceCachedLoginTimeLimit, out MobileComplianceCachedLoginTimeLimit output);
          return output;
        }

        set
        {
          // Overwrites the string with the enum's name, so any earlier text, including unparseable
          // text, is discarded.
          MobileComplianceCachedLoginTimeLimit_ComplianceCachedLoginTimeLimit = value.ToString();
        }
      }

    }
  }
}
