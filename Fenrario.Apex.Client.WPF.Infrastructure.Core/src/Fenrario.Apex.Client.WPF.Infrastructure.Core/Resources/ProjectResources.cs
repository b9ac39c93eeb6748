#pragma warning disable 1591

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources {
    
    
    public partial class ProjectResources {
        
        /// <summary>
        /// Only the key literal ties this property to its stored text. Here the literal matches the
        /// property name, so renaming the property leaves the lookup intact, but editing the
        /// literal points it at a different or absent entry.
        /// </summary>
        public static string ImportedCaption {
            get {
                // The culture goes in as the second argument on every call rather than being fixed
                // once. Because of that, a change to resourceCulture between two reads of
                // ImportedCaption can make those reads return text for different cultures.
                return ResourceManager.GetString("ImportedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This starts a run of ImportEntityMessage keys. Each getter differs from its neighbours
        /// only in the literal handed to GetString, so a new sibling is the same three-line body
        /// with a key that actually exists in the resource data.
        /// </summary>
        public static string ImportEntityMessageCannotAlterManuallyEnteredOrdersDueToFlagViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAlterManuallyEnteredOrdersDueToFlagViolation", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageCannotAlterOrdersOnBuiltRoutesDueToFlagViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAlterOrdersOnBuiltRoutesDueToFlagViolation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every string getter here, this has no setter and no backing field. Callers cannot
        /// assign a value, and the returned string is always whatever the lookup yields at the time
        /// of the read.
        /// </summary>
        public static string ImportEntityMessageCannotDeleteNonExistingEntity {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotDeleteNonExistingEntity", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageCannotLockOrderViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotLockOrderViolation", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageChildMerged {
            get {
                return ResourceManager.GetString("ImportEntityMessageChildMerged", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property is static, so it can be read without an instance of ProjectResources. Every
        /// call site shares the same ResourceManager and resourceCulture rather than holding its
        /// own copy.
        /// </summary>
        public static string ImportEntityMessageConstraintViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageConstraintViolation", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageDuplicateData {
            get {
                return ResourceManager.GetString("ImportEntityMessageDuplicateData", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageGeocodingAttentionReason {
            get {
                return ResourceManager.GetString("ImportEntityMessageGeocodingAttentionReason", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageGeocodingFailed {
            get {
                return ResourceManager.GetString("ImportEntityMessageGeocodingFailed", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageInternalError {
            get {
                return ResourceManager.GetString("ImportEntityMessageInternalError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Even a key that reads as an empty or neutral entry is fetched through the full lookup.
        /// Nothing here short-circuits to a constant, so its text can still vary by culture.
        /// </summary>
        public static string ImportEntityMessageNone {
            get {
                return ResourceManager.GetString("ImportEntityMessageNone", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageNotAuthorizedToDeleteEntity {
            get {
                return ResourceManager.GetString("ImportEntityMessageNotAuthorizedToDeleteEntity", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageNotAuthorizedToSaveEntity {
            get {
                return ResourceManager.GetString("ImportEntityMessageNotAuthorizedToSaveEntity", resourceCulture);
            }
        }
        
        public static string ImportEntityMessageOnlyUpdateExistingLocations {
            get {
                return ResourceManager.GetString("ImportEntityMessageOnlyUpdateExistingLocations", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter adds no fallback of its own. Whatever GetString returns for this key,
        /// including for a key missing from the data, passes straight to the caller unchanged.
        /// </summary>
        public static string ImportEntityMessageUnknown {
            get {
                return ResourceManager.GetString("ImportEntityMessageUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        /// This begins the ImportFileType captions. Each one is looked up independently, and the
        /// class has no code that maps a file type onto one of these properties, so that choice
        /// happens wherever the properties are read.
        /// </summary>
        public static string ImportFileTypeCSVCaption {
            get {
                return ResourceManager.GetString("ImportFileTypeCSVCaption", resourceCulture);
            }
        }
        
        public static string ImportFileTypeDelimitedCaption {
            get {
                return ResourceManager.GetString("ImportFileTypeDelimitedCaption", resourceCulture);
            }
        }
        
        public static string ImportFileTypeExcelCaption {
            get {
                return ResourceManager.GetString("ImportFileTypeExcelCaption", resourceCulture);
            }
        }
        
        public static string ImportFileTypeFixedLengthCaption {
            get {
                return ResourceManager.GetString("ImportFileTypeFixedLengthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportJob titles that follow are separate keys. No getter here builds one string
        /// from another, so each title can be translated on its own without affecting its
        /// neighbours.
        /// </summary>
        public static string ImportJobFinishTimeTitle {
            get {
                return ResourceManager.GetString("ImportJobFinishTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Plural and Singular pair are two unrelated lookups. Nothing in this class picks
        /// between them based on a count, so any such choice belongs to the calling code.
        /// </summary>
        public static string ImportJobInfoTitlePlural {
            get {
                return ResourceManager.GetString("ImportJobInfoTitlePlural", resourceCulture);
            }
        }
        
        public static string ImportJobInfoTitleSingular {
            get {
                return ResourceManager.GetString("ImportJobInfoTitleSingular", resourceCulture);
            }
        }
        
        public static string ImportJobStartTimeTitle {
            get {
                return ResourceManager.GetString("ImportJobStartTimeTitle", resourceCulture);
            }
        }
        
        public static string ImportJobStateTitle {
            get {
                return ResourceManager.GetString("ImportJobStateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportLogType captions are plain lookups like the rest. Their keys share a prefix
        /// and a suffix but are spelled out in full, with no string concatenation, so a search for
        /// the whole key finds this exact call.
        /// </summary>
        public static string ImportLogTypeErrorCaption {
            get {
                return ResourceManager.GetString("ImportLogTypeErrorCaption", resourceCulture);
            }
        }
        
        public static string ImportLogTypeWarningCaption {
            get {
                return ResourceManager.GetString("ImportLogTypeWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This begins the ImportResultMessage keys, which run alphabetically through
        /// ImportResultMessageValidationFailureCaption. The alphabetical order of properties has no
        /// effect at run time, because each getter resolves its own key independently.
        /// </summary>
        public static string ImportResultMessageConversionNotSupported {
            get {
                return ResourceManager.GetString("ImportResultMessageConversionNotSupported", resourceCulture);
            }
        }
        
        public static string ImportResultMessageDefaultValueWithWarning {
            get {
                return ResourceManager.GetString("ImportResultMessageDefaultValueWithWarning", resourceCulture);
            }
        }
        
        public static string ImportResultMessageEnumerationMemberNotFoundCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageEnumerationMemberNotFoundCaption", resourceCulture);
            }
        }
        
        public static string ImportResultMessageInvalidFormatCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageInvalidFormatCaption", resourceCulture);
            }
        }
        
        public static string ImportResultMessageInvalidOrderTypeCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageInvalidOrderTypeCaption", resourceCulture);
            }
        }
        
        public static string ImportResultMessageMissingValueCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageMissingValueCaption", resourceCulture);
            }
        }
        
        public static string ImportResultMessageNotEnoughPropertiesCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageNotEnoughPropertiesCaption", resourceCulture);
            }
        }
        
        public static string ImportResultMessageOverflowCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageOverflowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is not formatted here. If the stored value contains placeholders, they
        /// reach the caller untouched, and filling them in is left to whoever uses the string.
        /// </summary>
        public static string ImportResultMessageParseDefaultMaskFormat {
            get {
                return ResourceManager.GetString("ImportResultMessageParseDefaultMaskFormat", resourceCulture);
            }
        }
        
        public static string ImportResultMessageParseUserDefinedMaskFormat {
            get {
                return ResourceManager.GetString("ImportResultMessageParseUserDefinedMaskFormat", resourceCulture);
            }
        }
        
        public static string ImportResultMessageUnableToLoadRelatedEntityCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToLoadRelatedEntityCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Date, DateTime and Time variants below are three distinct keys. Changing the stored
        /// text of one leaves the other two as they are.
        /// </summary>
        public static string ImportResultMessageUnableToParseDate {
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToParseDate", resourceCulture);
            }
        }
        
        public static string ImportResultMessageUnableToParseDateTime {
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToParseDateTime", resourceCulture);
            }
        }
        
        public static string ImportResultMessageUnableToParseTime {
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToParseTime", resourceCulture);
            }
        }
        
        public static string ImportResultMessageUnknownCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageUnknownCaption", resourceCulture);
            }
        }
        
        public static string ImportResultMessageUnsupportedFutureOrderType {
            get {
                return ResourceManager.GetString("ImportResultMessageUnsupportedFutureOrderType", resourceCulture);
            }
        }
        
        public static string ImportResultMessageUnsupportedReturnOrderType {
            get {
                return ResourceManager.GetString("ImportResultMessageUnsupportedReturnOrderType", resourceCulture);
            }
        }
        
        public static string ImportResultMessageValidationFailureCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageValidationFailureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the Import-prefixed keys. The next getter moves on to a different
        /// prefix with no change to how the lookup is done.
        /// </summary>
        public static string ImportTotalRecordsTitle {
            get {
                return ResourceManager.GetString("ImportTotalRecordsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading the property always costs one lookup call. A caller that reads it in a tight
        /// loop repeats that call each time, because the getter keeps no cached copy.
        /// </summary>
        public static string InactiveCaption {
            get {
                return ResourceManager.GetString("InactiveCaption", resourceCulture);
            }
        }
        
        public static string IncludeServiceTimeInTimeWindowCalculationsTitle {
            get {
                return ResourceManager.GetString("IncludeServiceTimeInTimeWindowCalculationsTitle", resourceCulture);
            }
        }
        
        public static string IndexTitle {
            get {
                return ResourceManager.GetString("IndexTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Some keys here, such as Interstate, carry no Caption or Title suffix. The suffix
        /// convention is not enforced by the code, which only needs the literal to match a stored
        /// entry.
        /// </summary>
        public static string Interstate {
            get {
                return ResourceManager.GetString("Interstate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Invalid and Error keys that follow supply message text only. These getters throw
        /// nothing themselves and make no checks, so raising or reporting an error is up to the
        /// caller.
        /// </summary>
        public static string InvalidBusinessUnitError {
            get {
                return ResourceManager.GetString("InvalidBusinessUnitError", resourceCulture);
            }
        }
        
        public static string InvalidEmailAddressFormat {
            get {
                return ResourceManager.GetString("InvalidEmailAddressFormat", resourceCulture);
            }
        }
        
        public static string InvalidLayoutFormat {
            get {
                return ResourceManager.GetString("InvalidLayoutFormat", resourceCulture);
            }
        }
        
        public static string InvalidLoginCountTitle {
            get {
                return ResourceManager.GetString("InvalidLoginCountTitle", resourceCulture);
            }
        }
        
        public static string InvalidLoginLockoutEnabledTitle {
            get {
                return ResourceManager.GetString("InvalidLoginLockoutEnabledTitle", resourceCulture);
            }
        }
        
        public static string InvalidLoginsBeforeLockoutTitle {
            get {
                return ResourceManager.GetString("InvalidLoginsBeforeLockoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is passed exactly as written, including its Format suffix. The lookup is an
        /// exact key match, so a literal that differs from the stored key, even slightly, no longer
        /// finds the entry.
        /// </summary>
        public static string InvalidMaskDefaultWasUsedFormat {
            get {
                return ResourceManager.GetString("InvalidMaskDefaultWasUsedFormat", resourceCulture);
            }
        }
        
        public static string InvalidOperationError {
            get {
                return ResourceManager.GetString("InvalidOperationError", resourceCulture);
            }
        }
        
        public static string InvalidOrMissingPropertyOptionsError {
            get {
                return ResourceManager.GetString("InvalidOrMissingPropertyOptionsError", resourceCulture);
            }
        }
        
        public static string InvalidOrNullCriteriaError {
            get {
                return ResourceManager.GetString("InvalidOrNullCriteriaError", resourceCulture);
            }
        }
        
        public static string InvalidOrNullOptionsError {
            get {
                return ResourceManager.GetString("InvalidOrNullOptionsError", resourceCulture);
            }
        }
        
        public static string InvalidParameterError {
            get {
                return ResourceManager.GetString("InvalidParameterError", resourceCulture);
            }
        }
        
        public static string InvalidPropertyTitleFormat {
            get {
                return ResourceManager.GetString("InvalidPropertyTitleFormat", resourceCulture);
            }
        }
        
        public static string InvalidQueryExpressionError {
            get {
                return ResourceManager.GetString("InvalidQueryExpressionError", resourceCulture);
            }
        }
        
        public static string InvalidRegionError {
            get {
                return ResourceManager.GetString("InvalidRegionError", resourceCulture);
            }
        }
        
        public static string InvalidRouteTemplateSetIDError {
            get {
                return ResourceManager.GetString("InvalidRouteTemplateSetIDError", resourceCulture);
            }
        }
        
        public static string InvalidSortExpressionError {
            get {
                return ResourceManager.GetString("InvalidSortExpressionError", resourceCulture);
            }
        }
        
        public static string InvalidVehicleIdentificationNumberError {
            get {
                return ResourceManager.GetString("InvalidVehicleIdentificationNumberError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Is-prefixed titles that begin here return text, not boolean values. Despite their
        /// names, each one yields a string from GetString like every other string property in the
        /// class.
        /// </summary>
        public static string IsAcknowledgedTitle {
            get {
                return ResourceManager.GetString("IsAcknowledgedTitle", resourceCulture);
            }
        }
        
        public static string IsConsideredForAssignDays {
            get {
                return ResourceManager.GetString("IsConsideredForAssignDays", resourceCulture);
            }
        }
        
        public static string IsDisabledTitle {
            get {
                return ResourceManager.GetString("IsDisabledTitle", resourceCulture);
            }
        }
        
        public static string IsDkimEnabledTitle {
            get {
                return ResourceManager.GetString("IsDkimEnabledTitle", resourceCulture);
            }
        }
        
        public static string IsEnabledTitle {
            get {
                return ResourceManager.GetString("IsEnabledTitle", resourceCulture);
            }
        }
        
        public static string IsOpportunitySubscriberTitle {
            get {
                return ResourceManager.GetString("IsOpportunitySubscriberTitle", resourceCulture);
            }
        }
        
        public static string IsVerifiedTitle {
            get {
                return ResourceManager.GetString("IsVerifiedTitle", resourceCulture);
            }
        }
        
        public static string IsWebServiceIntegrationUserTitle {
            get {
                return ResourceManager.GetString("IsWebServiceIntegrationUserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This begins the JobFailureReason captions, which run through
        /// JobFailureReasonUnexpectedErrorCaption. Each is an independent lookup, and none of them
        /// refers to any enumeration within this class.
        /// </summary>
        public static string JobFailureReasonAbortedForInactivityCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonAbortedForInactivityCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotAccessRegionCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotAccessRegionCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotAddGroupToUserCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotAddGroupToUserCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotAddRoleToUserCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotAddRoleToUserCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotDeleteRoleCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotDeleteRoleCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotDeleteSelfCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotDeleteSelfCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotDeleteUserCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotDeleteUserCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotDeleteUserGroupCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotDeleteUserGroupCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotImportTypeCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotImportTypeCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotModifyGroupCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotModifyGroupCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotModifyRoleCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotModifyRoleCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotModifyRouteCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotModifyRouteCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonCannotSaveTypeCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonCannotSaveTypeCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonFileIsNotSupportedExcelCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonFileIsNotSupportedExcelCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonIncorrectImportParametersCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonIncorrectImportParametersCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonIncorrectImportTemplateCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonIncorrectImportTemplateCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonIncorrectTransferTemplateSetCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonIncorrectTransferTemplateSetCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonIncorrectUserCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonIncorrectUserCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonInvalidColumnCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonInvalidColumnCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonInvalidSheetCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonInvalidSheetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entry with a None-style name is resolved the same way as the rest. Any special
        /// handling of that case belongs to whoever reads it, not to this getter.
        /// </summary>
        public static string JobFailureReasonNoneCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonNoneCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonNotEnoughPropertiesCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonNotEnoughPropertiesCaption", resourceCulture);
            }
        }
        
        public static string JobFailureReasonUnexpectedErrorCaption {
            get {
                return ResourceManager.GetString("JobFailureReasonUnexpectedErrorCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The blank line above this property has no effect. Grouping by first letter is purely
        /// visual, because the partial class is one type however its members are arranged across
        /// files.
        /// </summary>
        public static string JurisdictionTitle {
            get {
                return ResourceManager.GetString("JurisdictionTitle", resourceCulture);
            }
        }
        
        public static string KeyFobIdentifierCaption {
            get {
                return ResourceManager.GetString("KeyFobIdentifierCaption", resourceCulture);
            }
        }
        
        public static string KeyNotFoundError {
            get {
                return ResourceManager.GetString("KeyNotFoundError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Caption and Format variants for kilometers are separate keys. Reading one never
        /// triggers the lookup for the other.
        /// </summary>
        public static string KilometersCaption {
            get {
                return ResourceManager.GetString("KilometersCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The value is returned as stored and is not combined with any number here. Supplying a
        /// distance, and choosing whether to use the Caption or Format form, happens at the call
        /// site.
        /// </summary>
        public static string KilometersFormat {
            get {
                return ResourceManager.GetString("KilometersFormat", resourceCulture);
            }
        }
        
        public static string LastAccessedTimeTitle {
            get {
                return ResourceManager.GetString("LastAccessedTimeTitle", resourceCulture);
            }
        }
        
        public static string LastDateOperatedByCarrierTitle {
            get {
                return ResourceManager.GetString("LastDateOperatedByCarrierTitle", resourceCulture);
            }
        }
        
        public static string LastEstimatedAverageStopCostTitle {
            get {
                return ResourceManager.GetString("LastEstimatedAverageStopCostTitle", resourceCulture);
            }
        }
        
        public static string LastKnownPositionTextTitle {
            get {
                return ResourceManager.GetString("LastKnownPositionTextTitle", resourceCulture);
            }
        }
        
        public static string LastKnownPositionTimeDateTitle {
            get {
                return ResourceManager.GetString("LastKnownPositionTimeDateTitle", resourceCulture);
            }
        }
        
        public static string LastKnownPositionTimeTitle {
            get {
                return ResourceManager.GetString("LastKnownPositionTimeTitle", resourceCulture);
            }
        }
        
        public static string LastKnownPositionTitle {
            get {
                return ResourceManager.GetString("LastKnownPositionTitle", resourceCulture);
            }
        }
        
        public static string LastLoginTimeTitle {
            get {
                return ResourceManager.GetString("LastLoginTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The relative-period captions that start here (LastMonthCaption, LastWeekCaption,
        /// LastYearCaption) only return text. None of them computes a date range, so no clock or
        /// calendar is read in this class.
        /// </summary>
        public static string LastMonthCaption {
            get {
                return ResourceManager.GetString("LastMonthCaption", resourceCulture);
            }
        }
        
        public static string LastNameCaption {
            get {
                return ResourceManager.GetString("LastNameCaption", resourceCulture);
            }
        }
        
        public static string LastNameTitle {
            get {
                return ResourceManager.GetString("LastNameTitle", resourceCulture);
            }
        }
        
        public static string LastOrderDateCaption {
            get {
                return ResourceManager.GetString("LastOrderDateCaption", resourceCulture);
            }
        }
        
        public static string LastStopCaption {
            get {
                return ResourceManager.GetString("LastStopCaption", resourceCulture);
            }
        }
        
        public static string LastStopIsDestinationTitle {
            get {
                return ResourceManager.GetString("LastStopIsDestinationTitle", resourceCulture);
            }
        }
        
        public static string LastTotalPenaltyTitle {
            get {
                return ResourceManager.GetString("LastTotalPenaltyTitle", resourceCulture);
            }
        }
        
        public static string LastWeekCaption {
            get {
                return ResourceManager.GetString("LastWeekCaption", resourceCulture);
            }
        }
        
        public static string LastYearCaption {
            get {
                return ResourceManager.GetString("LastYearCaption", resourceCulture);
            }
        }
        
        public static string LatestAllowedStartDateTimeTitle {
            get {
                return ResourceManager.GetString("LatestAllowedStartDateTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Latitude and longitude each have both a Caption and a Title key. These are four
        /// independent entries, and a translation change to one of them leaves the other three
        /// untouched.
        /// </summary>
        public static string LatitudeCaption {
            get {
                return ResourceManager.GetString("LatitudeCaption", resourceCulture);
            }
        }
        
        public static string LatitudeTitle {
            get {
                return ResourceManager.GetString("LatitudeTitle", resourceCulture);
            }
        }
        
        public static string LayoverLocationEquipmentTypeRestrictionTitle {
            get {
                return ResourceManager.GetString("LayoverLocationEquipmentTypeRestrictionTitle", resourceCulture);
            }
        }
        
        public static string LayoverLocationTitle {
            get {
                return ResourceManager.GetString("LayoverLocationTitle", resourceCulture);
            }
        }
        
        public static string LeasedDateTitle {
            get {
                return ResourceManager.GetString("LeasedDateTitle", resourceCulture);
            }
        }
        
        public static string LeasedTitle {
            get {
                return ResourceManager.GetString("LeasedTitle", resourceCulture);
            }
        }
        
        public static string LengthCaption {
            get {
                return ResourceManager.GetString("LengthCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The getter returns the stored text unchanged. Any substitution into that text is done
        /// outside this property.
        /// </summary>
        public static string LengthStringFormat {
            get {
                return ResourceManager.GetString("LengthStringFormat", resourceCulture);
            }
        }

        public static string LengthTitle {
            get {
                return ResourceManager.GetString("LengthTitle", resourceCulture);
            }
        }
        
        public static string LengthUnitCentimetersCaption {
            get {
                return ResourceManager.GetString("LengthUnitCentimetersCaption", resourceCulture);
            }
        }
        
        public static string LengthUnitInchesCaption {
            get {
                return ResourceManager.GetString("LengthUnitInchesCaption", resourceCulture);
            }
        }
        
        public static string LengthUnitTitle {
            get {
                return ResourceManager.GetString("LengthUnitTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExpressionDescriptor keys return display text only. The comparison itself, whether
        /// less than or like, is not performed anywhere in this class.
        /// </summary>
        public static string LessThanExpressionDescriptor {
            get {
                return ResourceManager.GetString("LessThanExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string LessThanOrEqualToExpressionDescriptor {
            get {
                return ResourceManager.GetString("LessThanOrEqualToExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string LicensePlateNumberTitle {
            get {
                return ResourceManager.GetString("LicensePlateNumberTitle", resourceCulture);
            }
        }
        
        public static string LikeExpressionDescriptor {
            get {
                return ResourceManager.GetString("LikeExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string LineItemDescriptorCaption {
            get {
                return ResourceManager.GetString("LineItemDescriptorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is an image property rather than a string property. GetObject returns an untyped
        /// object, which is then narrowed to a Bitmap before it is returned.
        /// </summary>
        public static System.Drawing.Bitmap LineItemIconImageSmall {
            get {
                // The same resourceCulture is passed here as for strings. That lets an image
                // entry, like a text entry, resolve to a culture-specific resource when the data
                // holds one.
                object obj = ResourceManager.GetObject("LineItemIconImageSmall", resourceCulture);
                // This is a direct cast, not an as-cast. A null result from GetObject comes back
                // as a null Bitmap, while a non-null object of any other type throws
                // InvalidCastException at this line.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LineItemIdentifierTitle {
            get {
                return ResourceManager.GetString("LineItemIdentifierTitle", resourceCulture);
            }
        }
        
        public static string LineItemsTitle {
            get {
                return ResourceManager.GetString("LineItemsTitle", resourceCulture);
            }
        }
        
        public static string LineItemTitlePlural {
            get {
                return ResourceManager.GetString("LineItemTitlePlural", resourceCulture);
            }
        }
        
        public static string LineItemTitleSingular {
            get {
                return ResourceManager.GetString("LineItemTitleSingular", resourceCulture);
            }
        }
        
        public static string LineItemTypeTitle {
            get {
                return ResourceManager.GetString("LineItemTypeTitle", resourceCulture);
            }
        }
        
        public static string LinkedRollingHorizonSessionTitle {
            get {
                return ResourceManager.GetString("LinkedRollingHorizonSessionTitle", resourceCulture);
            }
        }
        
        public static string LinkedStrategicSessionTitle {
            get {
                return ResourceManager.GetString("LinkedStrategicSessionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LoadAction captions that follow are separate lookups through LoadActionTitle.
        /// Nothing here ties them to numeric values or to any ordering among them.
        /// </summary>
        public static string LoadActionAsNeededCaption {
            get {
                return ResourceManager.GetString("LoadActionAsNeededCaption", resourceCulture);
            }
        }
        
        public static string LoadActionEmptyCaption {
            get {
                return ResourceManager.GetString("LoadActionEmptyCaption", resourceCulture);
            }
        }
        
        public static string LoadActionFullCaption {
            get {
                return ResourceManager.GetString("LoadActionFullCaption", resourceCulture);
            }
        }
        
        public static string LoadActionNoneCaption {
            get {
                return ResourceManager.GetString("LoadActionNoneCaption", resourceCulture);
            }
        }
        
        public static string LoadActionTitle {
            get {
                return ResourceManager.GetString("LoadActionTitle", resourceCulture);
            }
        }
        
        public static string LoadPriorityTitle {
            get {
                return ResourceManager.GetString("LoadPriorityTitle", resourceCulture);
            }
        }
        
        public static string LoadQuantitiesGraphTitleFormat {
            get {
                return ResourceManager.GetString("LoadQuantitiesGraphTitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Local and LocalRamp are bare keys with no suffix. They are fetched exactly like the
        /// suffixed keys around them.
        /// </summary>
        public static string Local {
            get {
                return ResourceManager.GetString("Local", resourceCulture);
            }
        }
        
        public static string LocalityDoesNotExistError {
            get {
                return ResourceManager.GetString("LocalityDoesNotExistError", resourceCulture);
            }
        }
        
        public static string LocalRamp {
            get {
                return ResourceManager.GetString("LocalRamp", resourceCulture);
            }
        }
        
        /// <summary>
        /// This begins the Location-prefixed keys, which run through LocationZoneTitle. The
        /// numbered AddressLine1 and AddressLine2 titles are two separate keys, so each line's
        /// label can be translated on its own.
        /// </summary>
        public static string LocationAddressLine1Title {
            get {
                return ResourceManager.GetString("LocationAddressLine1Title", resourceCulture);
            }
        }
        
        public static string LocationAddressLine2Title {
            get {
                return ResourceManager.GetString("LocationAddressLine2Title", resourceCulture);
            }
        }
        
        public static string LocationAlternateContactTitle {
            get {
                return ResourceManager.GetString("LocationAlternateContactTitle", resourceCulture);
            }
        }
        
        public static string LocationCategoryTitle {
            get {
                return ResourceManager.GetString("LocationCategoryTitle", resourceCulture);
            }
        }
        
        public static string LocationContactTitle {
            get {
                return ResourceManager.GetString("LocationContactTitle", resourceCulture);
            }
        }
        
        public static string LocationCountryTitle {
            get {
                return ResourceManager.GetString("LocationCountryTitle", resourceCulture);
            }
        }
        
        public static string LocationCrossStreetTitle {
            get {
                return ResourceManager.GetString("LocationCrossStreetTitle", resourceCulture);
            }
        }
        
        public static string LocationDescriptionTitle {
            get {
                return ResourceManager.GetString("LocationDescriptionTitle", resourceCulture);
            }
        }
        
        public static string LocationEquipmentTypeRestrictionCaption {
            get {
                return ResourceManager.GetString("LocationEquipmentTypeRestrictionCaption", resourceCulture);
            }
        }
        
        public static string LocationIdentifierTitle {
            get {
                return ResourceManager.GetString("LocationIdentifierTitle", resourceCulture);
            }
        }
        
        public static string LocationPhoneNumberTitle {
            get {
                return ResourceManager.GetString("LocationPhoneNumberTitle", resourceCulture);
            }
        }
        
        public static string LocationPriorityTitle {
            get {
                return ResourceManager.GetString("LocationPriorityTitle", resourceCulture);
            }
        }
        
        public static string LocationStandardInstructionsTitle {
            get {
                return ResourceManager.GetString("LocationStandardInstructionsTitle", resourceCulture);
            }
        }
        
        public static string LocationTitle {
            get {
                return ResourceManager.GetString("LocationTitle", resourceCulture);
            }
        }
        
        public static string LocationZoneTitle {
            get {
                return ResourceManager.GetString("LocationZoneTitle", resourceCulture);
            }
        }
        
        public static string LockFailedError {
            get {
                return ResourceManager.GetString("LockFailedError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the second image property in the class. It has the same two steps as
        /// LineItemIconImageSmall: an untyped lookup, then a cast to Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap LockImage {
            get {
                // Holding the lookup result in obj keeps the fetch separate from the cast. If
                // GetObject returns an object of some other type, the failure shows up on the next
                // line.
                object obj = ResourceManager.GetObject("LockImage", resourceCulture);
                // Whether each read of LockImage produces a new Bitmap or hands back a shared one
                // depends on ResourceManager. This getter neither copies nor disposes the object,
                // so a caller that disposes it should not assume later reads are unaffected.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LockRouteCaption {
            get {
                return ResourceManager.GetString("LockRouteCaption", resourceCulture);
            }
        }
        
        public static string LockRouteTooltip {
            get {
                return ResourceManager.GetString("LockRouteTooltip", resourceCulture);
            }
        }
        
        public static string LockStopCaption {
            get {
                return ResourceManager.GetString("LockStopCaption", resourceCulture);
            }
        }
        
        public static string LockStopTooltip {
            get {
                return ResourceManager.GetString("LockStopTooltip", resourceCulture);
            }
        }
        
        public static string LockViolationError {
            get {
                return ResourceManager.GetString("LockViolationError", resourceCulture);
            }
        }
        
        public static string LongitudeCaption {
            get {
                return ResourceManager.GetString("LongitudeCaption", resourceCulture);
            }
        }
        
        public static string LongitudeTitle {
            get {
                return ResourceManager.GetString("LongitudeTitle", resourceCulture);
            }
        }
        
        public static string LookAheadDaysTitle {
            get {
                return ResourceManager.GetString("LookAheadDaysTitle", resourceCulture);
            }
        }
        
        public static string LookBackDaysTitle {
            get {
                return ResourceManager.GetString("LookBackDaysTitle", resourceCulture);
            }
        }
        
        public static string MaintainBreaksWhileEditingRoutesTitle {
            get {
                return ResourceManager.GetString("MaintainBreaksWhileEditingRoutesTitle", resourceCulture);
            }
        }
        
        public static string MaintainLayoversWhileEditingRoutesTitle {
            get {
                return ResourceManager.GetString("MaintainLayoversWhileEditingRoutesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains underscores because it matches the property name exactly. Lookup
        /// compares the whole literal, so the underscores must stay in step with the stored entry.
        /// </summary>
        public static string Maintenance_Menu_Title {
            get {
                return ResourceManager.GetString("Maintenance_Menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and its key are spelled identically. Correcting the spelling in the
        /// literal alone would break the lookup unless the stored entry is renamed to match.
        /// </summary>
        public static string MaintenanceLocationTitile {
            get {
                return ResourceManager.GetString("MaintenanceLocationTitile", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the third image property, following the same GetObject-then-cast pattern. Its
        /// return value can be null if the lookup yields nothing.
        /// </summary>
        public static System.Drawing.Bitmap MaintenanceStopIconImage {
            get {
                object obj = ResourceManager.GetObject("MaintenanceStopIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ManagedByTitle {
            get {
                return ResourceManager.GetString("ManagedByTitle", resourceCulture);
            }
        }
        
        public static string ManagerTitle {
            get {
                return ResourceManager.GetString("ManagerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the fourth image property. Unlike the other three, its name carries no Image
        /// suffix, but the getter body is the same, so the suffix is only a naming convention.
        /// </summary>
        public static System.Drawing.Bitmap ManifestExplorer {
            get {
                object obj = ResourceManager.GetObject("ManifestExplorer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ManualCaption {
            get {
                return ResourceManager.GetString("ManualCaption", resourceCulture);
            }
        }
        
        public static string ManuallyCaption {
            get {
                return ResourceManager.GetString("ManuallyCaption", resourceCulture);
            }
        }
        
        public static string ManufacturedDateTitle {
            get {
                return ResourceManager.GetString("ManufacturedDateTitle", resourceCulture);
            }
        }
        
        public static string ManufacturerTitle {
            get {
                return ResourceManager.GetString("ManufacturerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Map-prefixed error and title keys at the end of this section are plain string
        /// lookups. None of them inspects any map data itself.
        /// </summary>
        public static string MapDataInvalidOrNotAccessibleError {
            get {
                return ResourceManager.GetString("MapDataInvalidOrNotAccessibleError", resourceCulture);
            }
        }
        
        public static string MapDisplayCharacterTitle {
            get {
                return ResourceManager.GetString("MapDisplayCharacterTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last property before the class closes. Its text comes through the same
        /// GetString call with resourceCulture as every other string here, so it follows the same
        /// culture rules.
        /// </summary>
        public static string MapEntityDeletedError {
            get {
                return ResourceManager.GetString("MapEntityDeletedError", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
