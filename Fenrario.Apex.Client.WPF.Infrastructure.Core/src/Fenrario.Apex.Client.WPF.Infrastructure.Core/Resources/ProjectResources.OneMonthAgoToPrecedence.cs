/*
 * Exposes localized text and images as static read-only properties of the partial ProjectResources
 * class, each backed by one named resource entry. Every getter passes a key identical to its own
 * property name, together with resourceCulture, to ResourceManager: text entries come back through
 * GetString and image entries through GetObject followed by a cast to Bitmap, the System.Drawing
 * type imported here. Nothing is cached in this file, so each read performs a fresh lookup, and a
 * change to resourceCulture between reads changes which localized value later reads return. The
 * properties share only ResourceManager and resourceCulture, hold no other state, and can be read
 * in any order.
 */
using System.Drawing;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources
{
    public partial class ProjectResources
    {
        /// <summary>
        /// The string literal, not the property name, drives the lookup. Renaming the property
        /// through a refactoring leaves the key untouched and still finds the entry. Editing only
        /// the literal makes GetString return null once no entry under the new key exists in the
        /// resolved culture chain.
        /// </summary>
        public static string OneMonthAgoCaption {
            get {
                // When resourceCulture is null, ResourceManager resolves this lookup against
                // CultureInfo.CurrentUICulture of the calling thread. The same getter can
                // therefore return different text on two threads whose UI cultures differ.
                return ResourceManager.GetString("OneMonthAgoCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup follows the standard culture fallback. With resourceCulture set to fr-CA, the
        /// entry is sought first in fr-CA resources, then in fr, then in the neutral resources, and
        /// the first match is returned. A key present only in the neutral set yields the neutral
        /// text for every culture.
        /// </summary>
        public static string OneWeekAgoCaption {
            get {
                return ResourceManager.GetString("OneWeekAgoCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The getter holds no cache, so every read repeats the ResourceManager call. Code that
        /// reads this in a tight loop makes one lookup per iteration; storing the result in a local
        /// makes one.
        /// </summary>
        public static string OneYearAgoCaption {
            get {
                return ResourceManager.GetString("OneYearAgoCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Members are kept in case-insensitive alphabetical order of their names. For example,
        /// OneYearAgoCaption comes before OnlyCreateRoutesFromTemplatesTitle because after the
        /// shared "On" the letter 'e' sorts before 'l'. A new entry fits in by the same order.
        /// </summary>
        public static string OnlyCreateRoutesFromTemplatesTitle {
            get {
                return ResourceManager.GetString("OnlyCreateRoutesFromTemplatesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// OpenCloseTimeCaption and OpenCloseTimesTitle read two distinct entries whose keys differ
        /// by a single letter and suffix. A literal copied into the wrong property still compiles
        /// and silently returns the other entry's text, so each literal must be checked against the
        /// property it sits in.
        /// </summary>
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

        /// <summary>
        /// GetString returns the stored text as is, without trimming or formatting. Whatever
        /// characters the resource entry holds for the resolved culture reach the caller unchanged.
        /// </summary>
        public static string OrderBeginEndDateCaption {
            get {
                return ResourceManager.GetString("OrderBeginEndDateCaption", resourceCulture);
            }
        }

        public static string OrderCancelReasonCodeTitle {
            get {
                return ResourceManager.GetString("OrderCancelReasonCodeTitle", resourceCulture);
            }
        }

        public static string OrderClassDescriptionTitle {
            get {
                return ResourceManager.GetString("OrderClassDescriptionTitle", resourceCulture);
            }
        }

        public static string OrderClassEntityKeyTitle {
            get {
                return ResourceManager.GetString("OrderClassEntityKeyTitle", resourceCulture);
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
        /// GetObject returns the stored object for the key, and the explicit cast turns it into a
        /// Bitmap. A missing entry yields null, and casting null to a reference type succeeds, so
        /// this property returns null instead of throwing when the image is absent.
        /// </summary>
        public static Bitmap OrderClassIconImageSmall {
            get {
                // obj stays typed as object until the cast on the next line. An entry stored under
                // this key as some other type, such as a string or a byte array, makes that cast
                // throw InvalidCastException rather than return null.
                object obj = ResourceManager.GetObject("OrderClassIconImageSmall", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        public static string OrderClassIdentifierTitle {
            get {
                return ResourceManager.GetString("OrderClassIdentifierTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Image entries go through GetObject rather than GetString, because GetString throws
        /// InvalidOperationException when the value stored under the key is not a string. Switching
        /// this property to string would therefore fail on every read.
        /// </summary>
        public static Bitmap OrderClassImportIconImage {
            get {
                object obj = ResourceManager.GetObject("OrderClassImportIconImage", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        /// The separator text is returned untrimmed, so any spaces placed around it in the resource
        /// entry reach the caller exactly as stored. Each culture's entry decides its own spacing.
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
        /// No arguments are applied here. The getter returns the stored text with any placeholders
        /// left in place, and filling them is left to whoever reads this property.
        /// </summary>
        public static string OrderGeneralEditViewInvalidPropertyTitleFormat {
            get {
                return ResourceManager.GetString("OrderGeneralEditViewInvalidPropertyTitleFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Because the getter does no formatting, the placeholders in each culture's entry must
        /// agree with the arguments callers supply. If a caller hands the text to string.Format and
        /// a translation uses an index beyond the supplied arguments, FormatException is raised at
        /// that call, not in this getter.
        /// </summary>
        public static string OrderHasDeliveryAndPickupQuantitiesFormat {
            get {
                return ResourceManager.GetString("OrderHasDeliveryAndPickupQuantitiesFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Images are looked up with resourceCulture as well. A satellite resource set for a
        /// culture can therefore supply its own bitmap under this key, and the neutral image is
        /// returned when it does not.
        /// </summary>
        public static Bitmap OrderIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("OrderIconImageSmall", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        public static Bitmap OrderImportIconImage {
            get {
                object obj = ResourceManager.GetObject("OrderImportIconImage", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        public static string OrderNumberTitle {
            get {
                return ResourceManager.GetString("OrderNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike most neighbours, this key has no Title, Caption or Format suffix. The lookup
        /// gives the suffix no meaning; only the exact text of the literal matters.
        /// </summary>
        public static string OrdersLockedToRoute {
            get {
                return ResourceManager.GetString("OrdersLockedToRoute", resourceCulture);
            }
        }

        public static string OrderStateTitle {
            get {
                return ResourceManager.GetString("OrderStateTitle", resourceCulture);
            }
        }

        public static string OrderTitle {
            get {
                return ResourceManager.GetString("OrderTitle", resourceCulture);
            }
        }

        public static string OrderTypeTitle {
            get {
                return ResourceManager.GetString("OrderTypeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This member sorts after OrderTypeTitle under the case-insensitive order, since after
        /// "Or" the 'd' of "Order" comes before 'f'. Under ordinal comparison uppercase 'F' (0x46)
        /// would sort before lowercase 'd' (0x64), so the listing follows the case-insensitive
        /// rule, not the ordinal one.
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

        /// <summary>
        /// OriginTitle follows the two OriginalServiceLocation entries because, after the shared
        /// "Origin", 'a' sorts before 't'. Ordering is by name alone and carries no meaning for the
        /// lookup itself.
        /// </summary>
        public static string OriginTitle {
            get {
                return ResourceManager.GetString("OriginTitle", resourceCulture);
            }
        }

        public static string OutOfSequenceTitle {
            get {
                return ResourceManager.GetString("OutOfSequenceTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The returned text is handed back unformatted. The getter neither checks nor counts any
        /// placeholders the entry may contain, so the shape of that text rests entirely on the
        /// resource entry for each culture.
        /// </summary>
        public static string OverallMaximumFormat {
            get {
                return ResourceManager.GetString("OverallMaximumFormat", resourceCulture);
            }
        }

        public static string OverDeliveryQuantitiesTitle {
            get {
                return ResourceManager.GetString("OverDeliveryQuantitiesTitle", resourceCulture);
            }
        }

        public static string OverLimitToleranceCaption {
            get {
                return ResourceManager.GetString("OverLimitToleranceCaption", resourceCulture);
            }
        }

        public static string OverPickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("OverPickupQuantitiesTitle", resourceCulture);
            }
        }

        public static string OverQuantitiesTitle {
            get {
                return ResourceManager.GetString("OverQuantitiesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// OverQuantitiesTitle and OverQuantityTitleFormat are separate entries. After
        /// "OverQuantit", 'i' sorts before 'y', which places the plural key first. Each getter
        /// reads only its own key.
        /// </summary>
        public static string OverQuantityTitleFormat {
            get {
                return ResourceManager.GetString("OverQuantityTitleFormat", resourceCulture);
            }
        }

        public static string OverReasonCodeTitle {
            get {
                return ResourceManager.GetString("OverReasonCodeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Caption and HelperCaption members from here on read separate entries. Translating or
        /// editing one leaves its partner untouched, because no text is shared or derived between
        /// them in this class.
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

        public static string OwnedByTitle {
            get {
                return ResourceManager.GetString("OwnedByTitle", resourceCulture);
            }
        }

        public static string PackageTypeTitle {
            get {
                return ResourceManager.GetString("PackageTypeTitle", resourceCulture);
            }
        }

        public static string PaidBreakCaption {
            get {
                return ResourceManager.GetString("PaidBreakCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This is traced the same way as the other image getters. When no entry named
        /// PaidBreakIconImageSmall exists in any culture in the chain, GetObject returns null, the
        /// cast passes null through, and callers receive null rather than an exception.
        /// </summary>
        public static Bitmap PaidBreakIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("PaidBreakIconImageSmall", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        public static string PaidBreakTooltip {
            get {
                return ResourceManager.GetString("PaidBreakTooltip", resourceCulture);
            }
        }

        public static string PaidTitle {
            get {
                return ResourceManager.GetString("PaidTitle", resourceCulture);
            }
        }

        public static string ParentRegionTitle {
            get {
                return ResourceManager.GetString("ParentRegionTitle", resourceCulture);
            }
        }

        public static string PassDescriptionTitle {
            get {
                return ResourceManager.GetString("PassDescriptionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// PassengerFerry sits between PassDescriptionTitle and PassEntityTitlePlural. Compared
        /// case-insensitively, "passd" &lt; "passe", and "passeng" &lt; "passent" because 'g' sorts
        /// before 't'.
        /// </summary>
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

        /// <summary>
        /// The PassFilter_ keys contain underscores and lowercase segments. These are ordinary
        /// characters of the key, and GetString matches the literal as written, so the property
        /// name and the key have kept identical spelling for each of these members.
        /// </summary>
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

        /// <summary>
        /// These four keys spell servicelocation as one word, unlike the service_location keys
        /// above. The lookup uses the text exactly as written, so changing either spelling requires
        /// renaming the resource entries too. They sort after PassFilter_service_location_zone
        /// because '_' (0x5F) comes before 'l' (0x6C).
        /// </summary>
        public static string PassFilter_servicelocation_address_locality_admin_division_0 {
            get {
                return ResourceManager.GetString("PassFilter_servicelocation_address_locality_admin_division_0", resourceCulture);
            }
        }

        public static string PassFilter_servicelocation_address_locality_admin_division_1 {
            get {
                return ResourceManager.GetString("PassFilter_servicelocation_address_locality_admin_division_1", resourceCulture);
            }
        }

        public static string PassFilter_servicelocation_address_locality_admin_division_2 {
            get {
                return ResourceManager.GetString("PassFilter_servicelocation_address_locality_admin_division_2", resourceCulture);
            }
        }

        public static string PassFilter_servicelocation_address_locality_postal_code {
            get {
                return ResourceManager.GetString("PassFilter_servicelocation_address_locality_postal_code", resourceCulture);
            }
        }

        /// <summary>
        /// The size in the name is not enforced anywhere in the getter. It neither checks nor
        /// scales the bitmap and returns whatever image the entry holds, or null when the entry is
        /// absent.
        /// </summary>
        public static Bitmap PassIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("PassIconImage16x16", resourceCulture);
                return ((Bitmap)(obj));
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
        /// PassTemplatesIconSmall falls between PassTemplateEntityTitleSingular and
        /// PassTemplateTitle. After "passtemplate", the letters compare as 'e' &lt; 's' &lt; 't'.
        /// </summary>
        public static Bitmap PassTemplatesIconSmall {
            get {
                object obj = ResourceManager.GetObject("PassTemplatesIconSmall", resourceCulture);
                return ((Bitmap)(obj));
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

        /// <summary>
        /// The getter only yields the message stored for the key in the resolved culture. It
        /// evaluates no password rule and inspects nothing beyond the key and resourceCulture.
        /// </summary>
        public static string PasswordAlreadyUsedViolation {
            get {
                return ResourceManager.GetString("PasswordAlreadyUsedViolation", resourceCulture);
            }
        }

        /// <summary>
        /// When the resolved resource set holds this key with a non-string value, GetString throws
        /// InvalidOperationException instead of returning null. Null is returned only when the key
        /// is absent from every culture in the fallback chain.
        /// </summary>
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

        public static string PasswordPolicyTitle {
            get {
                return ResourceManager.GetString("PasswordPolicyTitle", resourceCulture);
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

        /// <summary>
        /// As with the other Format members, substitution happens outside this class. Only the raw
        /// text of the entry is returned here.
        /// </summary>
        public static string PatternFormat {
            get {
                return ResourceManager.GetString("PatternFormat", resourceCulture);
            }
        }

        public static string PendingCaption {
            get {
                return ResourceManager.GetString("PendingCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This key has no Title, Caption or Format suffix. Like every member here, it is matched
        /// only by its literal text.
        /// </summary>
        public static string PercentQuantitiesPerVisit {
            get {
                return ResourceManager.GetString("PercentQuantitiesPerVisit", resourceCulture);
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

        /// <summary>
        /// PerSizeOverMinCaption precedes PersonNameFormat because, case-insensitively, "persi"
        /// &lt; "perso". Under ordinal comparison the uppercase 'S' would instead place every PerS
        /// member after PersonNameFormat.
        /// </summary>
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

        /// <summary>
        /// The returned text is not applied to any name here. Arranging name parts according to it
        /// is done by whoever reads this property.
        /// </summary>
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

        public static string PerUnitVariableServiceTimeTitle {
            get {
                return ResourceManager.GetString("PerUnitVariableServiceTimeTitle", resourceCulture);
            }
        }

        public static string PhaseFormat {
            get {
                return ResourceManager.GetString("PhaseFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The message is returned as stored for the resolved culture. The getter itself performs
        /// no phase or status check and raises nothing beyond what GetString raises.
        /// </summary>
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

        /// <summary>
        /// No number is parsed or formatted in this getter. It returns the stored text, which
        /// callers may use as they see fit.
        /// </summary>
        public static string PhoneNumberFormat {
            get {
                return ResourceManager.GetString("PhoneNumberFormat", resourceCulture);
            }
        }

        public static string PhoneNumberTitle {
            get {
                return ResourceManager.GetString("PhoneNumberTitle", resourceCulture);
            }
        }

        /// <summary>
        /// PickListIconImageSmall comes before the Pickup members because, after "pick", 'l' sorts
        /// before 'u'. It is fetched through GetObject and cast to Bitmap like the other images.
        /// </summary>
        public static Bitmap PickListIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("PickListIconImageSmall", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        public static string PickupAdditionalServiceTimeTitle {
            get {
                return ResourceManager.GetString("PickupAdditionalServiceTimeTitle", resourceCulture);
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

        public static string PickupQuantitiesDifferenceTitle {
            get {
                return ResourceManager.GetString("PickupQuantitiesDifferenceTitle", resourceCulture);
            }
        }

        public static string PickupQuantitiesIncreaseTitle {
            get {
                return ResourceManager.GetString("PickupQuantitiesIncreaseTitle", resourceCulture);
            }
        }

        public static string PickupQuantitiesPercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("PickupQuantitiesPercentageDifferenceTitle", resourceCulture);
            }
        }

        public static string PickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("PickupQuantitiesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// PickupQuantitiesTitle and PickupQuantitiesTitleFormat are separate keys. The shorter key
        /// sorts first because it is a prefix of the longer one. Editing the plain title does not
        /// affect the Format entry.
        /// </summary>
        public static string PickupQuantitiesTitleFormat {
            get {
                return ResourceManager.GetString("PickupQuantitiesTitleFormat", resourceCulture);
            }
        }

        /// <summary>
        /// PickupsAtEndCaption and PickupServiceWindowOverridesTitle sort after the
        /// PickupQuantities members. Case-insensitively "pickupq" &lt; "pickups", and "pickupsa"
        /// &lt; "pickupse" orders the two s-entries.
        /// </summary>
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

        public static string PickupServiceWindowOverridesTitle {
            get {
                return ResourceManager.GetString("PickupServiceWindowOverridesTitle", resourceCulture);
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

        /// <summary>
        /// Although the name has no Icon or Image suffix, this is an image entry: it is fetched
        /// through GetObject and cast to Bitmap. Declaring it as string and reading it through
        /// GetString would throw InvalidOperationException for a bitmap value.
        /// </summary>
        public static Bitmap PlanActiveRoutes {
            get {
                object obj = ResourceManager.GetObject("PlanActiveRoutes", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        public static string PlanActiveTitle {
            get {
                return ResourceManager.GetString("PlanActiveTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This follows the same image path as PlanActiveRoutes: GetObject, then a cast. A missing
        /// entry gives null, and a non-Bitmap entry throws InvalidCastException at the cast.
        /// </summary>
        public static Bitmap PlanAllRoutes {
            get {
                object obj = ResourceManager.GetObject("PlanAllRoutes", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        public static string PlanAllTitle {
            get {
                return ResourceManager.GetString("PlanAllTitle", resourceCulture);
            }
        }

        public static Bitmap PlanBuiltRoutes {
            get {
                object obj = ResourceManager.GetObject("PlanBuiltRoutes", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        /// PlanBuiltRoutes precedes PlanBuiltRouteValidationCaption because, after
        /// "planbuiltroute", 's' sorts before 'v'. The Planned members then follow PlanBuiltTitle,
        /// since "planb" &lt; "plann".
        /// </summary>
        public static string PlanBuiltRouteValidationCaption {
            get {
                return ResourceManager.GetString("PlanBuiltRouteValidationCaption", resourceCulture);
            }
        }

        public static string PlanBuiltTitle {
            get {
                return ResourceManager.GetString("PlanBuiltTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Each of the Date, TimeDate, TimeLocalDate, TimeLocal and Time variants in the Planned
        /// groups reads its own entry. They share no text, so a change to one leaves the others as
        /// they are.
        /// </summary>
        public static string PlannedArrivalDateTitle {
            get {
                return ResourceManager.GetString("PlannedArrivalDateTitle", resourceCulture);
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

        public static string PlannedCompleteDateTitle {
            get {
                return ResourceManager.GetString("PlannedCompleteDateTitle", resourceCulture);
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

        public static string PlannedDepartureDateTitle {
            get {
                return ResourceManager.GetString("PlannedDepartureDateTitle", resourceCulture);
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

        /// <summary>
        /// The four PlannedDistanceTo members are ordered Caption, Destination, Graph, Title,
        /// following 'c' &lt; 'd' &lt; 'g' &lt; 't' after the shared prefix. Each has its own key.
        /// </summary>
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

        /// <summary>
        /// The graph title text comes back unformatted. Any values it is meant to carry are
        /// inserted outside this class.
        /// </summary>
        public static string PlannedLoadQuantitiesGraphTitleFormat {
            get {
                return ResourceManager.GetString("PlannedLoadQuantitiesGraphTitleFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Early, Late and the plain Time variant read three independent entries. After
        /// "plannedmissedtimewindow" they sort 'e' &lt; 'l' &lt; 't'.
        /// </summary>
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

        public static string PlannedNumberOfLayoverStopsTitle {
            get {
                return ResourceManager.GetString("PlannedNumberOfLayoverStopsTitle", resourceCulture);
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

        /// <summary>
        /// PlannedPickupQuantitiesTitle, PlannedPostRouteTimeTitle and PlannedPreRouteTimeTitle are
        /// ordered by "plannedpi" &lt; "plannedpo" &lt; "plannedpr". Each reads its own key.
        /// </summary>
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

        public static string PlannedRemainingQuantitiesTitle {
            get {
                return ResourceManager.GetString("PlannedRemainingQuantitiesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// PlannedSequenceTitle precedes the PlannedServiceStart members because "plannedseq" &lt;
        /// "plannedser". Both come before PlannedStart, since 'e' sorts before 't'.
        /// </summary>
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

        public static string PlannedStartDateTitle {
            get {
                return ResourceManager.GetString("PlannedStartDateTitle", resourceCulture);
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

        /// <summary>
        /// PlannedTimeWindowGraphTitle, PlannedTollCostTitle and the PlannedTravel members sort as
        /// "plannedti" &lt; "plannedto" &lt; "plannedtr". Their ordering has no effect on lookups.
        /// </summary>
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

        /// <summary>
        /// The key keeps its underscores exactly as written. It sorts before
        /// PlanningSessionEntityTitlePlural because '_' (0x5F) is below lowercase 's' (0x73) in the
        /// case-insensitive comparison.
        /// </summary>
        public static string Planning_Menu_Title {
            get {
                return ResourceManager.GetString("Planning_Menu_Title", resourceCulture);
            }
        }

        public static string PlanningSessionEntityTitlePlural {
            get {
                return ResourceManager.GetString("PlanningSessionEntityTitlePlural", resourceCulture);
            }
        }

        public static string PlanningSessionEntityTitleSingular {
            get {
                return ResourceManager.GetString("PlanningSessionEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// PlanVersionTitle comes after every Planned and Planning member because, after "plan",
        /// 'n' sorts before 'v'.
        /// </summary>
        public static string PlanVersionTitle {
            get {
                return ResourceManager.GetString("PlanVersionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is an image read like the others. Because the lookup uses resourceCulture, a
        /// culture-specific satellite can replace the bitmap, and otherwise the neutral one is
        /// returned.
        /// </summary>
        public static Bitmap PlottedRouteSummaryViewIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("PlottedRouteSummaryViewIconImageSmall", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        /// <summary>
        /// PositionText and PositionTitle read separate entries and sort by 'e' &lt; 'i'. Neither
        /// derives its text from the other.
        /// </summary>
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

        public static string PostalTitle {
            get {
                return ResourceManager.GetString("PostalTitle", resourceCulture);
            }
        }

        public static string PostRouteTimeTitle {
            get {
                return ResourceManager.GetString("PostRouteTimeTitle", resourceCulture);
            }
        }

        public static string PowerUnitTitle {
            get {
                return ResourceManager.GetString("PowerUnitTitle", resourceCulture);
            }
        }

        /// <summary>
        /// When ResourceManager can find no usable resource set for the culture and no neutral
        /// resources at all, GetString throws MissingManifestResourceException. This applies to
        /// this getter and to every other member here alike.
        /// </summary>
        public static string PrecedenceTitle {
            get {
                return ResourceManager.GetString("PrecedenceTitle", resourceCulture);
            }
        }
    }
}
