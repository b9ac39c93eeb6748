/*
 * Exposes localized strings and bitmaps as static read-only properties of the partial
 * ProjectResources class. Each getter looks up one fixed key through the class's ResourceManager,
 * passing the shared resourceCulture field. Every call does a fresh lookup, so the value follows
 * whatever culture the field holds at the time of the call. The getters keep no state of their own
 * and need no particular call order. String getters return the lookup result as-is. Bitmap getters
 * cast the object the lookup returns.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources
{
    public partial class ProjectResources {

        /// <summary>
        /// Each string property in this class works the same way: it passes a key literal and
        /// resourceCulture to ResourceManager.GetString and returns the result with no caching,
        /// null check or fallback. Whatever the lookup yields for a missing entry reaches the
        /// caller unchanged.
        /// </summary>
        public static string TotalTravelTimeGraphTitle {
            get {
                // The key is a plain string literal that the compiler does not check against the
                // resource table. Renaming the property does not rename the key, and a typo in the
                // literal shows up only at run time, when the lookup runs.
                return ResourceManager.GetString("TotalTravelTimeGraphTitle", resourceCulture);
            }
        }
        
        public static string TotalTravelTimeTitle {
            get {
                return ResourceManager.GetString("TotalTravelTimeTitle", resourceCulture);
            }
        }

        public static string TotalUnpaidBreakTimeTitle {
            get {
                return ResourceManager.GetString("TotalUnpaidBreakTimeTitle", resourceCulture);
            }
        }
        
        public static string TotalUnpaidLayoverTimeTitle {
            get {
                return ResourceManager.GetString("TotalUnpaidLayoverTimeTitle", resourceCulture);
            }
        }

        public static string TotalUnpaidPaidBreakTimeTitle {
            get {
                return ResourceManager.GetString("TotalUnpaidPaidBreakTimeTitle", resourceCulture);
            }
        }
        
        public static string TotalUnpaidTimeTitle {
            get {
                return ResourceManager.GetString("TotalUnpaidTimeTitle", resourceCulture);
            }
        }

        public static string TotalVariableServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalVariableServiceTimeTitle", resourceCulture);
            }
        }
        
        public static string TotalWaitTimeTitle {
            get {
                return ResourceManager.GetString("TotalWaitTimeTitle", resourceCulture);
            }
        }
        
        public static string TotalWorkerCostTitle {
            get {
                return ResourceManager.GetString("TotalWorkerCostTitle", resourceCulture);
            }
        }
        
        public static string TotalWorkerDistanceCostTitle {
            get {
                return ResourceManager.GetString("TotalWorkerDistanceCostTitle", resourceCulture);
            }
        }
        
        public static string TotalWorkerFixedCostTitle {
            get {
                return ResourceManager.GetString("TotalWorkerFixedCostTitle", resourceCulture);
            }
        }
        
        public static string TotalWorkerHourlyCostTitle {
            get {
                return ResourceManager.GetString("TotalWorkerHourlyCostTitle", resourceCulture);
            }
        }
        
        public static string TotalWorkerOverMinUnitsCostTitle {
            get {
                return ResourceManager.GetString("TotalWorkerOverMinUnitsCostTitle", resourceCulture);
            }
        }
        
        public static string TotalWorkerOvertimeCostTitle {
            get {
                return ResourceManager.GetString("TotalWorkerOvertimeCostTitle", resourceCulture);
            }
        }
        
        public static string TotalWorkerStopCostTitle {
            get {
                return ResourceManager.GetString("TotalWorkerStopCostTitle", resourceCulture);
            }
        }

        public static string TrafficCircle {
            get {
                return ResourceManager.GetString("TrafficCircle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does no substitution on the returned text. Any formatting arguments are
        /// applied by the code that reads this property.
        /// </summary>
        public static string TransferableEntityInfoClientLabelFormat {
            get {
                return ResourceManager.GetString("TransferableEntityInfoClientLabelFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Image resources go through GetObject rather than GetString, because the stored value is
        /// not text and comes back typed as object.
        /// </summary>
        public static System.Drawing.Bitmap TransferTemplateSetIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("TransferTemplateSetIconImageSmall", resourceCulture);
                // This is a direct cast, not an 'as' cast. A null lookup result passes through as
                // a null Bitmap. An entry holding any other type throws InvalidCastException when
                // the property is read, not when the resources are loaded.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The plural and singular titles are two independent keys. This class has no pluralization
        /// logic, so the caller chooses which property to read.
        /// </summary>
        public static string TransferTemplateSetTitlePlural {
            get {
                return ResourceManager.GetString("TransferTemplateSetTitlePlural", resourceCulture);
            }
        }
        
        public static string TransferTemplateSetTitleSingular {
            get {
                return ResourceManager.GetString("TransferTemplateSetTitleSingular", resourceCulture);
            }
        }

        public static string TransitMatrixBuildStartTimeTitle {
            get {
                return ResourceManager.GetString("TransitMatrixBuildStartTimeTitle", resourceCulture);
            }
        }

        public static string TravelTimeDifferenceCaption {
            get {
                return ResourceManager.GetString("TravelTimeDifferenceCaption", resourceCulture);
            }
        }
        
        public static string TravelTimeFromOriginCaption {
            get {
                return ResourceManager.GetString("TravelTimeFromOriginCaption", resourceCulture);
            }
        }
        
        public static string TravelTimePerWeekTitle {
            get {
                return ResourceManager.GetString("TravelTimePerWeekTitle", resourceCulture);
            }
        }
        
        public static string TravelTimeTitle {
            get {
                return ResourceManager.GetString("TravelTimeTitle", resourceCulture);
            }
        }
        
        public static string TravelTimeToDestinationTitle {
            get {
                return ResourceManager.GetString("TravelTimeToDestinationTitle", resourceCulture);
            }
        }
        
        public static string TravelTimeToOriginTitle {
            get {
                return ResourceManager.GetString("TravelTimeToOriginTitle", resourceCulture);
            }
        }
        
        public static string TravelTimeToTitle {
            get {
                return ResourceManager.GetString("TravelTimeToTitle", resourceCulture);
            }
        }

        public static string TripMaximumPaidTimeTitle {
            get {
                return ResourceManager.GetString("TripMaximumPaidTimeTitle", resourceCulture);
            }
        }
        
        public static string TripMinimumPaidTimeTitle {
            get {
                return ResourceManager.GetString("TripMinimumPaidTimeTitle", resourceCulture);
            }
        }
        
        public static string TripMinimumPercentOfCapacityTitle {
            get {
                return ResourceManager.GetString("TripMinimumPercentOfCapacityTitle", resourceCulture);
            }
        }

        /// <summary>
        /// These turn-access labels are separate keys with no shared prefix lookup. Adding another
        /// access state needs both a new resource entry and a new property that names it.
        /// </summary>
        public static string TurnAccessAccessible {
            get {
                return ResourceManager.GetString("TurnAccessAccessible", resourceCulture);
            }
        }
        
        public static string TurnAccessPenalized {
            get {
                return ResourceManager.GetString("TurnAccessPenalized", resourceCulture);
            }
        }
        
        public static string TurnAccessProhibited {
            get {
                return ResourceManager.GetString("TurnAccessProhibited", resourceCulture);
            }
        }
        
        public static string TurnAccessProhibitedDirectionConflict {
            get {
                return ResourceManager.GetString("TurnAccessProhibitedDirectionConflict", resourceCulture);
            }
        }
        
        public static string TurnAccessProhibitedElevationConflict {
            get {
                return ResourceManager.GetString("TurnAccessProhibitedElevationConflict", resourceCulture);
            }
        }
        
        public static string TurnAccessRestricted {
            get {
                return ResourceManager.GetString("TurnAccessRestricted", resourceCulture);
            }
        }
        
        public static string TurnAccessRestrictedDescription {
            get {
                return ResourceManager.GetString("TurnAccessRestrictedDescription", resourceCulture);
            }
        }

        /// <summary>
        /// Like the other properties whose names end in Format, this returns the stored text
        /// unchanged and leaves argument filling to its caller.
        /// </summary>
        public static string TypePropertyFormat {
            get {
                return ResourceManager.GetString("TypePropertyFormat", resourceCulture);
            }
        }
        
        public static string TypeTitle {
            get {
                return ResourceManager.GetString("TypeTitle", resourceCulture);
            }
        }

        public static string UnassignedCaption {
            get {
                return ResourceManager.GetString("UnassignedCaption", resourceCulture);
            }
        }
        
        public static string UnassignedOrderGroupEntityTitlePlural {
            get {
                return ResourceManager.GetString("UnassignedOrderGroupEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string UnassignedOrderGroupEntityTitleSingular {
            get {
                return ResourceManager.GetString("UnassignedOrderGroupEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// This image getter follows the same cast rule as the other bitmap properties: null stays
        /// null, and a wrong stored type fails at the point of access.
        /// </summary>
        public static System.Drawing.Bitmap UnassignedOrderGroupIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("UnassignedOrderGroupIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UnassignedOrderGroupStringFormat {
            get {
                return ResourceManager.GetString("UnassignedOrderGroupStringFormat", resourceCulture);
            }
        }
        
        public static string UnassignedOrderMapDescriptionFormat {
            get {
                return ResourceManager.GetString("UnassignedOrderMapDescriptionFormat", resourceCulture);
            }
        }
        
        public static string UnassignedRestrictivenessTitle {
            get {
                return ResourceManager.GetString("UnassignedRestrictivenessTitle", resourceCulture);
            }
        }
        
        public static string UnassignedRouteTemplateSetDescription {
            get {
                return ResourceManager.GetString("UnassignedRouteTemplateSetDescription", resourceCulture);
            }
        }

        /// <summary>
        /// The error text is looked up like any other caption. Nothing here raises or logs an
        /// error; the property only supplies the message text.
        /// </summary>
        public static string UnexpectedErrorError {
            get {
                return ResourceManager.GetString("UnexpectedErrorError", resourceCulture);
            }
        }

        public static string UnitOfBulkServiceTitle {
            get {
                return ResourceManager.GetString("UnitOfBulkServiceTitle", resourceCulture);
            }
        }
        
        public static string UnitOfCostTitle {
            get {
                return ResourceManager.GetString("UnitOfCostTitle", resourceCulture);
            }
        }
        
        public static string UnitOfServiceTitle {
            get {
                return ResourceManager.GetString("UnitOfServiceTitle", resourceCulture);
            }
        }
        
        public static string UnitOfWorkerActualsTitle {
            get {
                return ResourceManager.GetString("UnitOfWorkerActualsTitle", resourceCulture);
            }
        }

        public static string UnknownCaption {
            get {
                return ResourceManager.GetString("UnknownCaption", resourceCulture);
            }
        }
        
        public static string UnknownISOCountryAbbreviationError {
            get {
                return ResourceManager.GetString("UnknownISOCountryAbbreviationError", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup runs again on every read, so code that needs a stable image instance should
        /// keep its own reference rather than rely on repeated reads returning the same object.
        /// </summary>
        public static System.Drawing.Bitmap UnlockImage {
            get {
                object obj = ResourceManager.GetObject("UnlockImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UnlockRouteCaption {
            get {
                return ResourceManager.GetString("UnlockRouteCaption", resourceCulture);
            }
        }

        public static string UnlockRouteTooltip {
            get {
                return ResourceManager.GetString("UnlockRouteTooltip", resourceCulture);
            }
        }
        
        public static string UnlockStopCaption {
            get {
                return ResourceManager.GetString("UnlockStopCaption", resourceCulture);
            }
        }
        
        public static string UnlockStopTooltip {
            get {
                return ResourceManager.GetString("UnlockStopTooltip", resourceCulture);
            }
        }

        public static string UnpaidBreak {
            get {
                return ResourceManager.GetString("UnpaidBreak", resourceCulture);
            }
        }
        
        public static string UnpaidBreakCaption {
            get {
                return ResourceManager.GetString("UnpaidBreakCaption", resourceCulture);
            }
        }
        
        public static string UnpaidBreakTooltip {
            get {
                return ResourceManager.GetString("UnpaidBreakTooltip", resourceCulture);
            }
        }

        public static string UnpavedRoad {
            get {
                return ResourceManager.GetString("UnpavedRoad", resourceCulture);
            }
        }

        public static string UnroutedDeliveryQuantitiesTitle {
            get {
                return ResourceManager.GetString("UnroutedDeliveryQuantitiesTitle", resourceCulture);
            }
        }

        public static string UnroutedQuantitiesTitle {
            get {
                return ResourceManager.GetString("UnroutedQuantitiesTitle", resourceCulture);
            }
        }

        public static string UnserviceableReasonCodeTitle {
            get {
                return ResourceManager.GetString("UnserviceableReasonCodeTitle", resourceCulture);
            }
        }
        
        public static string UnserviceableTitle {
            get {
                return ResourceManager.GetString("UnserviceableTitle", resourceCulture);
            }
        }

        public static string UpdateActionErrorTitle {
            get {
                return ResourceManager.GetString("UpdateActionErrorTitle", resourceCulture);
            }
        }
        
        public static string UpdateActivePassesTitle {
            get {
                return ResourceManager.GetString("UpdateActivePassesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Uses the same GetObject-and-cast path as the other images, keyed by the property's own
        /// name.
        /// </summary>
        public static System.Drawing.Bitmap UpgradeToolbarIcon {
            get {
                object obj = ResourceManager.GetObject("UpgradeToolbarIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string UploadSelectorsTitle {
            get {
                return ResourceManager.GetString("UploadSelectorsTitle", resourceCulture);
            }
        }
        
        public static string UploadSelectorTitle {
            get {
                return ResourceManager.GetString("UploadSelectorTitle", resourceCulture);
            }
        }

        public static string UrgencyIncreaseTitle {
            get {
                return ResourceManager.GetString("UrgencyIncreaseTitle", resourceCulture);
            }
        }
        
        public static string UrgencyTitle {
            get {
                return ResourceManager.GetString("UrgencyTitle", resourceCulture);
            }
        }

        public static string UseEquipmentTypeUsageOrderingTitle {
            get {
                return ResourceManager.GetString("UseEquipmentTypeUsageOrderingTitle", resourceCulture);
            }
        }
        
        public static string UseIndeterminateLocationTitle {
            get {
                return ResourceManager.GetString("UseIndeterminateLocationTitle", resourceCulture);
            }
        }
        
        public static string UseLayoverLocationsTitle {
            get {
                return ResourceManager.GetString("UseLayoverLocationsTitle", resourceCulture);
            }
        }
        
        public static string UseLineItemsTitle {
            get {
                return ResourceManager.GetString("UseLineItemsTitle", resourceCulture);
            }
        }
        
        public static string UseLineItemsToCalculateOrderSizesTitle {
            get {
                return ResourceManager.GetString("UseLineItemsToCalculateOrderSizesTitle", resourceCulture);
            }
        }
        
        public static string UseMaxRouteQuantitySizeTitle {
            get {
                return ResourceManager.GetString("UseMaxRouteQuantitySizeTitle", resourceCulture);
            }
        }

        public static string UserDisabledError {
            get {
                return ResourceManager.GetString("UserDisabledError", resourceCulture);
            }
        }

        public static string UseReloadsTitle {
            get {
                return ResourceManager.GetString("UseReloadsTitle", resourceCulture);
            }
        }

        public static string UserEntityTitlePlural {
            get {
                return ResourceManager.GetString("UserEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string UserEntityTitleSingular {
            get {
                return ResourceManager.GetString("UserEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string UserGroupEntityTitlePlural {
            get {
                return ResourceManager.GetString("UserGroupEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string UserGroupEntityTitleSingular {
            get {
                return ResourceManager.GetString("UserGroupEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// UserGroupIconImageSmall and UserIconImageSmall are looked up under distinct keys, so
        /// each image can be replaced in the resources without affecting the other.
        /// </summary>
        public static System.Drawing.Bitmap UserGroupIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("UserGroupIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UserIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("UserIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string UserLockedError {
            get {
                return ResourceManager.GetString("UserLockedError", resourceCulture);
            }
        }

        public static string UserPolicyTitle {
            get {
                return ResourceManager.GetString("UserPolicyTitle", resourceCulture);
            }
        }

        public static string UseSessionResourceTitle {
            get {
                return ResourceManager.GetString("UseSessionResourceTitle", resourceCulture);
            }
        }

        public static string UseWorkerEquipment {
            get {
                return ResourceManager.GetString("UseWorkerEquipment", resourceCulture);
            }
        }

        /// <summary>
        /// This and the other ValidationFailure properties are plain per-key lookups. Which failure
        /// maps to which caption is decided by the calling code, not here.
        /// </summary>
        public static string ValidationFailureCellWithEquipmentInvalidRouteLimitCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCellWithEquipmentInvalidRouteLimitCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureCellWithWorkerInvalidRouteLimitCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCellWithWorkerInvalidRouteLimitCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureContainsOverlappingItemsCaption {
            get {
                return ResourceManager.GetString("ValidationFailureContainsOverlappingItemsCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureCreditCardNumberCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCreditCardNumberCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureDigitsCaption {
            get {
                return ResourceManager.GetString("ValidationFailureDigitsCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureDuplicateCaption {
            get {
                return ResourceManager.GetString("ValidationFailureDuplicateCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureDuplicateIndexCaption {
            get {
                return ResourceManager.GetString("ValidationFailureDuplicateIndexCaption", resourceCulture);
            }
        }

        public static string ValidationFailureDuplicateNetworkDataItemCaption {
            get {
                return ResourceManager.GetString("ValidationFailureDuplicateNetworkDataItemCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureDuplicatePropertyTemplateCaption {
            get {
                return ResourceManager.GetString("ValidationFailureDuplicatePropertyTemplateCaption", resourceCulture);
            }
        }

        public static string ValidationFailureDuplicateSequenceCaption {
            get {
                return ResourceManager.GetString("ValidationFailureDuplicateSequenceCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureEANCaption {
            get {
                return ResourceManager.GetString("ValidationFailureEANCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureEmailCaption {
            get {
                return ResourceManager.GetString("ValidationFailureEmailCaption", resourceCulture);
            }
        }

        public static string ValidationFailureError {
            get {
                return ResourceManager.GetString("ValidationFailureError", resourceCulture);
            }
        }
        
        public static string ValidationFailureFileMustExistCaption {
            get {
                return ResourceManager.GetString("ValidationFailureFileMustExistCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureFixedLengthFieldOverlapCaption {
            get {
                return ResourceManager.GetString("ValidationFailureFixedLengthFieldOverlapCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureFixedLengthZeroLengthCaption {
            get {
                return ResourceManager.GetString("ValidationFailureFixedLengthZeroLengthCaption", resourceCulture);
            }
        }

        public static string ValidationFailureFutureCaption {
            get {
                return ResourceManager.GetString("ValidationFailureFutureCaption", resourceCulture);
            }
        }

        public static string ValidationFailureGreaterThanCaption {
            get {
                return ResourceManager.GetString("ValidationFailureGreaterThanCaption", resourceCulture);
            }
        }

        public static string ValidationFailureIBANCaption {
            get {
                return ResourceManager.GetString("ValidationFailureIBANCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureIdentifierCaption {
            get {
                return ResourceManager.GetString("ValidationFailureIdentifierCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureImportTypeCsvDoesNotAllowSpecifiedDelimiterCaption {
            get {
                return ResourceManager.GetString("ValidationFailureImportTypeCsvDoesNotAllowSpecifiedDelimiterCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureIncorrectPropertyTemplateTypeCaption {
            get {
                return ResourceManager.GetString("ValidationFailureIncorrectPropertyTemplateTypeCaption", resourceCulture);
            }
        }

        public static string ValidationFailureInvalidCustomPropertyCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidCustomPropertyCaption", resourceCulture);
            }
        }

        public static string ValidationFailureInvalidCustomPropertyValueCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidCustomPropertyValueCaption", resourceCulture);
            }
        }

        public static string ValidationFailureInvalidHorizontalChildMappingCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidHorizontalChildMappingCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureInvalidPolygonCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidPolygonCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureInvalidRoutingBasicGoalsCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidRoutingBasicGoalsCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureInvalidStopOrderAssignmentLockingCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidStopOrderAssignmentLockingCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureInvalidSuggestRouteParametersCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidSuggestRouteParametersCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureInvalidTimeWindowCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidTimeWindowCaption", resourceCulture);
            }
        }

        public static string ValidationFailureInvalidViewportCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidViewportCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureIPAddressCaption {
            get {
                return ResourceManager.GetString("ValidationFailureIPAddressCaption", resourceCulture);
            }
        }

        public static string ValidationFailureLengthCaption {
            get {
                return ResourceManager.GetString("ValidationFailureLengthCaption", resourceCulture);
            }
        }

        public static string ValidationFailureMaxCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMaxCaption", resourceCulture);
            }
        }

        public static string ValidationFailureMaxFlagsCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMaxFlagsCaption", resourceCulture);
            }
        }

        public static string ValidationFailureMinCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMinCaption", resourceCulture);
            }
        }

        public static string ValidationFailureMinFlagsCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMinFlagsCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureMissingAssignedRouteCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMissingAssignedRouteCaption", resourceCulture);
            }
        }

        public static string ValidationFailureMissingRequiredAlertParameterCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMissingRequiredAlertParameterCaption", resourceCulture);
            }
        }

        public static string ValidationFailureMissingUnassignedOrderGroupCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMissingUnassignedOrderGroupCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureMissingWeeklyTravelSpeeds {
            get {
                return ResourceManager.GetString("ValidationFailureMissingWeeklyTravelSpeeds", resourceCulture);
            }
        }
        
        public static string ValidationFailureNoDelimiterSpecifiedCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNoDelimiterSpecifiedCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNonImportableObjectTypeSpecifiedCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNonImportableObjectTypeSpecifiedCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNonImportablePropertySpecifiedCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNonImportablePropertySpecifiedCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNonTransferableObjectTypeSpecifiedCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNonTransferableObjectTypeSpecifiedCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNonTransferablePropertySpecifiedCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNonTransferablePropertySpecifiedCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNoSheetNameSpecifiedCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNoSheetNameSpecifiedCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNotEmptyCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNotEmptyCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNotFoundCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNotFoundCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNotNullCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNotNullCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNotNullNotEmptyCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNotNullNotEmptyCaption", resourceCulture);
            }
        }

        public static string ValidationFailureNumericCaption {
            get {
                return ResourceManager.GetString("ValidationFailureNumericCaption", resourceCulture);
            }
        }

        public static string ValidationFailurePastCaption {
            get {
                return ResourceManager.GetString("ValidationFailurePastCaption", resourceCulture);
            }
        }

        public static string ValidationFailurePatternCaption {
            get {
                return ResourceManager.GetString("ValidationFailurePatternCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailurePropertyNotFoundOnDtoCaption {
            get {
                return ResourceManager.GetString("ValidationFailurePropertyNotFoundOnDtoCaption", resourceCulture);
            }
        }

        public static string ValidationFailureRangeCaption {
            get {
                return ResourceManager.GetString("ValidationFailureRangeCaption", resourceCulture);
            }
        }

        public static string ValidationFailureRequiresFalseCaption {
            get {
                return ResourceManager.GetString("ValidationFailureRequiresFalseCaption", resourceCulture);
            }
        }

        public static string ValidationFailureRequiresTrueCaption {
            get {
                return ResourceManager.GetString("ValidationFailureRequiresTrueCaption", resourceCulture);
            }
        }

        public static string ValidationFailureRouteWorkerDuplicateIndexCaption {
            get {
                return ResourceManager.GetString("ValidationFailureRouteWorkerDuplicateIndexCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureServiceWindowNotWithinOpenCloseTimeCaption {
            get {
                return ResourceManager.GetString("ValidationFailureServiceWindowNotWithinOpenCloseTimeCaption", resourceCulture);
            }
        }

        public static string ValidationFailureSizeCaption {
            get {
                return ResourceManager.GetString("ValidationFailureSizeCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureTimePeriodOrVehicleConstraintNotNullCaption {
            get {
                return ResourceManager.GetString("ValidationFailureTimePeriodOrVehicleConstraintNotNullCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureTooManyTimeWindowsCaption {
            get {
                return ResourceManager.GetString("ValidationFailureTooManyTimeWindowsCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureTooManyTimeWindowsForOrderClassCaption {
            get {
                return ResourceManager.GetString("ValidationFailureTooManyTimeWindowsForOrderClassCaption", resourceCulture);
            }
        }
        
        public static string ValidationFailureTravelSpeedsOutOfOrderOrBadTimePeriod {
            get {
                return ResourceManager.GetString("ValidationFailureTravelSpeedsOutOfOrderOrBadTimePeriod", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal matches the property name character for character. Changing the spelling
        /// of either one alone would make the lookup miss the existing resource entry.
        /// </summary>
        public static string ValidationFailureUnkownCaption {
            get {
                return ResourceManager.GetString("ValidationFailureUnkownCaption", resourceCulture);
            }
        }

        public static string ValidationFailureWithinCaption {
            get {
                return ResourceManager.GetString("ValidationFailureWithinCaption", resourceCulture);
            }
        }

        public static string ValueFormat {
            get {
                return ResourceManager.GetString("ValueFormat", resourceCulture);
            }
        }

        public static string ValueWasTruncatedFormat {
            get {
                return ResourceManager.GetString("ValueWasTruncatedFormat", resourceCulture);
            }
        }

        public static string VariableCostTitle {
            get {
                return ResourceManager.GetString("VariableCostTitle", resourceCulture);
            }
        }
        
        public static string VariableFeeTitle {
            get {
                return ResourceManager.GetString("VariableFeeTitle", resourceCulture);
            }
        }
        
        public static string VariableHelperCaption {
            get {
                return ResourceManager.GetString("VariableHelperCaption", resourceCulture);
            }
        }
        
        public static string VariableNonHelperCaption {
            get {
                return ResourceManager.GetString("VariableNonHelperCaption", resourceCulture);
            }
        }
        
        public static string VariableReloadTimeTitle {
            get {
                return ResourceManager.GetString("VariableReloadTimeTitle", resourceCulture);
            }
        }
        
        public static string VariableServiceTimeTitle {
            get {
                return ResourceManager.GetString("VariableServiceTimeTitle", resourceCulture);
            }
        }

        public static string VehicleFerry {
            get {
                return ResourceManager.GetString("VehicleFerry", resourceCulture);
            }
        }

        public static string VehicleIdentificationNumberTitle {
            get {
                return ResourceManager.GetString("VehicleIdentificationNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Underscores in the property name are kept in the key literal, so the resource entry must
        /// use the same underscored name.
        /// </summary>
        public static string View_Menu_NavigationPane_Title {
            get {
                return ResourceManager.GetString("View_Menu_NavigationPane_Title", resourceCulture);
            }
        }

        public static string View_Menu_Title {
            get {
                return ResourceManager.GetString("View_Menu_Title", resourceCulture);
            }
        }

        public static string View_Menu_Toolbars_Title {
            get {
                return ResourceManager.GetString("View_Menu_Toolbars_Title", resourceCulture);
            }
        }

        public static string ViewOptionalFeaturesCaption {
            get {
                return ResourceManager.GetString("ViewOptionalFeaturesCaption", resourceCulture);
            }
        }

        public static string VisibleInAllRegionsTitle {
            get {
                return ResourceManager.GetString("VisibleInAllRegionsTitle", resourceCulture);
            }
        }

        public static string WaitToMakeTimeWindowsTitle {
            get {
                return ResourceManager.GetString("WaitToMakeTimeWindowsTitle", resourceCulture);
            }
        }

        public static string Walkway {
            get {
                return ResourceManager.GetString("Walkway", resourceCulture);
            }
        }

        public static string WarnBeforeDispatchingRouteWithNoEquipment {
            get {
                return ResourceManager.GetString("WarnBeforeDispatchingRouteWithNoEquipment", resourceCulture);
            }
        }
        
        public static string WarnBeforeDispatchingRouteWithNoWorker {
            get {
                return ResourceManager.GetString("WarnBeforeDispatchingRouteWithNoWorker", resourceCulture);
            }
        }

        /// <summary>
        /// The numeric suffixes belong to three fixed keys; nothing here computes a key from an
        /// index. Reaching a fourth variant needs its own property.
        /// </summary>
        public static string WeeklyAverageSize1 {
            get {
                return ResourceManager.GetString("WeeklyAverageSize1", resourceCulture);
            }
        }

        public static string WeeklyAverageSize2 {
            get {
                return ResourceManager.GetString("WeeklyAverageSize2", resourceCulture);
            }
        }

        public static string WeeklyAverageSize3 {
            get {
                return ResourceManager.GetString("WeeklyAverageSize3", resourceCulture);
            }
        }

        public static string WeeklyFrequencyCaption {
            get {
                return ResourceManager.GetString("WeeklyFrequencyCaption", resourceCulture);
            }
        }

        public static string WeeklyFrequencyTitle {
            get {
                return ResourceManager.GetString("WeeklyFrequencyTitle", resourceCulture);
            }
        }

        public static string WeeklyRoutingBalanceDaysTitle {
            get {
                return ResourceManager.GetString("WeeklyRoutingBalanceDaysTitle", resourceCulture);
            }
        }
        
        public static string WeeklyRoutingDayNumberTitle {
            get {
                return ResourceManager.GetString("WeeklyRoutingDayNumberTitle", resourceCulture);
            }
        }
        
        public static string WeekTitle {
            get {
                return ResourceManager.GetString("WeekTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last lookup in this part of the class follows the same pattern: a fresh GetString
        /// call per read, with the result depending on resourceCulture at that moment.
        /// </summary>
        public static string WeightedMissedTimeWindowMetricTitle {
            get {
                return ResourceManager.GetString("WeightedMissedTimeWindowMetricTitle", resourceCulture);
            }
        }
    }
}
