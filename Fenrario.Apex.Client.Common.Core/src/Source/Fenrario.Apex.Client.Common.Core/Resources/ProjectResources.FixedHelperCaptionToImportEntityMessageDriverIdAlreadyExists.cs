/*
 * Exposes a block of localized client strings as static, read-only properties on ProjectResources,
 * one property per resource entry. Each getter passes a string key identical to its own name,
 * together with the shared resourceCulture, to ResourceManager.GetString, and returns the result
 * unchanged. Nothing is cached, combined or formatted here. Every read does a fresh lookup, so a
 * change to resourceCulture affects every later read at once. Any placeholders in the stored text
 * are left for the caller to fill. Members are grouped by shared name prefix, such as the geocode,
 * HOS, harsh-event and import-message families.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources {
    public partial class ProjectResources {
        
        /// <summary>
        /// The key is a string literal, not taken from the property name. Renaming this property
        /// with a refactoring tool leaves the lookup intact, while editing the literal alone points
        /// the getter at a different entry. The compiler does not catch a key with no matching
        /// entry; the problem only shows when the getter runs.
        /// </summary>
        public static string FixedHelperCaption {
            get {
                // resourceCulture is read on every call rather than captured once. Whatever
                // culture is set at the moment of the read decides the text, so reading before and
                // after it changes can give two different strings for the same property.
                return ResourceManager.GetString("FixedHelperCaption", resourceCulture);
            }
        }

        /// <summary>
        /// A separate key beside FixedHelperCaption. The two are looked up independently, so the
        /// text stored for one never changes what the other returns.
        /// </summary>
        public static string FixedNonHelperCaption {
            get {
                return ResourceManager.GetString("FixedNonHelperCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Titles and captions go through the same lookup. A suffix such as Title or Caption means
        /// nothing to the code beyond being part of the key text.
        /// </summary>
        public static string FixedReloadTimeTitle {
            get {
                return ResourceManager.GetString("FixedReloadTimeTitle", resourceCulture);
            }
        }

        public static string FixedRouteCostCaption {
            get {
                return ResourceManager.GetString("FixedRouteCostCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This is its own entry, not FixedRouteCostCaption joined with FixedHelperCaption. No
        /// string composition happens in this class, so changing either of those entries leaves
        /// this one as stored.
        /// </summary>
        public static string FixedRouteCostHelperCaption {
            get {
                return ResourceManager.GetString("FixedRouteCostHelperCaption", resourceCulture);
            }
        }

        public static string FixedServiceTimeTitle {
            get {
                return ResourceManager.GetString("FixedServiceTimeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The words in the name, including Minutes, take no part in conversion or validation. The
        /// getter only looks up the literal key as written and returns the stored text.
        /// </summary>
        public static string FleetViewMissedServiceWindowThresholdMinutesTitle {
            get {
                return ResourceManager.GetString("FleetViewMissedServiceWindowThresholdMinutesTitle", resourceCulture);
            }
        }

        public static string ForceBulkServiceTimeTitle {
            get {
                return ResourceManager.GetString("ForceBulkServiceTimeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The day name comes from the resource entry for the current resourceCulture, so it
        /// follows the translations stored with the project rather than any other day-name source.
        /// </summary>
        public static string FridayCaption {
            get {
                return ResourceManager.GetString("FridayCaption", resourceCulture);
            }
        }

        public static string FromDriverTitle {
            get {
                return ResourceManager.GetString("FromDriverTitle", resourceCulture);
            }
        }

        public static string FromPointsCaption {
            get {
                return ResourceManager.GetString("FromPointsCaption", resourceCulture);
            }
        }

        public static string FromSplitCaption {
            get {
                return ResourceManager.GetString("FromSplitCaption", resourceCulture);
            }
        }

        public static string FuelDrawCapacityTitle {
            get {
                return ResourceManager.GetString("FuelDrawCapacityTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returned unformatted. The number and order of arguments a caller must pass are set by
        /// the stored text, not by this getter. If the caller uses string.Format and supplies fewer
        /// arguments than the text references, the FormatException is raised at that call, not
        /// here.
        /// </summary>
        public static string FuelEconomyFormat {
            get {
                return ResourceManager.GetString("FuelEconomyFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Same contract as FuelEconomyFormat: any placeholders are filled by the caller. Two
        /// format entries with similar names are still independent keys, so they may expect
        /// different arguments.
        /// </summary>
        public static string FuelUsedValueDisplayFormat {
            get {
                return ResourceManager.GetString("FuelUsedValueDisplayFormat", resourceCulture);
            }
        }

        public static string FutureTimestampToleranceTitle {
            get {
                return ResourceManager.GetString("FutureTimestampToleranceTitle", resourceCulture);
            }
        }

        public static string GearPositionCaption {
            get {
                return ResourceManager.GetString("GearPositionCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Paired with GeneratedByTelematicsDeviceCaption below. This class holds no logic beyond
        /// the lookup, so choosing which of the two to show is left entirely to the caller.
        /// </summary>
        public static string GeneratedByMobileDeviceCaption {
            get {
                return ResourceManager.GetString("GeneratedByMobileDeviceCaption", resourceCulture);
            }
        }

        public static string GeneratedByTelematicsDeviceCaption {
            get {
                return ResourceManager.GetString("GeneratedByTelematicsDeviceCaption", resourceCulture);
            }
        }

        /// <summary>
        /// An error text fetched like any caption. Returning it does not raise or record anything;
        /// the caller decides how to present it.
        /// </summary>
        public static string GenerateRouteError {
            get {
                return ResourceManager.GetString("GenerateRouteError", resourceCulture);
            }
        }

        /// <summary>
        /// The GeocodeAccuracy entries from here through GeocodeAccuracyUnknownCaption give one
        /// caption per accuracy level. Rooftop and Street are each split into Exact, High, Medium
        /// and Low. Members appear in name order, so Low is listed before Medium, and position in
        /// the file implies no ranking of the levels.
        /// </summary>
        public static string GeocodeAccuracyCityCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyCityCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyNotApplicableCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyNotApplicableCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyPostalCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyPostalCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyPostalDetailCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyPostalDetailCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The four Rooftop captions run Exact, High, Low, Medium here purely by name. Any mapping
        /// from an accuracy value to one of these properties lives with the caller, not in this
        /// class.
        /// </summary>
        public static string GeocodeAccuracyRooftopExactCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopExactCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyRooftopHighCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopHighCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyRooftopLowCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopLowCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyRooftopMediumCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopMediumCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyStreetExactCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetExactCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyStreetHighCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetHighCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyStreetLowCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetLowCaption", resourceCulture);
            }
        }

        public static string GeocodeAccuracyStreetMediumCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetMediumCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The heading for the accuracy group sits among its captions only because of name order.
        /// It is an ordinary entry, fetched the same way as the rest.
        /// </summary>
        public static string GeocodeAccuracyTitle {
            get {
                return ResourceManager.GetString("GeocodeAccuracyTitle", resourceCulture);
            }
        }

        public static string GeocodeAccuracyUnknownCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyUnknownCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The attention-reason captions run from Ambiguous to Threshold, with
        /// GeocodeAttentionReasonTitle after them. As with the accuracy group, which caption
        /// matches which reason is decided by the caller's mapping, since this class only performs
        /// lookups.
        /// </summary>
        public static string GeocodeAttentionReasonAmbiguousCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonAmbiguousCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonCountryNotFoundCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonCountryNotFoundCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonCountryNotSupportedCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonCountryNotSupportedCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonGeocodeErrorCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonGeocodeErrorCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonMissingFieldsCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonMissingFieldsCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonNoMatchesCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonNoMatchesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The None reason has its own key like the others. A caller that maps a no-reason value to
        /// this property gets whatever text is stored under it for the current culture.
        /// </summary>
        public static string GeocodeAttentionReasonNoneCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonNoneCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonNoResponseCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonNoResponseCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonThresholdCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonThresholdCaption", resourceCulture);
            }
        }

        public static string GeocodeAttentionReasonTitle {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Seven GeocodeMethod entries follow: Auto, Interactive, GPS, None, Title, UserInteractive
        /// and UserSupplied. The GPS entry is placed after the two Geocoder ones by name, and the
        /// Title entry falls between the captions for the same reason.
        /// </summary>
        public static string GeocodeMethodGeocoderAutoCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodGeocoderAutoCaption", resourceCulture);
            }
        }

        public static string GeocodeMethodGeocoderInteractiveCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodGeocoderInteractiveCaption", resourceCulture);
            }
        }

        public static string GeocodeMethodGPSCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodGPSCaption", resourceCulture);
            }
        }

        public static string GeocodeMethodNoneCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodNoneCaption", resourceCulture);
            }
        }

        public static string GeocodeMethodTitle {
            get {
                return ResourceManager.GetString("GeocodeMethodTitle", resourceCulture);
            }
        }

        public static string GeocodeMethodUserInteractiveCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodUserInteractiveCaption", resourceCulture);
            }
        }

        public static string GeocodeMethodUserSuppliedCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodUserSuppliedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from GeocodeAccuracyNotApplicableCaption. Each key is looked up on its own, so
        /// editing one entry does not change the other. The underscore is part of this key text.
        /// </summary>
        public static string GeocodeSearchQuality_NotApplicable {
            get {
                return ResourceManager.GetString("GeocodeSearchQuality_NotApplicable", resourceCulture);
            }
        }

        /// <summary>
        /// Fetched through the same culture-dependent lookup as the display captions. Its value can
        /// therefore vary with resourceCulture like any other entry, and code that compares against
        /// it gets the value for the culture in force at that moment.
        /// </summary>
        public static string GetLatestFromProductionButtonIdentifier {
            get {
                return ResourceManager.GetString("GetLatestFromProductionButtonIdentifier", resourceCulture);
            }
        }

        /// <summary>
        /// The button title and the identifier above are two keys. Changing the title text for a
        /// culture leaves the identifier entry untouched.
        /// </summary>
        public static string GetLatestFromProductionButtonTitle {
            get {
                return ResourceManager.GetString("GetLatestFromProductionButtonTitle", resourceCulture);
            }
        }

        /// <summary>
        /// These four keys share a provider prefix and form a set apart from the GeocodeAccuracy
        /// captions above. Only the first of the four ends without Caption, which matters to any
        /// code that builds these keys from a pattern instead of calling the properties.
        /// </summary>
        public static string GoogleGeocoderAccuracyApproximate {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyApproximate", resourceCulture);
            }
        }

        public static string GoogleGeocoderAccuracyGeometricCenterCaption {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyGeometricCenterCaption", resourceCulture);
            }
        }

        public static string GoogleGeocoderAccuracyRangeInterpolationCaption {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyRangeInterpolationCaption", resourceCulture);
            }
        }

        public static string GoogleGeocoderAccuracyRoofTopCaption {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyRoofTopCaption", resourceCulture);
            }
        }

        /// <summary>
        /// A format entry. The values to insert are supplied by the caller, and how many there are
        /// is fixed by the stored text for each culture, which all need to agree.
        /// </summary>
        public static string GpsDistanceToLocationExceptionFormat {
            get {
                return ResourceManager.GetString("GpsDistanceToLocationExceptionFormat", resourceCulture);
            }
        }

        /// <summary>
        /// GPSGAP_Description, GpsGapExceptionFormat and GpsGapExceptionTitle are three distinct
        /// keys that differ in case and suffix. Each is reached only through its own literal.
        /// </summary>
        public static string GPSGAP_Description {
            get {
                return ResourceManager.GetString("GPSGAP_Description", resourceCulture);
            }
        }

        public static string GpsGapExceptionFormat {
            get {
                return ResourceManager.GetString("GpsGapExceptionFormat", resourceCulture);
            }
        }

        public static string GpsGapExceptionTitle {
            get {
                return ResourceManager.GetString("GpsGapExceptionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// GreaterThan and GreaterThanOrEqualTo are fetched separately. This class supplies only
        /// the words; no comparison is performed here.
        /// </summary>
        public static string GreaterThanExpressionDescriptor {
            get {
                return ResourceManager.GetString("GreaterThanExpressionDescriptor", resourceCulture);
            }
        }

        public static string GreaterThanOrEqualToExpressionDescriptor {
            get {
                return ResourceManager.GetString("GreaterThanOrEqualToExpressionDescriptor", resourceCulture);
            }
        }

        /// <summary>
        /// Each harsh event (acceleration, braking and cornering) uses the same three-key pattern:
        /// an upper-case _Description entry, an exception description format, and an exception
        /// title. A new event added alongside needs all three entries stored under the names its
        /// properties use.
        /// </summary>
        public static string HARSHACCELERATION_Description {
            get {
                return ResourceManager.GetString("HARSHACCELERATION_Description", resourceCulture);
            }
        }

        /// <summary>
        /// A format entry, so the caller fills in the event details. The two sibling entries for
        /// the same event are plain texts fetched independently of this one.
        /// </summary>
        public static string HarshAccelerationExceptionDesciptionFormat {
            get {
                return ResourceManager.GetString("HarshAccelerationExceptionDesciptionFormat", resourceCulture);
            }
        }

        public static string HarshAccelerationExceptionTitle {
            get {
                return ResourceManager.GetString("HarshAccelerationExceptionTitle", resourceCulture);
            }
        }

        public static string HARSHBRAKING_Description {
            get {
                return ResourceManager.GetString("HARSHBRAKING_Description", resourceCulture);
            }
        }

        public static string HarshBrakingExceptionDesciptionFormat {
            get {
                return ResourceManager.GetString("HarshBrakingExceptionDesciptionFormat", resourceCulture);
            }
        }

        public static string HarshBrakingExceptionTitle {
            get {
                return ResourceManager.GetString("HarshBrakingExceptionTitle", resourceCulture);
            }
        }

        public static string HARSHCORNERING_Description {
            get {
                return ResourceManager.GetString("HARSHCORNERING_Description", resourceCulture);
            }
        }

        public static string HarshCorneringExceptionDesciptionFormat {
            get {
                return ResourceManager.GetString("HarshCorneringExceptionDesciptionFormat", resourceCulture);
            }
        }

        public static string HarshCorneringExceptionTitle {
            get {
                return ResourceManager.GetString("HarshCorneringExceptionTitle", resourceCulture);
            }
        }

        public static string HasBeenDepartedFromTitle {
            get {
                return ResourceManager.GetString("HasBeenDepartedFromTitle", resourceCulture);
            }
        }

        public static string HasPassTemplateTitle {
            get {
                return ResourceManager.GetString("HasPassTemplateTitle", resourceCulture);
            }
        }

        public static string HasStopAlertsCaption {
            get {
                return ResourceManager.GetString("HasStopAlertsCaption", resourceCulture);
            }
        }

        public static string HazmatClassificationsTitle {
            get {
                return ResourceManager.GetString("HazmatClassificationsTitle", resourceCulture);
            }
        }

        public static string HeightTitle {
            get {
                return ResourceManager.GetString("HeightTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The menu titles use an underscore form. Since the property name and key match exactly,
        /// the underscores are part of the key, and the entry must be stored with them.
        /// </summary>
        public static string Help_Menu_Title {
            get {
                return ResourceManager.GetString("Help_Menu_Title", resourceCulture);
            }
        }

        public static string HelperTitle {
            get {
                return ResourceManager.GetString("HelperTitle", resourceCulture);
            }
        }

        public static string HighwayRamp {
            get {
                return ResourceManager.GetString("HighwayRamp", resourceCulture);
            }
        }

        public static string HorsepowerTitle {
            get {
                return ResourceManager.GetString("HorsepowerTitle", resourceCulture);
            }
        }

        /// <summary>
        /// HosDefaultRule and HosEnabledRules are separate entries. No list of rules is built or
        /// parsed here; the caller gets each text as stored.
        /// </summary>
        public static string HosDefaultRule {
            get {
                return ResourceManager.GetString("HosDefaultRule", resourceCulture);
            }
        }

        /// <summary>
        /// Separate captions exist for one comment and for two comments. No other count has an
        /// entry among these keys, so text for any other count has to come from elsewhere.
        /// </summary>
        public static string HosDriverDutyStatusNumberOfCommentsOneCommentCaption {
            get {
                return ResourceManager.GetString("HosDriverDutyStatusNumberOfCommentsOneCommentCaption", resourceCulture);
            }
        }

        public static string HosDriverDutyStatusNumberOfCommentsTwoCommentsCaption {
            get {
                return ResourceManager.GetString("HosDriverDutyStatusNumberOfCommentsTwoCommentsCaption", resourceCulture);
            }
        }

        public static string HosEnabledRules {
            get {
                return ResourceManager.GetString("HosEnabledRules", resourceCulture);
            }
        }

        public static string HosFleetNameCaption {
            get {
                return ResourceManager.GetString("HosFleetNameCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The five in-motion warning captions are listed 10, 15, 30, 5, 60 because members follow
        /// name text, where 5 sorts after 30. The digits are part of the key only and are never
        /// parsed, so each getter returns whatever text is stored, whatever number that text shows.
        /// </summary>
        public static string HosInMotionMobileWarningDurationSeconds10Caption {
            get {
                return ResourceManager.GetString("HosInMotionMobileWarningDurationSeconds10Caption", resourceCulture);
            }
        }

        public static string HosInMotionMobileWarningDurationSeconds15Caption {
            get {
                return ResourceManager.GetString("HosInMotionMobileWarningDurationSeconds15Caption", resourceCulture);
            }
        }

        public static string HosInMotionMobileWarningDurationSeconds30Caption {
            get {
                return ResourceManager.GetString("HosInMotionMobileWarningDurationSeconds30Caption", resourceCulture);
            }
        }

        public static string HosInMotionMobileWarningDurationSeconds5Caption {
            get {
                return ResourceManager.GetString("HosInMotionMobileWarningDurationSeconds5Caption", resourceCulture);
            }
        }

        public static string HosInMotionMobileWarningDurationSeconds60Caption {
            get {
                return ResourceManager.GetString("HosInMotionMobileWarningDurationSeconds60Caption", resourceCulture);
            }
        }

        /// <summary>
        /// Four manual time-adjustment options follow: BackwardForward, BackwardOnly, ForwardOnly
        /// and None. This class does not enforce any of them; it only supplies their captions.
        /// </summary>
        public static string HosManualTimeAdjustmentOfDutyStatusOptionsBackwardForwardCaption {
            get {
                return ResourceManager.GetString("HosManualTimeAdjustmentOfDutyStatusOptionsBackwardForwardCaption", resourceCulture);
            }
        }

        public static string HosManualTimeAdjustmentOfDutyStatusOptionsBackwardOnlyCaption {
            get {
                return ResourceManager.GetString("HosManualTimeAdjustmentOfDutyStatusOptionsBackwardOnlyCaption", resourceCulture);
            }
        }

        public static string HosManualTimeAdjustmentOfDutyStatusOptionsForwardOnlyCaption {
            get {
                return ResourceManager.GetString("HosManualTimeAdjustmentOfDutyStatusOptionsForwardOnlyCaption", resourceCulture);
            }
        }

        public static string HosManualTimeAdjustmentOfDutyStatusOptionsNoneCaption {
            get {
                return ResourceManager.GetString("HosManualTimeAdjustmentOfDutyStatusOptionsNoneCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The literal matches the property name exactly, including the upper-case prefix, so the
        /// resource entry must be stored under this same spelling to be found.
        /// </summary>
        public static string HOSOnDutyWithoutActivityExceptionTitle {
            get {
                return ResourceManager.GetString("HOSOnDutyWithoutActivityExceptionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Minute options run 10, 120, 15, 30, 5, 60, 90 in name order. For example, 120 sits
        /// between 10 and 15 because the second character 2 sorts before 5. The file order is not a
        /// numeric order.
        /// </summary>
        public static string HosOptionsDurationMinutes10Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationMinutes10Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationMinutes120Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationMinutes120Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationMinutes15Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationMinutes15Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationMinutes30Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationMinutes30Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationMinutes5Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationMinutes5Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationMinutes60Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationMinutes60Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationMinutes90Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationMinutes90Caption", resourceCulture);
            }
        }

        /// <summary>
        /// Twelve second-based options run from 120 to 450 in steps of 30. All are three digits
        /// long, so in this run name order matches numeric order.
        /// </summary>
        public static string HosOptionsDurationSeconds120Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds120Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds150Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds150Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds180Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds180Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds210Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds210Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds240Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds240Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds270Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds270Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds300Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds300Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds330Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds330Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds360Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds360Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds390Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds390Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds420Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds420Caption", resourceCulture);
            }
        }

        public static string HosOptionsDurationSeconds450Caption {
            get {
                return ResourceManager.GetString("HosOptionsDurationSeconds450Caption", resourceCulture);
            }
        }

        /// <summary>
        /// A caption for an unspecified option, kept apart from both duration families. It is not
        /// tied by key to any of them.
        /// </summary>
        public static string HosOptionsUnspecifiedCaption {
            get {
                return ResourceManager.GetString("HosOptionsUnspecifiedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Two shipping-ID method captions. Which one applies is decided by the caller, since this
        /// class selects nothing.
        /// </summary>
        public static string HosShippingIdMethodLoadIdCaption {
            get {
                return ResourceManager.GetString("HosShippingIdMethodLoadIdCaption", resourceCulture);
            }
        }

        public static string HosShippingIdMethodManifestRouteShipperCommodityCaption {
            get {
                return ResourceManager.GetString("HosShippingIdMethodManifestRouteShipperCommodityCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Short-haul distance captions are listed 10, 15, 20, 25, 5. The 5 entry comes last
        /// because names are compared as text, and the digits are never read as numbers.
        /// </summary>
        public static string HosShortHaulWarnDistanceMiles10Caption {
            get {
                return ResourceManager.GetString("HosShortHaulWarnDistanceMiles10Caption", resourceCulture);
            }
        }

        public static string HosShortHaulWarnDistanceMiles15Caption {
            get {
                return ResourceManager.GetString("HosShortHaulWarnDistanceMiles15Caption", resourceCulture);
            }
        }

        public static string HosShortHaulWarnDistanceMiles20Caption {
            get {
                return ResourceManager.GetString("HosShortHaulWarnDistanceMiles20Caption", resourceCulture);
            }
        }

        public static string HosShortHaulWarnDistanceMiles25Caption {
            get {
                return ResourceManager.GetString("HosShortHaulWarnDistanceMiles25Caption", resourceCulture);
            }
        }

        public static string HosShortHaulWarnDistanceMiles5Caption {
            get {
                return ResourceManager.GetString("HosShortHaulWarnDistanceMiles5Caption", resourceCulture);
            }
        }

        /// <summary>
        /// Placed among the Hos entries only by name order, with Host falling between HosShortHaul
        /// and HosUva. Its key shares nothing with theirs.
        /// </summary>
        public static string HostnameTitle {
            get {
                return ResourceManager.GetString("HostnameTitle", resourceCulture);
            }
        }

        public static string HosUvaMilesThresholdCaption {
            get {
                return ResourceManager.GetString("HosUvaMilesThresholdCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Three yard-move termination captions follow: Both, PowerCycle and Speed. No combination
        /// logic exists here; Both is a separate stored text, not the other two joined.
        /// </summary>
        public static string HosYardMoveTerminationOptionsBothCaption {
            get {
                return ResourceManager.GetString("HosYardMoveTerminationOptionsBothCaption", resourceCulture);
            }
        }

        public static string HosYardMoveTerminationOptionsPowerCycleCaption {
            get {
                return ResourceManager.GetString("HosYardMoveTerminationOptionsPowerCycleCaption", resourceCulture);
            }
        }

        public static string HosYardMoveTerminationOptionsSpeedCaption {
            get {
                return ResourceManager.GetString("HosYardMoveTerminationOptionsSpeedCaption", resourceCulture);
            }
        }

        public static string HourlyCostTitle {
            get {
                return ResourceManager.GetString("HourlyCostTitle", resourceCulture);
            }
        }

        /// <summary>
        /// A time format entry. The caller supplies the hour, minute and second values, and the
        /// stored text for each culture decides their order and punctuation.
        /// </summary>
        public static string HourMinuteSecondStringFormat {
            get {
                return ResourceManager.GetString("HourMinuteSecondStringFormat", resourceCulture);
            }
        }

        /// <summary>
        /// A separate entry from the hour-minute-second format, so changing one leaves the other
        /// unchanged.
        /// </summary>
        public static string HourMinuteStringFormat {
            get {
                return ResourceManager.GetString("HourMinuteStringFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Only the message text for a numeric identifier check. No validation runs in this getter.
        /// </summary>
        public static string IdentifierNumericValidation {
            get {
                return ResourceManager.GetString("IdentifierNumericValidation", resourceCulture);
            }
        }

        public static string IdentifierTitle {
            get {
                return ResourceManager.GetString("IdentifierTitle", resourceCulture);
            }
        }

        public static string IdlingFuelUsagePerHourTitle {
            get {
                return ResourceManager.GetString("IdlingFuelUsagePerHourTitle", resourceCulture);
            }
        }

        public static string IftaAccountNumberTitle {
            get {
                return ResourceManager.GetString("IftaAccountNumberTitle", resourceCulture);
            }
        }

        public static string IftaFederalIdNumberTitle {
            get {
                return ResourceManager.GetString("IftaFederalIdNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The IFTA option captions, NotFiled and Quarterly, are each looked up on their own key.
        /// Their order here follows their names.
        /// </summary>
        public static string IftaOptionsNotFiledCaption {
            get {
                return ResourceManager.GetString("IftaOptionsNotFiledCaption", resourceCulture);
            }
        }

        public static string IftaOptionsQuarterlyCaption {
            get {
                return ResourceManager.GetString("IftaOptionsQuarterlyCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The three ignition captions (Disabled, DisabledWithDerate and Enabled) and
        /// IgnitionStateChange are independent entries. Nothing here tracks or changes an ignition
        /// state.
        /// </summary>
        public static string IgnitionDisabledCaption {
            get {
                return ResourceManager.GetString("IgnitionDisabledCaption", resourceCulture);
            }
        }

        public static string IgnitionDisabledWithDerateCaption {
            get {
                return ResourceManager.GetString("IgnitionDisabledWithDerateCaption", resourceCulture);
            }
        }

        public static string IgnitionEnabledCaption {
            get {
                return ResourceManager.GetString("IgnitionEnabledCaption", resourceCulture);
            }
        }

        public static string IgnitionStateChange {
            get {
                return ResourceManager.GetString("IgnitionStateChange", resourceCulture);
            }
        }

        /// <summary>
        /// Captions for the first-lines and last-lines settings. Any count the user enters is
        /// handled by the caller; these getters only return labels.
        /// </summary>
        public static string IgnoreFirstLinesCaption {
            get {
                return ResourceManager.GetString("IgnoreFirstLinesCaption", resourceCulture);
            }
        }

        public static string IgnoreLastLinesCaption {
            get {
                return ResourceManager.GetString("IgnoreLastLinesCaption", resourceCulture);
            }
        }

        public static string IgnoreRoutesOlderThanTitle {
            get {
                return ResourceManager.GetString("IgnoreRoutesOlderThanTitle", resourceCulture);
            }
        }

        public static string IgnoreSkuServiceTimeForBulkServiceTitle {
            get {
                return ResourceManager.GetString("IgnoreSkuServiceTimeForBulkServiceTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This getter supplies only the message. Any size check, and any limit it compares
        /// against, lives with the caller.
        /// </summary>
        public static string ImageFileSizeExceededError {
            get {
                return ResourceManager.GetString("ImageFileSizeExceededError", resourceCulture);
            }
        }

        public static string ImperialMilesPerGallonCaption {
            get {
                return ResourceManager.GetString("ImperialMilesPerGallonCaption", resourceCulture);
            }
        }

        public static string Import_Menu_Title {
            get {
                return ResourceManager.GetString("Import_Menu_Title", resourceCulture);
            }
        }

        /// <summary>
        /// One caption per import action: Add, Delete, None and Update. The matching between an
        /// action value and one of these properties is made by the caller.
        /// </summary>
        public static string ImportActionTypeAddCaption {
            get {
                return ResourceManager.GetString("ImportActionTypeAddCaption", resourceCulture);
            }
        }

        public static string ImportActionTypeDeleteCaption {
            get {
                return ResourceManager.GetString("ImportActionTypeDeleteCaption", resourceCulture);
            }
        }

        public static string ImportActionTypeNoneCaption {
            get {
                return ResourceManager.GetString("ImportActionTypeNoneCaption", resourceCulture);
            }
        }

        public static string ImportActionTypeUpdateCaption {
            get {
                return ResourceManager.GetString("ImportActionTypeUpdateCaption", resourceCulture);
            }
        }

        /// <summary>
        /// A plural and a singular title are stored as two keys. Choosing between them by count is
        /// the caller's job, since no count reaches this class.
        /// </summary>
        public static string ImportActiveAlertSubscriptionInfoTitlePlural {
            get {
                return ResourceManager.GetString("ImportActiveAlertSubscriptionInfoTitlePlural", resourceCulture);
            }
        }

        public static string ImportActiveAlertSubscriptionInfoTitleSingular {
            get {
                return ResourceManager.GetString("ImportActiveAlertSubscriptionInfoTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// ImportCaption and ImportedCaption differ by two letters but are unrelated keys. Each
        /// returns its own stored text.
        /// </summary>
        public static string ImportCaption {
            get {
                return ResourceManager.GetString("ImportCaption", resourceCulture);
            }
        }

        public static string ImportedCaption {
            get {
                return ResourceManager.GetString("ImportedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The ImportEntityMessage entries from here to the end of the class come back exactly as
        /// stored. If a stored text has placeholders, the caller must supply values such as the
        /// entity or field name.
        /// </summary>
        public static string ImportEntityMessageCannotAlterManuallyEnteredOrdersDueToFlagViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAlterManuallyEnteredOrdersDueToFlagViolation", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotAlterOrderOnArchivedRoute {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAlterOrderOnArchivedRoute", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotAlterOrderOnCompletedRoute {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAlterOrderOnCompletedRoute", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotAlterOrderOnLoadedRoute {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAlterOrderOnLoadedRoute", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotAlterOrdersOnBuiltRoutesDueToFlagViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAlterOrdersOnBuiltRoutesDueToFlagViolation", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotAssignInUseTelematicsDeviceToEquipment {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAssignInUseTelematicsDeviceToEquipment", resourceCulture);
            }
        }

        /// <summary>
        /// This class checks no uniqueness. It only supplies the wording, and the sibling VIN
        /// message below is a separate entry that can be edited independently.
        /// </summary>
        public static string ImportEntityMessageCannotAssignNonUniqueLicensePlateNumberToEquipment {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAssignNonUniqueLicensePlateNumberToEquipment", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotAssignNonUniqueVINToEquipment {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotAssignNonUniqueVINToEquipment", resourceCulture);
            }
        }

        /// <summary>
        /// Returning this message has no effect on any entity. Whether a delete is attempted is
        /// decided before the caller looks up this text.
        /// </summary>
        public static string ImportEntityMessageCannotDeleteNonExistingEntity {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotDeleteNonExistingEntity", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotFindCorrespondingRoleForComplianceIntegration {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotFindCorrespondingRoleForComplianceIntegration", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotLockOrderViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotLockOrderViolation", resourceCulture);
            }
        }

        public static string ImportEntityMessageCannotValidateServiceAreaPolygon {
            get {
                return ResourceManager.GetString("ImportEntityMessageCannotValidateServiceAreaPolygon", resourceCulture);
            }
        }

        /// <summary>
        /// The two CDL number messages, one for an existing number and one for a missing number,
        /// are independent keys with the same suffix. The suffix is only part of the key text.
        /// </summary>
        public static string ImportEntityMessageCdlNumberAlreadyExistsCompliance {
            get {
                return ResourceManager.GetString("ImportEntityMessageCdlNumberAlreadyExistsCompliance", resourceCulture);
            }
        }

        public static string ImportEntityMessageCdlNumberIsRequiredCompliance {
            get {
                return ResourceManager.GetString("ImportEntityMessageCdlNumberIsRequiredCompliance", resourceCulture);
            }
        }

        public static string ImportEntityMessageChildMerged {
            get {
                return ResourceManager.GetString("ImportEntityMessageChildMerged", resourceCulture);
            }
        }

        public static string ImportEntityMessageConstraintViolation {
            get {
                return ResourceManager.GetString("ImportEntityMessageConstraintViolation", resourceCulture);
            }
        }

        public static string ImportEntityMessageCoordinateFallsOutsideServiceAreaPolygon {
            get {
                return ResourceManager.GetString("ImportEntityMessageCoordinateFallsOutsideServiceAreaPolygon", resourceCulture);
            }
        }

        /// <summary>
        /// These two messages end in the same entity suffix. Like every suffix here, it is part of
        /// the literal key and carries no meaning to the code.
        /// </summary>
        public static string ImportEntityMessageDescriptionTooLongBelbemexEntity {
            get {
                return ResourceManager.GetString("ImportEntityMessageDescriptionTooLongBelbemexEntity", resourceCulture);
            }
        }

        public static string ImportEntityMessageDevicePhoneNumberLengthInvalidBelbemexEntity {
            get {
                return ResourceManager.GetString("ImportEntityMessageDevicePhoneNumberLengthInvalidBelbemexEntity", resourceCulture);
            }
        }

        /// <summary>
        /// The last entry in this block. Any entry added here should keep the same shape: a static
        /// get-only property whose literal key equals its name, so that the name-to-key match holds
        /// for every member.
        /// </summary>
        public static string ImportEntityMessageDriverIdAlreadyExists {
            get {
                return ResourceManager.GetString("ImportEntityMessageDriverIdAlreadyExists", resourceCulture);
            }
        }
    }
}
