namespace Fenrario.Apex.Client.Common.Core.Resources {
    using System;
    
    
    public partial class ProjectResources {

        /// <summary>
        ///   Looks up a localized string similar to The transfer order location created by combining records {0} by {1} violates uniqueness constraint..
        /// </summary>
        public static string ImportEntityMessageDuplicateData {
            // Two arguments: the combined records in {0} and the combining key in {1}.
            get {
                // Each read performs a fresh lookup by the literal key, so the text follows the
                // culture held at the moment of the read rather than at type load. The key must
                // stay equal to the resource entry name even if this property is renamed.
                // GetString matches keys case-sensitively unless IgnoreCase is set on the manager,
                // and it returns null when no resource set in the culture fallback chain has the
                // key.
                return ResourceManager.GetString("ImportEntityMessageDuplicateData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add or update Customer Portal Device {0} {1} at this time. Please try again later.
        /// </summary>
        public static string ImportEntityMessageFailedToAddOrUpdateCustomerPortalDeviceTryAgainLater {
            // Two arguments, printed side by side after "Device".
            get {
                // A null result from GetString passed straight to String.Format throws
                // ArgumentNullException, so a missing key fails at format time, not here. If no
                // usable resources exist at all, not even for the neutral culture, GetString
                // throws MissingManifestResourceException instead of returning null.
                return ResourceManager.GetString("ImportEntityMessageFailedToAddOrUpdateCustomerPortalDeviceTryAgainLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot delete the Customer Portal Device {0} {1} at this time. Please try again later..
        /// </summary>
        public static string ImportEntityMessageFailedToDeleteCustomerPortalDeviceTryAgainLater {
            // Two arguments, printed side by side after "Device".
            get {
                return ResourceManager.GetString("ImportEntityMessageFailedToDeleteCustomerPortalDeviceTryAgainLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geocoding results for {0} attempted to place stop outside of the service area.
        /// </summary>
        public static string ImportEntityMessageGeocodingAttentionReason {
            // One argument: the location geocoded.
            get {
                return ResourceManager.GetString("ImportEntityMessageGeocodingAttentionReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not geocode {0}. Please review the location Name, Address and GPS..
        /// </summary>
        public static string ImportEntityMessageGeocodingFailed {
            // One argument: the location in {0}.
            get {
                return ResourceManager.GetString("ImportEntityMessageGeocodingFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The {0} with {1} {2} was successfully overwritten with the values from the imported record, {3}{4}, because the ImportAction is set to {5} in {6} {7}..
        /// </summary>
        public static string ImportEntityMessageIgnoredRecord {
            // This template has eight placeholders, {0} through {7}, so formatting it with fewer
            // than eight arguments throws FormatException. {3} and {4} sit next to each other with
            // no separator, so any space or punctuation between them has to come from the
            // arguments.
            get {
                return ResourceManager.GetString("ImportEntityMessageIgnoredRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update the Customer Portal for device. Other {0} {1} managed by Customer Portal may be affected. Please retry this operation later.
        /// </summary>
        public static string ImportEntityMessageInternalError {
            // Two arguments, printed side by side after "Other".
            get {
                return ResourceManager.GetString("ImportEntityMessageInternalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is invalid. Unable to verify if this region of {1} is setup as a compliance region..
        /// </summary>
        public static string ImportEntityMessageInvalidCdlNumberCompliance {
            // Two arguments: the value in {0} and the region in {1}.
            get {
                return ResourceManager.GetString("ImportEntityMessageInvalidCdlNumberCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has invalid company information {1} {2}..
        /// </summary>
        public static string ImportEntityMessageInvalidCustomerQUAVITECCompanyInformation {
            // Three arguments. {1} and {2} are joined by a space.
            get {
                return ResourceManager.GetString("ImportEntityMessageInvalidCustomerQUAVITECCompanyInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find a {0} that matches {1} in region of {2}.  Please update {3} with a valid phone number..
        /// </summary>
        public static string ImportEntityMessageInvalidDevicePhoneNumberCompliance {
            // Four arguments, {0} to {3}. It has no repeated placeholder, unlike the carrier
            // compliance entry.
            get {
                return ResourceManager.GetString("ImportEntityMessageInvalidDevicePhoneNumberCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes were rejected because {0} &apos;{1}&apos; is not valid. References to {0} are not validated for downstream recognition between other products. If consistent mappings between products are desired, change mappings in the appropriate product..
        /// </summary>
        public static string ImportEntityMessageInvalidMobileNetworkBelbemexEntity {
            // {0} appears twice but is one argument, so two arguments fill this template. The text
            // matches ImportEntityMessageInvalidMobilePlatformBelbemexEntity, but the keys are
            // separate, so each is translated and edited on its own.
            get {
                return ResourceManager.GetString("ImportEntityMessageInvalidMobileNetworkBelbemexEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes were rejected because {0} &apos;{1}&apos; is not valid. References to {0} are not validated for downstream recognition between other products. If consistent mappings between products are desired, change mappings in the appropriate product..
        /// </summary>
        public static string ImportEntityMessageInvalidMobilePlatformBelbemexEntity {
            // Same text and the same two arguments as the mobile network entry above. Changing one
            // does not change the other, because each property reads its own key.
            get {
                return ResourceManager.GetString("ImportEntityMessageInvalidMobilePlatformBelbemexEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Telematics Device caption.
        /// </summary>
        public static string ImportEntityMessageInvalidTelematicsDeviceNonExistentQuavitecRelayCaption {
            get {
                return ResourceManager.GetString("ImportEntityMessageInvalidTelematicsDeviceNonExistentQuavitecRelayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username contains invalid characters. Please use only the following: {0}.
        /// </summary>
        public static string ImportEntityMessageLoginUsernameContainsInvalidCharacters {
            // One argument: the list of allowed characters, inserted as one string.
            get {
                return ResourceManager.GetString("ImportEntityMessageLoginUsernameContainsInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is required for driver login..
        /// </summary>
        public static string ImportEntityMessageMobileCredentialsAreRequired {
            // One argument: the name of the missing credential.
            get {
                return ResourceManager.GetString("ImportEntityMessageMobileCredentialsAreRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User must provide an alternate login password when changing their driver login password..
        /// </summary>
        public static string ImportEntityMessageNewPasswordMustBeDifferentThanOldPassword {
            get {
                return ResourceManager.GetString("ImportEntityMessageNewPasswordMustBeDifferentThanOldPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passed a None value for import entity message.
        /// </summary>
        public static string ImportEntityMessageNone {
            // Has no placeholder. The text is returned as stored.
            get {
                return ResourceManager.GetString("ImportEntityMessageNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to delete this {0}.
        /// </summary>
        public static string ImportEntityMessageNotAuthorizedToDeleteEntity {
            // One argument: the entity name in {0}.
            get {
                return ResourceManager.GetString("ImportEntityMessageNotAuthorizedToDeleteEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to create or modify this {0}.
        /// </summary>
        public static string ImportEntityMessageNotAuthorizedToSaveEntity {
            // One argument: the entity name in {0}.
            get {
                return ResourceManager.GetString("ImportEntityMessageNotAuthorizedToSaveEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find a {0} with CarrierName value of {1} in {2}.  Please update {3} with a supported {0}..
        /// </summary>
        public static string ImportEntityMessageNotSupportedDeviceCarrierCompliance {
            // {0} is used twice, so four arguments fill {0} to {3}.
            get {
                return ResourceManager.GetString("ImportEntityMessageNotSupportedDeviceCarrierCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found a {0} with platform value {1}.  Not supported.  The device may not function or report properly..
        /// </summary>
        public static string ImportEntityMessageNotSupportedMobilePlatformCompliance {
            get {
                return ResourceManager.GetString("ImportEntityMessageNotSupportedMobilePlatformCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;{0}&apos; time zone associated with region &apos;{1}&apos; isn&apos;t supported.  Compliance settings will not be sent to the in-cab application. Please configure a supported time zone..
        /// </summary>
        public static string ImportEntityMessageNotSupportedRegionTimeZoneCompliance {
            // Two arguments. The single quotes around them are part of the stored text, so callers
            // pass bare values.
            get {
                return ResourceManager.GetString("ImportEntityMessageNotSupportedRegionTimeZoneCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity is managed and restricted from modification. Use the administrator application to modify this entity..
        /// </summary>
        public static string ImportEntityMessageBelbemexOneManagedEntityRestricted {
            get {
                return ResourceManager.GetString("ImportEntityMessageBelbemexOneManagedEntityRestricted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property &apos;{0}&apos; is managed by the administrator application and will be ignored..
        /// </summary>
        public static string ImportEntityMessageBelbemexOneManagedPropertyRestricted {
            // One argument: the property name, shown in quotes.
            get {
                return ResourceManager.GetString("ImportEntityMessageBelbemexOneManagedPropertyRestricted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please ensure that the {0} {1} is correct..
        /// </summary>
        public static string ImportEntityMessageOnlyUpdateExistingLocations {
            // Two arguments separated by a space.
            get {
                return ResourceManager.GetString("ImportEntityMessageOnlyUpdateExistingLocations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The target recurring order {0} can only be updated through the recurring order entity..
        /// </summary>
        public static string ImportEntityMessageOnlyUpdateExistingRecurringOrders {
            // One argument: the recurring order in {0}.
            get {
                return ResourceManager.GetString("ImportEntityMessageOnlyUpdateExistingRecurringOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password contains invalid characters. Billing based usernames can not contain backslashes.
        /// </summary>
        public static string ImportEntityMessagePasswordContainsInvalidCharacters {
            get {
                return ResourceManager.GetString("ImportEntityMessagePasswordContainsInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password is required for billing.  The default is the leading initial and Last Name of the employee.
        /// </summary>
        public static string ImportEntityMessagePasswordIsRequired {
            get {
                return ResourceManager.GetString("ImportEntityMessagePasswordIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password does not conform to the password policy, try again. Please refer to policy options: Passwords must have minimum {0} characters. Passwords must have an uppercase and lowercase letter. Passwords cannot have repeated characters. Passwords cannot have sequential characters. Passwords cannot have 3 character segments in alphabetical order..
        /// </summary>
        public static string ImportEntityMessagePasswordPolicyViolation {
            // Only the minimum length is a placeholder, in {0}. The other policy rules are fixed
            // sentences, so changing those rules means editing the text in every culture.
            get {
                return ResourceManager.GetString("ImportEntityMessagePasswordPolicyViolation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The combination of orders, recurring orders, and locations {0} combined into an order affecting the location {1} violates uniqueness constraint..
        /// </summary>
        public static string ImportEntityMessageRecordCombinedWExistingOrderIntoTransferOrder {
            // Two arguments. The text is close to
            // ImportResultMessageRecordCombinedWExistingOrderIntoTransferOrder but adds recurring
            // orders. The two keys are separate and are translated separately.
            get {
                return ResourceManager.GetString("ImportEntityMessageRecordCombinedWExistingOrderIntoTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The {0} with {1}={2}, Name={3}, Data={4}, was modified by combining records with Region={5}..
        /// </summary>
        public static string ImportEntityMessageRecordsCombinedForRegionVisibility {
            // Six arguments, {0} to {5}. {1} is printed as a name before "=", so it is expected to
            // hold a property name, and {2} holds its value.
            get {
                return ResourceManager.GetString("ImportEntityMessageRecordsCombinedForRegionVisibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combined records {0} by {1} into transfer order for {2} {3}..
        /// </summary>
        public static string ImportEntityMessageRecordsCombinedIntoTransferOrder {
            // Four arguments: the records, the combining key, and two more values naming the
            // transfer order target. The result variant,
            // ImportResultMessageRecordCombinedIntoTransferOrder, takes only the first two.
            get {
                return ResourceManager.GetString("ImportEntityMessageRecordsCombinedIntoTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found {0} &apos;{1}&apos; but no {2} has been configured..
        /// </summary>
        public static string ImportEntityMessageRegionNotFoundCompliance {
            // Three arguments. Only {1} is quoted in the stored text.
            get {
                return ResourceManager.GetString("ImportEntityMessageRegionNotFoundCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service area &apos;{0}&apos; polygon was not simple. Polygons may not cross themselves or another polygon in a collection..
        /// </summary>
        public static string ImportEntityMessageServiceAreaPolygonNotSimple {
            // One argument: the service area name, shown in quotes.
            get {
                return ResourceManager.GetString("ImportEntityMessageServiceAreaPolygonNotSimple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown message is unknown.
        /// </summary>
        public static string ImportEntityMessageUnknown {
            // Has no placeholder, so it can be shown without formatting.
            get {
                return ResourceManager.GetString("ImportEntityMessageUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unmapped compliance error occured..
        /// </summary>
        public static string ImportEntityMessageUnmappedComplianceError {
            get {
                return ResourceManager.GetString("ImportEntityMessageUnmappedComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VIN must be valid because {0} is {1} and {2} is {3}..
        /// </summary>
        public static string ImportEntityMessageValidVinIsRequiredCompliance {
            // Four arguments, read as two name and value pairs: {0} is {1} and {2} is {3}.
            get {
                return ResourceManager.GetString("ImportEntityMessageValidVinIsRequiredCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver Username {0} already in use by another driver, please update with unique name..
        /// </summary>
        public static string ImportEntityMessageQuavitecDriverUserNameInUse {
            // One argument: the username in use.
            get {
                return ResourceManager.GetString("ImportEntityMessageQuavitecDriverUserNameInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Equipment type {0} with id {1} cannot be imported because {0} is a power unit and the number of axles is {2}. The default number of axles for a power unit is 2..
        /// </summary>
        public static string ImportEquipmentTypeInvalidNumberOfAxles {
            // {0} appears twice, so three arguments fill {0} to {2}. The default of 2 axles is
            // fixed text. For example, ("Tractor", 12, 3) reads "... because Tractor is a power
            // unit and the number of axles is 3."
            get {
                return ResourceManager.GetString("ImportEquipmentTypeInvalidNumberOfAxles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        public static string ImportJobFinishTimeTitle {
            get {
                return ResourceManager.GetString("ImportJobFinishTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} log entries require review.
        /// </summary>
        public static string ImportJobInfoTitlePlural {
            // Only the plural form takes the count in {0}. The singular entry below has no
            // placeholder, so the code shown does not choose between them by count; the caller
            // must. A count of 5 gives "5 log entries require review". A count of 1 should use
            // ImportJobInfoTitleSingular, which reads "One log entry requires review".
            get {
                return ResourceManager.GetString("ImportJobInfoTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One log entry requires review.
        /// </summary>
        public static string ImportJobInfoTitleSingular {
            // Has no placeholder. String.Format ignores extra arguments, so passing a count here
            // leaves the text unchanged.
            get {
                return ResourceManager.GetString("ImportJobInfoTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string ImportJobStartTimeTitle {
            get {
                return ResourceManager.GetString("ImportJobStartTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Update.
        /// </summary>
        public static string ImportJobStateTitle {
            get {
                return ResourceManager.GetString("ImportJobStateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} layover equipment type restrictions require review..
        /// </summary>
        public static string ImportLayoverLocationEquipmentTypeRestrictionTitlePlural {
            // Plural form with the count in {0}. It is paired with the singular entry below, which
            // takes no argument.
            get {
                return ResourceManager.GetString("ImportLayoverLocationEquipmentTypeRestrictionTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One layover equipment type restriction requires review.
        /// </summary>
        public static string ImportLayoverLocationEquipmentTypeRestrictionTitleSingular {
            get {
                return ResourceManager.GetString("ImportLayoverLocationEquipmentTypeRestrictionTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string ImportLogTypeErrorCaption {
            get {
                return ResourceManager.GetString("ImportLogTypeErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string ImportLogTypeWarningCaption {
            get {
                return ResourceManager.GetString("ImportLogTypeWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} maintenance location equipment type restrictions require review..
        /// </summary>
        public static string ImportMaintenanceLocationEquipmentTypeRestrictionTitlePlural {
            // Plural form with the count in {0}. It is paired with the singular maintenance entry
            // below, which takes no argument.
            get {
                return ResourceManager.GetString("ImportMaintenanceLocationEquipmentTypeRestrictionTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One maintenance location equipment type restriction requires review.
        /// </summary>
        public static string ImportMaintenanceLocationEquipmentTypeRestrictionTitleSingular {
            get {
                return ResourceManager.GetString("ImportMaintenanceLocationEquipmentTypeRestrictionTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} orders require review.
        /// </summary>
        public static string ImportOrderInfoTitlePlural {
            // Plural form with the count in {0}. For example, 2 gives "2 orders require review".
            // The singular entry has no placeholder.
            get {
                return ResourceManager.GetString("ImportOrderInfoTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One order requires review.
        /// </summary>
        public static string ImportOrderInfoTitleSingular {
            get {
                return ResourceManager.GetString("ImportOrderInfoTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} recurring orders require review.
        /// </summary>
        public static string ImportRecurringOrderInfoTitlePlural {
            // Plural form with the count in {0}. The singular recurring order entry below has no
            // placeholder.
            get {
                return ResourceManager.GetString("ImportRecurringOrderInfoTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One recurring order requires review.
        /// </summary>
        public static string ImportRecurringOrderInfoTitleSingular {
            get {
                return ResourceManager.GetString("ImportRecurringOrderInfoTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Depot SKU &apos;{0}&apos; does not have any matching depots..
        /// </summary>
        public static string ImportResultDepotSkuHasNoMatchingDepotFormat {
            // One argument: the depot SKU, shown in quotes.
            get {
                return ResourceManager.GetString("ImportResultDepotSkuHasNoMatchingDepotFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Depot SKU &apos;{0}&apos; does not have any matching SKUs..
        /// </summary>
        public static string ImportResultDepotSkuHasNoMatchingSkuFormat {
            // One argument: the depot SKU, shown in quotes.
            get {
                return ResourceManager.GetString("ImportResultDepotSkuHasNoMatchingSkuFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer order location was not added due to ambiguous details within the related line item..
        /// </summary>
        public static string ImportResultMessageAmbiguousTransferOrderLocation {
            get {
                return ResourceManager.GetString("ImportResultMessageAmbiguousTransferOrderLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing Equipment Type from a Trailer to Power Unit is not allowed if compliance is enabled for the specified equipment type. .
        /// </summary>
        public static string ImportResultMessageCannotAlterEquipmentTypePowerUnitWithComplianceEnabled {
            get {
                return ResourceManager.GetString("ImportResultMessageCannotAlterEquipmentTypePowerUnitWithComplianceEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} does not support {1} conversion..
        /// </summary>
        public static string ImportResultMessageConversionNotSupported {
            // Two arguments: the type in {0} and the conversion in {1}.
            get {
                return ResourceManager.GetString("ImportResultMessageConversionNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required value is missing. Default value used has existed before but is no longer found..
        /// </summary>
        public static string ImportResultMessageDefaultValueWithWarning {
            get {
                return ResourceManager.GetString("ImportResultMessageDefaultValueWithWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate data.
        /// </summary>
        public static string ImportResultMessageDuplicateCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageDuplicateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The hour meter value provided is less than 0 or greater than 9,999,999.99. Discarding hour meter value..
        /// </summary>
        public static string ImportResultMessageEngineHoursOutsideOfRange {
            // The bounds 0 and 9,999,999.99 are fixed text, not placeholders. If the accepted hour
            // meter range changes, this string has to be edited to match, because nothing here
            // derives it.
            get {
                return ResourceManager.GetString("ImportResultMessageEngineHoursOutsideOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value not found.
        /// </summary>
        public static string ImportResultMessageEnumerationMemberNotFoundCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageEnumerationMemberNotFoundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid format.
        /// </summary>
        public static string ImportResultMessageInvalidFormatCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageInvalidFormatCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid order type.
        /// </summary>
        public static string ImportResultMessageInvalidOrderTypeCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageInvalidOrderTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom window should be a 24 hour positive range..
        /// </summary>
        public static string ImportResultMessageInvalidTimeWindowDetail {
            // Has no placeholder. The 24-hour rule is fixed text.
            get {
                return ResourceManager.GetString("ImportResultMessageInvalidTimeWindowDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License violation.
        /// </summary>
        public static string ImportResultMessageLicenseViolationCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageLicenseViolationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line item cannot have both a pickup and delivery quantity..
        /// </summary>
        public static string ImportResultMessageLineItemHasBothPickupAndDeliveryQuantities {
            get {
                return ResourceManager.GetString("ImportResultMessageLineItemHasBothPickupAndDeliveryQuantities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line item did not match any of the related orders..
        /// </summary>
        public static string ImportResultMessageLineItemHasNoMatchingOrder {
            get {
                return ResourceManager.GetString("ImportResultMessageLineItemHasNoMatchingOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing required value.
        /// </summary>
        public static string ImportResultMessageMissingValueCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageMissingValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not enough properties.
        /// </summary>
        public static string ImportResultMessageNotEnoughPropertiesCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageNotEnoughPropertiesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overflow.
        /// </summary>
        public static string ImportResultMessageOverflowCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageOverflowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to parse {0} due to unexpected default format of {1}..
        /// </summary>
        public static string ImportResultMessageParseDefaultMaskFormat {
            // Two arguments: the input and the default format.
            get {
                return ResourceManager.GetString("ImportResultMessageParseDefaultMaskFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to parse {0} due to unexpected user defined format of {1}..
        /// </summary>
        public static string ImportResultMessageParseUserDefinedMaskFormat {
            // Two arguments: the input and the user-defined format.
            get {
                return ResourceManager.GetString("ImportResultMessageParseUserDefinedMaskFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pickup and delivery increase quantities are not equal for all dates in transfer order..
        /// </summary>
        public static string ImportResultMessagePickupAndDeliveryIncreaseQuantitiesDoNotMatchForTransferOrder {
            get {
                return ResourceManager.GetString("ImportResultMessagePickupAndDeliveryIncreaseQuantitiesDoNotMatchForTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pickup and delivery quantities are not equal for all dates in transfer order..
        /// </summary>
        public static string ImportResultMessagePickupAndDeliveryQuantitiesDoNotMatchForTransferOrder {
            get {
                return ResourceManager.GetString("ImportResultMessagePickupAndDeliveryQuantitiesDoNotMatchForTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property value was converted due to invalid characters..
        /// </summary>
        public static string ImportResultMessagePropertyValueConvertedDueToInvalidCharacters {
            get {
                return ResourceManager.GetString("ImportResultMessagePropertyValueConvertedDueToInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combined records {0} by {1} into transfer order..
        /// </summary>
        public static string ImportResultMessageRecordCombinedIntoTransferOrder {
            // Two arguments. String.Format ignores any extra values passed here, so the target
            // details that the entity variant prints are dropped.
            get {
                return ResourceManager.GetString("ImportResultMessageRecordCombinedIntoTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The combination of orders and locations {0} combined into an order affecting the location {1} violates uniqueness constraint..
        /// </summary>
        public static string ImportResultMessageRecordCombinedWExistingOrderIntoTransferOrder {
            // Two arguments, like the entity message variant above. This one mentions only orders
            // and locations.
            get {
                return ResourceManager.GetString("ImportResultMessageRecordCombinedWExistingOrderIntoTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer order pickup and delivery location are the same..
        /// </summary>
        public static string ImportResultMessageSamePickupAndDeliveryLocationSpecifiedForTransferOrder {
            get {
                return ResourceManager.GetString("ImportResultMessageSamePickupAndDeliveryLocationSpecifiedForTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to load related entity.
        /// </summary>
        public static string ImportResultMessageUnableToLoadRelatedEntityCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToLoadRelatedEntityCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to parse {0} as {1}..
        /// </summary>
        public static string ImportResultMessageUnableToParseDate {
            // The template is the same as ImportResultMessageUnableToParseTime, but the two keys
            // are separate. Two arguments: the raw input and the expected format.
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToParseDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to parse {0} as {1} {2}..
        /// </summary>
        public static string ImportResultMessageUnableToParseDateTime {
            // Three arguments. {1} and {2} are separated by a space, so date and time formats are
            // passed separately.
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToParseDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to parse {0} as {1}..
        /// </summary>
        public static string ImportResultMessageUnableToParseTime {
            // Same two-argument template as the date entry, under its own key, so translations may
            // differ.
            get {
                return ResourceManager.GetString("ImportResultMessageUnableToParseTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown caption.
        /// </summary>
        public static string ImportResultMessageUnknownCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageUnknownCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configured future order type {0} cannot be imported without an order version id..
        /// </summary>
        public static string ImportResultMessageUnsupportedFutureOrderType {
            // One argument: the order type in {0}.
            get {
                return ResourceManager.GetString("ImportResultMessageUnsupportedFutureOrderType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configured return order type {0} is not supported and must be changed to an appropriate persistent data order type. The following properties have been discarded: {1}..
        /// </summary>
        public static string ImportResultMessageUnsupportedReturnOrderType {
            // Two arguments. {1} is the list of discarded properties, printed as one string.
            get {
                return ResourceManager.GetString("ImportResultMessageUnsupportedReturnOrderType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failure.
        /// </summary>
        public static string ImportResultMessageValidationFailureCaption {
            get {
                return ResourceManager.GetString("ImportResultMessageValidationFailureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} strategic routed solutions require review.
        /// </summary>
        public static string ImportRoutedSolutionInfoEntityTitlePlural {
            get {
                return ResourceManager.GetString("ImportRoutedSolutionInfoEntityTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One strategic routed solution requires review.
        /// </summary>
        public static string ImportRoutedSolutionInfoEntityTitleSingular {
            get {
                return ResourceManager.GetString("ImportRoutedSolutionInfoEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} routed solutions require review.
        /// </summary>
        public static string ImportStrategicRoutedSolutionInfoEntityTitlePlural {
            get {
                return ResourceManager.GetString("ImportStrategicRoutedSolutionInfoEntityTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One routed solution requires review.
        /// </summary>
        public static string ImportStrategicRoutedSolutionInfoEntityTitleSingular {
            get {
                return ResourceManager.GetString("ImportStrategicRoutedSolutionInfoEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} test contained objects require review.
        /// </summary>
        public static string ImportTestContainedObjectTitlePlural {
            // Plural form with the count in {0}. The singular entry below has fixed text.
            get {
                return ResourceManager.GetString("ImportTestContainedObjectTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One test contained object requires review.
        /// </summary>
        public static string ImportTestContainedObjectTitleSingular {
            get {
                return ResourceManager.GetString("ImportTestContainedObjectTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} test object categories require review.
        /// </summary>
        public static string ImportTestObjectCategoryTitlePlural {
            // Plural form with the count in {0}. The singular entry below has fixed text.
            get {
                return ResourceManager.GetString("ImportTestObjectCategoryTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One test object category requires review.
        /// </summary>
        public static string ImportTestObjectCategoryTitleSingular {
            get {
                return ResourceManager.GetString("ImportTestObjectCategoryTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} test objects require review.
        /// </summary>
        public static string ImportTestObjectTitlePlural {
            // Plural form with the count in {0}. The singular entry below has fixed text.
            get {
                return ResourceManager.GetString("ImportTestObjectTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One test object requires review.
        /// </summary>
        public static string ImportTestObjectTitleSingular {
            get {
                return ResourceManager.GetString("ImportTestObjectTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total log entries:.
        /// </summary>
        public static string ImportTotalRecordsTitle {
            get {
                return ResourceManager.GetString("ImportTotalRecordsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactive.
        /// </summary>
        public static string InactiveCaption {
            get {
                return ResourceManager.GetString("InactiveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactive Route Completion Time.
        /// </summary>
        public static string InactiveRouteCompletionTimeTitle {
            get {
                return ResourceManager.GetString("InactiveRouteCompletionTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include service time in time window calculations:.
        /// </summary>
        public static string IncludeServiceTimeInTimeWindowCalculationsTitle {
            get {
                return ResourceManager.GetString("IncludeServiceTimeInTimeWindowCalculationsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePattern {0} is not compatible with ServiceWeeks {1}  ServiceWeeks {2} must be a factor of ServicePattern {3}..
        /// </summary>
        public static string IncompatibleServicePattern {
            // Four placeholders are needed even when {1} and {2} carry the same value. For
            // example, pattern 4 and weeks 3 give "ServicePattern 4 is not compatible with
            // ServiceWeeks 3  ServiceWeeks 3 must be a factor of ServicePattern 4.", since 3 does
            // not divide 4. The double space before the second sentence is part of the stored
            // text.
            get {
                return ResourceManager.GetString("IncompatibleServicePattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePattern {0} is not compatible with ServiceDays {1}  ServiceDays {2} must be a factor of ServicePattern {3}..
        /// </summary>
        public static string IncompatibleServicePatternDays {
            // Four arguments in the same layout as IncompatibleServicePattern, with days in place
            // of weeks. For example, pattern 7 with days 3 fails, because 7 is divisible only by 1
            // and 7.
            get {
                return ResourceManager.GetString("IncompatibleServicePatternDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePattern {0} is not compatible with ServiceWeeks {1}  ServiceWeeks must be a factor of ServicePattern..
        /// </summary>
        public static string IncompatibleServicePatternWeeks {
            // Only {0} and {1} appear here, so two arguments are enough. The rule sentence is
            // fixed text and does not repeat the values.
            get {
                return ResourceManager.GetString("IncompatibleServicePatternWeeks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Index.
        /// </summary>
        public static string IndexTitle {
            get {
                return ResourceManager.GetString("IndexTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Motion Speed Threshold.
        /// </summary>
        public static string InMotionSpeedThresholdCaption {
            get {
                return ResourceManager.GetString("InMotionSpeedThresholdCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Progress or Completed Routes.
        /// </summary>
        public static string InProgressOrCompletedRoutesCaption {
            get {
                return ResourceManager.GetString("InProgressOrCompletedRoutesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dispatch.
        /// </summary>
        public static string InsightDispatchCaption {
            get {
                return ResourceManager.GetString("InsightDispatchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routing.
        /// </summary>
        public static string InsightRoutingCaption {
            get {
                return ResourceManager.GetString("InsightRoutingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telematics.
        /// </summary>
        public static string InsightTelematicsCaption {
            get {
                return ResourceManager.GetString("InsightTelematicsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Endpoint.
        /// </summary>
        public static string InternalEndpointTitle {
            get {
                return ResourceManager.GetString("InternalEndpointTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interstate.
        /// </summary>
        public static string Interstate {
            // Interstate and InterstateCaption hold the same text under two keys. Each can be
            // translated differently.
            get {
                return ResourceManager.GetString("Interstate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interstate.
        /// </summary>
        public static string InterstateCaption {
            // Has no placeholder. It has the same text as Interstate but is read from a different
            // key.
            get {
                return ResourceManager.GetString("InterstateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has an invalid address ({1}, {2}, {3}) for {4}.  Please update the address for {0}.
        /// </summary>
        public static string InvalidAddressForDefaultReportingLocationError {
            // {0} is used twice, so five arguments fill {0} to {4}. {1} to {3} are printed in
            // parentheses separated by commas, so they should arrive without their own separators.
            get {
                return ResourceManager.GetString("InvalidAddressForDefaultReportingLocationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address State in Customer Portal is unable to be updated at this time. Please try again later..
        /// </summary>
        public static string InvalidAddressStateQuavitecIntegrationError {
            get {
                return ResourceManager.GetString("InvalidAddressStateQuavitecIntegrationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user is not associated with {0} business unit. It is a required.
        /// </summary>
        public static string InvalidBusinessUnitError {
            get {
                return ResourceManager.GetString("InvalidBusinessUnitError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is invalid. Canadian registration numbers must be exactly 7 characters..
        /// </summary>
        public static string InvalidCanadianRegistrationNumber {
            // The length of 7 is fixed text. Only the rejected value goes into {0}.
            get {
                return ResourceManager.GetString("InvalidCanadianRegistrationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to populate CDL number for {0}. Issuing country &apos;{1}&apos; was not found as a valid setting in region &apos;{2}&apos;. Please verify that {0} has the correct issuing country and that given issuing country is a valid setting in &apos;{2}&apos;.
        /// </summary>
        public static string InvalidCdlIssuingCountryComplianceError {
            // {0} and {2} each appear twice. Three arguments fill the template.
            get {
                return ResourceManager.GetString("InvalidCdlIssuingCountryComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to populate CDL issuing state for {0}. Issuing state &apos;{1}&apos; was not found as a valid setting in region &apos;{2}&apos;. Please verify that {0} has the correct issuing state and that given issuing state is a valid setting in &apos;{2}&apos;.
        /// </summary>
        public static string InvalidCdlIssuingStateComplianceError {
            // {0} and {2} each appear twice, as in the issuing country entry. Three arguments fill
            // the template.
            get {
                return ResourceManager.GetString("InvalidCdlIssuingStateComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unrecognized carrier /carrier number found. Please update {0} with a supported carrier and carrier number..
        /// </summary>
        public static string InvalidComplianceCarrierInformation {
            // One argument: the entity to update in {0}.
            get {
                return ResourceManager.GetString("InvalidComplianceCarrierInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} condition rejected. The stop restricts {1} subtypes entirely within the same parent {2}..
        /// </summary>
        public static string InvalidConditionCombinationError {
            // Three arguments, {0} to {2}.
            get {
                return ResourceManager.GetString("InvalidConditionCombinationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} not found in list of valid regions..
        /// </summary>
        public static string InvalidCountryComplianceError {
            get {
                return ResourceManager.GetString("InvalidCountryComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to retrieve Customer Portal configuration for LogOnCompanyId of {0}. User is found without company.
        /// </summary>
        public static string InvalidCustomerQuavitecCompanyInformationError {
            // One argument: the company id in {0}.
            get {
                return ResourceManager.GetString("InvalidCustomerQuavitecCompanyInformationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find data matching {0}. Please update {1} with a valid DOT.
        /// </summary>
        public static string InvalidDotNumber {
            // Two arguments: the value searched for and the entity to update.
            get {
                return ResourceManager.GetString("InvalidDotNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver Name compliance requires a value. Please use format Last,First to populate the &apos;{0}&apos; field..
        /// </summary>
        public static string InvalidDriverNameCompliance {
            // One argument: the field name, shown in single quotes.
            get {
                return ResourceManager.GetString("InvalidDriverNameCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email address is invalid.  Please add or correct the email address for active alert recipient {0}..
        /// </summary>
        public static string InvalidEmailAddressFormat {
            // One argument: the recipient in {0}.
            get {
                return ResourceManager.GetString("InvalidEmailAddressFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} requires an Email since it is an active e-mail alert recipient..
        /// </summary>
        public static string InvalidEmailForActiveAlertRecipient {
            // One argument. The same recipient value goes in {0}.
            get {
                return ResourceManager.GetString("InvalidEmailForActiveAlertRecipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yard Moves are not supported in compliance regions by the in-cab application. Please set the IsYardMoveEnabled property value to false..
        /// </summary>
        public static string InvalidEnableYardMoveComplianceError {
            get {
                return ResourceManager.GetString("InvalidEnableYardMoveComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to populate license plate state and number for equipment {0} (ID). Please verify that a license plate state ({1}) and number ({2}) are valid for that equipment..
        /// </summary>
        public static string InvalidEquipmentLicensePlateComplianceError {
            // Three arguments. "(ID)" is fixed text after {0}, not a placeholder.
            get {
                return ResourceManager.GetString("InvalidEquipmentLicensePlateComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to save {0} of type {1} against the {2} hardware platform settings. The hardware platform does not support type {1}. Unable to save/reset {1} value..
        /// </summary>
        public static string InvalidHardwarePlatformError {
            // {1} is used three times. Three arguments, {0} to {2}, are enough.
            get {
                return ResourceManager.GetString("InvalidHardwarePlatformError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid hosRulesValidationResult={0}. If the hosRulesType is not none then hosRulesValidationResult cannot be none. HOS rules validation result and rule provider required for configuration..
        /// </summary>
        public static string InvalidHosRulesValidationResultError {
            // One argument, printed after "=" with no quoting.
            get {
                return ResourceManager.GetString("InvalidHosRulesValidationResultError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid last stop destination MileageReportingType Template option.  There is no equivalent format for specifed destination {0}..
        /// </summary>
        public static string InvalidLastStopDestination {
            get {
                return ResourceManager.GetString("InvalidLastStopDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more layout is an invalid format..
        /// </summary>
        public static string InvalidLayoutFormat {
            get {
                return ResourceManager.GetString("InvalidLayoutFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An invalid length validation message was encountered..
        /// </summary>
        public static string InvalidLengthValidationMessage {
            get {
                return ResourceManager.GetString("InvalidLengthValidationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Location for Imported Stop.
        /// </summary>
        public static string InvalidLocationForImportedStopCaption {
            get {
                return ResourceManager.GetString("InvalidLocationForImportedStopCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to parse {0} due to unexpected mask format {1}. Default format mask used: &apos;{2}&apos;..
        /// </summary>
        public static string InvalidMaskDefaultWasUsedFormat {
            // Three arguments. The default mask in {2} is shown in single quotes.
            get {
                return ResourceManager.GetString("InvalidMaskDefaultWasUsedFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportingPatternMin must be less than or equal to ReportingPatternMax..
        /// </summary>
        public static string InvalidMinMaxRangeError {
            get {
                return ResourceManager.GetString("InvalidMinMaxRangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid mobile data device state for region.  RepeatIntervalSeconds should be a positive value.  RepeatIntervalSeconds=&apos;{0}&apos; SettingType=&apos;{1}&apos; Parameter=&apos;{2}&apos;.
        /// </summary>
        public static string InvalidMobileSpeedingAlertRepeatInterval {
            // Three arguments, each already wrapped in single quotes by the stored text.
            get {
                return ResourceManager.GetString("InvalidMobileSpeedingAlertRepeatInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current state is not valid for requested operation.
        /// </summary>
        public static string InvalidOperationError {
            get {
                return ResourceManager.GetString("InvalidOperationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid or missing property options..
        /// </summary>
        public static string InvalidOrMissingPropertyOptionsError {
            get {
                return ResourceManager.GetString("InvalidOrMissingPropertyOptionsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probable bug in oData: Requested property options does not contain requested data..
        /// </summary>
        public static string InvalidOrMissingPropertyOptionsError1 {
            // The key ends in "1" and is distinct from InvalidOrMissingPropertyOptionsError. Each
            // key holds its own text.
            get {
                return ResourceManager.GetString("InvalidOrMissingPropertyOptionsError1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid or null criteria provided..
        /// </summary>
        public static string InvalidOrNullCriteriaError {
            get {
                return ResourceManager.GetString("InvalidOrNullCriteriaError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid or null options provided..
        /// </summary>
        public static string InvalidOrNullOptionsError {
            get {
                return ResourceManager.GetString("InvalidOrNullOptionsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid parameter..
        /// </summary>
        public static string InvalidParameterError {
            get {
                return ResourceManager.GetString("InvalidParameterError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent quantities per visit must equal 100..
        /// </summary>
        public static string InvalidPercentQuantitiesPerVisit {
            // The total of 100 is fixed text with no placeholder, so the message never shows the
            // actual sum. For example, splits of 60 and 30 total 90 and get the same message as a
            // total of 120.
            get {
                return ResourceManager.GetString("InvalidPercentQuantitiesPerVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} requires a Cell Phone Number or a Pager Number since it is an active recipient..
        /// </summary>
        public static string InvalidPhoneNumberForActiveAlertRecipient {
            // One argument: the recipient in {0}.
            get {
                return ResourceManager.GetString("InvalidPhoneNumberForActiveAlertRecipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone number {0} is invalid. Valid formats include: xxxxxxxxxx, (xxx)-xxx-xxxx, xxx-xxx-xxxx, xxx.xxx.xxxx, (xxx) xxx-xxxx Add these extensions XXXXX for common 5-digit extensions or eXXXXX for toll free extensions..
        /// </summary>
        public static string InvalidPhoneNumberFormat {
            // The x's are literal pattern text, not placeholders. The only argument is the
            // rejected number in {0}.
            get {
                return ResourceManager.GetString("InvalidPhoneNumberFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must have a title. Title must begin with a letter or an underscore, and may only contain alphanumeric characters and underscores..
        /// </summary>
        public static string InvalidPropertyTitleFormat {
            // One argument. The title rule is fixed text, not a placeholder.
            get {
                return ResourceManager.GetString("InvalidPropertyTitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid {0} {1}.
        /// </summary>
        public static string InvalidProviderTypeError {
            // Two arguments separated by a space. There is no fixed wording between them.
            get {
                return ResourceManager.GetString("InvalidProviderTypeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QueryExpression is invalid..
        /// </summary>
        public static string InvalidQueryExpressionError {
            get {
                return ResourceManager.GetString("InvalidQueryExpressionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid {0} at index {1} for region &apos;{2}&apos;. Please refine {3} address..
        /// </summary>
        public static string InvalidRegionComplianceAddress {
            // Four arguments. {1} is an index printed as given, so whether it counts from zero
            // depends on the caller.
            get {
                return ResourceManager.GetString("InvalidRegionComplianceAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot modify DVIR Settings for {0}. {0} is a child region of compliance region {1}and cannot be set seprately.
        /// </summary>
        public static string InvalidRegionDVIRSettings {
            // {0} appears twice, so two arguments fill the template.
            get {
                return ResourceManager.GetString("InvalidRegionDVIRSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Region &apos;{0}&apos; does not exist.
        /// </summary>
        public static string InvalidRegionError {
            // One argument, shown in single quotes.
            get {
                return ResourceManager.GetString("InvalidRegionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot modify HOS Settings for {0}. {0} is a child region of compliance region {1}and cannot be set separately.
        /// </summary>
        public static string InvalidRegionHosSettings {
            // {0} appears twice, so two arguments fill the template, as with the DVIR entry.
            get {
                return ResourceManager.GetString("InvalidRegionHosSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot modify IFTA Settings for {0}. {0} is a child region of compliance region {1}and cannot be set seprately.
        /// </summary>
        public static string InvalidRegionIftaSettings {
            // {0} appears twice, so two arguments fill the template, as with the DVIR and HOS
            // entries.
            get {
                return ResourceManager.GetString("InvalidRegionIftaSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid route complete time..
        /// </summary>
        public static string InvalidRouteCompleteTimeError {
            get {
                return ResourceManager.GetString("InvalidRouteCompleteTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid route departure time..
        /// </summary>
        public static string InvalidRouteDepartureTimeError {
            get {
                return ResourceManager.GetString("InvalidRouteDepartureTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RouteTemplateSetID is invalid. The route template set must be an active route template set and exist in the current market..
        /// </summary>
        public static string InvalidRouteTemplateSetIDError {
            get {
                return ResourceManager.GetString("InvalidRouteTemplateSetIDError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort expression is invalid..
        /// </summary>
        public static string InvalidSortExpressionError {
            get {
                return ResourceManager.GetString("InvalidSortExpressionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartDate {0} has no matching service day. Based on ServiceDays {1} and ServicePattern {2} please adjust {3}..
        /// </summary>
        public static string InvalidStartDate {
            // Four arguments, {0} to {3}. {1} and {2} are the days and pattern that the start date
            // failed to match.
            get {
                return ResourceManager.GetString("InvalidStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find a {0} that matches {1} in region of {2}.  Please update region {2} with a valid {0}..
        /// </summary>
        public static string InvalidStateComplianceError {
            // {0} and {2} each appear twice. Three arguments fill the template.
            get {
                return ResourceManager.GetString("InvalidStateComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has an invalid arrival time.
        /// </summary>
        public static string InvalidStopArrivalTimeError {
            // One argument: the stop in {0}.
            get {
                return ResourceManager.GetString("InvalidStopArrivalTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has an invalid departure time.
        /// </summary>
        public static string InvalidStopDepartureTimeError {
            // One argument: the stop in {0}.
            get {
                return ResourceManager.GetString("InvalidStopDepartureTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has an invalid service time.
        /// </summary>
        public static string InvalidStopServiceTimeError {
            // One argument: the stop in {0}.
            get {
                return ResourceManager.GetString("InvalidStopServiceTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TelematicsDeviceIdentifier is a required property to create a driver entity for billing calculations..
        /// </summary>
        public static string InvalidTelematicsDeviceIdentifierError {
            get {
                return ResourceManager.GetString("InvalidTelematicsDeviceIdentifierError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to populate {0} for Telematics device: {1}. This device was set for compliance constraints, but its hardware platform does not support all required settings..
        /// </summary>
        public static string InvalidTelematicsHardwareConfiguration {
            // Two arguments: the setting name in {0} and the device in {1}.
            get {
                return ResourceManager.GetString("InvalidTelematicsHardwareConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid time format..
        /// </summary>
        public static string InvalidTimeFormatError {
            get {
                return ResourceManager.GetString("InvalidTimeFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Time Zone in Customer Portal is unable to be updated at this time. Please try again later..
        /// </summary>
        public static string InvalidTimezoneQuavitecIntegrationError {
            get {
                return ResourceManager.GetString("InvalidTimezoneQuavitecIntegrationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to set {0} for user ({1}}. {2}. Validation errors during import are validated by compliance specifications..
        /// </summary>
        public static string InvalidUserNameComplianceError {
            get {
                return ResourceManager.GetString("InvalidUserNameComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enum type {0} is not supported. The only types allowed are ContactTypeEntity or ServiceProviderTypeEntity..
        /// </summary>
        public static string InvalidUserType {
            // One argument: the unsupported type name. The two allowed type names are fixed text.
            get {
                return ResourceManager.GetString("InvalidUserType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is invalid. Unable to set VIN for equipment {1}..
        /// </summary>
        public static string InvalidVehicleIdentificationNumberError {
            // Two arguments: the rejected VIN in {0} and the equipment in {1}.
            get {
                return ResourceManager.GetString("InvalidVehicleIdentificationNumberError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No carrier found with number {0} and name {1}.  Please update {2} with valid carrier number and name..
        /// </summary>
        public static string InvalidQuavitecDeviceCarrierError {
            // Three arguments: carrier number, carrier name, and the entity to update.
            get {
                return ResourceManager.GetString("InvalidQuavitecDeviceCarrierError", resourceCulture);
            }
        }
    }
}
