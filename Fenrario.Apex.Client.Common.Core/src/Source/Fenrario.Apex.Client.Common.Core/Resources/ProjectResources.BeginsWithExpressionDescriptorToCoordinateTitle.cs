/*
 * Exposes localized text and small images as static read-only properties, each of which hands a
 * fixed key and the class's resourceCulture member to the class's ResourceManager and returns what
 * the manager finds. Text properties call GetString. Image properties call GetObject and cast the
 * result to System.Drawing.Bitmap. No getter stores its result, so every read repeats the lookup
 * and uses whatever culture value is current at that moment. Each key string is spelled exactly
 * like the property that wraps it, and the getters return stored text as is, without formatting
 * it.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources
{
    public partial class ProjectResources
    {

        /// <summary>
        /// Looks the key up for resourceCulture. When that member is null, the manager uses the
        /// current UI culture. When the chosen culture has no entry for the key, the manager falls
        /// back through the parent cultures to the neutral resources.
        /// </summary>
        public static string BeginsWithExpressionDescriptor {
            get {
                // GetString returns null rather than throwing when the key is absent from every
                // resource set it searches. A mistyped key therefore surfaces as a null caption
                // later, not as an exception here.
                return ResourceManager.GetString("BeginsWithExpressionDescriptor", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first of four confidence captions that differ only in their key. Each getter
        /// performs its own lookup, so if resourceCulture changes between two reads, the captions
        /// shown side by side can come from different cultures.
        /// </summary>
        public static string BingGeocoderConfidenceHighCaption {
            get {
                return ResourceManager.GetString("BingGeocoderConfidenceHighCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup is case-sensitive unless the manager's IgnoreCase flag is set. This key has
        /// to match the stored entry's name character for character, or the getter returns null.
        /// </summary>
        public static string BingGeocoderConfidenceLowCaption {
            get {
                return ResourceManager.GetString("BingGeocoderConfidenceLowCaption", resourceCulture);
            }
        }

        public static string BingGeocoderConfidenceMediumCaption {
            get {
                return ResourceManager.GetString("BingGeocoderConfidenceMediumCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The "Unknown" caption is just another stored string. Nothing here maps a missing or
        /// unexpected confidence value onto it.
        /// </summary>
        public static string BingGeocoderConfidenceUnknownCaption {
            get {
                return ResourceManager.GetString("BingGeocoderConfidenceUnknownCaption", resourceCulture);
            }
        }

        /// <summary>
        /// There is no setter and no backing field, so this text can change only through the
        /// resource data, never at run time through the property.
        /// </summary>
        public static string BlankCaption {
            get {
                return ResourceManager.GetString("BlankCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This is one of three arrival/departure method captions. They are separate entries, so
        /// translating one does not affect the others.
        /// </summary>
        public static string BreakArrivalDepartureMethodAccordingToSequenceCaption {
            get {
                return ResourceManager.GetString("BreakArrivalDepartureMethodAccordingToSequenceCaption", resourceCulture);
            }
        }

        public static string BreakArrivalDepartureMethodBestFitCaption {
            get {
                return ResourceManager.GetString("BreakArrivalDepartureMethodBestFitCaption", resourceCulture);
            }
        }

        public static string BreakArrivalDepartureMethodOnDutyStatusChangedCaption {
            get {
                return ResourceManager.GetString("BreakArrivalDepartureMethodOnDutyStatusChangedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike most neighbours, this key has no Title or Caption suffix. The lookup treats it
        /// the same way, because only the literal key string matters.
        /// </summary>
        public static string BreakStop {
            get {
                return ResourceManager.GetString("BreakStop", resourceCulture);
            }
        }

        /// <summary>
        /// The break template titles below are independent lookups. Renaming a property is harmless
        /// as long as its key string stays unchanged, because the string, not the property name,
        /// selects the entry.
        /// </summary>
        public static string BreakTemplateBreakLengthTitle {
            get {
                return ResourceManager.GetString("BreakTemplateBreakLengthTitle", resourceCulture);
            }
        }

        public static string BreakTemplateConsideredTimeTitle {
            get {
                return ResourceManager.GetString("BreakTemplateConsideredTimeTitle", resourceCulture);
            }
        }

        public static string BreakTemplatePaidTitle {
            get {
                return ResourceManager.GetString("BreakTemplatePaidTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Keys ending in EnumCaption are fetched exactly like plain captions. Nothing in this
        /// getter ties the text to an enum member.
        /// </summary>
        public static string BreakTemplatePlacementRuleAfterClosestStopToThresholdEnumCaption {
            get {
                return ResourceManager.GetString("BreakTemplatePlacementRuleAfterClosestStopToThresholdEnumCaption", resourceCulture);
            }
        }

        public static string BreakTemplatePlacementRuleAfterStopBeforeThresholdEnumCaption {
            get {
                return ResourceManager.GetString("BreakTemplatePlacementRuleAfterStopBeforeThresholdEnumCaption", resourceCulture);
            }
        }

        public static string BreakTemplatePlacementTitle {
            get {
                return ResourceManager.GetString("BreakTemplatePlacementTitle", resourceCulture);
            }
        }

        public static string BreakTemplateRecurringTitle {
            get {
                return ResourceManager.GetString("BreakTemplateRecurringTitle", resourceCulture);
            }
        }

        public static string BreakTemplateSpanStartTitle {
            get {
                return ResourceManager.GetString("BreakTemplateSpanStartTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This and the next caption share a prefix but share no logic. Each fetches its own entry,
        /// and either can be missing without affecting the other.
        /// </summary>
        public static string BreakTemplateSpanStartTypeBeginningOfRouteEnumCaption {
            get {
                return ResourceManager.GetString("BreakTemplateSpanStartTypeBeginningOfRouteEnumCaption", resourceCulture);
            }
        }

        public static string BreakTemplateSpanStartTypeLastBreakEnumCaption {
            get {
                return ResourceManager.GetString("BreakTemplateSpanStartTypeLastBreakEnumCaption", resourceCulture);
            }
        }

        public static string BreakTemplateTargetSpanTitle {
            get {
                return ResourceManager.GetString("BreakTemplateTargetSpanTitle", resourceCulture);
            }
        }

        public static string BreakTemplateTitle {
            get {
                return ResourceManager.GetString("BreakTemplateTitle", resourceCulture);
            }
        }

        public static string BuddyEquipmentTitle {
            get {
                return ResourceManager.GetString("BuddyEquipmentTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Caption and Title keys for this concept are distinct entries and can hold different
        /// text. Code that needs one cannot substitute the other without possibly changing what
        /// users see.
        /// </summary>
        public static string BuildingDeliverySequenceCaption {
            get {
                return ResourceManager.GetString("BuildingDeliverySequenceCaption", resourceCulture);
            }
        }

        public static string BuildingDeliverySequenceTitle {
            get {
                return ResourceManager.GetString("BuildingDeliverySequenceTitle", resourceCulture);
            }
        }

        public static string BuildingDeliverySequenceViolationsMetricTitle {
            get {
                return ResourceManager.GetString("BuildingDeliverySequenceViolationsMetricTitle", resourceCulture);
            }
        }

        public static string BulkFixedHelperCaption {
            get {
                return ResourceManager.GetString("BulkFixedHelperCaption", resourceCulture);
            }
        }

        public static string BulkFixedNonHelperCaption {
            get {
                return ResourceManager.GetString("BulkFixedNonHelperCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The text comes back unformatted, and this getter supplies no arguments. If it is passed
        /// to string.Format, the caller must provide at least as many arguments as the stored text
        /// has numbered placeholders, otherwise a FormatException is thrown.
        /// </summary>
        public static string BulkThresholdSizeTitleFormat {
            get {
                return ResourceManager.GetString("BulkThresholdSizeTitleFormat", resourceCulture);
            }
        }

        public static string BulkThresholdTitle {
            get {
                return ResourceManager.GetString("BulkThresholdTitle", resourceCulture);
            }
        }

        public static string BulkVariableHelperCaption {
            get {
                return ResourceManager.GetString("BulkVariableHelperCaption", resourceCulture);
            }
        }

        public static string BulkVariableNonHelperCaption {
            get {
                return ResourceManager.GetString("BulkVariableNonHelperCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The value is whatever string the resources hold for this key. If the entry exists but
        /// holds a non-string object, GetString throws InvalidOperationException instead of
        /// returning it.
        /// </summary>
        public static string BunkHeater {
            get {
                return ResourceManager.GetString("BunkHeater", resourceCulture);
            }
        }

        /// <summary>
        /// Plural and singular titles are separate entries. No pluralization rule is applied here,
        /// so each language's resources must define both.
        /// </summary>
        public static string BusinessUnitEntityTitlePlural {
            get {
                return ResourceManager.GetString("BusinessUnitEntityTitlePlural", resourceCulture);
            }
        }

        public static string BusinessUnitEntityTitleSingular {
            get {
                return ResourceManager.GetString("BusinessUnitEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// GetObject returns object. The hard cast throws InvalidCastException if the stored entry
        /// is some other type, while a missing entry gives null, which the cast passes through
        /// unchanged.
        /// </summary>
        public static System.Drawing.Bitmap BusinessUnitIconImageSmall {
            get {
                // resourceCulture is passed here too, so a culture-specific image, where one
                // exists, overrides the neutral image.
                object obj = ResourceManager.GetObject("BusinessUnitIconImageSmall", resourceCulture);
                // A direct cast is used instead of "as". A wrongly typed entry fails loudly at
                // this line instead of becoming a silent null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string BusinessUnitRegionEntityTitlePlural {
            get {
                return ResourceManager.GetString("BusinessUnitRegionEntityTitlePlural", resourceCulture);
            }
        }

        public static string BusinessUnitRegionEntityTitleSingular {
            get {
                return ResourceManager.GetString("BusinessUnitRegionEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// This follows the same pattern as the business unit icon above. The image is read from
        /// resources on every access, and the getter does not hold on to the returned object.
        /// </summary>
        public static System.Drawing.Bitmap BusinessUnitRegionIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("BusinessUnitRegionIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Although it is named as an identifier, this value is fetched per culture like any
        /// caption. A localized resource set that defines this key would give a different
        /// identifier under that culture.
        /// </summary>
        public static string BusinessUnitsButtonIdentifier {
            get {
                return ResourceManager.GetString("BusinessUnitsButtonIdentifier", resourceCulture);
            }
        }

        /// <summary>
        /// This is the display title that pairs with the identifier above. The two are independent
        /// keys, so changing one never changes the other.
        /// </summary>
        public static string BusinessUnitsButtonTitle {
            get {
                return ResourceManager.GetString("BusinessUnitsButtonTitle", resourceCulture);
            }
        }

        public static string BusinessUnitTitle {
            get {
                return ResourceManager.GetString("BusinessUnitTitle", resourceCulture);
            }
        }

        public static string BusinessWeekTitle {
            get {
                return ResourceManager.GetString("BusinessWeekTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The hour count appears only in the key name. Nothing here turns it into a duration, so
        /// the numeric limit must be kept elsewhere in step with this text.
        /// </summary>
        public static string CachedLoginTimeLimit0HoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit0HoursCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps its lowercase "hours" exactly as written. Because lookup is case-sensitive
        /// by default, changing only the case would make this getter return null unless IgnoreCase
        /// is enabled.
        /// </summary>
        public static string CachedLoginTimeLimit14hoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit14hoursCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Each cached-login caption is fetched independently. Adding a new limit needs both a new
        /// resource entry and a new property with a matching key.
        /// </summary>
        public static string CachedLoginTimeLimit168HoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit168HoursCaption", resourceCulture);
            }
        }

        public static string CachedLoginTimeLimit192HoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit192HoursCaption", resourceCulture);
            }
        }

        public static string CachedLoginTimeLimit24HoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit24HoursCaption", resourceCulture);
            }
        }

        public static string CachedLoginTimeLimit36HoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit36HoursCaption", resourceCulture);
            }
        }

        public static string CachedLoginTimeLimit48HoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit48HoursCaption", resourceCulture);
            }
        }

        public static string CachedLoginTimeLimit96HoursCaption {
            get {
                return ResourceManager.GetString("CachedLoginTimeLimit96HoursCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This returns only a label. The getter performs no time calculation despite its name.
        /// </summary>
        public static string CalculatedOpenCloseTimeTitle {
            get {
                return ResourceManager.GetString("CalculatedOpenCloseTimeTitle", resourceCulture);
            }
        }

        public static string CalculatedServiceWindowsTitle {
            get {
                return ResourceManager.GetString("CalculatedServiceWindowsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The message text is returned as stored. Any values it mentions are not substituted here.
        /// </summary>
        public static string CameraAssignedToEquipment {
            get {
                return ResourceManager.GetString("CameraAssignedToEquipment", resourceCulture);
            }
        }

        public static string CameraPasswordTitle {
            get {
                return ResourceManager.GetString("CameraPasswordTitle", resourceCulture);
            }
        }

        public static string CanadianRegistrationNumberTitle {
            get {
                return ResourceManager.GetString("CanadianRegistrationNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// CanceledCaption and CancelledTitle below are distinct keys with different spellings.
        /// Each spelling must be kept exactly, or its own lookup fails.
        /// </summary>
        public static string CanceledCaption {
            get {
                return ResourceManager.GetString("CanceledCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This image follows the same GetObject-and-cast path as the other icons. An entry of
        /// another type here throws on the cast.
        /// </summary>
        public static System.Drawing.Bitmap CancelledServiceableStopIconImage {
            get {
                object obj = ResourceManager.GetObject("CancelledServiceableStopIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string CancelledTitle {
            get {
                return ResourceManager.GetString("CancelledTitle", resourceCulture);
            }
        }

        public static string CannedTextMessageEntityTitlePlural {
            get {
                return ResourceManager.GetString("CannedTextMessageEntityTitlePlural", resourceCulture);
            }
        }

        public static string CannedTextMessageEntityTitleSingular {
            get {
                return ResourceManager.GetString("CannedTextMessageEntityTitleSingular", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap CannedTextMessageIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("CannedTextMessageIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This error text is only fetched. The getter does not check or enforce the region rule
        /// its name describes.
        /// </summary>
        public static string CannotAddChildToRegionWithRegionBasedEntities {
            get {
                return ResourceManager.GetString("CannotAddChildToRegionWithRegionBasedEntities", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the next differ only by "RootOr". They are separate entries, and callers
        /// pick one by key.
        /// </summary>
        public static string CannotAddMultipleRootOrTopLevelComplianceRegionsError {
            get {
                return ResourceManager.GetString("CannotAddMultipleRootOrTopLevelComplianceRegionsError", resourceCulture);
            }
        }

        public static string CannotAddMultipleTopLevelComplianceRegionsError {
            get {
                return ResourceManager.GetString("CannotAddMultipleTopLevelComplianceRegionsError", resourceCulture);
            }
        }

        public static string CannotAddRegionToItselfOrItsDescendant {
            get {
                return ResourceManager.GetString("CannotAddRegionToItselfOrItsDescendant", resourceCulture);
            }
        }

        /// <summary>
        /// Compliance error messages come back as plain strings. No exception is raised by reading
        /// them, whatever condition they describe.
        /// </summary>
        public static string CannotAlterAutoCapturedVinComplianceError {
            get {
                return ResourceManager.GetString("CannotAlterAutoCapturedVinComplianceError", resourceCulture);
            }
        }

        public static string CannotAlterEldVehicleComplianceError {
            get {
                return ResourceManager.GetString("CannotAlterEldVehicleComplianceError", resourceCulture);
            }
        }

        public static string CannotAlterEquipmentTypePowerUnitWithComplianceEnabledError {
            get {
                return ResourceManager.GetString("CannotAlterEquipmentTypePowerUnitWithComplianceEnabledError", resourceCulture);
            }
        }

        public static string CannotAssignInUseTelematicsDeviceToEquipmentError {
            get {
                return ResourceManager.GetString("CannotAssignInUseTelematicsDeviceToEquipmentError", resourceCulture);
            }
        }

        /// <summary>
        /// The uniqueness named in the key is not tested here. This property only supplies the
        /// message text.
        /// </summary>
        public static string CannotAssignNonUniqueVINToEquipmentError {
            get {
                return ResourceManager.GetString("CannotAssignNonUniqueVINToEquipmentError", resourceCulture);
            }
        }

        public static string CannotAssignNonUniqueQuavitecTrailerLicensePlateError {
            get {
                return ResourceManager.GetString("CannotAssignNonUniqueQuavitecTrailerLicensePlateError", resourceCulture);
            }
        }

        /// <summary>
        /// This returns text only. It performs no emptiness check on any value.
        /// </summary>
        public static string CannotBeEmpty {
            get {
                return ResourceManager.GetString("CannotBeEmpty", resourceCulture);
            }
        }

        public static string CannotChangeTopLevelComplianceRegionIdentifierError {
            get {
                return ResourceManager.GetString("CannotChangeTopLevelComplianceRegionIdentifierError", resourceCulture);
            }
        }

        public static string CannotDeleteAssignedRecurringOrder {
            get {
                return ResourceManager.GetString("CannotDeleteAssignedRecurringOrder", resourceCulture);
            }
        }

        public static string CannotDeleteParentRegionError {
            get {
                return ResourceManager.GetString("CannotDeleteParentRegionError", resourceCulture);
            }
        }

        public static string CannotDeleteRegionWithActiveWorkersError {
            get {
                return ResourceManager.GetString("CannotDeleteRegionWithActiveWorkersError", resourceCulture);
            }
        }

        /// <summary>
        /// The digit in this key is part of the literal name. It is not a parameter, and the lookup
        /// does not substitute anything into it.
        /// </summary>
        public static string CannotDeleteRootRegionWith0ChildError {
            get {
                return ResourceManager.GetString("CannotDeleteRootRegionWith0ChildError", resourceCulture);
            }
        }

        public static string CannotDeleteTopLevelComplianceRegionError {
            get {
                return ResourceManager.GetString("CannotDeleteTopLevelComplianceRegionError", resourceCulture);
            }
        }

        /// <summary>
        /// Like the icon getters, this throws InvalidCastException if the stored object is not a
        /// Bitmap. A missing entry yields null.
        /// </summary>
        public static System.Drawing.Bitmap CannotDropImage {
            get {
                object obj = ResourceManager.GetObject("CannotDropImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The empty-or-null condition in this key is not evaluated here. Reading the property
        /// never inspects any address list.
        /// </summary>
        public static string CannotGeocodeEmptyOrNullAddressListError {
            get {
                return ResourceManager.GetString("CannotGeocodeEmptyOrNullAddressListError", resourceCulture);
            }
        }

        /// <summary>
        /// The message is fetched, but no duplicate detection happens in this getter.
        /// </summary>
        public static string CannotHaveDupes {
            get {
                return ResourceManager.GetString("CannotHaveDupes", resourceCulture);
            }
        }

        public static string CannotManageRegionVisibilityError {
            get {
                return ResourceManager.GetString("CannotManageRegionVisibilityError", resourceCulture);
            }
        }

        public static string CannotModifyRecipientsWithoutBusinessDisplayName {
            get {
                return ResourceManager.GetString("CannotModifyRecipientsWithoutBusinessDisplayName", resourceCulture);
            }
        }

        public static string CannotMoveLastChildOfRootRegionError {
            get {
                return ResourceManager.GetString("CannotMoveLastChildOfRootRegionError", resourceCulture);
            }
        }

        public static string CannotMoveRootRegionFromTopError {
            get {
                return ResourceManager.GetString("CannotMoveRootRegionFromTopError", resourceCulture);
            }
        }

        /// <summary>
        /// This is an ordinary string lookup. Reading the error text does not attempt to obtain any
        /// provider.
        /// </summary>
        public static string CannotObtainRoutenetDataProviderError {
            get {
                return ResourceManager.GetString("CannotObtainRoutenetDataProviderError", resourceCulture);
            }
        }

        public static string CannotPersistEmptyListError {
            get {
                return ResourceManager.GetString("CannotPersistEmptyListError", resourceCulture);
            }
        }

        public static string CannotSetEldVehicleInAobrdModeComplianceError {
            get {
                return ResourceManager.GetString("CannotSetEldVehicleInAobrdModeComplianceError", resourceCulture);
            }
        }

        public static string CannotUseMultipleBusinessUnitsWithCompliance {
            get {
                return ResourceManager.GetString("CannotUseMultipleBusinessUnitsWithCompliance", resourceCulture);
            }
        }

        /// <summary>
        /// The Percent and plain threshold titles are two entries. Nothing here converts between
        /// percentage and absolute forms.
        /// </summary>
        public static string CapacityReloadThresholdPercentTitle {
            get {
                return ResourceManager.GetString("CapacityReloadThresholdPercentTitle", resourceCulture);
            }
        }

        public static string CapacityReloadThresholdTitle {
            get {
                return ResourceManager.GetString("CapacityReloadThresholdTitle", resourceCulture);
            }
        }

        public static string CapacityTitle {
            get {
                return ResourceManager.GetString("CapacityTitle", resourceCulture);
            }
        }

        public static string CarbonFactorTitle {
            get {
                return ResourceManager.GetString("CarbonFactorTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This icon is read per culture, like the others. With no culture-specific version, the
        /// neutral image is returned.
        /// </summary>
        public static System.Drawing.Bitmap CarrierIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("CarrierIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string CarrierNameTitle {
            get {
                return ResourceManager.GetString("CarrierNameTitle", resourceCulture);
            }
        }

        public static string CarrierTitlePlural {
            get {
                return ResourceManager.GetString("CarrierTitlePlural", resourceCulture);
            }
        }

        public static string CarrierTitleSingular {
            get {
                return ResourceManager.GetString("CarrierTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// The confirmation message is returned verbatim. Any prompt or decision built around it
        /// lies outside this getter.
        /// </summary>
        public static string CascadeSessionLinkedToDifferentStrategicConfirmationMessage {
            get {
                return ResourceManager.GetString("CascadeSessionLinkedToDifferentStrategicConfirmationMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The three category alias titles differ only by the digit in the key. Adding a fourth
        /// category needs a matching new entry and property.
        /// </summary>
        public static string Category1AliasTitle {
            get {
                return ResourceManager.GetString("Category1AliasTitle", resourceCulture);
            }
        }

        public static string Category2AliasTitle {
            get {
                return ResourceManager.GetString("Category2AliasTitle", resourceCulture);
            }
        }

        public static string Category3AliasTitle {
            get {
                return ResourceManager.GetString("Category3AliasTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The country and state requirement messages are separate entries. Neither getter
        /// validates anything.
        /// </summary>
        public static string CdlIssuingCountryIsRequiredError {
            get {
                return ResourceManager.GetString("CdlIssuingCountryIsRequiredError", resourceCulture);
            }
        }

        public static string CdlIssuingStateIsRequiredError {
            get {
                return ResourceManager.GetString("CdlIssuingStateIsRequiredError", resourceCulture);
            }
        }

        public static string CdlNumberAlreadyExistsError {
            get {
                return ResourceManager.GetString("CdlNumberAlreadyExistsError", resourceCulture);
            }
        }

        /// <summary>
        /// This is a caption string. The boundaries named in the key are not drawn or computed
        /// here.
        /// </summary>
        public static string CellBoundariesCaption {
            get {
                return ResourceManager.GetString("CellBoundariesCaption", resourceCulture);
            }
        }

        public static string CellEntityTitlePlural {
            get {
                return ResourceManager.GetString("CellEntityTitlePlural", resourceCulture);
            }
        }

        public static string CellEntityTitleSingular {
            get {
                return ResourceManager.GetString("CellEntityTitleSingular", resourceCulture);
            }
        }

        public static string CellEquipmentTypeRestrictionsCaption {
            get {
                return ResourceManager.GetString("CellEquipmentTypeRestrictionsCaption", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap CellIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("CellIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Any placeholders in the stored description are left unfilled. The getter returns the
        /// template itself.
        /// </summary>
        public static string CellMapDescriptionFormat {
            get {
                return ResourceManager.GetString("CellMapDescriptionFormat", resourceCulture);
            }
        }

        public static string CellSetEntityTitlePlural {
            get {
                return ResourceManager.GetString("CellSetEntityTitlePlural", resourceCulture);
            }
        }

        public static string CellSetEntityTitleSingular {
            get {
                return ResourceManager.GetString("CellSetEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// This is the cell set icon, distinct from the cell icon above. A shared image would still
        /// need two entries under these two keys.
        /// </summary>
        public static System.Drawing.Bitmap CellSetIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("CellSetIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Each charging status caption is its own lookup. No status value is mapped to a caption
        /// here.
        /// </summary>
        public static string ChargingStatusChargingCaption {
            get {
                return ResourceManager.GetString("ChargingStatusChargingCaption", resourceCulture);
            }
        }

        public static string ChargingStatusFullCaption {
            get {
                return ResourceManager.GetString("ChargingStatusFullCaption", resourceCulture);
            }
        }

        public static string ChargingStatusNotChargingCaption {
            get {
                return ResourceManager.GetString("ChargingStatusNotChargingCaption", resourceCulture);
            }
        }

        public static string ChargingStatusUnknownCaption {
            get {
                return ResourceManager.GetString("ChargingStatusUnknownCaption", resourceCulture);
            }
        }

        public static string CityTitle {
            get {
                return ResourceManager.GetString("CityTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The "None" caption is simply another stored string, not a null or empty default produced
        /// by code.
        /// </summary>
        public static string ClientOrderTypeNoneCaption {
            get {
                return ResourceManager.GetString("ClientOrderTypeNoneCaption", resourceCulture);
            }
        }

        public static string ClientOrderTypeSimpleCaption {
            get {
                return ResourceManager.GetString("ClientOrderTypeSimpleCaption", resourceCulture);
            }
        }

        public static string ClientOrderTypeTransferCaption {
            get {
                return ResourceManager.GetString("ClientOrderTypeTransferCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The size in the key name is not enforced. The bitmap is returned as stored, without
        /// resizing or checking its dimensions.
        /// </summary>
        public static System.Drawing.Bitmap ClientUserIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("ClientUserIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ClientUserPreferenceEntityTitlePlural {
            get {
                return ResourceManager.GetString("ClientUserPreferenceEntityTitlePlural", resourceCulture);
            }
        }

        public static string ClientUserPreferenceEntityTitleSingular {
            get {
                return ResourceManager.GetString("ClientUserPreferenceEntityTitleSingular", resourceCulture);
            }
        }

        public static string CloseTimeTitle {
            get {
                return ResourceManager.GetString("CloseTimeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The color text is returned unformatted. Whoever formats it must supply arguments
        /// matching its placeholders.
        /// </summary>
        public static string ColorFormat {
            get {
                return ResourceManager.GetString("ColorFormat", resourceCulture);
            }
        }

        public static string ColorTitle {
            get {
                return ResourceManager.GetString("ColorTitle", resourceCulture);
            }
        }

        public static string CombineOrdersTitle {
            get {
                return ResourceManager.GetString("CombineOrdersTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The combine-orders messages are separate entries. Reading one does not check whether the
        /// orders' dates or other fields differ.
        /// </summary>
        public static string CombineOrdersWithDifferentBeginDate {
            get {
                return ResourceManager.GetString("CombineOrdersWithDifferentBeginDate", resourceCulture);
            }
        }

        public static string CombineOrdersWithDifferentEndDate {
            get {
                return ResourceManager.GetString("CombineOrdersWithDifferentEndDate", resourceCulture);
            }
        }

        public static string CombineOrdersWithDifferentLineItemTypesTitle {
            get {
                return ResourceManager.GetString("CombineOrdersWithDifferentLineItemTypesTitle", resourceCulture);
            }
        }

        public static string CombineOrdersWithDifferentOrderClassTitle {
            get {
                return ResourceManager.GetString("CombineOrdersWithDifferentOrderClassTitle", resourceCulture);
            }
        }

        public static string CombineOrdersWithDifferentSelectorTitle {
            get {
                return ResourceManager.GetString("CombineOrdersWithDifferentSelectorTitle", resourceCulture);
            }
        }

        public static string CombineOrdersWithDifferentTimeWindowsTitle {
            get {
                return ResourceManager.GetString("CombineOrdersWithDifferentTimeWindowsTitle", resourceCulture);
            }
        }

        public static string CombineOrdersWithDifferentUrgency {
            get {
                return ResourceManager.GetString("CombineOrdersWithDifferentUrgency", resourceCulture);
            }
        }

        public static string CommercialRoadsRestrictedTitle {
            get {
                return ResourceManager.GetString("CommercialRoadsRestrictedTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This caption is independent of the compartment capacity values it labels. Nothing
        /// numeric is read here.
        /// </summary>
        public static string CompartmentCapacityCaption {
            get {
                return ResourceManager.GetString("CompartmentCapacityCaption", resourceCulture);
            }
        }

        public static string CompartmentContentsEntityTitlePlural {
            get {
                return ResourceManager.GetString("CompartmentContentsEntityTitlePlural", resourceCulture);
            }
        }

        public static string CompartmentContentsEntityTitleSingular {
            get {
                return ResourceManager.GetString("CompartmentContentsEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// The overflow caption is fetched like any other text. No overflow condition is detected
        /// by this getter.
        /// </summary>
        public static string CompartmentContentsOverflowCaption {
            get {
                return ResourceManager.GetString("CompartmentContentsOverflowCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Despite the name, this property returns a Bitmap, not text. Assigning it to a string
        /// does not compile, and a non-Bitmap entry throws on the cast.
        /// </summary>
        public static System.Drawing.Bitmap CompartmentType {
            get {
                object obj = ResourceManager.GetObject("CompartmentType", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This is the plural entity title for the compartment type, read independently of the
        /// image entry of similar name above.
        /// </summary>
        public static string CompartmentTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("CompartmentTypeEntityTitlePlural", resourceCulture);
            }
        }

        public static string CompartmentTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("CompartmentTypeEntityTitleSingular", resourceCulture);
            }
        }

        public static string CompartmentTypeTitle {
            get {
                return ResourceManager.GetString("CompartmentTypeTitle", resourceCulture);
            }
        }

        public static string CompletedRoutesCaption {
            get {
                return ResourceManager.GetString("CompletedRoutesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The Date, LocalDate, Local and plain completion-time titles are four separate entries.
        /// No time zone conversion or date formatting happens here.
        /// </summary>
        public static string CompleteTimeDateTitle {
            get {
                return ResourceManager.GetString("CompleteTimeDateTitle", resourceCulture);
            }
        }

        public static string CompleteTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("CompleteTimeLocalDateTitle", resourceCulture);
            }
        }

        public static string CompleteTimeLocalTitle {
            get {
                return ResourceManager.GetString("CompleteTimeLocalTitle", resourceCulture);
            }
        }

        public static string CompleteTimeTitle {
            get {
                return ResourceManager.GetString("CompleteTimeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The requirement message is returned without checking whether a country has been set.
        /// </summary>
        public static string ComplianceCountryIsRequiredError {
            get {
                return ResourceManager.GetString("ComplianceCountryIsRequiredError", resourceCulture);
            }
        }

        public static string ComplianceCountryTitle {
            get {
                return ResourceManager.GetString("ComplianceCountryTitle", resourceCulture);
            }
        }

        public static string ComplianceEntityTypeTitle {
            get {
                return ResourceManager.GetString("ComplianceEntityTypeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The trailer and vehicle names and their messages are distinct keys. A maintainer adding
        /// a compliance entity type must add both its name and message entries.
        /// </summary>
        public static string ComplianceEntityTypeTrailer {
            get {
                return ResourceManager.GetString("ComplianceEntityTypeTrailer", resourceCulture);
            }
        }

        public static string ComplianceEntityTypeTrailerMessage {
            get {
                return ResourceManager.GetString("ComplianceEntityTypeTrailerMessage", resourceCulture);
            }
        }

        public static string ComplianceEntityTypeUnknownMessage {
            get {
                return ResourceManager.GetString("ComplianceEntityTypeUnknownMessage", resourceCulture);
            }
        }

        public static string ComplianceEntityTypeVehicle {
            get {
                return ResourceManager.GetString("ComplianceEntityTypeVehicle", resourceCulture);
            }
        }

        public static string ComplianceEntityTypeVehicleMessage {
            get {
                return ResourceManager.GetString("ComplianceEntityTypeVehicleMessage", resourceCulture);
            }
        }

        public static string ComplianceStateIsRequiredError {
            get {
                return ResourceManager.GetString("ComplianceStateIsRequiredError", resourceCulture);
            }
        }

        public static string ComplianceStateTitle {
            get {
                return ResourceManager.GetString("ComplianceStateTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This only yields message text. It does not detect or signal a concurrency conflict
        /// itself.
        /// </summary>
        public static string ConcurrencyViolationError {
            get {
                return ResourceManager.GetString("ConcurrencyViolationError", resourceCulture);
            }
        }

        /// <summary>
        /// The text is fetched like any caption. Hiding any costs is not done by this getter.
        /// </summary>
        public static string ConfidentialCostsHidden {
            get {
                return ResourceManager.GetString("ConfidentialCostsHidden", resourceCulture);
            }
        }

        public static string ConsiderDepotOpenCloseTimes {
            get {
                return ResourceManager.GetString("ConsiderDepotOpenCloseTimes", resourceCulture);
            }
        }

        public static string ConsiderRegionRestrictedOperatingTimes {
            get {
                return ResourceManager.GetString("ConsiderRegionRestrictedOperatingTimes", resourceCulture);
            }
        }

        public static string ConsiderSizeTitle {
            get {
                return ResourceManager.GetString("ConsiderSizeTitle", resourceCulture);
            }
        }

        public static string ConsigneeHistoryTitle {
            get {
                return ResourceManager.GetString("ConsigneeHistoryTitle", resourceCulture);
            }
        }

        public static string ConsigneeTitle {
            get {
                return ResourceManager.GetString("ConsigneeTitle", resourceCulture);
            }
        }

        public static string ConstraintViolationError {
            get {
                return ResourceManager.GetString("ConstraintViolationError", resourceCulture);
            }
        }

        public static string ContactFirstNameTitle {
            get {
                return ResourceManager.GetString("ContactFirstNameTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is a stored template returned as is. The contact fields it combines must be
        /// supplied by whoever formats it.
        /// </summary>
        public static string ContactFormat {
            get {
                return ResourceManager.GetString("ContactFormat", resourceCulture);
            }
        }

        public static string ContactLastNameTitle {
            get {
                return ResourceManager.GetString("ContactLastNameTitle", resourceCulture);
            }
        }

        public static string ContactMiddleNameTitle {
            get {
                return ResourceManager.GetString("ContactMiddleNameTitle", resourceCulture);
            }
        }

        public static string ContactNumberCaption {
            get {
                return ResourceManager.GetString("ContactNumberCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The number format text is separate from the ContactNumberCaption label above, and the
        /// two can be localized independently.
        /// </summary>
        public static string ContactNumberFormat {
            get {
                return ResourceManager.GetString("ContactNumberFormat", resourceCulture);
            }
        }

        public static string ContactTitle {
            get {
                return ResourceManager.GetString("ContactTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This and BeginsWithExpressionDescriptor are plain strings. Neither builds or evaluates
        /// an expression.
        /// </summary>
        public static string ContainsExpressionDescriptor {
            get {
                return ResourceManager.GetString("ContainsExpressionDescriptor", resourceCulture);
            }
        }

        /// <summary>
        /// The submenu title template is returned unformatted. A string.Format call with too few
        /// arguments for its placeholders throws FormatException.
        /// </summary>
        public static string ContextMenuSubMenuTitleFormat {
            get {
                return ResourceManager.GetString("ContextMenuSubMenuTitleFormat", resourceCulture);
            }
        }

        public static string CoolantTemperatureCaption {
            get {
                return ResourceManager.GetString("CoolantTemperatureCaption", resourceCulture);
            }
        }

        /// <summary>
        /// CoordinateFormat and CoordinateStringFormat further down are distinct keys. Each getter
        /// returns only its own entry.
        /// </summary>
        public static string CoordinateFormat {
            get {
                return ResourceManager.GetString("CoordinateFormat", resourceCulture);
            }
        }

        public static string CoordinateFormatDecimalDegreeCaption {
            get {
                return ResourceManager.GetString("CoordinateFormatDecimalDegreeCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The scaling in this key's name is not applied. The getter returns only the label text
        /// for that choice.
        /// </summary>
        public static string CoordinateFormatDecimalDegreeMultiplyMillionCaption {
            get {
                return ResourceManager.GetString("CoordinateFormatDecimalDegreeMultiplyMillionCaption", resourceCulture);
            }
        }

        public static string CoordinateFormatDecimalDegreeMultiplyTenThousandsCaption {
            get {
                return ResourceManager.GetString("CoordinateFormatDecimalDegreeMultiplyTenThousandsCaption", resourceCulture);
            }
        }

        public static string CoordinateFormatDegMinSecCaption {
            get {
                return ResourceManager.GetString("CoordinateFormatDegMinSecCaption", resourceCulture);
            }
        }

        public static string CoordinateFormatDegMinSecHsecCaption {
            get {
                return ResourceManager.GetString("CoordinateFormatDegMinSecHsecCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last of the coordinate format captions. Like the others, it is a label with
        /// no conversion logic behind it.
        /// </summary>
        public static string CoordinateFormatDegMinTenThousandsOfMinCaption {
            get {
                return ResourceManager.GetString("CoordinateFormatDegMinTenThousandsOfMinCaption", resourceCulture);
            }
        }

        public static string CoordinateStringFormat {
            get {
                return ResourceManager.GetString("CoordinateStringFormat", resourceCulture);
            }
        }

        /// <summary>
        /// This is read like every other caption, so a culture lacking this entry falls back
        /// through the parent cultures to the neutral text, or to null if none defines it.
        /// </summary>
        public static string CoordinateTitle {
            get {
                return ResourceManager.GetString("CoordinateTitle", resourceCulture);
            }
        }
    }
}
