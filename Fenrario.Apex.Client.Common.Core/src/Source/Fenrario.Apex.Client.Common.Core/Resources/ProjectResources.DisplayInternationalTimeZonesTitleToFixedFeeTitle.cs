/*
 * Supplies display text and small images for the client as read-only static properties of
 * ProjectResources, with one property per stored entry. String properties fetch their entry by
 * name through ResourceManager.GetString. Bitmap properties fetch theirs through
 * ResourceManager.GetObject and then cast the result. Every property passes the same
 * resourceCulture member. The properties keep no state of their own and do not call one another,
 * so they can be read in any order and any number of times. Entries are arranged by name, ignoring
 * letter case, from DisplayInternationalTimeZonesTitle through FixedFeeTitle.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources {
    using System.CodeDom.Compiler;

    public partial class ProjectResources {

        /// <summary>
        /// Getter only, so callers cannot assign new text. Changing what users see means editing
        /// the entry stored under this key, once for each culture that has its own copy of the
        /// entry.
        /// </summary>
        public static string DisplayInternationalTimeZonesTitle {
            // The body runs on every read and no backing field keeps the result. If
            // resourceCulture holds a different value by the next read, that read uses the new
            // value.
            get {
                // The string literal, not the property name, decides which entry is read. Renaming
                // the property leaves the lookup unchanged, while editing the literal points it at
                // another entry or at none. The result is returned as the lookup gives it, null
                // included, because nothing here checks it.
                return ResourceManager.GetString("DisplayInternationalTimeZonesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the stored pattern text as is. Nothing here fills in or checks placeholders, so
        /// any values shown inside the text are substituted by the caller.
        /// </summary>
        public static string DistanceCostStringFormat {
            get {
                return ResourceManager.GetString("DistanceCostStringFormat", resourceCulture);
            }
        }

        /// <summary>
        /// DistanceFormatString and DistanceStringFormat below read two different keys. Their texts
        /// can differ, and editing one entry leaves the other unchanged.
        /// </summary>
        public static string DistanceFormatString {
            get {
                return ResourceManager.GetString("DistanceFormatString", resourceCulture);
            }
        }

        /// <summary>
        /// Shares nothing with DistanceOutsideOfCellMetricTitle below. Each title is translated and
        /// edited under its own key.
        /// </summary>
        public static string DistanceMetricTitle {
            get {
                return ResourceManager.GetString("DistanceMetricTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The getter does not compute or compare any distance. It returns only the caption stored
        /// for this metric.
        /// </summary>
        public static string DistanceOutsideOfCellMetricTitle {
            get {
                return ResourceManager.GetString("DistanceOutsideOfCellMetricTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is not an alias of DistanceFormatString above, even though the names are close. It
        /// reads its own entry.
        /// </summary>
        public static string DistanceStringFormat {
            get {
                return ResourceManager.GetString("DistanceStringFormat", resourceCulture);
            }
        }

        /// <summary>
        /// None of the DistanceTo properties that follow builds its text from another one. A
        /// wording change to one of them does not carry over to the rest.
        /// </summary>
        public static string DistanceToCaption {
            get {
                return ResourceManager.GetString("DistanceToCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Returns a fixed title only. Any distance value shown next to it comes from the caller.
        /// </summary>
        public static string DistanceToDestinationTitle {
            get {
                return ResourceManager.GetString("DistanceToDestinationTitle", resourceCulture);
            }
        }

        /// <summary>
        /// DistanceToDifferenceTitle and DistanceToPercentageDifferenceTitle are separate entries.
        /// The getter does no percentage calculation and formats no number.
        /// </summary>
        public static string DistanceToDifferenceTitle {
            get {
                return ResourceManager.GetString("DistanceToDifferenceTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Title text for a graph; the getter draws nothing and has no knowledge of any chart.
        /// </summary>
        public static string DistanceToGraphTitle {
            get {
                return ResourceManager.GetString("DistanceToGraphTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Reads its own key. The percentage wording lives in the stored text, not in code.
        /// </summary>
        public static string DistanceToPercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("DistanceToPercentageDifferenceTitle", resourceCulture);
            }
        }

        /// <summary>
        /// A caption key separate from DistanceToCaption above, so the two can be worded
        /// differently.
        /// </summary>
        public static string DistanceToQualityCaption {
            get {
                return ResourceManager.GetString("DistanceToQualityCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The plain DistanceTo title. The more specific DistanceTo titles above do not fall back
        /// to this one when their own entry is missing.
        /// </summary>
        public static string DistanceToTitle {
            get {
                return ResourceManager.GetString("DistanceToTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; no distance is measured or summed here.
        /// </summary>
        public static string DistanceTraveledCaption {
            get {
                return ResourceManager.GetString("DistanceTraveledCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Each distance unit has its own caption key. No unit conversion or unit choice happens in
        /// these getters; picking the right property is left to the caller.
        /// </summary>
        public static string DistanceUnitKilometersCaption {
            get {
                return ResourceManager.GetString("DistanceUnitKilometersCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Miles caption, read independently of the kilometers and nautical-miles entries.
        /// </summary>
        public static string DistanceUnitMilesCaption {
            get {
                return ResourceManager.GetString("DistanceUnitMilesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Nautical-miles caption, looked up with the same culture as the other unit captions.
        /// </summary>
        public static string DistanceUnitNauticalMilesCaption {
            get {
                return ResourceManager.GetString("DistanceUnitNauticalMilesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The heading for the unit choice is separate from the per-unit captions above it.
        /// </summary>
        public static string DistanceUnitTitle {
            get {
                return ResourceManager.GetString("DistanceUnitTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Typed as System.Drawing.Bitmap rather than string, so it reads the entry through
        /// GetObject instead of GetString.
        /// </summary>
        public static System.Drawing.Bitmap DiversionStopIconImage {
            get {
                // Uses the same resourceCulture as the text properties, so a culture-specific
                // image, if one is stored, is chosen by the same rule as the text.
                object obj = ResourceManager.GetObject("DiversionStopIconImage", resourceCulture);
                // A plain C# reference cast. A null lookup result passes through as null, while an
                // entry holding anything other than a Bitmap throws InvalidCastException here
                // instead of returning.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// DiversionStopTitle and DiversionStopTitleSingular read two separate keys. Nothing here
        /// chooses between them by count; the caller decides which form to show.
        /// </summary>
        public static string DiversionStopTitle {
            get {
                return ResourceManager.GetString("DiversionStopTitle", resourceCulture);
            }
        }

        public static string DiversionStopTitleSingular {
            get {
                return ResourceManager.GetString("DiversionStopTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Tooltip text is stored apart from the titles, so it can be longer or phrased differently
        /// without affecting them.
        /// </summary>
        public static string DiversionStopTooltip {
            get {
                return ResourceManager.GetString("DiversionStopTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; it triggers no action and reads no vehicle state.
        /// </summary>
        public static string DoNotTryToTurnBackOnCaption {
            get {
                return ResourceManager.GetString("DoNotTryToTurnBackOnCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The literal must match the stored entry's name character for character. Changing its
        /// spelling here without renaming the entry, or the reverse, makes the lookup miss.
        /// </summary>
        public static string DoorStateExceptionOpenTrasholdFormat {
            get {
                return ResourceManager.GetString("DoorStateExceptionOpenTrasholdFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Title for the door-state exception, kept under a separate key from the threshold pattern
        /// above.
        /// </summary>
        public static string DoorStateExceptionTitle {
            get {
                return ResourceManager.GetString("DoorStateExceptionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Label text only; no number is validated here.
        /// </summary>
        public static string DotNumberTitle {
            get {
                return ResourceManager.GetString("DotNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Pairs with DragAdornerSingleItemCaption below. Choosing between the single-item and
        /// multiple-item text by item count happens at the call site, and this getter does not
        /// insert the count.
        /// </summary>
        public static string DragAdornerMultipleItemsFormat {
            get {
                return ResourceManager.GetString("DragAdornerMultipleItemsFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Used instead of the multiple-items pattern when one item is involved; the choice is made
        /// by the caller.
        /// </summary>
        public static string DragAdornerSingleItemCaption {
            get {
                return ResourceManager.GetString("DragAdornerSingleItemCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Supplies message text only. It does not raise an exception or check whether any
        /// identifier exists.
        /// </summary>
        public static string DriverIdAlreadyExistsError {
            get {
                return ResourceManager.GetString("DriverIdAlreadyExistsError", resourceCulture);
            }
        }

        /// <summary>
        /// The DriverStatsMetric properties give one key per metric option, including a None
        /// option. These getters neither list the options nor fix their order.
        /// </summary>
        public static string DriverStatsMetricNone {
            get {
                return ResourceManager.GetString("DriverStatsMetricNone", resourceCulture);
            }
        }

        /// <summary>
        /// Caption for one metric option; no projection or comparison is computed here.
        /// </summary>
        public static string DriverStatsMetricProjectedCompleteVsPlan {
            get {
                return ResourceManager.GetString("DriverStatsMetricProjectedCompleteVsPlan", resourceCulture);
            }
        }

        /// <summary>
        /// Caption for another metric option, read independently of the other two.
        /// </summary>
        public static string DriverStatsMetricStopsCompletedVsPlan {
            get {
                return ResourceManager.GetString("DriverStatsMetricStopsCompletedVsPlan", resourceCulture);
            }
        }

        /// <summary>
        /// The key has no Title or Caption suffix. The lookup works the same way, since only the
        /// literal matters.
        /// </summary>
        public static string Driveway {
            get {
                return ResourceManager.GetString("Driveway", resourceCulture);
            }
        }

        /// <summary>
        /// Each Duplicate property reads its own message key. None of them searches for duplicates;
        /// they only supply text for code that has already found one.
        /// </summary>
        public static string DuplicateCanadianRegistrationNumberError {
            get {
                return ResourceManager.GetString("DuplicateCanadianRegistrationNumberError", resourceCulture);
            }
        }

        /// <summary>
        /// The generic duplicate message. More specific duplicate messages do not fall back to it.
        /// </summary>
        public static string DuplicateDataError {
            get {
                return ResourceManager.GetString("DuplicateDataError", resourceCulture);
            }
        }

        /// <summary>
        /// A combined message under its own key, not built by joining DuplicateDOTNumberError and
        /// DuplicateCanadianRegistrationNumberError. Editing those two entries leaves this text
        /// unchanged.
        /// </summary>
        public static string DuplicateDOTNumberCanadianRegistrationNumberAddressError {
            get {
                return ResourceManager.GetString("DuplicateDOTNumberCanadianRegistrationNumberAddressError", resourceCulture);
            }
        }

        /// <summary>
        /// The key uses upper-case DOT, and the literal is passed exactly as written.
        /// </summary>
        public static string DuplicateDOTNumberError {
            get {
                return ResourceManager.GetString("DuplicateDOTNumberError", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from the combined DOT-number, registration-number and address message above, so
        /// the two messages can diverge.
        /// </summary>
        public static string DuplicateDOTNumberOrCanadianRegistrationNumberError {
            get {
                return ResourceManager.GetString("DuplicateDOTNumberOrCanadianRegistrationNumberError", resourceCulture);
            }
        }

        /// <summary>
        /// Compliance-related duplicate message for identifiers, distinct from the
        /// organization-name message that follows.
        /// </summary>
        public static string DuplicateIdentifierComplianceError {
            get {
                return ResourceManager.GetString("DuplicateIdentifierComplianceError", resourceCulture);
            }
        }

        /// <summary>
        /// Read independently of DuplicateIdentifierComplianceError, even though both are
        /// compliance messages.
        /// </summary>
        public static string DuplicateOrganizationNameComplianceError {
            get {
                return ResourceManager.GetString("DuplicateOrganizationNameComplianceError", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text for a duplicate session. No session is created or compared here.
        /// </summary>
        public static string DuplicateSessionCaption {
            get {
                return ResourceManager.GetString("DuplicateSessionCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; no duration is calculated.
        /// </summary>
        public static string DurationCaption {
            get {
                return ResourceManager.GetString("DurationCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The DVIR entries come in option groups (comment frequency, comment requirement,
        /// inspection, comment prompt and submit), with one key per option. Nothing here ties a
        /// caption to a setting value, so the caller does that mapping.
        /// </summary>
        public static string DVIRCommentFrequencyOptionsOnePerDefectCaption {
            get {
                return ResourceManager.GetString("DVIRCommentFrequencyOptionsOnePerDefectCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Second comment-frequency option, looked up independently of the per-defect caption.
        /// </summary>
        public static string DVIRCommentFrequencyOptionsOnePerInspectionsCaption {
            get {
                return ResourceManager.GetString("DVIRCommentFrequencyOptionsOnePerInspectionsCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Comment-option captions for optional and required comments are two keys. Neither getter
        /// enforces whether a comment is given.
        /// </summary>
        public static string DVIRCommentOptionsOptionalCaption {
            get {
                return ResourceManager.GetString("DVIRCommentOptionsOptionalCaption", resourceCulture);
            }
        }

        public static string DVIRCommentOptionsRequiredCaption {
            get {
                return ResourceManager.GetString("DVIRCommentOptionsRequiredCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Title text only, separate from the option captions around it.
        /// </summary>
        public static string DVIRDriveTitle {
            get {
                return ResourceManager.GetString("DVIRDriveTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The inspection option captions are independent entries. The getters return text and make
        /// no decision about inspection requirements.
        /// </summary>
        public static string DVIRInspectionOptionsFullInspectionRequiredCaption {
            get {
                return ResourceManager.GetString("DVIRInspectionOptionsFullInspectionRequiredCaption", resourceCulture);
            }
        }

        public static string DVIRInspectionOptionsOffCaption {
            get {
                return ResourceManager.GetString("DVIRInspectionOptionsOffCaption", resourceCulture);
            }
        }

        public static string DVIRInspectionOptionsOnCaption {
            get {
                return ResourceManager.GetString("DVIRInspectionOptionsOnCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Caption for one inspection option; it does not judge whether a vehicle is safe.
        /// </summary>
        public static string DVIRInspectionOptionsSafeToOperateCaption {
            get {
                return ResourceManager.GetString("DVIRInspectionOptionsSafeToOperateCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The comment-prompt options (Always, Never, WhenDefectsExist) are three separate keys.
        /// Which one applies is decided outside these getters.
        /// </summary>
        public static string DVIRPromptForCommentOptionsAlwaysCaption {
            get {
                return ResourceManager.GetString("DVIRPromptForCommentOptionsAlwaysCaption", resourceCulture);
            }
        }

        public static string DVIRPromptForCommentOptionsNeverCaption {
            get {
                return ResourceManager.GetString("DVIRPromptForCommentOptionsNeverCaption", resourceCulture);
            }
        }

        public static string DVIRPromptForCommentOptionsWhenDefectsExistCaption {
            get {
                return ResourceManager.GetString("DVIRPromptForCommentOptionsWhenDefectsExistCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The submit options (Always, WhenDefectExists) each read their own key, just like the
        /// prompt options above.
        /// </summary>
        public static string DVIRSubmitOptionsAlwaysCaption {
            get {
                return ResourceManager.GetString("DVIRSubmitOptionsAlwaysCaption", resourceCulture);
            }
        }

        public static string DVIRSubmitOptionsWhenDefectExistsCaption {
            get {
                return ResourceManager.GetString("DVIRSubmitOptionsWhenDefectExistsCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; no dynamic behavior is implemented here.
        /// </summary>
        public static string DynamicCaption {
            get {
                return ResourceManager.GetString("DynamicCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Title text for a start-time limit. No date or time is read or compared.
        /// </summary>
        public static string EarliestAllowedStartDateTimeTitle {
            get {
                return ResourceManager.GetString("EarliestAllowedStartDateTimeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Title only; the tolerance value itself is not stored or checked here.
        /// </summary>
        public static string EarlyRouteDepartureToleranceTitle {
            get {
                return ResourceManager.GetString("EarlyRouteDepartureToleranceTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Title only; any buffer amount is supplied and applied elsewhere in the program, not by
        /// this getter.
        /// </summary>
        public static string EarlyServiceStartBufferTitle {
            get {
                return ResourceManager.GetString("EarlyServiceStartBufferTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Each elevation level has its own key, from MinusFive to PlusFive around GroundLevel,
        /// plus an unknown caption. The getters return fixed text and never compute a label from a
        /// numeric level.
        /// </summary>
        public static string ElevationGroundLevel {
            get {
                return ResourceManager.GetString("ElevationGroundLevel", resourceCulture);
            }
        }

        /// <summary>
        /// Below-ground captions run in alphabetical order (Five, Four, One, Three, Two), not
        /// numeric order, because entries are sorted by name.
        /// </summary>
        public static string ElevationMinusFiveBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusFiveBelowGround", resourceCulture);
            }
        }

        public static string ElevationMinusFourBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusFourBelowGround", resourceCulture);
            }
        }

        public static string ElevationMinusOneBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusOneBelowGround", resourceCulture);
            }
        }

        public static string ElevationMinusThreeBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusThreeBelowGround", resourceCulture);
            }
        }

        public static string ElevationMinusTwoBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusTwoBelowGround", resourceCulture);
            }
        }

        /// <summary>
        /// The above-ground captions follow the same name-sorted order as the below-ground ones.
        /// </summary>
        public static string ElevationPlusFiveAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusFiveAboveGround", resourceCulture);
            }
        }

        public static string ElevationPlusFourAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusFourAboveGround", resourceCulture);
            }
        }

        public static string ElevationPlusOneAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusOneAboveGround", resourceCulture);
            }
        }

        public static string ElevationPlusThreeAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusThreeAboveGround", resourceCulture);
            }
        }

        public static string ElevationPlusTwoAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusTwoAboveGround", resourceCulture);
            }
        }

        /// <summary>
        /// The caption for an unknown elevation is separate from GroundLevel, so an unknown level
        /// is not shown as ground level unless a caller chooses that.
        /// </summary>
        public static string ElevationUnknownCaption {
            get {
                return ResourceManager.GetString("ElevationUnknownCaption", resourceCulture);
            }
        }

        public static string EmailAddressCaption {
            get {
                return ResourceManager.GetString("EmailAddressCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the stored text without checking it against any email address.
        /// </summary>
        public static string EmailAddressFormat {
            get {
                return ResourceManager.GetString("EmailAddressFormat", resourceCulture);
            }
        }

        public static string EmailAddressTitle {
            get {
                return ResourceManager.GetString("EmailAddressTitle", resourceCulture);
            }
        }

        /// <summary>
        /// EmailSenderEntityTitlePlural and EmailSenderEntityTitleSingular are two keys. Choosing
        /// between them by count is left to the caller.
        /// </summary>
        public static string EmailSenderEntityTitlePlural {
            get {
                return ResourceManager.GetString("EmailSenderEntityTitlePlural", resourceCulture);
            }
        }

        public static string EmailSenderEntityTitleSingular {
            get {
                return ResourceManager.GetString("EmailSenderEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Small icon for the email sender, fetched the same way as the other bitmaps and returned
        /// with no resizing.
        /// </summary>
        public static System.Drawing.Bitmap EmailSenderIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EmailSenderIconImageSmall", resourceCulture);
                // The cast rule is the same as for every bitmap property: null passes through, and
                // a wrong type throws InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Reads the entry stored under the key "Empty". This is a lookup like the others, not
        /// string.Empty, so the value is whatever that entry holds for resourceCulture.
        /// </summary>
        public static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }

        public static string EnableCompartmentRoutingTitle {
            get {
                return ResourceManager.GetString("EnableCompartmentRoutingTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Sits between EnableCompartmentRoutingTitle and EnableIgnitionRequestedCaption because
        /// names are compared ignoring case. "EnableC" sorts before "Enabled" (c &lt; d), and
        /// "Enabled" sorts before "EnableI" (d &lt; i).
        /// </summary>
        public static string EnabledStateCaption {
            get {
                return ResourceManager.GetString("EnabledStateCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; no ignition request is sent or read.
        /// </summary>
        public static string EnableIgnitionRequestedCaption {
            get {
                return ResourceManager.GetString("EnableIgnitionRequestedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Title text only; no date is parsed.
        /// </summary>
        public static string EndDateTitle {
            get {
                return ResourceManager.GetString("EndDateTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The expression-descriptor keys (EndsWith here, EqualTo further on) hold display text
        /// only. No comparison is evaluated in these getters.
        /// </summary>
        public static string EndsWithExpressionDescriptor {
            get {
                return ResourceManager.GetString("EndsWithExpressionDescriptor", resourceCulture);
            }
        }

        public static string EndTimeCaption {
            get {
                return ResourceManager.GetString("EndTimeCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text; no engine reading is taken here.
        /// </summary>
        public static string EngineRPMCaption {
            get {
                return ResourceManager.GetString("EngineRPMCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text, looked up independently of the RPM caption above.
        /// </summary>
        public static string EngineTemperatureCaption {
            get {
                return ResourceManager.GetString("EngineTemperatureCaption", resourceCulture);
            }
        }

        /// <summary>
        /// One title key per functional group, including All. The set of groups shown to users, and
        /// their order, is not decided here.
        /// </summary>
        public static string EntityFunctionalGroupAccountsTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupAccountsTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupActiveAlertTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupActiveAlertTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupAdministrationTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupAdministrationTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The All title is an ordinary entry. Reading it does not combine or list the other group
        /// titles.
        /// </summary>
        public static string EntityFunctionalGroupAllTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupAllTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupDispatchingTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupDispatchingTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupImportTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupImportTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupManifestsTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupManifestsTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupOrdersTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupOrdersTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupPlanningTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupPlanningTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupReportingTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupReportingTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupResourcesTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupResourcesTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupRoutingTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupRoutingTitle", resourceCulture);
            }
        }

        public static string EntityFunctionalGroupServiceRulesTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupServiceRulesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Like every other property, the literal must match the stored entry's name exactly as
        /// spelled.
        /// </summary>
        public static string EntityImportTemplateLableTitle {
            get {
                return ResourceManager.GetString("EntityImportTemplateLableTitle", resourceCulture);
            }
        }

        /// <summary>
        /// EntityKeyIdentifier and EntityKeyTitle below read separate keys, so their texts can
        /// differ.
        /// </summary>
        public static string EntityKeyIdentifier {
            get {
                return ResourceManager.GetString("EntityKeyIdentifier", resourceCulture);
            }
        }

        public static string EntityKeyTitle {
            get {
                return ResourceManager.GetString("EntityKeyTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The transfer-template set title is separate from the plural and singular template titles
        /// that follow.
        /// </summary>
        public static string EntityTransferTemplateSetTitle {
            get {
                return ResourceManager.GetString("EntityTransferTemplateSetTitle", resourceCulture);
            }
        }

        public static string EntityTransferTemplateTitlePlural {
            get {
                return ResourceManager.GetString("EntityTransferTemplateTitlePlural", resourceCulture);
            }
        }

        public static string EntityTransferTemplateTitleSingular {
            get {
                return ResourceManager.GetString("EntityTransferTemplateTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Title text only; no entry method is recorded.
        /// </summary>
        public static string EntryMethodTitle {
            get {
                return ResourceManager.GetString("EntryMethodTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; no time value is read.
        /// </summary>
        public static string EntryTimeCaption {
            get {
                return ResourceManager.GetString("EntryTimeCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Display text for an equality descriptor; like EndsWith above, it performs no comparison.
        /// </summary>
        public static string EqualToExpressionDescriptor {
            get {
                return ResourceManager.GetString("EqualToExpressionDescriptor", resourceCulture);
            }
        }

        /// <summary>
        /// One caption per equipment classification, None included. The getter maps nothing, so
        /// matching a classification value to its caption is the caller's job.
        /// </summary>
        public static string EquipmentClassificationCarCaption {
            get {
                return ResourceManager.GetString("EquipmentClassificationCarCaption", resourceCulture);
            }
        }

        public static string EquipmentClassificationNoneCaption {
            get {
                return ResourceManager.GetString("EquipmentClassificationNoneCaption", resourceCulture);
            }
        }

        public static string EquipmentClassificationPickupCaption {
            get {
                return ResourceManager.GetString("EquipmentClassificationPickupCaption", resourceCulture);
            }
        }

        public static string EquipmentClassificationStraightTruckCaption {
            get {
                return ResourceManager.GetString("EquipmentClassificationStraightTruckCaption", resourceCulture);
            }
        }

        public static string EquipmentClassificationTractorCaption {
            get {
                return ResourceManager.GetString("EquipmentClassificationTractorCaption", resourceCulture);
            }
        }

        public static string EquipmentClassificationVanCaption {
            get {
                return ResourceManager.GetString("EquipmentClassificationVanCaption", resourceCulture);
            }
        }

        public static string EquipmentClassificationWalkInCaption {
            get {
                return ResourceManager.GetString("EquipmentClassificationWalkInCaption", resourceCulture);
            }
        }

        /// <summary>
        /// EquipmentEntityPluralTitle and EquipmentEntitySingularTitle are two entries, and
        /// EquipmentEntityTitlePlural and EquipmentEntityTitleSingular below are two more. Code
        /// reading one pair does not see edits to the other pair, so a wording change may need to
        /// be made in both.
        /// </summary>
        public static string EquipmentEntityPluralTitle {
            get {
                return ResourceManager.GetString("EquipmentEntityPluralTitle", resourceCulture);
            }
        }

        public static string EquipmentEntitySingularTitle {
            get {
                return ResourceManager.GetString("EquipmentEntitySingularTitle", resourceCulture);
            }
        }

        public static string EquipmentEntityTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentEntityTitlePlural", resourceCulture);
            }
        }

        public static string EquipmentEntityTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Small equipment icon; it is a different entry from the import icon below, so the two
        /// images can differ.
        /// </summary>
        public static System.Drawing.Bitmap EquipmentIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EquipmentIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Import icon, cast to Bitmap with the same null and InvalidCastException rules as the
        /// other bitmaps.
        /// </summary>
        public static System.Drawing.Bitmap EquipmentImportIconImage {
            get {
                object obj = ResourceManager.GetObject("EquipmentImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Message text only; no check is made on whether any equipment is in use.
        /// </summary>
        public static string EquipmentInUseError {
            get {
                return ResourceManager.GetString("EquipmentInUseError", resourceCulture);
            }
        }

        /// <summary>
        /// The maintenance info and maintenance plan titles each come as a plural and singular pair
        /// under their own keys.
        /// </summary>
        public static string EquipmentMaintenanceInfoTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentMaintenanceInfoTitlePlural", resourceCulture);
            }
        }

        public static string EquipmentMaintenanceInfoTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentMaintenanceInfoTitleSingular", resourceCulture);
            }
        }

        public static string EquipmentMaintenancePlanTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentMaintenancePlanTitlePlural", resourceCulture);
            }
        }

        public static string EquipmentMaintenancePlanTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentMaintenancePlanTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// The manufacturer has plural, singular, icon and plain title entries, and each is read
        /// independently.
        /// </summary>
        public static string EquipmentManufacturerEntityTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentManufacturerEntityTitlePlural", resourceCulture);
            }
        }

        public static string EquipmentManufacturerEntityTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentManufacturerEntityTitleSingular", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap EquipmentManufacturerIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EquipmentManufacturerIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string EquipmentManufacturerTitle {
            get {
                return ResourceManager.GetString("EquipmentManufacturerTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Message text only; no region or visibility is evaluated.
        /// </summary>
        public static string EquipmentNotVisibleInCurrentRegion {
            get {
                return ResourceManager.GetString("EquipmentNotVisibleInCurrentRegion", resourceCulture);
            }
        }

        /// <summary>
        /// The equipment profile likewise has plural, singular, small icon, import icon and plain
        /// title entries under distinct keys.
        /// </summary>
        public static string EquipmentProfileEntityTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentProfileEntityTitlePlural", resourceCulture);
            }
        }

        public static string EquipmentProfileEntityTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentProfileEntityTitleSingular", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap EquipmentProfileIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EquipmentProfileIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Import icon for profiles, read through GetObject like the other images.
        /// </summary>
        public static System.Drawing.Bitmap EquipmentProfileImportIconImage {
            get {
                object obj = ResourceManager.GetObject("EquipmentProfileImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string EquipmentProfileTitle {
            get {
                return ResourceManager.GetString("EquipmentProfileTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the stored pattern as is. Any values it shows are inserted by the caller, so the
        /// text and the call site must agree on what is filled in.
        /// </summary>
        public static string EquipmentSearchResultInfoFormatString {
            get {
                return ResourceManager.GetString("EquipmentSearchResultInfoFormatString", resourceCulture);
            }
        }

        public static string EquipmentTitle {
            get {
                return ResourceManager.GetString("EquipmentTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The equipment type entries come in plural and singular forms and have two icons. None of
        /// these getters depends on another.
        /// </summary>
        public static string EquipmentTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentTypeEntityTitlePlural", resourceCulture);
            }
        }

        public static string EquipmentTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentTypeEntityTitleSingular", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap EquipmentTypeIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EquipmentTypeIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap EquipmentTypeImportIconImage {
            get {
                object obj = ResourceManager.GetObject("EquipmentTypeImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EquipmentTypeRestrictionsTitle, EquipmentTypesTitle and EquipmentTypeTitle differ by
        /// only a few letters but are three separate entries.
        /// </summary>
        public static string EquipmentTypeRestrictionsTitle {
            get {
                return ResourceManager.GetString("EquipmentTypeRestrictionsTitle", resourceCulture);
            }
        }

        public static string EquipmentTypesTitle {
            get {
                return ResourceManager.GetString("EquipmentTypesTitle", resourceCulture);
            }
        }

        public static string EquipmentTypeTitle {
            get {
                return ResourceManager.GetString("EquipmentTypeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Message text only; no mapping or default value is examined here.
        /// </summary>
        public static string EquipmentUnmappedAndNoDefaultSpecified {
            get {
                return ResourceManager.GetString("EquipmentUnmappedAndNoDefaultSpecified", resourceCulture);
            }
        }

        /// <summary>
        /// Message text only; the getter has no knowledge of any unit or destination.
        /// </summary>
        public static string EquivalencyDestinationIsUnitOfWorkerActuals {
            get {
                return ResourceManager.GetString("EquivalencyDestinationIsUnitOfWorkerActuals", resourceCulture);
            }
        }

        /// <summary>
        /// Title text only; no factor value is stored or applied.
        /// </summary>
        public static string EquivalencyFactorTitle {
            get {
                return ResourceManager.GetString("EquivalencyFactorTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Title only; no stop count is estimated here.
        /// </summary>
        public static string EstimatedNumberOfStopsTitle {
            get {
                return ResourceManager.GetString("EstimatedNumberOfStopsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Text only; no fuel or duration data is read.
        /// </summary>
        public static string EstimatedUsingDurationFuelData {
            get {
                return ResourceManager.GetString("EstimatedUsingDurationFuelData", resourceCulture);
            }
        }

        /// <summary>
        /// Event-subscription icon, cast the same way as the other bitmaps.
        /// </summary>
        public static System.Drawing.Bitmap EventSubscriptionIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EventSubscriptionIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Message text only; no subscription is validated by this getter.
        /// </summary>
        public static string EventSubscriptionInvalidSubscriptions {
            get {
                return ResourceManager.GetString("EventSubscriptionInvalidSubscriptions", resourceCulture);
            }
        }

        public static string EventSubscriptionTitlePlural {
            get {
                return ResourceManager.GetString("EventSubscriptionTitlePlural", resourceCulture);
            }
        }

        public static string EventSubscriptionTitleSingular {
            get {
                return ResourceManager.GetString("EventSubscriptionTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// A pattern separate from DistanceStringFormat and DistanceCostStringFormat, so it can be
        /// worded differently.
        /// </summary>
        public static string ExceptionDistanceStringFormat {
            get {
                return ResourceManager.GetString("ExceptionDistanceStringFormat", resourceCulture);
            }
        }

        public static string ExceptionTimeTitle {
            get {
                return ResourceManager.GetString("ExceptionTimeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// An upper-case key with an underscore. The literal is passed exactly as written, so the
        /// stored entry name must match that form.
        /// </summary>
        public static string EXCESSIVEIDLING1_Description {
            get {
                return ResourceManager.GetString("EXCESSIVEIDLING1_Description", resourceCulture);
            }
        }

        /// <summary>
        /// The second numbered description entry, read independently of the first one.
        /// </summary>
        public static string EXCESSIVEIDLING2_Description {
            get {
                return ResourceManager.GetString("EXCESSIVEIDLING2_Description", resourceCulture);
            }
        }

        public static string ExcessiveIdlingExceptionTitle {
            get {
                return ResourceManager.GetString("ExcessiveIdlingExceptionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Like every lookup here, the literal must match the stored name exactly as spelled.
        /// </summary>
        public static string ExcessiveIdlingExceptionWithFuelUssageFormat {
            get {
                return ResourceManager.GetString("ExcessiveIdlingExceptionWithFuelUssageFormat", resourceCulture);
            }
        }

        /// <summary>
        /// A separate pattern from the fuel-usage one above. The caller chooses which pattern to
        /// use.
        /// </summary>
        public static string ExcessiveIdlingTimeExceptionFormat {
            get {
                return ResourceManager.GetString("ExcessiveIdlingTimeExceptionFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The minimum-duration and threshold titles are two entries. Neither getter holds or
        /// checks a limit value.
        /// </summary>
        public static string ExcessiveOverSpeedMinimumDurationTitle {
            get {
                return ResourceManager.GetString("ExcessiveOverSpeedMinimumDurationTitle", resourceCulture);
            }
        }

        public static string ExcessiveOverSpeedThresholdTitle {
            get {
                return ResourceManager.GetString("ExcessiveOverSpeedThresholdTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; no database is opened.
        /// </summary>
        public static string ExistingDatabaseCaption {
            get {
                return ResourceManager.GetString("ExistingDatabaseCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Plural and singular titles for exported planning solutions are separate entries.
        /// </summary>
        public static string ExportPlanningSolutionEntityTitlePlural {
            get {
                return ResourceManager.GetString("ExportPlanningSolutionEntityTitlePlural", resourceCulture);
            }
        }

        public static string ExportPlanningSolutionEntityTitleSingular {
            get {
                return ResourceManager.GetString("ExportPlanningSolutionEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Title text only; no endpoint is contacted.
        /// </summary>
        public static string ExternalEndpointTitle {
            get {
                return ResourceManager.GetString("ExternalEndpointTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Facility plural and singular titles, each read under its own key.
        /// </summary>
        public static string FacilityEntityTitlePlural {
            get {
                return ResourceManager.GetString("FacilityEntityTitlePlural", resourceCulture);
            }
        }

        public static string FacilityEntityTitleSingular {
            get {
                return ResourceManager.GetString("FacilityEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// The FacilityType keys (Mapping, MapRendering, Query, Routing) have no Title or Caption
        /// suffix, and each still resolves by its literal. Returning one caption does not pick a
        /// facility type.
        /// </summary>
        public static string FacilityTypeMapping {
            get {
                return ResourceManager.GetString("FacilityTypeMapping", resourceCulture);
            }
        }

        public static string FacilityTypeMapRendering {
            get {
                return ResourceManager.GetString("FacilityTypeMapRendering", resourceCulture);
            }
        }

        public static string FacilityTypeQuery {
            get {
                return ResourceManager.GetString("FacilityTypeQuery", resourceCulture);
            }
        }

        public static string FacilityTypeRouting {
            get {
                return ResourceManager.GetString("FacilityTypeRouting", resourceCulture);
            }
        }

        /// <summary>
        /// The Failed captions hold message text only. None of these getters reports or detects a
        /// failure.
        /// </summary>
        public static string FailedToDeleteActiveRoutesFromOriginalSessionCaption {
            get {
                return ResourceManager.GetString("FailedToDeleteActiveRoutesFromOriginalSessionCaption", resourceCulture);
            }
        }

        public static string FailedToMoveRouteToPlanCaption {
            get {
                return ResourceManager.GetString("FailedToMoveRouteToPlanCaption", resourceCulture);
            }
        }

        public static string FailedToResetRouteCaption {
            get {
                return ResourceManager.GetString("FailedToResetRouteCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Title text only; no number is validated here.
        /// </summary>
        public static string FaxNumberTitle {
            get {
                return ResourceManager.GetString("FaxNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Message text only; this getter does not check how a user signs in.
        /// </summary>
        public static string FederatedSsoUserAttemptedPasswordResetError {
            get {
                return ResourceManager.GetString("FederatedSsoUserAttemptedPasswordResetError", resourceCulture);
            }
        }

        /// <summary>
        /// FeesTitle and FeeTitle differ by one letter but are separate entries, so the plural
        /// heading and the singular one can be edited independently.
        /// </summary>
        public static string FeesTitle {
            get {
                return ResourceManager.GetString("FeesTitle", resourceCulture);
            }
        }

        public static string FeeTitle {
            get {
                return ResourceManager.GetString("FeeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The underscores are part of the key, and the literal must match the stored entry name
        /// with them included.
        /// </summary>
        public static string File_Menu_Title {
            get {
                return ResourceManager.GetString("File_Menu_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only; no file is examined.
        /// </summary>
        public static string FileTypeCaption {
            get {
                return ResourceManager.GetString("FileTypeCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Text only; it is not used to filter anything in this getter.
        /// </summary>
        public static string FilterOperator {
            get {
                return ResourceManager.GetString("FilterOperator", resourceCulture);
            }
        }

        /// <summary>
        /// Title text only; no date is read or checked.
        /// </summary>
        public static string FirstDateOperatedByCarrierTitle {
            get {
                return ResourceManager.GetString("FirstDateOperatedByCarrierTitle", resourceCulture);
            }
        }

        /// <summary>
        /// FirstNameCaption and FirstNameTitle are two keys, so a caption and a title for the same
        /// field can be worded differently.
        /// </summary>
        public static string FirstNameCaption {
            get {
                return ResourceManager.GetString("FirstNameCaption", resourceCulture);
            }
        }

        public static string FirstNameTitle {
            get {
                return ResourceManager.GetString("FirstNameTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Fixed captions and titles that follow each read their own entry. None of them
        /// computes a time, duration or cost.
        /// </summary>
        public static string FixedArrivalAtNextStopCaption {
            get {
                return ResourceManager.GetString("FixedArrivalAtNextStopCaption", resourceCulture);
            }
        }

        public static string FixedCostTitle {
            get {
                return ResourceManager.GetString("FixedCostTitle", resourceCulture);
            }
        }

        public static string FixedDepartureCaption {
            get {
                return ResourceManager.GetString("FixedDepartureCaption", resourceCulture);
            }
        }

        public static string FixedDurationCaption {
            get {
                return ResourceManager.GetString("FixedDurationCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The last entry in this name-sorted range, read the same way as the others. It is
        /// independent of FeeTitle and FixedCostTitle, even though their names are similar.
        /// </summary>
        public static string FixedFeeTitle {
            get {
                return ResourceManager.GetString("FixedFeeTitle", resourceCulture);
            }
        }
    }
}
