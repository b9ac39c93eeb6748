/*
 * Exposes localized text and images as static, read-only properties of the ProjectResources
 * partial class, so callers can use a property name instead of typing a resource key. Each getter
 * makes one call on the class's ResourceManager with the property's key and the shared
 * resourceCulture value, and returns what comes back. String entries go through GetString, and the
 * few image entries go through GetObject followed by a cast to System.Drawing.Bitmap. Nothing is
 * cached or checked here, so every read repeats the lookup and passes on whatever the lookup
 * returns or throws.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources {
    public partial class ProjectResources {
        
        /// <summary>
        /// Every property in this class follows one pattern: the getter passes a literal key
        /// together with resourceCulture and returns the result directly. No field is set and no
        /// state is kept between calls. Because resourceCulture is read at the moment of each
        /// access, a change to it affects only reads made after the change.
        /// </summary>
        public static string NotificationMethodDSDMobileAppTitle {
            get {
                // The literal key is exactly the property name. The property name and the key are
                // independent, though. Renaming only the property keeps the same key, while
                // editing only the key string means the resource entry must be renamed to match.
                return ResourceManager.GetString("NotificationMethodDSDMobileAppTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The email, mobile app, SMS, voice and WhatsApp titles are five separate entries. A
        /// missing or changed translation for one has no effect on the others.
        /// </summary>
        public static string NotificationMethodEmailTitle {
            get {
                return ResourceManager.GetString("NotificationMethodEmailTitle", resourceCulture);
            }
        }
        
        public static string NotificationMethodMobileAppTitle {
            get {
                return ResourceManager.GetString("NotificationMethodMobileAppTitle", resourceCulture);
            }
        }
        
        public static string NotificationMethodSMSTitle {
            get {
                return ResourceManager.GetString("NotificationMethodSMSTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// NotificationMethodTitle is its own entry, with no suffix after the method name. It is
        /// not built by combining the per-method titles above, so each must be edited on its own.
        /// </summary>
        public static string NotificationMethodTitle {
            get {
                return ResourceManager.GetString("NotificationMethodTitle", resourceCulture);
            }
        }
        
        public static string NotificationMethodVoiceTitle {
            get {
                return ResourceManager.GetString("NotificationMethodVoiceTitle", resourceCulture);
            }
        }
        
        public static string NotificationMethodWhatsAppTitle {
            get {
                return ResourceManager.GetString("NotificationMethodWhatsAppTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a long run of NotRoutedOrderReason...Caption properties, each with a key that
        /// matches its own name. Adding a new reason means adding both a getter like this one and a
        /// resource entry with the same key.
        /// </summary>
        public static string NotRoutedOrderReasonAllowedDeliveryDaysCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonAllowedDeliveryDaysCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonCellBoundariesCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonCellBoundariesCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonCellEquipmentTypeRestrictionsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonCellEquipmentTypeRestrictionsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonCellRouteLimitCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonCellRouteLimitCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonCompartmentCapacityCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonCompartmentCapacityCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This caption is an ordinary sibling entry in the same group. The getter gives it no
        /// special role, such as acting as a fallback when another reason's entry is missing.
        /// </summary>
        public static string NotRoutedOrderReasonCouldNotBeRoutedCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonCouldNotBeRoutedCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonDepotSkuMinimumsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonDepotSkuMinimumsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonDepotSkuRestrictionsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonDepotSkuRestrictionsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonFilterCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonFilterCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonLocationDeletedCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonLocationDeletedCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonLocationEquipmentTypeRestrictionsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonLocationEquipmentTypeRestrictionsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonLocationNotGeocodedCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonLocationNotGeocodedCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonLocationWorkerRestrictionsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonLocationWorkerRestrictionsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonMaxQuantityCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonMaxQuantityCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonMaxReloadsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonMaxReloadsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonMaxStopsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonMaxStopsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonMaxTimeCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonMaxTimeCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonMaxTravelTimeCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonMaxTravelTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MustMakeTimeWindow caption reads its own key. It shares nothing with the
        /// NumberOfMissedTimeWindows titles further down.
        /// </summary>
        public static string NotRoutedOrderReasonMustMakeTimeWindowCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonMustMakeTimeWindowCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonNoMatchingCompartmentCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonNoMatchingCompartmentCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonNoRemainingEquipmentCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonNoRemainingEquipmentCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonNoRoutesCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonNoRoutesCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonNoValidResourceAssignmentCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonNoValidResourceAssignmentCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonOnlyCellRoutingCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonOnlyCellRoutingCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonOnlyTemplateRoutingCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonOnlyTemplateRoutingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two separate entries have similar names: NotRoutedOrderReasonOrderBeginEndDateCaption
        /// here and OrderBeginEndDateCaption later. Each getter reads only its own key, so changing
        /// one text leaves the other as it was.
        /// </summary>
        public static string NotRoutedOrderReasonOrderBeginEndDateCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonOrderBeginEndDateCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonPickupsAtEndCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonPickupsAtEndCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonPreferredRouteIDCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonPreferredRouteIDCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonPriorityCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonPriorityCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonReloadAsLastStopCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonReloadAsLastStopCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonReloadCapThresholdCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonReloadCapThresholdCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonRequiredOriginCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonRequiredOriginCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonRouteMinimumsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonRouteMinimumsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonRunningCapCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonRunningCapCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonStartTimeCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonStartTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain key and the key with the Format suffix below are two distinct entries. Reading
        /// one never returns the text of the other.
        /// </summary>
        public static string NotRoutedOrderReasonTargetRouteIsBuilt {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTargetRouteIsBuilt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the suffix separates this key from the one above. Both entries must exist for both
        /// properties to return text.
        /// </summary>
        public static string NotRoutedOrderReasonTargetRouteIsBuiltFormat {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTargetRouteIsBuiltFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same pairing as the built-route keys: a plain key here and a Format-suffixed
        /// key next. Each pair is looked up separately.
        /// </summary>
        public static string NotRoutedOrderReasonTargetRouteIsDispatched {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTargetRouteIsDispatched", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonTargetRouteIsDispatchedFormat {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTargetRouteIsDispatchedFormat", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonTemplateCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTemplateCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonTemplateResourcesCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTemplateResourcesCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonTimeOfDayCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTimeOfDayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// NotRoutedOrderReasonTitle sits among the caption keys but has no Caption suffix. It is
        /// still an ordinary independent entry read in the same way.
        /// </summary>
        public static string NotRoutedOrderReasonTitle {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTitle", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonTripMaxTimeCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTripMaxTimeCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonTripMinimumsCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonTripMinimumsCaption", resourceCulture);
            }
        }
        
        public static string NotRoutedOrderReasonVehicleRestrictionCaption {
            get {
                return ResourceManager.GetString("NotRoutedOrderReasonVehicleRestrictionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix is NotRoutedReason, not NotRoutedOrderReason. A search for the longer prefix
        /// in the keys or the resource file will miss this entry.
        /// </summary>
        public static string NotRoutedReasonRouteTemplateDeliveryDays {
            get {
                return ResourceManager.GetString("NotRoutedReasonRouteTemplateDeliveryDays", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the full property name, exactly as written. As with every getter here, the
        /// value is returned unchanged.
        /// </summary>
        public static string NoValidServicePatternFoundInSet {
            get {
                return ResourceManager.GetString("NoValidServicePatternFoundInSet", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the NumberOf...Title group, one resource entry per count heading. None of these
        /// getters computes a number; each returns only the localized heading text.
        /// </summary>
        public static string NumberOfAxlesTitle {
            get {
                return ResourceManager.GetString("NumberOfAxlesTitle", resourceCulture);
            }
        }
        
        public static string NumberOfBulkheadsTitle {
            get {
                return ResourceManager.GetString("NumberOfBulkheadsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfCancelledStopsTitle {
            get {
                return ResourceManager.GetString("NumberOfCancelledStopsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfCompletedServiceableStopsTitle {
            get {
                return ResourceManager.GetString("NumberOfCompletedServiceableStopsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfDaysTitle {
            get {
                return ResourceManager.GetString("NumberOfDaysTitle", resourceCulture);
            }
        }
        
        public static string NumberOfDaysToShiftTitle {
            get {
                return ResourceManager.GetString("NumberOfDaysToShiftTitle", resourceCulture);
            }
        }
        
        public static string NumberOfLayoverStopsTitle {
            get {
                return ResourceManager.GetString("NumberOfLayoverStopsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfLockedStopsTitle {
            get {
                return ResourceManager.GetString("NumberOfLockedStopsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfMidRouteDepotStopsTemplatesTitle {
            get {
                return ResourceManager.GetString("NumberOfMidRouteDepotStopsTemplatesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The early, late and general missed-time-window titles are three separate entries. The
        /// general one is not made by joining the other two.
        /// </summary>
        public static string NumberOfMissedTimeWindowsEarlyTitle {
            get {
                return ResourceManager.GetString("NumberOfMissedTimeWindowsEarlyTitle", resourceCulture);
            }
        }
        
        public static string NumberOfMissedTimeWindowsLateTitle {
            get {
                return ResourceManager.GetString("NumberOfMissedTimeWindowsLateTitle", resourceCulture);
            }
        }
        
        public static string NumberOfMissedTimeWindowsTitle {
            get {
                return ResourceManager.GetString("NumberOfMissedTimeWindowsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfNonServiceableStopsTitle {
            get {
                return ResourceManager.GetString("NumberOfNonServiceableStopsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfOrdersTitle {
            get {
                return ResourceManager.GetString("NumberOfOrdersTitle", resourceCulture);
            }
        }
        
        public static string NumberOfReloadsTitle {
            get {
                return ResourceManager.GetString("NumberOfReloadsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfServiceableStopsTitle {
            get {
                return ResourceManager.GetString("NumberOfServiceableStopsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfStopTemplatesTitle {
            get {
                return ResourceManager.GetString("NumberOfStopTemplatesTitle", resourceCulture);
            }
        }
        
        public static string NumberOfTimeUnitsInPatternTitle {
            get {
                return ResourceManager.GetString("NumberOfTimeUnitsInPatternTitle", resourceCulture);
            }
        }
        
        public static string NumberOfUnacknowledgedExceptionsTitle {
            get {
                return ResourceManager.GetString("NumberOfUnacknowledgedExceptionsTitle", resourceCulture);
            }
        }
        
        public static string NumberOfUnacknowledgedNotesTitle {
            get {
                return ResourceManager.GetString("NumberOfUnacknowledgedNotesTitle", resourceCulture);
            }
        }
        
        public static string NumberOfWeeksInPatternTitle {
            get {
                return ResourceManager.GetString("NumberOfWeeksInPatternTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plural and singular forms below are two keys. The getters never derive one from the
        /// other, so each language needs both entries.
        /// </summary>
        public static string OBD2DiagnosticTroubleCodeTitlePlural {
            get {
                return ResourceManager.GetString("OBD2DiagnosticTroubleCodeTitlePlural", resourceCulture);
            }
        }
        
        public static string OBD2DiagnosticTroubleCodeTitleSingular {
            get {
                return ResourceManager.GetString("OBD2DiagnosticTroubleCodeTitleSingular", resourceCulture);
            }
        }
        
        public static string OdometerTitle {
            get {
                return ResourceManager.GetString("OdometerTitle", resourceCulture);
            }
        }
        
        public static string OffPlannedCompleteTimeExceptionFormat {
            get {
                return ResourceManager.GetString("OffPlannedCompleteTimeExceptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Upper-case keys with underscores, like this one and the OUTOFBOUNDS, OUTOFCONTACT and
        /// OUTOFSEQUENCE descriptions, are passed exactly as spelled. Their naming style does not
        /// change how they are looked up.
        /// </summary>
        public static string OFFPLANTIME_Description {
            get {
                return ResourceManager.GetString("OFFPLANTIME_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Description key above and this ExceptionTitle key are separate entries for related
        /// text. Editing one leaves the other unchanged.
        /// </summary>
        public static string OffPlanTimeExceptionTitle {
            get {
                return ResourceManager.GetString("OffPlanTimeExceptionTitle", resourceCulture);
            }
        }
        
        public static string OldRouteNetworkSpeedViolationExceptionFormat {
            get {
                return ResourceManager.GetString("OldRouteNetworkSpeedViolationExceptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the OMMCardEnum...Caption group: seven entries read the same way, each with a key
        /// equal to its property name.
        /// </summary>
        public static string OMMCardEnumCanViewCancelledOrdersCaption {
            get {
                return ResourceManager.GetString("OMMCardEnumCanViewCancelledOrdersCaption", resourceCulture);
            }
        }
        
        public static string OMMCardEnumCanViewEquipmentCaption {
            get {
                return ResourceManager.GetString("OMMCardEnumCanViewEquipmentCaption", resourceCulture);
            }
        }
        
        public static string OMMCardEnumCanViewExceptionsCaption {
            get {
                return ResourceManager.GetString("OMMCardEnumCanViewExceptionsCaption", resourceCulture);
            }
        }
        
        public static string OMMCardEnumCanViewOrderStatusCaption {
            get {
                return ResourceManager.GetString("OMMCardEnumCanViewOrderStatusCaption", resourceCulture);
            }
        }
        
        public static string OMMCardEnumCanViewRoutesCaption {
            get {
                return ResourceManager.GetString("OMMCardEnumCanViewRoutesCaption", resourceCulture);
            }
        }
        
        public static string OMMCardEnumCanViewUnassignedOrdersCaption {
            get {
                return ResourceManager.GetString("OMMCardEnumCanViewUnassignedOrdersCaption", resourceCulture);
            }
        }
        
        public static string OMMCardEnumCanViewWorkersCaption {
            get {
                return ResourceManager.GetString("OMMCardEnumCanViewWorkersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This error key and the next one are placed between unrelated groups. Placement in the
        /// class has no effect, because each getter looks up only by its key string.
        /// </summary>
        public static string BelbemexOneManagedEntityRestrictedError {
            get {
                return ResourceManager.GetString("BelbemexOneManagedEntityRestrictedError", resourceCulture);
            }
        }
        
        public static string BelbemexOneManagedPropertyRestrictedError {
            get {
                return ResourceManager.GetString("BelbemexOneManagedPropertyRestrictedError", resourceCulture);
            }
        }
        
        public static string OnboardCodeEntityTitlePlural {
            get {
                return ResourceManager.GetString("OnboardCodeEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string OnboardCodeEntityTitleSingular {
            get {
                return ResourceManager.GetString("OnboardCodeEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The break, layover and wait captions are three separate OnboardCodeType entries, each
        /// read by its own key.
        /// </summary>
        public static string OnboardCodeTypeBreakCaption {
            get {
                return ResourceManager.GetString("OnboardCodeTypeBreakCaption", resourceCulture);
            }
        }
        
        public static string OnboardCodeTypeLayoverCaption {
            get {
                return ResourceManager.GetString("OnboardCodeTypeLayoverCaption", resourceCulture);
            }
        }
        
        public static string OnboardCodeTypeWaitCaption {
            get {
                return ResourceManager.GetString("OnboardCodeTypeWaitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each OnboardDataProvider caption is its own entry. Adding a provider here means adding
        /// both the getter and a resource entry with the same key.
        /// </summary>
        public static string OnboardDataProviderCadecCaption {
            get {
                return ResourceManager.GetString("OnboardDataProviderCadecCaption", resourceCulture);
            }
        }
        
        public static string OnboardDataProviderCustomCaption {
            get {
                return ResourceManager.GetString("OnboardDataProviderCustomCaption", resourceCulture);
            }
        }
        
        public static string OnboardDataProviderInfotraxCaption {
            get {
                return ResourceManager.GetString("OnboardDataProviderInfotraxCaption", resourceCulture);
            }
        }
        
        public static string OnboardDataProviderTripmasterCaption {
            get {
                return ResourceManager.GetString("OnboardDataProviderTripmasterCaption", resourceCulture);
            }
        }
        
        public static string OnboardDataProviderXataCaption {
            get {
                return ResourceManager.GetString("OnboardDataProviderXataCaption", resourceCulture);
            }
        }
        
        public static string OnboardDataTitle {
            get {
                return ResourceManager.GetString("OnboardDataTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The month, week and year captions are fixed text entries. The getters do not calculate
        /// any date.
        /// </summary>
        public static string OneMonthAgoCaption {
            get {
                return ResourceManager.GetString("OneMonthAgoCaption", resourceCulture);
            }
        }
        
        public static string OneWeekAgoCaption {
            get {
                return ResourceManager.GetString("OneWeekAgoCaption", resourceCulture);
            }
        }
        
        public static string OneYearAgoCaption {
            get {
                return ResourceManager.GetString("OneYearAgoCaption", resourceCulture);
            }
        }
        
        public static string OnlyCreateRoutesFromTemplatesTitle {
            get {
                return ResourceManager.GetString("OnlyCreateRoutesFromTemplatesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns message text only. This getter does not check or enforce anything about depots
        /// or territories.
        /// </summary>
        public static string OnlyOneDepotIsCurrentlyAllowedPerTerritory {
            get {
                return ResourceManager.GetString("OnlyOneDepotIsCurrentlyAllowedPerTerritory", resourceCulture);
            }
        }
        
        public static string OpenCloseTimeCaption {
            get {
                return ResourceManager.GetString("OpenCloseTimeCaption", resourceCulture);
            }
        }
        
        public static string OpenCloseTimesTitle {
            get {
                return ResourceManager.GetString("OpenCloseTimesTitle", resourceCulture);
            }
        }
        
        public static string OpenTimeTitle {
            get {
                return ResourceManager.GetString("OpenTimeTitle", resourceCulture);
            }
        }
        
        public static string OrderAlreadyServiced {
            get {
                return ResourceManager.GetString("OrderAlreadyServiced", resourceCulture);
            }
        }
        
        public static string OrderAssignedToRouteViolationError {
            get {
                return ResourceManager.GetString("OrderAssignedToRouteViolationError", resourceCulture);
            }
        }
        
        public static string OrderBeginEndDateCaption {
            get {
                return ResourceManager.GetString("OrderBeginEndDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image properties use GetObject, not GetString, because the stored value is not text. The
        /// object returned is then converted to the declared Bitmap type.
        /// </summary>
        public static System.Drawing.Bitmap OrderCancelReasonCodeIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("OrderCancelReasonCodeIconImage16x16", resourceCulture);
                // The direct cast passes a null result through as null. If a non-null object of
                // another type comes back, it throws InvalidCastException here rather than
                // returning null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OrderCancelReasonCodeTitlePlural {
            get {
                return ResourceManager.GetString("OrderCancelReasonCodeTitlePlural", resourceCulture);
            }
        }
        
        public static string OrderCancelReasonCodeTitleSingular {
            get {
                return ResourceManager.GetString("OrderCancelReasonCodeTitleSingular", resourceCulture);
            }
        }
        
        public static string OrderClassEntityTitlePlural {
            get {
                return ResourceManager.GetString("OrderClassEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string OrderClassEntityTitleSingular {
            get {
                return ResourceManager.GetString("OrderClassEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string OrderClassEquipmentTypeRestrictionsTitle {
            get {
                return ResourceManager.GetString("OrderClassEquipmentTypeRestrictionsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same GetObject-and-cast steps as OrderCancelReasonCodeIconImage16x16, so the
        /// same null and wrong-type results apply.
        /// </summary>
        public static System.Drawing.Bitmap OrderClassIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("OrderClassIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OrderClassImportIconImage {
            get {
                object obj = ResourceManager.GetObject("OrderClassImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This separator is fetched like any other string entry. Whatever text the resource holds,
        /// spaces included, is returned unchanged.
        /// </summary>
        public static string OrderClassRestrictionsSeparator {
            get {
                return ResourceManager.GetString("OrderClassRestrictionsSeparator", resourceCulture);
            }
        }
        
        public static string OrderClassTitle {
            get {
                return ResourceManager.GetString("OrderClassTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// OrderClassTitle1 reads the key "OrderClassTitle1", not "OrderClassTitle". The two
        /// properties can return different text, and each needs its own entry.
        /// </summary>
        public static string OrderClassTitle1 {
            get {
                return ResourceManager.GetString("OrderClassTitle1", resourceCulture);
            }
        }
        
        public static string OrderClassUnmappedAndNoDefaultSpecified {
            get {
                return ResourceManager.GetString("OrderClassUnmappedAndNoDefaultSpecified", resourceCulture);
            }
        }
        
        public static string OrderDescriptorCaption {
            get {
                return ResourceManager.GetString("OrderDescriptorCaption", resourceCulture);
            }
        }
        
        public static string OrderEntityTitlePlural {
            get {
                return ResourceManager.GetString("OrderEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string OrderEntityTitleSingular {
            get {
                return ResourceManager.GetString("OrderEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other Bitmap getters, it performs a fresh GetObject call on every read. Callers
        /// that use the image repeatedly have to keep the returned reference themselves.
        /// </summary>
        public static System.Drawing.Bitmap OrderIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("OrderIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OrderImportIconImage {
            get {
                object obj = ResourceManager.GetObject("OrderImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OrderIsAssignedCaption {
            get {
                return ResourceManager.GetString("OrderIsAssignedCaption", resourceCulture);
            }
        }
        
        public static string OrderNumberTitle {
            get {
                return ResourceManager.GetString("OrderNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other Format-suffixed keys, the getter returns the raw stored text. It is not
        /// filled in with any values here.
        /// </summary>
        public static string OrderServiceLocationDescriptorFormat {
            get {
                return ResourceManager.GetString("OrderServiceLocationDescriptorFormat", resourceCulture);
            }
        }
        
        public static string OrdersLockedToRoute {
            get {
                return ResourceManager.GetString("OrdersLockedToRoute", resourceCulture);
            }
        }
        
        /// <summary>
        /// The assigned, dispatched, inactive and serviced order-state captions, plus the
        /// unassigned caption after OrderStateTitle, are independent entries. The getters do not
        /// connect them to any enumeration.
        /// </summary>
        public static string OrderStateAssigned {
            get {
                return ResourceManager.GetString("OrderStateAssigned", resourceCulture);
            }
        }
        
        public static string OrderStateDispatched {
            get {
                return ResourceManager.GetString("OrderStateDispatched", resourceCulture);
            }
        }
        
        public static string OrderStateInactive {
            get {
                return ResourceManager.GetString("OrderStateInactive", resourceCulture);
            }
        }
        
        public static string OrderStateServiced {
            get {
                return ResourceManager.GetString("OrderStateServiced", resourceCulture);
            }
        }
        
        public static string OrderStateTitle {
            get {
                return ResourceManager.GetString("OrderStateTitle", resourceCulture);
            }
        }
        
        public static string OrderStateUnassigned {
            get {
                return ResourceManager.GetString("OrderStateUnassigned", resourceCulture);
            }
        }
        
        public static string OrderTitle {
            get {
                return ResourceManager.GetString("OrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five OrderType captions each read their own key. None of them is shared.
        /// </summary>
        public static string OrderTypeDeliveryAndPickupCaption {
            get {
                return ResourceManager.GetString("OrderTypeDeliveryAndPickupCaption", resourceCulture);
            }
        }
        
        public static string OrderTypeDeliveryCaption {
            get {
                return ResourceManager.GetString("OrderTypeDeliveryCaption", resourceCulture);
            }
        }
        
        public static string OrderTypeNoneCaption {
            get {
                return ResourceManager.GetString("OrderTypeNoneCaption", resourceCulture);
            }
        }
        
        public static string OrderTypePickupCaption {
            get {
                return ResourceManager.GetString("OrderTypePickupCaption", resourceCulture);
            }
        }
        
        public static string OrderTypeTransferCaption {
            get {
                return ResourceManager.GetString("OrderTypeTransferCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key starts with "Or" followed directly by "FilterOperator". It is spelled exactly as
        /// the property name, so it sorts among the Order keys but is unrelated to them.
        /// </summary>
        public static string OrFilterOperator {
            get {
                return ResourceManager.GetString("OrFilterOperator", resourceCulture);
            }
        }
        
        public static string OriginalPlannedDeliveryQuantitiesTitle {
            get {
                return ResourceManager.GetString("OriginalPlannedDeliveryQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string OriginalPlannedPickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("OriginalPlannedPickupQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string OriginalServiceLocationDescriptionTitle {
            get {
                return ResourceManager.GetString("OriginalServiceLocationDescriptionTitle", resourceCulture);
            }
        }
        
        public static string OriginalServiceLocationIdentifierTitle {
            get {
                return ResourceManager.GetString("OriginalServiceLocationIdentifierTitle", resourceCulture);
            }
        }
        
        public static string OriginTitle {
            get {
                return ResourceManager.GetString("OriginTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The upper-case OUTOFBOUNDS_Description key and the mixed-case OutOfBounds keys after it
        /// are separate entries.
        /// </summary>
        public static string OUTOFBOUNDS_Description {
            get {
                return ResourceManager.GetString("OUTOFBOUNDS_Description", resourceCulture);
            }
        }
        
        public static string OutOfBoundsArriveDepartExceptionFormat {
            get {
                return ResourceManager.GetString("OutOfBoundsArriveDepartExceptionFormat", resourceCulture);
            }
        }
        
        public static string OutOfBoundsExceptionTitle {
            get {
                return ResourceManager.GetString("OutOfBoundsExceptionTitle", resourceCulture);
            }
        }
        
        public static string OUTOFCONTACT_Description {
            get {
                return ResourceManager.GetString("OUTOFCONTACT_Description", resourceCulture);
            }
        }
        
        public static string OutOfContactExceptionFormat {
            get {
                return ResourceManager.GetString("OutOfContactExceptionFormat", resourceCulture);
            }
        }
        
        public static string OutOfContactExceptionTitle {
            get {
                return ResourceManager.GetString("OutOfContactExceptionTitle", resourceCulture);
            }
        }
        
        public static string OUTOFSEQUENCE_Description {
            get {
                return ResourceManager.GetString("OUTOFSEQUENCE_Description", resourceCulture);
            }
        }
        
        public static string OutOfSequenceExceptionTitle {
            get {
                return ResourceManager.GetString("OutOfSequenceExceptionTitle", resourceCulture);
            }
        }
        
        public static string OutOfSequenceTitle {
            get {
                return ResourceManager.GetString("OutOfSequenceTitle", resourceCulture);
            }
        }
        
        public static string OverallMaximumFormat {
            get {
                return ResourceManager.GetString("OverallMaximumFormat", resourceCulture);
            }
        }
        
        public static string OverLimitToleranceCaption {
            get {
                return ResourceManager.GetString("OverLimitToleranceCaption", resourceCulture);
            }
        }
        
        public static string OverrideUserPreferences {
            get {
                return ResourceManager.GetString("OverrideUserPreferences", resourceCulture);
            }
        }
        
        public static string OverSpeedMinimumDurationTitle {
            get {
                return ResourceManager.GetString("OverSpeedMinimumDurationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The longest key in the class. The getter keeps to the same pattern: one GetString call
        /// with the key and resourceCulture.
        /// </summary>
        public static string OverSpeedThresholdGreaterThanOrEqualToExcessiveOverSpeedThreshold {
            get {
                // The literal is split across two lines and joined with an empty string. The
                // compiler folds this into one constant, so the key passed is exactly the property
                // name.
                return ResourceManager.GetString("OverSpeedThresholdGreaterThanOrEqualToExcessiveOverSpeedThreshold" +
                        "", resourceCulture);
            }
        }
        
        public static string OverSpeedThresholdTitle {
            get {
                return ResourceManager.GetString("OverSpeedThresholdTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each of these overtime captions, and its HelperCaption companion, is a separate key.
        /// Helper text is not derived from the main caption.
        /// </summary>
        public static string OvertimeHoursBeginCaption {
            get {
                return ResourceManager.GetString("OvertimeHoursBeginCaption", resourceCulture);
            }
        }
        
        public static string OvertimeHoursBeginHelperCaption {
            get {
                return ResourceManager.GetString("OvertimeHoursBeginHelperCaption", resourceCulture);
            }
        }
        
        public static string OvertimePayRateCaption {
            get {
                return ResourceManager.GetString("OvertimePayRateCaption", resourceCulture);
            }
        }
        
        public static string OvertimePayRateHelperCaption {
            get {
                return ResourceManager.GetString("OvertimePayRateHelperCaption", resourceCulture);
            }
        }
        
        public static string PackageTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("PackageTypeEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string PackageTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("PackageTypeEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same cast rules as the other Bitmap getters: null passes through, and a non-Bitmap
        /// object throws at the cast.
        /// </summary>
        public static System.Drawing.Bitmap PackageTypeIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("PackageTypeIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PackageTypeImportIconImage {
            get {
                object obj = ResourceManager.GetObject("PackageTypeImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PackageTypeTitle {
            get {
                return ResourceManager.GetString("PackageTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last accessor in this part of the class. A new entry added here needs only a getter
        /// in the same pattern and a resource with the matching key.
        /// </summary>
        public static string PaidBreakCaption {
            get {
                return ResourceManager.GetString("PaidBreakCaption", resourceCulture);
            }
        }
    }
}
