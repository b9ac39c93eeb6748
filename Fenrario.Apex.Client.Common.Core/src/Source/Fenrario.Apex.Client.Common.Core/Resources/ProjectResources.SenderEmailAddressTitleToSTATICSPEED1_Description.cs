/*
 * Exposes named text and image entries as static read-only properties of the partial
 * ProjectResources class. Each property looks up one entry by a fixed key through the class's
 * shared ResourceManager, using the class's resourceCulture field. The getters cache nothing, so
 * every read is a fresh lookup, and changing resourceCulture between two reads can change what the
 * second read returns. String properties return whatever GetString yields, and image properties
 * fetch an untyped object with GetObject and cast it to System.Drawing.Bitmap. No getter calls
 * another, so they can be read in any order.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources {
    public partial class ProjectResources {
        
        /// <summary>
        /// The key literal is written separately from the property name. In this file every key
        /// equals its property's name, but renaming one without the other makes the property look
        /// up a different entry. The value is returned without trimming, checking or substitution.
        /// </summary>
        public static string SenderEmailAddressTitle {
            get {
                // Both the key and resourceCulture are passed at call time rather than captured
                // once, so the entry chosen always reflects the culture value current at the
                // moment of the read.
                return ResourceManager.GetString("SenderEmailAddressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate key from SenderEmailAddressTitle above, so the two captions can be
        /// translated independently. Neither getter derives its text from the other.
        /// </summary>
        public static string SenderTitle {
            get {
                return ResourceManager.GetString("SenderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the upper-case run exactly as written. If the entry's name changes, this
        /// literal must be edited in the same way, or the lookup will miss.
        /// </summary>
        public static string SendGPSByTimeTitle {
            get {
                return ResourceManager.GetString("SendGPSByTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read on demand like its neighbours. Because nothing is stored in a static field here, a
        /// caller that keeps the returned string keeps the text for whichever culture was active
        /// when it read the property.
        /// </summary>
        public static string SendOrdersCaption {
            get {
                return ResourceManager.GetString("SendOrdersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The error, info and warning level captions are three independent keys. No getter here
        /// picks among them by severity, so mapping a level to its caption is left to whoever reads
        /// these properties.
        /// </summary>
        public static string SendOrdersErrorLevelCaption {
            get {
                return ResourceManager.GetString("SendOrdersErrorLevelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the middle one of the three level captions. Each of the three performs its own
        /// lookup, so reading all three costs three lookups.
        /// </summary>
        public static string SendOrdersInfoLevelCaption {
            get {
                return ResourceManager.GetString("SendOrdersInfoLevelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This caption has the same shape as the error and info captions. Adding another level
        /// means adding a property and an entry with a matching key, because nothing enumerates the
        /// levels.
        /// </summary>
        public static string SendOrdersWarningLevelCaption {
            get {
                return ResourceManager.GetString("SendOrdersWarningLevelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plural and singular forms are stored as distinct entries instead of being built from one
        /// word. This lets each language supply its own plural without a rule in code.
        /// </summary>
        public static string SendOrderTitlePlural {
            get {
                return ResourceManager.GetString("SendOrderTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        /// This singular form pairs with SendOrderTitlePlural above. Choosing between the two by
        /// count is not done in these getters.
        /// </summary>
        public static string SendOrderTitleSingular {
            get {
                return ResourceManager.GetString("SendOrderTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four SendSms result captions are separate keys, one per outcome name. No getter
        /// translates a result value into one of them, so that mapping lives with the caller.
        /// </summary>
        public static string SendSmsResultErrorSendingMessageCaption {
            get {
                return ResourceManager.GetString("SendSmsResultErrorSendingMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is another single-outcome caption, with the same lookup path as its siblings: the
        /// key literal and the shared culture go straight to GetString.
        /// </summary>
        public static string SendSmsResultMobileDeviceNotFoundCaption {
            get {
                return ResourceManager.GetString("SendSmsResultMobileDeviceNotFoundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The success caption is stored as text like the failure captions. It sits beside them
        /// with no ordering or priority implied by the code.
        /// </summary>
        public static string SendSmsResultOkCaption {
            get {
                return ResourceManager.GetString("SendSmsResultOkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The catch-all caption is only a text entry. Nothing here decides when an error counts as
        /// unknown.
        /// </summary>
        public static string SendSmsResultUnknownErrorCaption {
            get {
                return ResourceManager.GetString("SendSmsResultUnknownErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a plain text lookup. Its result depends only on the key and the culture passed
        /// at the moment of the read.
        /// </summary>
        public static string SequenceTitle {
            get {
                return ResourceManager.GetString("SequenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned unformatted. Any placeholders it contains are left in place for the
        /// caller to fill, so the entry's placeholders and the caller's arguments must be kept in
        /// step.
        /// </summary>
        public static string ServerTimeStringFormat {
            get {
                return ResourceManager.GetString("ServerTimeStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a descriptor caption, fetched by its exact key like the rest. Renaming the
        /// property does not rename the entry.
        /// </summary>
        public static string ServiceableStopDescriptorCaption {
            get {
                return ResourceManager.GetString("ServiceableStopDescriptorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetObject returns an untyped object, so the cast is what exposes the entry as a Bitmap.
        /// If the entry holds another type, the cast throws InvalidCastException at this read. A
        /// null result passes through the cast as null.
        /// </summary>
        public static System.Drawing.Bitmap ServiceableStopIconImageSmall {
            get {
                // The untyped result is held in a local so that the cast on the next line is the
                // only type check performed.
                object obj = ResourceManager.GetObject("ServiceableStopIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The map description text is returned as stored. Filling any placeholders is done outside
        /// this getter.
        /// </summary>
        public static string ServiceableStopMapDescriptionFormat {
            get {
                return ResourceManager.GetString("ServiceableStopMapDescriptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a format text for search results. This getter substitutes nothing; it only
        /// selects the entry by key and culture.
        /// </summary>
        public static string ServiceableStopSearchResultInformationStringFormat {
            get {
                return ResourceManager.GetString("ServiceableStopSearchResultInformationStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This format is separate from ServiceTimeDeviationExceptionTitle and
        /// SERVICETIMEDEVIATION_Description further down, so all three can hold different wording.
        /// </summary>
        public static string ServiceableStopServiceTimeDeviationExceptionFormat {
            get {
                return ResourceManager.GetString("ServiceableStopServiceTimeDeviationExceptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This plural form is paired with ServiceableStopTitleSingular below, and the two are
        /// looked up independently.
        /// </summary>
        public static string ServiceableStopTitlePlural {
            get {
                return ResourceManager.GetString("ServiceableStopTitlePlural", resourceCulture);
            }
        }
        
        public static string ServiceableStopTitleSingular {
            get {
                return ResourceManager.GetString("ServiceableStopTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tooltip text is fetched on every read, so a tooltip built from it reflects the
        /// culture active when it was built, not later changes.
        /// </summary>
        public static string ServiceableStopTooltip {
            get {
                return ResourceManager.GetString("ServiceableStopTooltip", resourceCulture);
            }
        }
        
        public static string ServicedCaption {
            get {
                return ResourceManager.GetString("ServicedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key has no Title or Caption suffix, unlike most neighbours. It is still matched
        /// exactly as written.
        /// </summary>
        public static string ServiceLocation {
            get {
                return ResourceManager.GetString("ServiceLocation", resourceCulture);
            }
        }
        
        public static string ServiceLocationAccountTitle {
            get {
                return ResourceManager.GetString("ServiceLocationAccountTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two address line titles differ only by the digit in their keys. Each needs its own
        /// entry, because no index is computed.
        /// </summary>
        public static string ServiceLocationAddressLine1Title {
            get {
                return ResourceManager.GetString("ServiceLocationAddressLine1Title", resourceCulture);
            }
        }
        
        public static string ServiceLocationAddressLine2Title {
            get {
                return ResourceManager.GetString("ServiceLocationAddressLine2Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate key from the two numbered address line titles above. Whether it
        /// combines them is not decided here.
        /// </summary>
        public static string ServiceLocationAddressTitle {
            get {
                return ResourceManager.GetString("ServiceLocationAddressTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationAlternateContactTitle {
            get {
                return ResourceManager.GetString("ServiceLocationAlternateContactTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is one more singular and plural pair kept as two entries. Both are read by their
        /// full literal key.
        /// </summary>
        public static string ServiceLocationCategoryEntityTitlePlural {
            get {
                return ResourceManager.GetString("ServiceLocationCategoryEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string ServiceLocationCategoryEntityTitleSingular {
            get {
                return ResourceManager.GetString("ServiceLocationCategoryEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// This small icon and ServiceLocationCategoryImportIconImage below are different entries
        /// with different keys. Swapping the literals would show the wrong image without any error.
        /// </summary>
        public static System.Drawing.Bitmap ServiceLocationCategoryIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("ServiceLocationCategoryIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The same cast rule applies here: a wrong stored type fails at this read with
        /// InvalidCastException, and a missing object yields null to the caller.
        /// </summary>
        public static System.Drawing.Bitmap ServiceLocationCategoryImportIconImage {
            get {
                object obj = ResourceManager.GetObject("ServiceLocationCategoryImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ServiceLocationCategoryTitle {
            get {
                return ResourceManager.GetString("ServiceLocationCategoryTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationContactTitle {
            get {
                return ResourceManager.GetString("ServiceLocationContactTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationCountryTitle {
            get {
                return ResourceManager.GetString("ServiceLocationCountryTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationCrossStreetTitle {
            get {
                return ResourceManager.GetString("ServiceLocationCrossStreetTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationDescriptionTitle {
            get {
                return ResourceManager.GetString("ServiceLocationDescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This title is distinct from ServiceLocationTitle and ServiceLocation. Each of the three
        /// reads its own entry.
        /// </summary>
        public static string ServiceLocationEntityTitlePlural {
            get {
                return ResourceManager.GetString("ServiceLocationEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string ServiceLocationEntityTitleSingular {
            get {
                return ResourceManager.GetString("ServiceLocationEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seven restriction Format entries from here down are independent message texts. None
        /// of these getters checks any restriction rule; they only hand back the stored text for
        /// the caller to format.
        /// </summary>
        public static string ServiceLocationEquipmentTypeRestrictionDuplicatedRuleFormat {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionDuplicatedRuleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a message text only. Its wording and placeholders come from the entry, not from
        /// this code.
        /// </summary>
        public static string ServiceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat", resourceCulture);
            }
        }
        
        public static string ServiceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other restriction formats, the text is returned untouched, so any arguments are
        /// supplied by whoever formats it.
        /// </summary>
        public static string ServiceLocationEquipmentTypeRestrictionHasNoOrderClassDefaultFormat {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionHasNoOrderClassDefaultFormat", resourceCulture);
            }
        }
        
        public static string ServiceLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat", resourceCulture);
            }
        }
        
        public static string ServiceLocationEquipmentTypeRestrictionOrderClassNotFoundFormat {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionOrderClassNotFoundFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the seven restriction format texts. Adding another needs both a
        /// property and an entry with the same key.
        /// </summary>
        public static string ServiceLocationEquipmentTypeRestrictionOverloadEquipmentTypeFormat {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionOverloadEquipmentTypeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This title pair sits apart from the seven format texts above; they share a prefix but
        /// not an entry.
        /// </summary>
        public static string ServiceLocationEquipmentTypeRestrictionTitlePlural {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionTitlePlural", resourceCulture);
            }
        }
        
        public static string ServiceLocationEquipmentTypeRestrictionTitleSingular {
            get {
                return ResourceManager.GetString("ServiceLocationEquipmentTypeRestrictionTitleSingular", resourceCulture);
            }
        }
        
        public static string ServiceLocationGeocodeAccuracyTitle {
            get {
                return ResourceManager.GetString("ServiceLocationGeocodeAccuracyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the small icon for the entity, fetched and cast on each read. A caller that
        /// keeps the returned Bitmap holds that reference until it lets it go.
        /// </summary>
        public static System.Drawing.Bitmap ServiceLocationIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("ServiceLocationIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ServiceLocationIdentifierTitle {
            get {
                return ResourceManager.GetString("ServiceLocationIdentifierTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This import icon is a distinct entry from ServiceLocationIconImageSmall above, so the
        /// two images can differ.
        /// </summary>
        public static System.Drawing.Bitmap ServiceLocationImportIconImage {
            get {
                object obj = ResourceManager.GetObject("ServiceLocationImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ServiceLocationPhoneNumberTitle {
            get {
                return ResourceManager.GetString("ServiceLocationPhoneNumberTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationPriorityTitle {
            get {
                return ResourceManager.GetString("ServiceLocationPriorityTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This caption is separate from ServiceRadiusCaption further down; each reads its own key.
        /// </summary>
        public static string ServiceLocationSearchRadiusCaption {
            get {
                return ResourceManager.GetString("ServiceLocationSearchRadiusCaption", resourceCulture);
            }
        }
        
        public static string ServiceLocationStandardInstructionsTitle {
            get {
                return ResourceManager.GetString("ServiceLocationStandardInstructionsTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationSubstitutionEntityTitlePlural {
            get {
                return ResourceManager.GetString("ServiceLocationSubstitutionEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string ServiceLocationSubstitutionEntityTitleSingular {
            get {
                return ResourceManager.GetString("ServiceLocationSubstitutionEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The substitution icons follow the same GetObject-then-cast path. A stored type other
        /// than Bitmap surfaces here as InvalidCastException.
        /// </summary>
        public static System.Drawing.Bitmap ServiceLocationSubstitutionIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("ServiceLocationSubstitutionIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ServiceLocationSubstitutionImportIconImage {
            get {
                object obj = ResourceManager.GetObject("ServiceLocationSubstitutionImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ServiceLocationTitle {
            get {
                return ResourceManager.GetString("ServiceLocationTitle", resourceCulture);
            }
        }
        
        public static string ServiceLocationZoneTitle {
            get {
                return ResourceManager.GetString("ServiceLocationZoneTitle", resourceCulture);
            }
        }
        
        public static string ServicePatternAnalyzerCaption {
            get {
                return ResourceManager.GetString("ServicePatternAnalyzerCaption", resourceCulture);
            }
        }
        
        public static string ServicePatternEntityTitlePlural {
            get {
                return ResourceManager.GetString("ServicePatternEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string ServicePatternEntityTitleSingular {
            get {
                return ResourceManager.GetString("ServicePatternEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// This icon has no size suffix in its key, unlike the small icons; the key is matched as
        /// written.
        /// </summary>
        public static System.Drawing.Bitmap ServicePatternIconImage {
            get {
                object obj = ResourceManager.GetObject("ServicePatternIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ServicePatternLevelEntityTitlePlural {
            get {
                return ResourceManager.GetString("ServicePatternLevelEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string ServicePatternLevelEntityTitleSingular {
            get {
                return ResourceManager.GetString("ServicePatternLevelEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string ServicePatternSetEntityTitlePlural {
            get {
                return ResourceManager.GetString("ServicePatternSetEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string ServicePatternSetEntityTitleSingular {
            get {
                return ResourceManager.GetString("ServicePatternSetEntityTitleSingular", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ServicePatternSetIconImage {
            get {
                object obj = ResourceManager.GetObject("ServicePatternSetIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This caption is looked up independently of ServiceRadiusOverrideTitle below.
        /// </summary>
        public static string ServiceRadiusCaption {
            get {
                return ResourceManager.GetString("ServiceRadiusCaption", resourceCulture);
            }
        }
        
        public static string ServiceRadiusOverrideTitle {
            get {
                return ResourceManager.GetString("ServiceRadiusOverrideTitle", resourceCulture);
            }
        }
        
        public static string ServiceStartDateTitle {
            get {
                return ResourceManager.GetString("ServiceStartDateTitle", resourceCulture);
            }
        }
        
        public static string ServiceStartTimeDateTitle {
            get {
                return ResourceManager.GetString("ServiceStartTimeDateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The local and non-local start time titles are four separate keys. Nothing converts
        /// between time zones here; these are labels only.
        /// </summary>
        public static string ServiceStartTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("ServiceStartTimeLocalDateTitle", resourceCulture);
            }
        }
        
        public static string ServiceStartTimeLocalTitle {
            get {
                return ResourceManager.GetString("ServiceStartTimeLocalTitle", resourceCulture);
            }
        }
        
        public static string ServiceStartTimeTitle {
            get {
                return ResourceManager.GetString("ServiceStartTimeTitle", resourceCulture);
            }
        }
        
        public static string ServiceTimeDetailsTitle {
            get {
                return ResourceManager.GetString("ServiceTimeDetailsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The all-capitals key with an underscore is looked up exactly as written. It is a
        /// separate entry from ServiceTimeDeviationExceptionTitle, so the two texts need not match.
        /// </summary>
        public static string SERVICETIMEDEVIATION_Description {
            get {
                return ResourceManager.GetString("SERVICETIMEDEVIATION_Description", resourceCulture);
            }
        }
        
        public static string ServiceTimeDeviationExceptionTitle {
            get {
                return ResourceManager.GetString("ServiceTimeDeviationExceptionTitle", resourceCulture);
            }
        }
        
        public static string ServiceTimeOverridesTitle {
            get {
                return ResourceManager.GetString("ServiceTimeOverridesTitle", resourceCulture);
            }
        }
        
        public static string ServiceTimesTitle {
            get {
                return ResourceManager.GetString("ServiceTimesTitle", resourceCulture);
            }
        }
        
        public static string ServiceTimeTitle {
            get {
                return ResourceManager.GetString("ServiceTimeTitle", resourceCulture);
            }
        }
        
        public static string ServiceTimeTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("ServiceTimeTypeEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string ServiceTimeTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("ServiceTimeTypeEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The small and import icons for service time types are two entries read through the same
        /// cast. Either can be null if its lookup returns nothing.
        /// </summary>
        public static System.Drawing.Bitmap ServiceTimeTypeIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("ServiceTimeTypeIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ServiceTimeTypeImportIconImage {
            get {
                object obj = ResourceManager.GetObject("ServiceTimeTypeImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ServiceTimeTypeTitle {
            get {
                return ResourceManager.GetString("ServiceTimeTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six service time unit captions below are labels only. No getter converts between
        /// units or relates one caption to another.
        /// </summary>
        public static string ServiceTimeUnitHundredThousandthsOfMinutesCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUnitHundredThousandthsOfMinutesCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUnitHundredthsOfMinutesCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUnitHundredthsOfMinutesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is another unit label among the six. Its entry must exist under this exact key for
        /// every culture that should show its own wording.
        /// </summary>
        public static string ServiceTimeUnitMillionthsOfMinutesCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUnitMillionthsOfMinutesCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUnitTenThousandthsOfMinutesCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUnitTenThousandthsOfMinutesCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUnitTenthsOfMinutesCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUnitTenthsOfMinutesCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUnitThousandthsOfMinutesCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUnitThousandthsOfMinutesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a single caption with its own key, separate from the report reject code captions
        /// that follow.
        /// </summary>
        public static string ServiceTimeUpdateJobRecordErrorCodeStaleCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateJobRecordErrorCodeStaleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The reject code captions from here down are independent keys, and this accepted caption
        /// is stored alongside them. Choosing a caption for a given code happens outside these
        /// getters.
        /// </summary>
        public static string ServiceTimeUpdateReportRejectCodeAcceptedCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateReportRejectCodeAcceptedCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUpdateReportRejectCodeInsufficientDataCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateReportRejectCodeInsufficientDataCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUpdateReportRejectCodeMinimumDeliveriesNotMetCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateReportRejectCodeMinimumDeliveriesNotMetCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUpdateReportRejectCodeMinimumPercentDeliveriesNotMetCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateReportRejectCodeMinimumPercentDeliveriesNotMetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its siblings, this key lacks the Caption suffix. It is still read by exactly this
        /// literal.
        /// </summary>
        public static string ServiceTimeUpdateReportRejectCodeNegativeVariableTime {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateReportRejectCodeNegativeVariableTime", resourceCulture);
            }
        }
        
        public static string ServiceTimeUpdateReportRejectCodeNotEvaluatedCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateReportRejectCodeNotEvaluatedCaption", resourceCulture);
            }
        }
        
        public static string ServiceTimeUpdateReportRejectCodeOutsideVarianceCaption {
            get {
                return ResourceManager.GetString("ServiceTimeUpdateReportRejectCodeOutsideVarianceCaption", resourceCulture);
            }
        }
        
        public static string ServiceWindowOverridesTitle {
            get {
                return ResourceManager.GetString("ServiceWindowOverridesTitle", resourceCulture);
            }
        }
        
        public static string ServiceWindowsCaption {
            get {
                return ResourceManager.GetString("ServiceWindowsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This format text is returned raw, and its placeholders are filled by the caller.
        /// </summary>
        public static string ServiceWindowStringFormat {
            get {
                return ResourceManager.GetString("ServiceWindowStringFormat", resourceCulture);
            }
        }
        
        public static string ServicingCaption {
            get {
                return ResourceManager.GetString("ServicingCaption", resourceCulture);
            }
        }
        
        public static string SessionAuthenticationFailedError {
            get {
                return ResourceManager.GetString("SessionAuthenticationFailedError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the message text is supplied here. This getter performs no date check.
        /// </summary>
        public static string SessionDateMustBeMonday {
            get {
                return ResourceManager.GetString("SessionDateMustBeMonday", resourceCulture);
            }
        }
        
        public static string SessionEntityTitlePlural {
            get {
                return ResourceManager.GetString("SessionEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string SessionEntityTitleSingular {
            get {
                return ResourceManager.GetString("SessionEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string SessionModeModelingCaption {
            get {
                return ResourceManager.GetString("SessionModeModelingCaption", resourceCulture);
            }
        }
        
        public static string SessionModeOperationalCaption {
            get {
                return ResourceManager.GetString("SessionModeOperationalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is an error message text. Raising or showing the error is up to the code that reads
        /// it.
        /// </summary>
        public static string SessionModeViolationError {
            get {
                return ResourceManager.GetString("SessionModeViolationError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the session icon, fetched through GetObject and cast to Bitmap on each read.
        /// </summary>
        public static System.Drawing.Bitmap SessionsIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("SessionsIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This session format text is returned unfilled, like the other Format entries.
        /// </summary>
        public static string SessionStringFormat {
            get {
                return ResourceManager.GetString("SessionStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two duplicate-session messages are separate keys, one naming description only and
        /// one naming description and date. Deciding which applies is not done here.
        /// </summary>
        public static string SessionWithThisDescriptionAlreadyExists {
            get {
                return ResourceManager.GetString("SessionWithThisDescriptionAlreadyExists", resourceCulture);
            }
        }
        
        public static string SessionWithThisDescriptionAndDateAlreadyExists {
            get {
                return ResourceManager.GetString("SessionWithThisDescriptionAndDateAlreadyExists", resourceCulture);
            }
        }
        
        public static string SetPasswordFailureComplianceError {
            get {
                return ResourceManager.GetString("SetPasswordFailureComplianceError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a password error text fetched by its literal key. The getter only selects the
        /// text and does not act on it.
        /// </summary>
        public static string SetQuavitecDriverPasswordError {
            get {
                return ResourceManager.GetString("SetQuavitecDriverPasswordError", resourceCulture);
            }
        }
        
        public static string SignatureCaptureCaption {
            get {
                return ResourceManager.GetString("SignatureCaptureCaption", resourceCulture);
            }
        }
        
        public static string SimpleGeofenceCaption {
            get {
                return ResourceManager.GetString("SimpleGeofenceCaption", resourceCulture);
            }
        }
        
        public static string SingleSignOnCaption {
            get {
                return ResourceManager.GetString("SingleSignOnCaption", resourceCulture);
            }
        }
        
        public static string SixMonthsAgoCaption {
            get {
                return ResourceManager.GetString("SixMonthsAgoCaption", resourceCulture);
            }
        }
        
        public static string SizePrecisionTitle {
            get {
                return ResourceManager.GetString("SizePrecisionTitle", resourceCulture);
            }
        }
        
        public static string SKUCaption {
            get {
                return ResourceManager.GetString("SKUCaption", resourceCulture);
            }
        }
        
        public static string SKUDescriptionTitle {
            get {
                return ResourceManager.GetString("SKUDescriptionTitle", resourceCulture);
            }
        }
        
        public static string SKUEntityTitlePlural {
            get {
                return ResourceManager.GetString("SKUEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string SKUEntityTitleSingular {
            get {
                return ResourceManager.GetString("SKUEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The small and import SKU icons are two entries, each cast to Bitmap when read.
        /// </summary>
        public static System.Drawing.Bitmap SKUIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("SKUIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SKUIdentifierTitle {
            get {
                return ResourceManager.GetString("SKUIdentifierTitle", resourceCulture);
            }
        }
        
        public static string SKUIDTitle {
            get {
                return ResourceManager.GetString("SKUIDTitle", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SKUImportIconImage {
            get {
                object obj = ResourceManager.GetObject("SKUImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// SKUTitle and SKUTitle1 are different keys. Each reads its own entry, so the two may
        /// return different text for the same culture.
        /// </summary>
        public static string SKUTitle {
            get {
                return ResourceManager.GetString("SKUTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digit is part of the key. Dropping it would make this property return
        /// SKUTitle's entry instead.
        /// </summary>
        public static string SKUTitle1 {
            get {
                return ResourceManager.GetString("SKUTitle1", resourceCulture);
            }
        }
        
        public static string SolutionTotalUnroutedStopsInMetricTitle {
            get {
                return ResourceManager.GetString("SolutionTotalUnroutedStopsInMetricTitle", resourceCulture);
            }
        }
        
        public static string SourceDispatchViolationError {
            get {
                return ResourceManager.GetString("SourceDispatchViolationError", resourceCulture);
            }
        }
        
        public static string SourceIsCancelledError {
            get {
                return ResourceManager.GetString("SourceIsCancelledError", resourceCulture);
            }
        }
        
        public static string SourceNotModifiedError {
            get {
                return ResourceManager.GetString("SourceNotModifiedError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This display format text is returned unfilled for the caller to substitute into.
        /// </summary>
        public static string SourceOfFuelDataDisplayFormat {
            get {
                return ResourceManager.GetString("SourceOfFuelDataDisplayFormat", resourceCulture);
            }
        }
        
        public static string SpatialWithinExpressionDescriptor {
            get {
                return ResourceManager.GetString("SpatialWithinExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string SpecialInstructionsTitle {
            get {
                return ResourceManager.GetString("SpecialInstructionsTitle", resourceCulture);
            }
        }
        
        public static string SpeedBracketSetEntityTitlePlural {
            get {
                return ResourceManager.GetString("SpeedBracketSetEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string SpeedBracketSetEntityTitleSingular {
            get {
                return ResourceManager.GetString("SpeedBracketSetEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The speed bracket set icon follows the same cast rule: an entry of the wrong type fails
        /// with InvalidCastException at this read.
        /// </summary>
        public static System.Drawing.Bitmap SpeedBracketSetIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("SpeedBracketSetIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeedBracketSetTitle {
            get {
                return ResourceManager.GetString("SpeedBracketSetTitle", resourceCulture);
            }
        }
        
        public static string SpeedBuzzerThresholdTitle {
            get {
                return ResourceManager.GetString("SpeedBuzzerThresholdTitle", resourceCulture);
            }
        }
        
        public static string SpeedCaption {
            get {
                return ResourceManager.GetString("SpeedCaption", resourceCulture);
            }
        }
        
        public static string SpeedLimitCaption {
            get {
                return ResourceManager.GetString("SpeedLimitCaption", resourceCulture);
            }
        }
        
        public static string SpeedOverrideTitle {
            get {
                return ResourceManager.GetString("SpeedOverrideTitle", resourceCulture);
            }
        }
        
        public static string SpeedPercentageTitle {
            get {
                return ResourceManager.GetString("SpeedPercentageTitle", resourceCulture);
            }
        }
        
        public static string SpeedStringFormat {
            get {
                return ResourceManager.GetString("SpeedStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// The abbreviated and full speed unit captions are four separate keys. Nothing here
        /// converts between kilometres and miles per hour; these are labels only.
        /// </summary>
        public static string SpeedUnitAbbreviatedKilometersPerHourCaption {
            get {
                return ResourceManager.GetString("SpeedUnitAbbreviatedKilometersPerHourCaption", resourceCulture);
            }
        }
        
        public static string SpeedUnitAbbreviatedMilesPerHourCaption {
            get {
                return ResourceManager.GetString("SpeedUnitAbbreviatedMilesPerHourCaption", resourceCulture);
            }
        }
        
        public static string SpeedUnitKilometersPerHourCaption {
            get {
                return ResourceManager.GetString("SpeedUnitKilometersPerHourCaption", resourceCulture);
            }
        }
        
        public static string SpeedUnitMilesPerHourCaption {
            get {
                return ResourceManager.GetString("SpeedUnitMilesPerHourCaption", resourceCulture);
            }
        }
        
        public static string SpeedUnitTitle {
            get {
                return ResourceManager.GetString("SpeedUnitTitle", resourceCulture);
            }
        }
        
        public static string SplitOrdersTitle {
            get {
                return ResourceManager.GetString("SplitOrdersTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three numbered keys from here down are each read independently. No key is built from
        /// a number, so adding a fourth needs its own property and entry.
        /// </summary>
        public static string SpSize1Alias {
            get {
                return ResourceManager.GetString("SpSize1Alias", resourceCulture);
            }
        }
        
        public static string SpSize2Alias {
            get {
                return ResourceManager.GetString("SpSize2Alias", resourceCulture);
            }
        }
        
        public static string SpSize3Alias {
            get {
                return ResourceManager.GetString("SpSize3Alias", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a message text only, with no connection in this code to any concurrency check.
        /// </summary>
        public static string StaleObjectStateError {
            get {
                return ResourceManager.GetString("StaleObjectStateError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The display format and the separator string are separate entries. Whatever joins them
        /// does so outside these getters, so each can be localized on its own.
        /// </summary>
        public static string StandardDescribableEntityDisplayFormat {
            get {
                return ResourceManager.GetString("StandardDescribableEntityDisplayFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// The separator may contain only spacing or punctuation. It is returned exactly as stored,
        /// with no trimming.
        /// </summary>
        public static string StandardDescribableSeparatorString {
            get {
                return ResourceManager.GetString("StandardDescribableSeparatorString", resourceCulture);
            }
        }
        
        public static string StandardInstructionsTitle {
            get {
                return ResourceManager.GetString("StandardInstructionsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The delivery and pickup size title formats are parallel entries. Any size number
        /// placeholder is filled by the caller.
        /// </summary>
        public static string StandingDeliveryQuantitiesSizeTitleFormat {
            get {
                return ResourceManager.GetString("StandingDeliveryQuantitiesSizeTitleFormat", resourceCulture);
            }
        }
        
        public static string StandingDeliveryQuantitiesTitle {
            get {
                return ResourceManager.GetString("StandingDeliveryQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string StandingPickupQuantitiesSizeTitleFormat {
            get {
                return ResourceManager.GetString("StandingPickupQuantitiesSizeTitleFormat", resourceCulture);
            }
        }
        
        public static string StandingPickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("StandingPickupQuantitiesTitle", resourceCulture);
            }
        }
        
        public static string StartDateTimeDriverTitle {
            get {
                return ResourceManager.GetString("StartDateTimeDriverTitle", resourceCulture);
            }
        }
        
        public static string StartDateTimeTitle {
            get {
                return ResourceManager.GetString("StartDateTimeTitle", resourceCulture);
            }
        }
        
        public static string StartedCaption {
            get {
                return ResourceManager.GetString("StartedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the mixed-case OffSet spelling. The literal must match the entry's name
        /// character for character.
        /// </summary>
        public static string StartOffSetCaption {
            get {
                return ResourceManager.GetString("StartOffSetCaption", resourceCulture);
            }
        }
        
        public static string StartTimeCaption {
            get {
                return ResourceManager.GetString("StartTimeCaption", resourceCulture);
            }
        }
        
        public static string StartTimeDateTitle {
            get {
                return ResourceManager.GetString("StartTimeDateTitle", resourceCulture);
            }
        }
        
        public static string StartTimeLocalDateTitle {
            get {
                return ResourceManager.GetString("StartTimeLocalDateTitle", resourceCulture);
            }
        }
        
        public static string StartTimeLocalTitle {
            get {
                return ResourceManager.GetString("StartTimeLocalTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This override title is a separate entry from StartTimeTitle below, so both labels can
        /// appear with different text.
        /// </summary>
        public static string StartTimeOverrideTitle {
            get {
                return ResourceManager.GetString("StartTimeOverrideTitle", resourceCulture);
            }
        }
        
        public static string StartTimeTitle {
            get {
                return ResourceManager.GetString("StartTimeTitle", resourceCulture);
            }
        }
        
        public static string StateProvinceTitle {
            get {
                return ResourceManager.GetString("StateProvinceTitle", resourceCulture);
            }
        }
        
        public static string StateTitle {
            get {
                return ResourceManager.GetString("StateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last getter, with an all-capitals key containing a digit and an underscore.
        /// It is matched exactly, with the same lookup path and culture rule as every other string
        /// property here.
        /// </summary>
        public static string STATICSPEED1_Description {
            get {
                return ResourceManager.GetString("STATICSPEED1_Description", resourceCulture);
            }
        }
    }
}
