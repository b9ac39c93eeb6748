/*
 * Serves localized captions, titles, tooltips, error texts and a few bitmaps as static read-only
 * properties, each of which hands a fixed entry name to ResourceManager together with
 * resourceCulture and returns whatever comes back. Every key literal here is spelled exactly like
 * its property, so the property name doubles as the lookup name in the resource data. No property
 * caches its result or keeps state of its own. The only shared state is ResourceManager and
 * resourceCulture, which each getter reads at the moment it runs, so no call order is required.
 * String entries come from GetString; bitmap entries come from GetObject and are cast to
 * System.Drawing.Bitmap.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class ProjectResources {

        /// <summary>
        /// Static and parameterless, so it is read as ProjectResources.UnassignedCaption. Because
        /// the class is partial, these members join the rest of ProjectResources in one type at
        /// compile time rather than forming a separate class.
        /// </summary>
        public static string UnassignedCaption {
            get {
                // The literal "UnassignedCaption" must stay identical to the entry name in the
                // resource data. Renaming the property leaves this key unchanged, but editing the
                // literal without the data makes the lookup miss. A standard ResourceManager
                // reports such a miss by returning null rather than throwing.
                return ResourceManager.GetString("UnassignedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Plural and singular forms are two separate entries, and the caller picks one. Nothing in
        /// these getters chooses by count, so a language with more than two plural forms still gets
        /// only these two texts.
        /// </summary>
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
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap UnassignedOrderGroupIconImageSmall {
            // Each read asks GetObject again. The getter keeps no reference between calls, so any
            // caching of the image is up to the manager or the caller.
            get {
                // GetObject returns an untyped object because a resource entry can hold any stored
                // value. That is why the next line needs a cast before the value can be returned
                // as a Bitmap.
                object obj = ResourceManager.GetObject("UnassignedOrderGroupIconImageSmall", resourceCulture);
                // This is a direct cast rather than 'as'. An entry stored with some other type
                // raises InvalidCastException here, while a missing entry, which a standard
                // manager returns as null, passes through as a null Bitmap without error.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The text is returned unchanged. If a caller feeds it to string.Format, every translation
        /// must use placeholders that fit the arguments that caller passes; otherwise string.Format
        /// throws FormatException at run time, not at compile time.
        /// </summary>
        public static string UnassignedOrderGroupStringFormat {
            get {
                return ResourceManager.GetString("UnassignedOrderGroupStringFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The map-description text and the plain-string text for transferred orders are
        /// independent entries. Changing the placeholder layout of one does not change the other,
        /// so each must be kept in step with its own caller.
        /// </summary>
        public static string UnassignedOrderGroupTransferOrdersMapDescriptionFormat {
            get {
                return ResourceManager.GetString("UnassignedOrderGroupTransferOrdersMapDescriptionFormat", resourceCulture);
            }
        }

        public static string UnassignedOrderGroupTransferOrdersStringFormat {
            get {
                return ResourceManager.GetString("UnassignedOrderGroupTransferOrdersStringFormat", resourceCulture);
            }
        }

        /// <summary>
        /// This is a format entry like its neighbours. It is only fetched here, so any argument
        /// substitution happens wherever the returned string is used.
        /// </summary>
        public static string UnassignedOrderMapDescriptionFormat {
            get {
                return ResourceManager.GetString("UnassignedOrderMapDescriptionFormat", resourceCulture);
            }
        }

        public static string UnassignedRouteTemplateSetDescription {
            get {
                return ResourceManager.GetString("UnassignedRouteTemplateSetDescription", resourceCulture);
            }
        }

        /// <summary>
        /// The key copies the property name letter for letter. Lookups match the literal as
        /// written, so the data entry has to carry this same spelling for the getter to find it.
        /// </summary>
        public static string UnassignedsCompartmentCaption {
            get {
                return ResourceManager.GetString("UnassignedsCompartmentCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This key uses upper case with an underscore, unlike its neighbours, but the rule is the
        /// same: the literal equals the property name. A standard ResourceManager matches names
        /// case-sensitively unless its IgnoreCase flag is set, so the data entry needs this exact
        /// casing.
        /// </summary>
        public static string UNDELIVERABLESTOP_Description {
            get {
                return ResourceManager.GetString("UNDELIVERABLESTOP_Description", resourceCulture);
            }
        }

        /// <summary>
        /// UnDeliverableStopExceptionTitle and UndeliverableTitle differ in casing and wording.
        /// They are distinct keys, and each needs its own entry in the data.
        /// </summary>
        public static string UnDeliverableStopExceptionTitle {
            get {
                return ResourceManager.GetString("UnDeliverableStopExceptionTitle", resourceCulture);
            }
        }

        public static string UndeliverableTitle {
            get {
                return ResourceManager.GetString("UndeliverableTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Only the message text is returned. Raising, showing or logging an error is left to
        /// whoever reads this property.
        /// </summary>
        public static string UnexpectedErrorError {
            get {
                return ResourceManager.GetString("UnexpectedErrorError", resourceCulture);
            }
        }

        /// <summary>
        /// The three unit titles for bulk service, cost and service are looked up one by one. None
        /// of these getters derives one title from another.
        /// </summary>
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

        /// <summary>
        /// UnknownCaption and UnknownStop are separate keys. Sharing a word in their names does not
        /// make them share a value.
        /// </summary>
        public static string UnknownCaption {
            get {
                return ResourceManager.GetString("UnknownCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter here, this does a fresh lookup on each read. A change to
        /// resourceCulture between two reads can therefore give two different texts.
        /// </summary>
        public static string UnknownFuelData {
            get {
                return ResourceManager.GetString("UnknownFuelData", resourceCulture);
            }
        }

        /// <summary>
        /// The upper-case acronym stays inside the key exactly as in the property name, because the
        /// literal is matched as written.
        /// </summary>
        public static string UnknownISOCountryAbbreviationError {
            get {
                return ResourceManager.GetString("UnknownISOCountryAbbreviationError", resourceCulture);
            }
        }

        public static string UnknownStop {
            get {
                return ResourceManager.GetString("UnknownStop", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap UnknownStopIconImage16x16 {
            get {
                // The 16x16 in the key is part of the name only. Nothing here checks or scales the
                // image, so the returned bitmap has whatever size the stored entry has.
                object obj = ResourceManager.GetObject("UnknownStopIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This is a format entry for the unknown-stop description. Placeholders in each
        /// translation must fit the arguments the consuming code supplies, the same constraint as
        /// the other format entries.
        /// </summary>
        public static string UnknownStopPOIDescriptionFormat {
            get {
                return ResourceManager.GetString("UnknownStopPOIDescriptionFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The unknown-stop titles come in plural and singular form as two keys. The getter picks
        /// neither; the caller decides which to read.
        /// </summary>
        public static string UnknownStopTitlePlural {
            get {
                return ResourceManager.GetString("UnknownStopTitlePlural", resourceCulture);
            }
        }

        public static string UnknownStopTitleSingular {
            get {
                return ResourceManager.GetString("UnknownStopTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// The tooltip is a separate entry from the titles above, so a culture can supply one
        /// without the others.
        /// </summary>
        public static string UnknownStopTooltip {
            get {
                return ResourceManager.GetString("UnknownStopTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// Caption and tooltip for route unlocking are looked up separately. A culture lacking one
        /// of them yields null for that one alone, and its partner is unaffected.
        /// </summary>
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

        /// <summary>
        /// The stop-unlocking pair mirrors the route pair above, but the keys are distinct, so
        /// editing one pair's data does not touch the other.
        /// </summary>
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

        /// <summary>
        /// This returns error text only. Its presence does not imply any check is performed by this
        /// class.
        /// </summary>
        public static string UnmappedActiveAlertError {
            get {
                return ResourceManager.GetString("UnmappedActiveAlertError", resourceCulture);
            }
        }

        /// <summary>
        /// UnpaidBreak, UnpaidBreakCaption and UnpaidBreakTooltip are three different keys. The
        /// bare name is not a default for the suffixed ones; each needs its own entry.
        /// </summary>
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

        /// <summary>
        /// The layover caption and tooltip follow the same caption/tooltip split as the break
        /// entries, again with independent keys.
        /// </summary>
        public static string UnpaidLayoverCaption {
            get {
                return ResourceManager.GetString("UnpaidLayoverCaption", resourceCulture);
            }
        }

        public static string UnpaidLayoverTooltip {
            get {
                return ResourceManager.GetString("UnpaidLayoverTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// UnpavedCaption and UnpavedRoad are two entries. Code choosing between them does so by
        /// which property it reads, not by anything computed here.
        /// </summary>
        public static string UnpavedCaption {
            get {
                return ResourceManager.GetString("UnpavedCaption", resourceCulture);
            }
        }

        public static string UnpavedRoad {
            get {
                return ResourceManager.GetString("UnpavedRoad", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second upper-case, underscore key. It too must match the data entry's casing
        /// exactly under the default case-sensitive lookup.
        /// </summary>
        public static string UNPLANNEDSTOP_Description {
            get {
                return ResourceManager.GetString("UNPLANNEDSTOP_Description", resourceCulture);
            }
        }

        /// <summary>
        /// Two unplanned-stop exception formats exist, one mentioning distance to location. Each
        /// carries its own placeholder layout and must be filled with the arguments that suit it.
        /// </summary>
        public static string UnplannedStopDistanceToLocationExceptionFormat {
            get {
                return ResourceManager.GetString("UnplannedStopDistanceToLocationExceptionFormat", resourceCulture);
            }
        }

        public static string UnplannedStopExceptionFormat {
            get {
                return ResourceManager.GetString("UnplannedStopExceptionFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The unrouted and unserviceable captions are plain strings. The unserviceable icon below
        /// is a separate bitmap entry with its own key.
        /// </summary>
        public static string UnroutedCaption {
            get {
                return ResourceManager.GetString("UnroutedCaption", resourceCulture);
            }
        }

        public static string UnserviceableCaption {
            get {
                return ResourceManager.GetString("UnserviceableCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap UnserviceableStopIconImage {
            get {
                // Unlike the other icon keys, this one has no size or Small suffix. The cast on
                // the next line still requires the stored entry to be a Bitmap.
                object obj = ResourceManager.GetObject("UnserviceableStopIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The text is returned as stored. Nothing here builds a sentence around it or inserts
        /// values.
        /// </summary>
        public static string UnshiftableRouteAssignment {
            get {
                return ResourceManager.GetString("UnshiftableRouteAssignment", resourceCulture);
            }
        }

        public static string UpdateActionErrorTitle {
            get {
                return ResourceManager.GetString("UpdateActionErrorTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Because this value is read through resourceCulture, a file name taken from it can differ
        /// between cultures. A read under one culture and a read under another may therefore name
        /// different files.
        /// </summary>
        public static string UpdateServiceTimesFileName {
            get {
                return ResourceManager.GetString("UpdateServiceTimesFileName", resourceCulture);
            }
        }

        /// <summary>
        /// Error text for an update failure. The getter does no formatting, so any detail added to
        /// the message comes from the code using it.
        /// </summary>
        public static string UpdateQuavitecEntityError {
            get {
                return ResourceManager.GetString("UpdateQuavitecEntityError", resourceCulture);
            }
        }

        /// <summary>
        /// UploadSelectorsTitle and UploadSelectorTitle differ only by the trailing s in the key.
        /// Each is matched exactly, so the two cannot stand in for each other.
        /// </summary>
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

        /// <summary>
        /// The urgency caption and the two urgency titles are three independent entries that can be
        /// translated separately.
        /// </summary>
        public static string UrgencyCaption {
            get {
                return ResourceManager.GetString("UrgencyCaption", resourceCulture);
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

        /// <summary>
        /// The Use... titles here are plain display strings. Reading one turns nothing on or off;
        /// it only returns text for the current culture.
        /// </summary>
        public static string UseEquipmentTypeUsageOrderingTitle {
            get {
                return ResourceManager.GetString("UseEquipmentTypeUsageOrderingTitle", resourceCulture);
            }
        }

        public static string UseLineItemsTitle {
            get {
                return ResourceManager.GetString("UseLineItemsTitle", resourceCulture);
            }
        }

        public static string UseMaxRouteQuantitySizeTitle {
            get {
                return ResourceManager.GetString("UseMaxRouteQuantitySizeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike most keys, this one has no Caption, Title or Error suffix. The lookup does not
        /// depend on suffixes; only exact equality of the literal with the entry name matters.
        /// </summary>
        public static string UserAlreadyHasAnotherPlanningSessionLocked {
            get {
                return ResourceManager.GetString("UserAlreadyHasAnotherPlanningSessionLocked", resourceCulture);
            }
        }

        public static string UserDefinedCaption {
            get {
                return ResourceManager.GetString("UserDefinedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The disabled-user error and the locked-user error further down are different keys, so
        /// each state can have its own wording.
        /// </summary>
        public static string UserDisabledError {
            get {
                return ResourceManager.GetString("UserDisabledError", resourceCulture);
            }
        }

        public static string UseRegionSettingStateCaption {
            get {
                return ResourceManager.GetString("UseRegionSettingStateCaption", resourceCulture);
            }
        }

        public static string UseReloadsTitle {
            get {
                return ResourceManager.GetString("UseReloadsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// User and user-group titles come in singular and plural pairs. That makes four keys in
        /// all, each returned separately.
        /// </summary>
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
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap UserGroupIconImageSmall {
            get {
                // The user-group icon and the user icon below are distinct entries. Each getter
                // asks GetObject for its own key and casts the result on its own.
                object obj = ResourceManager.GetObject("UserGroupIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap UserIconImageSmall {
            get {
                // The cast on the next line throws if this entry was stored as something other
                // than a Bitmap; a null result passes through as null.
                object obj = ResourceManager.GetObject("UserIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string UserLockedError {
            get {
                return ResourceManager.GetString("UserLockedError", resourceCulture);
            }
        }

        /// <summary>
        /// The key is copied from the property name exactly as written. The data entry must use
        /// this wording for the lookup to succeed.
        /// </summary>
        public static string UserNameAlreadyExistError {
            get {
                return ResourceManager.GetString("UserNameAlreadyExistError", resourceCulture);
            }
        }

        public static string UsersButtonIdentifier {
            // Despite the word Identifier in the name, the value is resolved through
            // resourceCulture like every other entry. It can differ per culture, so comparing it
            // with a fixed literal would give different results under different cultures.
            get {
                return ResourceManager.GetString("UsersButtonIdentifier", resourceCulture);
            }
        }

        /// <summary>
        /// This general validation format is independent of the specific ValidationFailure captions
        /// that follow. Its placeholders and theirs need not line up.
        /// </summary>
        public static string ValidationErrorTextFormat {
            get {
                return ResourceManager.GetString("ValidationErrorTextFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The cell-validation captions cover equipment, worker and route id cases as five separate
        /// keys. These getters only supply the text; deciding which case applies is done by whoever
        /// reads them.
        /// </summary>
        public static string ValidationFailureCellWithEquipmentInvalidRouteLimitCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCellWithEquipmentInvalidRouteLimitCaption", resourceCulture);
            }
        }

        public static string ValidationFailureCellWithInvalidEquipmentTypeCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCellWithInvalidEquipmentTypeCaption", resourceCulture);
            }
        }

        public static string ValidationFailureCellWithoutWorkerUsingWorkerEquipmentCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCellWithoutWorkerUsingWorkerEquipmentCaption", resourceCulture);
            }
        }

        public static string ValidationFailureCellWithRouteIdInvalidRouteLimitCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCellWithRouteIdInvalidRouteLimitCaption", resourceCulture);
            }
        }

        public static string ValidationFailureCellWithWorkerInvalidRouteLimitCaption {
            get {
                return ResourceManager.GetString("ValidationFailureCellWithWorkerInvalidRouteLimitCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The compliance-worker validation texts form a group of ten keys. Each is fetched the
        /// same way, so adding another means one more getter whose literal matches a new data
        /// entry.
        /// </summary>
        public static string ValidationFailureComplianceWorkerHosPropertySetConflict {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerHosPropertySetConflict", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerInvalidDefaultHosRuleError {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerInvalidDefaultHosRuleError", resourceCulture);
            }
        }

        /// <summary>
        /// Only the message is returned. Comparing a login with a worker identifier is not done
        /// anywhere in this class.
        /// </summary>
        public static string ValidationFailureComplianceWorkerLoginMustMatchWorkerIdentifier {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerLoginMustMatchWorkerIdentifier", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerMissingDefaultHosRule {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerMissingDefaultHosRule", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerMissingHosDefaultReportingLocation {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerMissingHosDefaultReportingLocation", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerMissingHosRuleSet {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerMissingHosRuleSet", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerMustBeInQuavitecTelematicsRegion {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerMustBeInQuavitecTelematicsRegion", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerMustHaveCdlNumber {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerMustHaveCdlNumber", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerMustHaveHosEldExemptExplanation {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerMustHaveHosEldExemptExplanation", resourceCulture);
            }
        }

        public static string ValidationFailureComplianceWorkerMustHaveLogin {
            get {
                return ResourceManager.GetString("ValidationFailureComplianceWorkerMustHaveLogin", resourceCulture);
            }
        }

        /// <summary>
        /// The overlapping-items caption is plain text. Its getter performs no overlap test of its
        /// own.
        /// </summary>
        public static string ValidationFailureContainsOverlappingItemsCaption {
            get {
                return ResourceManager.GetString("ValidationFailureContainsOverlappingItemsCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Captions for card numbers, digits, EAN, email, IBAN and IP address are message texts
        /// only. The format checks they describe are not carried out by these getters.
        /// </summary>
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

        /// <summary>
        /// The six duplicate captions (general, index, network data item, property template,
        /// sequence and route worker index) are separate keys, so each duplicate kind can carry its
        /// own wording.
        /// </summary>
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

        /// <summary>
        /// ValidationFailureError is a separate key from ValidationErrorTextFormat. Which one
        /// appears depends on the property the caller reads.
        /// </summary>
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

        /// <summary>
        /// The fixed-length overlap and zero-length captions are distinct entries that share a
        /// prefix. The prefix means nothing to the lookup.
        /// </summary>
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

        /// <summary>
        /// The future, past and greater-than captions are returned as stored. Any value or bound
        /// shown to the user has to be inserted by the caller if the text expects it.
        /// </summary>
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

        /// <summary>
        /// A long key like this one must still match the entry character for character. A single
        /// changed letter turns the result into a miss.
        /// </summary>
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

        /// <summary>
        /// This key ends in Error while most of its neighbours end in Caption. The suffix is only
        /// part of the name and changes nothing about how the text is fetched.
        /// </summary>
        public static string ValidationFailureInvalidPropertiesForNonComplianceWorkerError {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidPropertiesForNonComplianceWorkerError", resourceCulture);
            }
        }

        public static string ValidationFailureInvalidPropertyValueCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidPropertyValueCaption", resourceCulture);
            }
        }

        public static string ValidationFailureInvalidPropertyValueForEquipmentTrailerCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidPropertyValueForEquipmentTrailerCaption", resourceCulture);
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

        /// <summary>
        /// The invalid time-window caption is separate from the two too-many-time-windows captions
        /// further down, one general and one per order class.
        /// </summary>
        public static string ValidationFailureInvalidTimeWindowCaption {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidTimeWindowCaption", resourceCulture);
            }
        }

        public static string ValidationFailureInvalidTopLevelComplianceEntityError {
            get {
                return ResourceManager.GetString("ValidationFailureInvalidTopLevelComplianceEntityError", resourceCulture);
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

        /// <summary>
        /// The license-violation text is only a string. No license test takes place when this
        /// property is read.
        /// </summary>
        public static string ValidationFailureLicenseViolation {
            get {
                return ResourceManager.GetString("ValidationFailureLicenseViolation", resourceCulture);
            }
        }

        /// <summary>
        /// Min, max, min-flags and max-flags captions are four independent keys. None of these
        /// getters passes a limit value into the text.
        /// </summary>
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

        /// <summary>
        /// The missing-item captions for assigned route, password, alert parameter and unassigned
        /// order group are fetched one by one, each under its own key.
        /// </summary>
        public static string ValidationFailureMissingAssignedRouteCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMissingAssignedRouteCaption", resourceCulture);
            }
        }

        public static string ValidationFailureMissingPasswordCaption {
            get {
                return ResourceManager.GetString("ValidationFailureMissingPasswordCaption", resourceCulture);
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

        /// <summary>
        /// The import-related captions (delimiter, sheet name, non-importable and non-transferable
        /// types and properties) all follow the same one-call pattern, each with its own key.
        /// </summary>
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

        /// <summary>
        /// NotEmpty, NotNull and NotNullNotEmpty are three separate captions, so the combined case
        /// is not built from the other two.
        /// </summary>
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

        /// <summary>
        /// The compliance-module caption is plain text. Reading it does not check whether any
        /// module is present.
        /// </summary>
        public static string ValidationFailurePropertyRequiresComplianceModuleCaption {
            get {
                return ResourceManager.GetString("ValidationFailurePropertyRequiresComplianceModuleCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Range, size and within captions are separate entries. Whether they hold placeholders for
        /// bounds is determined by the stored text, not by this getter.
        /// </summary>
        public static string ValidationFailureRangeCaption {
            get {
                return ResourceManager.GetString("ValidationFailureRangeCaption", resourceCulture);
            }
        }

        /// <summary>
        /// RequiresFalse and RequiresTrue are a pair of independent keys. Each can be missing on
        /// its own, in which case only that one comes back null.
        /// </summary>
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

        /// <summary>
        /// The travel-speed ordering caption pairs with ValidationFailureMissingWeeklyTravelSpeeds
        /// above, but the two are fetched under unrelated keys.
        /// </summary>
        public static string ValidationFailureTravelSpeedsOutOfOrderOrBadTimePeriod {
            get {
                return ResourceManager.GetString("ValidationFailureTravelSpeedsOutOfOrderOrBadTimePeriod", resourceCulture);
            }
        }

        public static string ValidationFailureUnkownCaption {
            // This literal keeps the property's exact spelling. Changing either the property's key
            // or the data entry without the other breaks the match.
            get {
                return ResourceManager.GetString("ValidationFailureUnkownCaption", resourceCulture);
            }
        }

        public static string ValidationFailureUnplannedOriginRequiresServiceableStopCaption {
            get {
                return ResourceManager.GetString("ValidationFailureUnplannedOriginRequiresServiceableStopCaption", resourceCulture);
            }
        }

        public static string ValidationFailureWithinCaption {
            get {
                return ResourceManager.GetString("ValidationFailureWithinCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This format is returned unchanged. If passed to string.Format, its placeholders must fit
        /// the arguments the caller gives, or a FormatException results.
        /// </summary>
        public static string ValueWasTruncatedFormat {
            get {
                return ResourceManager.GetString("ValueWasTruncatedFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Variable cost, fee, helper, non-helper and reload-time titles are plain display strings.
        /// No cost or time value is computed here.
        /// </summary>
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

        /// <summary>
        /// The seven VariableServiceTimeFormat captions cover whole minutes and fractions from
        /// tenths to millionths. No conversion between these scales happens in these getters; each
        /// returns only its caption.
        /// </summary>
        public static string VariableServiceTimeFormatHundredThousandthsofMinutesCaption {
            get {
                return ResourceManager.GetString("VariableServiceTimeFormatHundredThousandthsofMinutesCaption", resourceCulture);
            }
        }

        public static string VariableServiceTimeFormatHundrethsofMinutesCaption {
            get {
                return ResourceManager.GetString("VariableServiceTimeFormatHundrethsofMinutesCaption", resourceCulture);
            }
        }

        public static string VariableServiceTimeFormatMillionthsofMinutesCaption {
            get {
                return ResourceManager.GetString("VariableServiceTimeFormatMillionthsofMinutesCaption", resourceCulture);
            }
        }

        public static string VariableServiceTimeFormatMinutesCaption {
            get {
                return ResourceManager.GetString("VariableServiceTimeFormatMinutesCaption", resourceCulture);
            }
        }

        public static string VariableServiceTimeFormatTenThousandthsofMinutesCaption {
            get {
                return ResourceManager.GetString("VariableServiceTimeFormatTenThousandthsofMinutesCaption", resourceCulture);
            }
        }

        public static string VariableServiceTimeFormatTenthsofMinutesCaption {
            get {
                return ResourceManager.GetString("VariableServiceTimeFormatTenthsofMinutesCaption", resourceCulture);
            }
        }

        public static string VariableServiceTimeFormatThousandthsofMinutesCaption {
            get {
                return ResourceManager.GetString("VariableServiceTimeFormatThousandthsofMinutesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// VariableServiceTimeTitle is separate from the seven format captions above. It can be
        /// translated without touching them.
        /// </summary>
        public static string VariableServiceTimeTitle {
            get {
                return ResourceManager.GetString("VariableServiceTimeTitle", resourceCulture);
            }
        }

        public static string VarianceCaption {
            get {
                return ResourceManager.GetString("VarianceCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The text is returned as stored. Detecting an existing vehicle is not part of this
        /// getter.
        /// </summary>
        public static string VehicleAlreadyExistsError {
            get {
                return ResourceManager.GetString("VehicleAlreadyExistsError", resourceCulture);
            }
        }

        public static string VehicleFerry {
            get {
                return ResourceManager.GetString("VehicleFerry", resourceCulture);
            }
        }

        /// <summary>
        /// The vehicle identification number title is a display label only. No number is checked or
        /// formatted when it is read.
        /// </summary>
        public static string VehicleIdentificationNumberTitle {
            get {
                return ResourceManager.GetString("VehicleIdentificationNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// VehicleLicenseCompliancePeriodDaysTitle and VehicleLicenseCompliancePeriodTitle are
        /// distinct keys. The Days variant is not derived from the plain one, so both need their
        /// own entries in every culture that should show them.
        /// </summary>
        public static string VehicleLicenseCompliancePeriodDaysTitle {
            get {
                return ResourceManager.GetString("VehicleLicenseCompliancePeriodDaysTitle", resourceCulture);
            }
        }

        public static string VehicleLicenseCompliancePeriodTitle {
            get {
                return ResourceManager.GetString("VehicleLicenseCompliancePeriodTitle", resourceCulture);
            }
        }
    }
}
