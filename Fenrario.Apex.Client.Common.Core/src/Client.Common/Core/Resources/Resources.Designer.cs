namespace Fenrario.Apex.Client.Common.Core.Resources {
    public partial class ProjectResources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PaidBreakIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("PaidBreakIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PaidBreakTooltip {
            get {
                return ResourceManager.GetString("PaidBreakTooltip", resourceCulture);
            }
        }
        
        public static string PaidLayoverCaption {
            get {
                return ResourceManager.GetString("PaidLayoverCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PaidLayoverIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("PaidLayoverIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PaidLayoverTooltip {
            get {
                return ResourceManager.GetString("PaidLayoverTooltip", resourceCulture);
            }
        }
        
        public static string PaidTitle {
            get {
                return ResourceManager.GetString("PaidTitle", resourceCulture);
            }
        }
        
        public static string PanicButton {
            get {
                return ResourceManager.GetString("PanicButton", resourceCulture);
            }
        }
        
        public static string PanicButtonExceptionTitle {
            get {
                return ResourceManager.GetString("PanicButtonExceptionTitle", resourceCulture);
            }
        }
        
        public static string PaperLogModeActivation10Caption {
            get {
                return ResourceManager.GetString("PaperLogModeActivation10Caption", resourceCulture);
            }
        }
        
        public static string PaperLogModeActivation15Caption {
            get {
                return ResourceManager.GetString("PaperLogModeActivation15Caption", resourceCulture);
            }
        }
        
        public static string PaperLogModeActivation20Caption {
            get {
                return ResourceManager.GetString("PaperLogModeActivation20Caption", resourceCulture);
            }
        }
        
        public static string PaperLogModeActivation30Caption {
            get {
                return ResourceManager.GetString("PaperLogModeActivation30Caption", resourceCulture);
            }
        }
        
        public static string PaperLogModeActivation5Caption {
            get {
                return ResourceManager.GetString("PaperLogModeActivation5Caption", resourceCulture);
            }
        }
        
        public static string PaperLogModeActivation60Caption {
            get {
                return ResourceManager.GetString("PaperLogModeActivation60Caption", resourceCulture);
            }
        }
        
        public static string PaperLogModeActivationUnspecifiedCaption {
            get {
                return ResourceManager.GetString("PaperLogModeActivationUnspecifiedCaption", resourceCulture);
            }
        }
        
        public static string ParkingAisle {
            get {
                return ResourceManager.GetString("ParkingAisle", resourceCulture);
            }
        }
        
        public static string PartiallyAssignedCaption {
            get {
                return ResourceManager.GetString("PartiallyAssignedCaption", resourceCulture);
            }
        }
        
        public static string PartiallyCancelledCaption {
            get {
                return ResourceManager.GetString("PartiallyCancelledCaption", resourceCulture);
            }
        }
        
        public static string PartiallyDispatchedCaption {
            get {
                return ResourceManager.GetString("PartiallyDispatchedCaption", resourceCulture);
            }
        }
        
        public static string PartiallyInactiveCaption {
            get {
                return ResourceManager.GetString("PartiallyInactiveCaption", resourceCulture);
            }
        }
        
        public static string PartiallyRoutedCaption {
            get {
                return ResourceManager.GetString("PartiallyRoutedCaption", resourceCulture);
            }
        }
        
        public static string PartiallyServicedCaption {
            get {
                return ResourceManager.GetString("PartiallyServicedCaption", resourceCulture);
            }
        }
        
        public static string PassDescriptionTitle {
            get {
                return ResourceManager.GetString("PassDescriptionTitle", resourceCulture);
            }
        }
        
        public static string PassengerFerry {
            get {
                return ResourceManager.GetString("PassengerFerry", resourceCulture);
            }
        }
        
        public static string PassEntityTitlePlural {
            get {
                return ResourceManager.GetString("PassEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string PassEntityTitleSingular {
            get {
                return ResourceManager.GetString("PassEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_account {
            get {
                return ResourceManager.GetString("PassFilter_service_location_account", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_address_cross_street {
            get {
                return ResourceManager.GetString("PassFilter_service_location_address_cross_street", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_address_line_1 {
            get {
                return ResourceManager.GetString("PassFilter_service_location_address_line_1", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_address_line_2 {
            get {
                return ResourceManager.GetString("PassFilter_service_location_address_line_2", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_alternate_contact_first {
            get {
                return ResourceManager.GetString("PassFilter_service_location_alternate_contact_first", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_alternate_contact_last {
            get {
                return ResourceManager.GetString("PassFilter_service_location_alternate_contact_last", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_alternate_contact_middle {
            get {
                return ResourceManager.GetString("PassFilter_service_location_alternate_contact_middle", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_contact_first {
            get {
                return ResourceManager.GetString("PassFilter_service_location_contact_first", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_contact_last {
            get {
                return ResourceManager.GetString("PassFilter_service_location_contact_last", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_contact_middle {
            get {
                return ResourceManager.GetString("PassFilter_service_location_contact_middle", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_country {
            get {
                return ResourceManager.GetString("PassFilter_service_location_country", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_description {
            get {
                return ResourceManager.GetString("PassFilter_service_location_description", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_identifier {
            get {
                return ResourceManager.GetString("PassFilter_service_location_identifier", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_phone_number {
            get {
                return ResourceManager.GetString("PassFilter_service_location_phone_number", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_service_location_category {
            get {
                return ResourceManager.GetString("PassFilter_service_location_service_location_category", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_standard_instructions {
            get {
                return ResourceManager.GetString("PassFilter_service_location_standard_instructions", resourceCulture);
            }
        }
        
        public static string PassFilter_service_location_zone {
            get {
                return ResourceManager.GetString("PassFilter_service_location_zone", resourceCulture);
            }
        }
        
        public static string PassFilter_servicelocationaddress_locality_admin_division_0 {
            get {
                return ResourceManager.GetString("PassFilter_servicelocationaddress_locality_admin_division_0", resourceCulture);
            }
        }
        
        public static string PassFilter_servicelocationaddress_locality_admin_division_1 {
            get {
                return ResourceManager.GetString("PassFilter_servicelocationaddress_locality_admin_division_1", resourceCulture);
            }
        }
        
        public static string PassFilter_servicelocationaddress_locality_admin_division_2 {
            get {
                return ResourceManager.GetString("PassFilter_servicelocationaddress_locality_admin_division_2", resourceCulture);
            }
        }
        
        public static string PassFilter_servicelocationaddress_locality_postal_code {
            get {
                return ResourceManager.GetString("PassFilter_servicelocationaddress_locality_postal_code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PassIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("PassIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PassIdentifierTitle {
            get {
                return ResourceManager.GetString("PassIdentifierTitle", resourceCulture);
            }
        }
        
        public static string PassTemplateEntityTitlePlural {
            get {
                return ResourceManager.GetString("PassTemplateEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string PassTemplateEntityTitleSingular {
            get {
                return ResourceManager.GetString("PassTemplateEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PassTemplatesIconSmall {
            get {
                object obj = ResourceManager.GetObject("PassTemplatesIconSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PassTemplateTitle {
            get {
                return ResourceManager.GetString("PassTemplateTitle", resourceCulture);
            }
        }
        
        public static string PassTitle {
            get {
                return ResourceManager.GetString("PassTitle", resourceCulture);
            }
        }
        
        public static string PasswordAlreadyUsedViolation {
            get {
                return ResourceManager.GetString("PasswordAlreadyUsedViolation", resourceCulture);
            }
        }
        
        public static string PasswordCaption {
            get {
                return ResourceManager.GetString("PasswordCaption", resourceCulture);
            }
        }
        
        public static string PasswordChangeRequiredError {
            get {
                return ResourceManager.GetString("PasswordChangeRequiredError", resourceCulture);
            }
        }
        
        public static string PasswordExpiredViolation {
            get {
                return ResourceManager.GetString("PasswordExpiredViolation", resourceCulture);
            }
        }
        
        public static string PasswordTooFewAlphaViolation {
            get {
                return ResourceManager.GetString("PasswordTooFewAlphaViolation", resourceCulture);
            }
        }
        
        public static string PasswordTooFewNumericViolation {
            get {
                return ResourceManager.GetString("PasswordTooFewNumericViolation", resourceCulture);
            }
        }
        
        public static string PasswordTooShortViolation {
            get {
                return ResourceManager.GetString("PasswordTooShortViolation", resourceCulture);
            }
        }
        
        public static string PasswordUsernameMatchViolation {
            get {
                return ResourceManager.GetString("PasswordUsernameMatchViolation", resourceCulture);
            }
        }
        
        public static string PasswordViolatesPolicyError {
            get {
                return ResourceManager.GetString("PasswordViolatesPolicyError", resourceCulture);
            }
        }
        
        public static string PendingCaption {
            get {
                return ResourceManager.GetString("PendingCaption", resourceCulture);
            }
        }
        
        public static string PerDistanceRateCaption {
            get {
                return ResourceManager.GetString("PerDistanceRateCaption", resourceCulture);
            }
        }
        
        public static string PerDistanceRateHelperCaption {
            get {
                return ResourceManager.GetString("PerDistanceRateHelperCaption", resourceCulture);
            }
        }
        
        public static string PerSizeOverMinCaption {
            get {
                return ResourceManager.GetString("PerSizeOverMinCaption", resourceCulture);
            }
        }
        
        public static string PerSizeOverMinHelperCaption {
            get {
                return ResourceManager.GetString("PerSizeOverMinHelperCaption", resourceCulture);
            }
        }
        
        public static string PersonNameFormat {
            get {
                return ResourceManager.GetString("PersonNameFormat", resourceCulture);
            }
        }
        
        public static string PerStopRateCaption {
            get {
                return ResourceManager.GetString("PerStopRateCaption", resourceCulture);
            }
        }
        
        public static string PerStopRateHelperCaption {
            get {
                return ResourceManager.GetString("PerStopRateHelperCaption", resourceCulture);
            }
        }
        
        public static string PerUnitBulkVariableHelperCaption {
            get {
                return ResourceManager.GetString("PerUnitBulkVariableHelperCaption", resourceCulture);
            }
        }
        
        public static string PerUnitBulkVariableNonHelperCaption {
            get {
                return ResourceManager.GetString("PerUnitBulkVariableNonHelperCaption", resourceCulture);
            }
        }
        
        public static string PerUnitVariableHelperCaption {
            get {
                return ResourceManager.GetString("PerUnitVariableHelperCaption", resourceCulture);
            }
        }
        
        public static string PerUnitVariableNonHelperCaption {
            get {
                return ResourceManager.GetString("PerUnitVariableNonHelperCaption", resourceCulture);
            }
        }
        
        public static string PhaseFormat {
            get {
                return ResourceManager.GetString("PhaseFormat", resourceCulture);
            }
        }
        
        public static string PhaseOrStatusViolationError {
            get {
                return ResourceManager.GetString("PhaseOrStatusViolationError", resourceCulture);
            }
        }
        
        public static string PhaseTitle {
            get {
                return ResourceManager.GetString("PhaseTitle", resourceCulture);
            }
        }
        
        public static string PhoneNumberFormat {
            get {
                return ResourceManager.GetString("PhoneNumberFormat", resourceCulture);
            }
        }
        
        public static string PhoneNumberMaxLength {
            get {
                return ResourceManager.GetString("PhoneNumberMaxLength", resourceCulture);
            }
        }
        
        public static string PhoneNumberRegEx {
            get {
                return ResourceManager.GetString("PhoneNumberRegEx", resourceCulture);
            }
        }
        
        public static string PhoneNumberTitle {
            get {
                return ResourceManager.GetString("PhoneNumberTitle", resourceCulture);
            }
        }
        
        public static string PickupAdditionalServiceTime {
            get {
                return ResourceManager.GetString("PickupAdditionalServiceTime", resourceCulture);
            }
        }
        
        public static string PickupCaption {
            get {
                return ResourceManager.GetString("PickupCaption", resourceCulture);
            }
        }
        
        public static string PickupLocationTitle {
            get {
                return ResourceManager.GetString("PickupLocationTitle", resourceCulture);
            }
        }
        
        public static string PickupQuantitiesIncreaseTitle {
            get {
                return ResourceManager.GetString("PickupQuantitiesIncreaseTitle", resourceCulture);
            }
        }
        
        public static string PickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("PickupQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string PickupQuantitiesTitleFormat {
            get {
                return ResourceManager.GetString("PickupQuantitiesTitleFormat", resourceCulture);
            }
        }
        
        public static string PickupQuantityVarianceFormat {
            get {
                return ResourceManager.GetString("PickupQuantityVarianceFormat", resourceCulture);
            }
        }
        
        public static string PickupsAtEndCaption {
            get {
                return ResourceManager.GetString("PickupsAtEndCaption", resourceCulture);
            }
        }
        
        public static string PickupsAtEndTitle {
            get {
                return ResourceManager.GetString("PickupsAtEndTitle", resourceCulture);
            }
        }
        
        public static string PictureNotesCaption {
            get {
                return ResourceManager.GetString("PictureNotesCaption", resourceCulture);
            }
        }
        
        public static string PlacedDateTitle {
            get {
                return ResourceManager.GetString("PlacedDateTitle", resourceCulture);
            }
        }
        
        public static string PlacementTitle {
            get {
                return ResourceManager.GetString("PlacementTitle", resourceCulture);
            }
        }
        
        public static string PlanActiveFridayTitle {
            get {
                return ResourceManager.GetString("PlanActiveFridayTitle", resourceCulture);
            }
        }
        
        public static string PlanActiveMondayTitle {
            get {
                return ResourceManager.GetString("PlanActiveMondayTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PlanActiveRoutes {
            get {
                object obj = ResourceManager.GetObject("PlanActiveRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PlanActiveSaturdayTitle {
            get {
                return ResourceManager.GetString("PlanActiveSaturdayTitle", resourceCulture);
            }
        }
        
        public static string PlanActiveSundayTitle {
            get {
                return ResourceManager.GetString("PlanActiveSundayTitle", resourceCulture);
            }
        }
        
        public static string PlanActiveThursdayTitle {
            get {
                return ResourceManager.GetString("PlanActiveThursdayTitle", resourceCulture);
            }
        }
        
        public static string PlanActiveTitle {
            get {
                return ResourceManager.GetString("PlanActiveTitle", resourceCulture);
            }
        }
        
        public static string PlanActiveTuesdayTitle {
            get {
                return ResourceManager.GetString("PlanActiveTuesdayTitle", resourceCulture);
            }
        }
        
        public static string PlanActiveWednesdayTitle {
            get {
                return ResourceManager.GetString("PlanActiveWednesdayTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PlanAllRoutes {
            get {
                object obj = ResourceManager.GetObject("PlanAllRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PlanAllTitle {
            get {
                return ResourceManager.GetString("PlanAllTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PlanBuiltRoutes {
            get {
                object obj = ResourceManager.GetObject("PlanBuiltRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PlanBuiltTitle {
            get {
                return ResourceManager.GetString("PlanBuiltTitle", resourceCulture);
            }
        }
        
        public static string PlannedArrivalDateTimeTitle {
            get {
                return ResourceManager.GetString("PlannedArrivalDateTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedArrivalTimeDateTitle {
            get {
                return ResourceManager.GetString("PlannedArrivalTimeDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedArrivalTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("PlannedArrivalTimeLocalDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedArrivalTimeLocalTitle {
            get {
                return ResourceManager.GetString("PlannedArrivalTimeLocalTitle", resourceCulture);
            }
        }
        
        public static string PlannedArrivalTimeTitle {
            get {
                return ResourceManager.GetString("PlannedArrivalTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedCompleteTimeDateTitle {
            get {
                return ResourceManager.GetString("PlannedCompleteTimeDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedCompleteTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("PlannedCompleteTimeLocalDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedCompleteTimeLocalTitle {
            get {
                return ResourceManager.GetString("PlannedCompleteTimeLocalTitle", resourceCulture);
            }
        }
        
        public static string PlannedCompleteTimeTitle {
            get {
                return ResourceManager.GetString("PlannedCompleteTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedDeliveryQuantitiesTitle {
            get {
                return ResourceManager.GetString("PlannedDeliveryQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string PlannedDepartureTimeDateTitle {
            get {
                return ResourceManager.GetString("PlannedDepartureTimeDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedDepartureTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("PlannedDepartureTimeLocalDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedDepartureTimeLocalTitle {
            get {
                return ResourceManager.GetString("PlannedDepartureTimeLocalTitle", resourceCulture);
            }
        }
        
        public static string PlannedDepartureTimeTitle {
            get {
                return ResourceManager.GetString("PlannedDepartureTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedDistanceToCaption {
            get {
                return ResourceManager.GetString("PlannedDistanceToCaption", resourceCulture);
            }
        }
        
        public static string PlannedDistanceToDestinationTitle {
            get {
                return ResourceManager.GetString("PlannedDistanceToDestinationTitle", resourceCulture);
            }
        }
        
        public static string PlannedDistanceToGraphTitle {
            get {
                return ResourceManager.GetString("PlannedDistanceToGraphTitle", resourceCulture);
            }
        }
        
        public static string PlannedDistanceToTitle {
            get {
                return ResourceManager.GetString("PlannedDistanceToTitle", resourceCulture);
            }
        }
        
        public static string PlannedFeesTitle {
            get {
                return ResourceManager.GetString("PlannedFeesTitle", resourceCulture);
            }
        }
        
        public static string PlannedIndexTitle {
            get {
                return ResourceManager.GetString("PlannedIndexTitle", resourceCulture);
            }
        }
        
        public static string PlannedLoadQuantitiesGraphTitleFormat {
            get {
                return ResourceManager.GetString("PlannedLoadQuantitiesGraphTitleFormat", resourceCulture);
            }
        }
        
        public static string PlannedMissedOpenCloseEarlyDurationTitle {
            get {
                return ResourceManager.GetString("PlannedMissedOpenCloseEarlyDurationTitle", resourceCulture);
            }
        }
        
        public static string PlannedMissedOpenCloseLateDurationTitle {
            get {
                return ResourceManager.GetString("PlannedMissedOpenCloseLateDurationTitle", resourceCulture);
            }
        }
        
        public static string PlannedMissedServiceWindowDurationTitle {
            get {
                return ResourceManager.GetString("PlannedMissedServiceWindowDurationTitle", resourceCulture);
            }
        }
        
        public static string PlannedMissedServiceWindowsEarlyDurationTitle {
            get {
                return ResourceManager.GetString("PlannedMissedServiceWindowsEarlyDurationTitle", resourceCulture);
            }
        }
        
        public static string PlannedMissedServiceWindowsLateDurationTitle {
            get {
                return ResourceManager.GetString("PlannedMissedServiceWindowsLateDurationTitle", resourceCulture);
            }
        }
        
        public static string PlannedMissedTimeWindowEarlyTimeTitle {
            get {
                return ResourceManager.GetString("PlannedMissedTimeWindowEarlyTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedMissedTimeWindowLateTimeTitle {
            get {
                return ResourceManager.GetString("PlannedMissedTimeWindowLateTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedMissedTimeWindowTimeTitle {
            get {
                return ResourceManager.GetString("PlannedMissedTimeWindowTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedNumberOfMissedTimeWindowsEarlyTitle {
            get {
                return ResourceManager.GetString("PlannedNumberOfMissedTimeWindowsEarlyTitle", resourceCulture);
            }
        }
        
        public static string PlannedNumberOfMissedTimeWindowsLateTitle {
            get {
                return ResourceManager.GetString("PlannedNumberOfMissedTimeWindowsLateTitle", resourceCulture);
            }
        }
        
        public static string PlannedNumberOfMissedTimeWindowsTitle {
            get {
                return ResourceManager.GetString("PlannedNumberOfMissedTimeWindowsTitle", resourceCulture);
            }
        }
        
        public static string PlannedNumberOfNonServiceableStopsTitle {
            get {
                return ResourceManager.GetString("PlannedNumberOfNonServiceableStopsTitle", resourceCulture);
            }
        }
        
        public static string PlannedNumberOfReloadsTitle {
            get {
                return ResourceManager.GetString("PlannedNumberOfReloadsTitle", resourceCulture);
            }
        }
        
        public static string PlannedNumberOfServiceableStopsTitle {
            get {
                return ResourceManager.GetString("PlannedNumberOfServiceableStopsTitle", resourceCulture);
            }
        }
        
        public static string PlannedPickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("PlannedPickupQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string PlannedPostRouteTimeTitle {
            get {
                return ResourceManager.GetString("PlannedPostRouteTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedPreRouteTimeTitle {
            get {
                return ResourceManager.GetString("PlannedPreRouteTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedQuantitiesTitle {
            get {
                return ResourceManager.GetString("PlannedQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string PlannedQuantitiesTitle1 {
            get {
                return ResourceManager.GetString("PlannedQuantitiesTitle1", resourceCulture);
            }
        }
        
        public static string PlannedRemainingQuantitiesTitle {
            get {
                return ResourceManager.GetString("PlannedRemainingQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string PlannedSequenceTitle {
            get {
                return ResourceManager.GetString("PlannedSequenceTitle", resourceCulture);
            }
        }
        
        public static string PlannedServiceStartTimeDateTitle {
            get {
                return ResourceManager.GetString("PlannedServiceStartTimeDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedServiceStartTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("PlannedServiceStartTimeLocalDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedServiceStartTimeLocalTitle {
            get {
                return ResourceManager.GetString("PlannedServiceStartTimeLocalTitle", resourceCulture);
            }
        }
        
        public static string PlannedServiceStartTimeTitle {
            get {
                return ResourceManager.GetString("PlannedServiceStartTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedStartTimeDateTitle {
            get {
                return ResourceManager.GetString("PlannedStartTimeDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedStartTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("PlannedStartTimeLocalDateTitle", resourceCulture);
            }
        }
        
        public static string PlannedStartTimeLocalTitle {
            get {
                return ResourceManager.GetString("PlannedStartTimeLocalTitle", resourceCulture);
            }
        }
        
        public static string PlannedStartTimeTitle {
            get {
                return ResourceManager.GetString("PlannedStartTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedTimeWindowGraphTitle {
            get {
                return ResourceManager.GetString("PlannedTimeWindowGraphTitle", resourceCulture);
            }
        }
        
        public static string PlannedTollCostTitle {
            get {
                return ResourceManager.GetString("PlannedTollCostTitle", resourceCulture);
            }
        }
        
        public static string PlannedTravelTimeTitle {
            get {
                return ResourceManager.GetString("PlannedTravelTimeTitle", resourceCulture);
            }
        }
        
        public static string PlannedTravelTimeToDestinationTitle {
            get {
                return ResourceManager.GetString("PlannedTravelTimeToDestinationTitle", resourceCulture);
            }
        }
        
        public static string PlannedTravelTimeToTitle {
            get {
                return ResourceManager.GetString("PlannedTravelTimeToTitle", resourceCulture);
            }
        }
        
        public static string PlanningSessionsLocked {
            get {
                return ResourceManager.GetString("PlanningSessionsLocked", resourceCulture);
            }
        }
        
        public static string PlaybackSpeedFastCaption {
            get {
                return ResourceManager.GetString("PlaybackSpeedFastCaption", resourceCulture);
            }
        }
        
        public static string PlaybackSpeedNormalCaption {
            get {
                return ResourceManager.GetString("PlaybackSpeedNormalCaption", resourceCulture);
            }
        }
        
        public static string PlaybackSpeedSlowCaption {
            get {
                return ResourceManager.GetString("PlaybackSpeedSlowCaption", resourceCulture);
            }
        }
        
        public static string PlaybackSpeedVeryFastCaption {
            get {
                return ResourceManager.GetString("PlaybackSpeedVeryFastCaption", resourceCulture);
            }
        }
        
        public static string PlaybackSpeedVerySlowCaption {
            get {
                return ResourceManager.GetString("PlaybackSpeedVerySlowCaption", resourceCulture);
            }
        }
        
        public static string PollRateTitle {
            get {
                return ResourceManager.GetString("PollRateTitle", resourceCulture);
            }
        }
        
        public static string PositionResourceEventStringFormat {
            get {
                return ResourceManager.GetString("PositionResourceEventStringFormat", resourceCulture);
            }
        }
        
        public static string PositionText {
            get {
                return ResourceManager.GetString("PositionText", resourceCulture);
            }
        }
        
        public static string PositionTitle {
            get {
                return ResourceManager.GetString("PositionTitle", resourceCulture);
            }
        }
        
        public static string PostalCodeTitle {
            get {
                return ResourceManager.GetString("PostalCodeTitle", resourceCulture);
            }
        }
        
        public static string PostRouteTimeTitle {
            get {
                return ResourceManager.GetString("PostRouteTimeTitle", resourceCulture);
            }
        }
        
        public static string PotentialHOSDriveTimeViolation {
            get {
                return ResourceManager.GetString("PotentialHOSDriveTimeViolation", resourceCulture);
            }
        }
        
        public static string PotentialHOSDriveTimeViolationExceptionTitle {
            get {
                return ResourceManager.GetString("PotentialHOSDriveTimeViolationExceptionTitle", resourceCulture);
            }
        }
        
        public static string PotentialHOSDutyTimeViolation {
            get {
                return ResourceManager.GetString("PotentialHOSDutyTimeViolation", resourceCulture);
            }
        }
        
        public static string PotentialHOSDutyTimeViolationExceptionTitle {
            get {
                return ResourceManager.GetString("PotentialHOSDutyTimeViolationExceptionTitle", resourceCulture);
            }
        }
        
        public static string PrecedenceTitle {
            get {
                return ResourceManager.GetString("PrecedenceTitle", resourceCulture);
            }
        }
        
        public static string PreferredCapacityFormat {
            get {
                return ResourceManager.GetString("PreferredCapacityFormat", resourceCulture);
            }
        }
        
        public static string PreferredRouteIdCaption {
            get {
                return ResourceManager.GetString("PreferredRouteIdCaption", resourceCulture);
            }
        }
        
        public static string PreferredRouteIDOverrideTitle {
            get {
                return ResourceManager.GetString("PreferredRouteIDOverrideTitle", resourceCulture);
            }
        }
        
        public static string PreferredRouteIDTitle {
            get {
                return ResourceManager.GetString("PreferredRouteIDTitle", resourceCulture);
            }
        }
        
        public static string PreferredRouteTimeCaption {
            get {
                return ResourceManager.GetString("PreferredRouteTimeCaption", resourceCulture);
            }
        }
        
        public static string PreferredRunTimeFieldTitle {
            get {
                return ResourceManager.GetString("PreferredRunTimeFieldTitle", resourceCulture);
            }
        }
        
        public static string PreferredRuntimeTitle {
            get {
                return ResourceManager.GetString("PreferredRuntimeTitle", resourceCulture);
            }
        }
        
        public static string PreferredTimeOverrideTitle {
            get {
                return ResourceManager.GetString("PreferredTimeOverrideTitle", resourceCulture);
            }
        }
        
        public static string PreferredWorkerTitle {
            get {
                return ResourceManager.GetString("PreferredWorkerTitle", resourceCulture);
            }
        }
        
        public static string PrePostProcessorTitle {
            get {
                return ResourceManager.GetString("PrePostProcessorTitle", resourceCulture);
            }
        }
        
        public static string PreRouteStartPollingTimeTitle {
            get {
                return ResourceManager.GetString("PreRouteStartPollingTimeTitle", resourceCulture);
            }
        }
        
        public static string PreRouteTimeTitle {
            get {
                return ResourceManager.GetString("PreRouteTimeTitle", resourceCulture);
            }
        }
        
        public static string PreviousDaysTitle {
            get {
                return ResourceManager.GetString("PreviousDaysTitle", resourceCulture);
            }
        }
        
        public static string PreviousOriginIdTitle {
            get {
                return ResourceManager.GetString("PreviousOriginIdTitle", resourceCulture);
            }
        }
        
        public static string PreviousTerritoryIdTitle {
            get {
                return ResourceManager.GetString("PreviousTerritoryIdTitle", resourceCulture);
            }
        }
        
        public static string PreviousWeekTitle {
            get {
                return ResourceManager.GetString("PreviousWeekTitle", resourceCulture);
            }
        }
        
        public static string Primary {
            get {
                return ResourceManager.GetString("Primary", resourceCulture);
            }
        }
        
        public static string PrimaryCaption {
            get {
                return ResourceManager.GetString("PrimaryCaption", resourceCulture);
            }
        }
    }
}
