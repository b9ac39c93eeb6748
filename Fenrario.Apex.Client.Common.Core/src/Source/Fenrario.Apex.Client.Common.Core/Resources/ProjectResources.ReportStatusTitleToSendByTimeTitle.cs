/*
 * Exposes part of the project's localized text and small images as static read-only properties of
 * the partial class ProjectResources, running alphabetically from ReportStatusTitle to
 * SendByTimeTitle. Every getter passes a fixed key and resourceCulture to the class's shared
 * ResourceManager and returns the result, with no caching, checking or substitution in between.
 * String properties return GetString's result directly. Bitmap properties fetch an object with
 * GetObject and cast it to System.Drawing.Bitmap. Because each read repeats the lookup, the result
 * follows whatever resourceCulture holds at that moment, and the properties can be read in any
 * order.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class ProjectResources {
        
        /// <summary>
        /// The string getters return GetString's result unchanged, so if an entry is absent the
        /// caller receives whatever GetString yields; this code never substitutes a default or
        /// raises its own error.
        /// </summary>
        public static string ReportStatusTitle {
            get {
                // The key literal matches the property name character for character and is passed
                // as written. Renaming the property without renaming the resource entry, or the
                // reverse, puts the two out of step. resourceCulture is read on every call, so
                // later changes to it show up in later reads.
                return ResourceManager.GetString("ReportStatusTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the message text for this error is returned. Reading the property throws nothing
        /// and builds no exception object, so raising or displaying the error is up to the caller.
        /// </summary>
        public static string RequestCannotBeHandledAtThisTimeError {
            get {
                return ResourceManager.GetString("RequestCannotBeHandledAtThisTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        /// RequiredOriginCaption and RequiredOriginTitle below use two separate keys. Their texts
        /// can differ, and editing one entry never changes the other.
        /// </summary>
        public static string RequiredOriginCaption {
            get {
                return ResourceManager.GetString("RequiredOriginCaption", resourceCulture);
            }
        }
        
        public static string RequiredOriginTitle {
            get {
                return ResourceManager.GetString("RequiredOriginTitle", resourceCulture);
            }
        }
        
        public static string RequiresAcknowledgementTitle {
            get {
                return ResourceManager.GetString("RequiresAcknowledgementTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This name has no Title, Caption or Error suffix, but the getter works like its
        /// neighbours: a plain key lookup that returns a string.
        /// </summary>
        public static string RequiresMultipleWorkers {
            get {
                return ResourceManager.GetString("RequiresMultipleWorkers", resourceCulture);
            }
        }
        
        /// <summary>
        /// The title and the tooltip for the same toolbar reset are stored under two keys. Showing
        /// one never implies the other, and each can be localized on its own.
        /// </summary>
        public static string ResetToolbarsTitle {
            get {
                return ResourceManager.GetString("ResetToolbarsTitle", resourceCulture);
            }
        }
        
        public static string ResetToolbarsToolTip {
            get {
                return ResourceManager.GetString("ResetToolbarsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plural and singular texts are separate entries. Nothing in this class chooses
        /// between them by count, so a caller showing one item or many must pick the matching
        /// property itself.
        /// </summary>
        public static string ResourceExceptionRuleExEntityTitlePlural {
            get {
                return ResourceManager.GetString("ResourceExceptionRuleExEntityTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        /// The singular counterpart of the plural entry above. Its lookup is independent, so one of
        /// the pair can resolve while the other does not.
        /// </summary>
        public static string ResourceExceptionRuleExEntityTitleSingular {
            get {
                return ResourceManager.GetString("ResourceExceptionRuleExEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResourceExceptionRuleExIconImageSmall {
            // Unlike the string getters, this one asks GetObject for the entry and converts it.
            // The stored resource must be a Bitmap for the read to succeed.
            get {
                // GetObject is used because the entry is an image rather than text. The same
                // resourceCulture argument is passed as for the strings, and the result arrives
                // typed only as object.
                object obj = ResourceManager.GetObject("ResourceExceptionRuleExIconImageSmall", resourceCulture);
                // This is a direct cast, not an as-cast. A null result passes through as null,
                // while a stored object of any other type makes this getter throw
                // InvalidCastException instead of returning.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Only text is returned. The getter checks no read-only state and changes nothing, so
        /// enforcing read-only behaviour happens wherever this message is shown.
        /// </summary>
        public static string ResourceExceptionRuleIsReadOnly {
            get {
                return ResourceManager.GetString("ResourceExceptionRuleIsReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps its upper-case prefix and underscore exactly as the property name does.
        /// The lookup string is not normalized in any way, so the resource entry must be named
        /// identically.
        /// </summary>
        public static string RESTRICTEDEQUIPMENTHOURS_Description {
            get {
                return ResourceManager.GetString("RESTRICTEDEQUIPMENTHOURS_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is one of four RestrictedEquipmentHoursException entries. The depot-departure text,
        /// the description, the in-progress text and the title each have their own key and are
        /// looked up independently.
        /// </summary>
        public static string RestrictedEquipmentHoursExceptionDepotDeparture {
            get {
                return ResourceManager.GetString("RestrictedEquipmentHoursExceptionDepotDeparture", resourceCulture);
            }
        }
        
        public static string RestrictedEquipmentHoursExceptionDesciption {
            get {
                return ResourceManager.GetString("RestrictedEquipmentHoursExceptionDesciption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is another independent member of the RestrictedEquipmentHoursException group. Its
        /// presence or text has no effect on the title or description lookups beside it.
        /// </summary>
        public static string RestrictedEquipmentHoursExceptionInProgressAfterHours {
            get {
                return ResourceManager.GetString("RestrictedEquipmentHoursExceptionInProgressAfterHours", resourceCulture);
            }
        }
        
        public static string RestrictedEquipmentHoursExceptionTitle {
            get {
                return ResourceManager.GetString("RestrictedEquipmentHoursExceptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and RestrictedLocationExceptionDesciption below both read a description
        /// for restricted locations, but under different keys. This getter does not try the other
        /// key when its own entry is missing.
        /// </summary>
        public static string RESTRICTEDLOCATION_Description {
            get {
                return ResourceManager.GetString("RESTRICTEDLOCATION_Description", resourceCulture);
            }
        }
        
        public static string RestrictedLocationExceptionDesciption {
            get {
                return ResourceManager.GetString("RestrictedLocationExceptionDesciption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This title pairs with the restricted-location description above only by naming. Each is
        /// fetched through its own call, so a caller wanting both reads two properties.
        /// </summary>
        public static string RestrictedLocationExceptionTitle {
            get {
                return ResourceManager.GetString("RestrictedLocationExceptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This returns the plain restricted-stop text. The plural, singular and tooltip forms that
        /// follow are separate keys read by separate getters.
        /// </summary>
        public static string RestrictedStop {
            get {
                return ResourceManager.GetString("RestrictedStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RestrictedStopIconImage16x16 {
            // The 16x16 in the name is only part of the key. The getter neither checks nor adjusts
            // the image's size; it returns whatever bitmap the entry holds, cast as shown.
            get {
                object obj = ResourceManager.GetObject("RestrictedStopIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RestrictedStopTitlePlural {
            get {
                return ResourceManager.GetString("RestrictedStopTitlePlural", resourceCulture);
            }
        }
        
        public static string RestrictedStopTitleSingular {
            get {
                return ResourceManager.GetString("RestrictedStopTitleSingular", resourceCulture);
            }
        }
        
        public static string RestrictedStopTooltip {
            get {
                return ResourceManager.GetString("RestrictedStopTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single caption covering both start and end times. One string comes back, not a pair,
        /// so any splitting into two labels would be the caller's work.
        /// </summary>
        public static string RestrictionStartEndTimeCaption {
            get {
                return ResourceManager.GetString("RestrictionStartEndTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only a label is returned. No penalty value is read or computed here, so the number
        /// itself must come from elsewhere in the program.
        /// </summary>
        public static string RightTurnsPenalty {
            get {
                return ResourceManager.GetString("RightTurnsPenalty", resourceCulture);
            }
        }
        
        public static string RoadRestrictionsCaption {
            get {
                return ResourceManager.GetString("RoadRestrictionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The role entity's plural and singular titles are two keys, like the other TitlePlural
        /// and TitleSingular pairs in this class.
        /// </summary>
        public static string RoleEntityTitlePlural {
            get {
                return ResourceManager.GetString("RoleEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string RoleEntityTitleSingular {
            get {
                return ResourceManager.GetString("RoleEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RoleIconImageSmall {
            // The role icon is read fresh on each access through GetObject and the cast. The
            // property keeps no field of its own, so repeated reads repeat the lookup.
            get {
                object obj = ResourceManager.GetObject("RoleIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The role-specific phase captions are distinct keys from RoutePhaseArchiveCaption,
        /// RoutePhaseDispatchCaption and RoutePhasePlanCaption further down. The two sets of texts
        /// can be edited apart.
        /// </summary>
        public static string RoleRoutePhaseArchiveCaption {
            get {
                return ResourceManager.GetString("RoleRoutePhaseArchiveCaption", resourceCulture);
            }
        }
        
        public static string RoleRoutePhaseDispatchCaption {
            get {
                return ResourceManager.GetString("RoleRoutePhaseDispatchCaption", resourceCulture);
            }
        }
        
        public static string RoleRoutePhasePlanCaption {
            get {
                return ResourceManager.GetString("RoleRoutePhasePlanCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This caption and RollingHorizonSessionIcon below are separate entries of different
        /// types. One goes through GetString and the other through GetObject with a Bitmap cast.
        /// </summary>
        public static string RollingHorizonRoutingModuleCaption {
            get {
                return ResourceManager.GetString("RollingHorizonRoutingModuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RollingHorizonSessionIcon {
            get {
                object obj = ResourceManager.GetObject("RollingHorizonSessionIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RollingSessionEntityTitlePlural {
            get {
                return ResourceManager.GetString("RollingSessionEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string RollingSessionEntityTitleSingular {
            get {
                return ResourceManager.GetString("RollingSessionEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The underscores in this key are passed exactly as written. The lookup does not convert
        /// between underscore and camel-case naming styles.
        /// </summary>
        public static string Root_Dispatching_Title {
            get {
                return ResourceManager.GetString("Root_Dispatching_Title", resourceCulture);
            }
        }
        
        public static string RoughTerrain {
            get {
                return ResourceManager.GetString("RoughTerrain", resourceCulture);
            }
        }
        
        /// <summary>
        /// RoundToNearestFiveMinutes, HalfHour, Minute and QuarterHour return display text only. No
        /// interval or step value comes from these properties, so code that actually rounds times
        /// must hold the step itself.
        /// </summary>
        public static string RoundToNearestFiveMinutes {
            get {
                return ResourceManager.GetString("RoundToNearestFiveMinutes", resourceCulture);
            }
        }
        
        public static string RoundToNearestHalfHour {
            get {
                return ResourceManager.GetString("RoundToNearestHalfHour", resourceCulture);
            }
        }
        
        public static string RoundToNearestMinute {
            get {
                return ResourceManager.GetString("RoundToNearestMinute", resourceCulture);
            }
        }
        
        public static string RoundToNearestQuarterHour {
            get {
                return ResourceManager.GetString("RoundToNearestQuarterHour", resourceCulture);
            }
        }
        
        public static string RouteAlertsTitle {
            get {
                return ResourceManager.GetString("RouteAlertsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The route and trip alias texts have separate keys. Which alias a caller displays is
        /// decided outside these getters.
        /// </summary>
        public static string RouteAliasRoute {
            get {
                return ResourceManager.GetString("RouteAliasRoute", resourceCulture);
            }
        }
        
        public static string RouteAliasTrip {
            get {
                return ResourceManager.GetString("RouteAliasTrip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other Error properties here, this returns message text only. No route state is
        /// examined, so the archived check happens in whatever code uses the message.
        /// </summary>
        public static string RouteAlreadyArchivedError {
            get {
                return ResourceManager.GetString("RouteAlreadyArchivedError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a message for an already-completed route. Reading it has no side effect and does
        /// not consult any route.
        /// </summary>
        public static string RouteAlreadyCompleteError {
            get {
                return ResourceManager.GetString("RouteAlreadyCompleteError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the message text for an already-loaded route. This getter and
        /// RouteLoadedToDeviceError further down use different keys and never substitute for each
        /// other.
        /// </summary>
        public static string RouteAlreadyLoadedError {
            get {
                return ResourceManager.GetString("RouteAlreadyLoadedError", resourceCulture);
            }
        }
        
        /// <summary>
        /// RouteArchived, RouteArrived, RouteCompleted, RouteDeparted and RouteStarted are
        /// independent keys. Each is read on its own, and none is derived from another.
        /// </summary>
        public static string RouteArchived {
            get {
                return ResourceManager.GetString("RouteArchived", resourceCulture);
            }
        }
        
        public static string RouteArrived {
            get {
                return ResourceManager.GetString("RouteArrived", resourceCulture);
            }
        }
        
        public static string RouteBreakReasonCodeTitlePlural {
            get {
                return ResourceManager.GetString("RouteBreakReasonCodeTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteBreakReasonCodeTitleSingular {
            get {
                return ResourceManager.GetString("RouteBreakReasonCodeTitleSingular", resourceCulture);
            }
        }
        
        public static string RouteCardSharedPreferenceTitlePlural {
            get {
                return ResourceManager.GetString("RouteCardSharedPreferenceTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteCardSharedPreferenceTitleSingular {
            get {
                return ResourceManager.GetString("RouteCardSharedPreferenceTitleSingular", resourceCulture);
            }
        }
        
        public static string RouteCompleted {
            get {
                return ResourceManager.GetString("RouteCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        /// This title and RouteCompletePercentageDifferenceTitle label a difference and its
        /// percentage form. Neither getter computes a difference or a percentage.
        /// </summary>
        public static string RouteCompleteDifferenceTitle {
            get {
                return ResourceManager.GetString("RouteCompleteDifferenceTitle", resourceCulture);
            }
        }
        
        public static string RouteCompletePercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("RouteCompletePercentageDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the text for a route constraint violation. The getter evaluates no constraint.
        /// </summary>
        public static string RouteConstraintViolationError {
            get {
                return ResourceManager.GetString("RouteConstraintViolationError", resourceCulture);
            }
        }
        
        public static string RoutedCaption {
            get {
                return ResourceManager.GetString("RoutedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The route delay caption is text; the matching small image is a separate Bitmap property
        /// read through GetObject.
        /// </summary>
        public static string RouteDelayCaption {
            get {
                return ResourceManager.GetString("RouteDelayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteDelayImageIconSmall {
            get {
                object obj = ResourceManager.GetObject("RouteDelayImageIconSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Like the other ReasonCode plural and singular pairs in this class, these two keys hold
        /// the entity title forms for route delay reason codes.
        /// </summary>
        public static string RouteDelayReasonCodeTitlePlural {
            get {
                return ResourceManager.GetString("RouteDelayReasonCodeTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteDelayReasonCodeTitleSingular {
            get {
                return ResourceManager.GetString("RouteDelayReasonCodeTitleSingular", resourceCulture);
            }
        }
        
        public static string RouteDelayStop {
            get {
                return ResourceManager.GetString("RouteDelayStop", resourceCulture);
            }
        }
        
        public static string RouteDelayStopTitlePlural {
            get {
                return ResourceManager.GetString("RouteDelayStopTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteDelayStopTitleSingular {
            get {
                return ResourceManager.GetString("RouteDelayStopTitleSingular", resourceCulture);
            }
        }
        
        public static string RouteDelayTooltip {
            get {
                return ResourceManager.GetString("RouteDelayTooltip", resourceCulture);
            }
        }
        
        public static string RouteDeparted {
            get {
                return ResourceManager.GetString("RouteDeparted", resourceCulture);
            }
        }
        
        /// <summary>
        /// The template text comes back as stored, with nothing filled in. Any placeholders it
        /// contains are left for the caller to supply.
        /// </summary>
        public static string RouteDescriptionFormat {
            get {
                return ResourceManager.GetString("RouteDescriptionFormat", resourceCulture);
            }
        }
        
        public static string RouteDescriptionTitle {
            get {
                return ResourceManager.GetString("RouteDescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate template from RouteDescriptionFormat. The getter does not add a date
        /// to the other template; it only reads a different key.
        /// </summary>
        public static string RouteDescriptionWithDateFormat {
            get {
                return ResourceManager.GetString("RouteDescriptionWithDateFormat", resourceCulture);
            }
        }
        
        public static string RouteDescriptorCaption {
            get {
                return ResourceManager.GetString("RouteDescriptorCaption", resourceCulture);
            }
        }
        
        public static string RoutedWeeksTitle {
            get {
                return ResourceManager.GetString("RoutedWeeksTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key puts Plural before Title, unlike the TitlePlural pattern of most neighbours.
        /// The lookup uses the key in exactly this order.
        /// </summary>
        public static string RouteExceptionEntityPluralTitle {
            get {
                return ResourceManager.GetString("RouteExceptionEntityPluralTitle", resourceCulture);
            }
        }
        
        public static string RouteExceptionEntitySingularTitle {
            get {
                return ResourceManager.GetString("RouteExceptionEntitySingularTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// RouteExceptionFormat is returned raw, like the other Format properties. No route
        /// exception data is inserted here.
        /// </summary>
        public static string RouteExceptionFormat {
            get {
                return ResourceManager.GetString("RouteExceptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteExceptionIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("RouteExceptionIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RouteExceptionRuleEntityTitlePlural {
            get {
                return ResourceManager.GetString("RouteExceptionRuleEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteExceptionRuleEntityTitleSingular {
            get {
                return ResourceManager.GetString("RouteExceptionRuleEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteExceptionRuleIconImageSmall {
            // The icons for route exception rules and route exceptions use distinct keys. Each
            // getter casts its own object, so a non-Bitmap entry affects only the property that
            // reads it.
            get {
                object obj = ResourceManager.GetObject("RouteExceptionRuleIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("RouteIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Only the title is returned. No seed value is read or generated by this getter.
        /// </summary>
        public static string RouteIdentifierSeedTitle {
            get {
                return ResourceManager.GetString("RouteIdentifierSeedTitle", resourceCulture);
            }
        }
        
        public static string RouteIDTitle {
            get {
                return ResourceManager.GetString("RouteIDTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the incomplete-route message text. It is unrelated at lookup level to
        /// RouteAlreadyCompleteError; the two keys are fetched separately.
        /// </summary>
        public static string RouteIncompleteError {
            get {
                return ResourceManager.GetString("RouteIncompleteError", resourceCulture);
            }
        }
        
        public static string RouteInModelingSession {
            get {
                return ResourceManager.GetString("RouteInModelingSession", resourceCulture);
            }
        }
        
        public static string RouteJurisdictionEntityTitlePlural {
            get {
                return ResourceManager.GetString("RouteJurisdictionEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteJurisdictionEntityTitleSingular {
            get {
                return ResourceManager.GetString("RouteJurisdictionEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string RouteLoadedOrStarted {
            get {
                return ResourceManager.GetString("RouteLoadedOrStarted", resourceCulture);
            }
        }
        
        /// <summary>
        /// This message is for a route loaded to a device. Like the other error getters, it returns
        /// text and performs no check of the route or the device.
        /// </summary>
        public static string RouteLoadedToDeviceError {
            get {
                return ResourceManager.GetString("RouteLoadedToDeviceError", resourceCulture);
            }
        }
        
        public static string RouteMinimumsCaption {
            get {
                return ResourceManager.GetString("RouteMinimumsCaption", resourceCulture);
            }
        }
        
        public static string RouteModelingCaption {
            get {
                return ResourceManager.GetString("RouteModelingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a raw template for speed-violation text. Values such as a speed are not supplied
        /// or formatted by this getter.
        /// </summary>
        public static string RouteNetworkSpeedViolationExceptionFormat {
            get {
                return ResourceManager.GetString("RouteNetworkSpeedViolationExceptionFormat", resourceCulture);
            }
        }
        
        public static string RouteNoteEntityPluralTitle {
            get {
                return ResourceManager.GetString("RouteNoteEntityPluralTitle", resourceCulture);
            }
        }
        
        public static string RouteNoteEntitySingularTitle {
            get {
                return ResourceManager.GetString("RouteNoteEntitySingularTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// RouteNoteFormat and the line-item, mid-route-depot, order and serviceable-stop RouteNote
        /// formats that follow are independent templates. None of these getters combines them.
        /// </summary>
        public static string RouteNoteFormat {
            get {
                return ResourceManager.GetString("RouteNoteFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteNoteIconImageSmall {
            // The note icon is fetched through GetObject and cast. A missing entry yields null
            // through the cast rather than an exception raised by this code.
            get {
                object obj = ResourceManager.GetObject("RouteNoteIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RouteNoteLineItemFormat {
            get {
                return ResourceManager.GetString("RouteNoteLineItemFormat", resourceCulture);
            }
        }
        
        public static string RouteNoteMidRouteDepotLocationFormat {
            get {
                return ResourceManager.GetString("RouteNoteMidRouteDepotLocationFormat", resourceCulture);
            }
        }
        
        public static string RouteNoteOrderFormat {
            get {
                return ResourceManager.GetString("RouteNoteOrderFormat", resourceCulture);
            }
        }
        
        public static string RouteNoteServiceableStopLocationFormat {
            get {
                return ResourceManager.GetString("RouteNoteServiceableStopLocationFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the message text for a route that is not ready. The getter inspects no readiness
        /// state.
        /// </summary>
        public static string RouteNotReadyError {
            get {
                return ResourceManager.GetString("RouteNotReadyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteOptimizationRejectionImage16x16 {
            // The rejection image and the rejection reason-code titles that follow are separate
            // keys. The image goes through the Bitmap cast and the titles through GetString.
            get {
                object obj = ResourceManager.GetObject("RouteOptimizationRejectionImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RouteOptimizationRejectionReasonCodeTitlePlural {
            get {
                return ResourceManager.GetString("RouteOptimizationRejectionReasonCodeTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteOptimizationRejectionReasonCodeTitleSingular {
            get {
                return ResourceManager.GetString("RouteOptimizationRejectionReasonCodeTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the other upper-case Description keys, the casing and underscore are part of the
        /// lookup name. The entry must match them exactly.
        /// </summary>
        public static string ROUTEPATHDEV_Description {
            get {
                return ResourceManager.GetString("ROUTEPATHDEV_Description", resourceCulture);
            }
        }
        
        public static string RoutePathDevExceptionTitle {
            get {
                return ResourceManager.GetString("RoutePathDevExceptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// RoutePathDevExceptionTitle and RoutePathDeviationExceptionFormat use abbreviated and
        /// full names respectively. Each key is passed exactly as spelled in its property.
        /// </summary>
        public static string RoutePathDeviationExceptionFormat {
            get {
                return ResourceManager.GetString("RoutePathDeviationExceptionFormat", resourceCulture);
            }
        }
        
        public static string RoutePhaseArchiveCaption {
            get {
                return ResourceManager.GetString("RoutePhaseArchiveCaption", resourceCulture);
            }
        }
        
        public static string RoutePhaseDispatchCaption {
            get {
                return ResourceManager.GetString("RoutePhaseDispatchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// One message covers both phase and status violations. The getter does not distinguish
        /// which one occurred.
        /// </summary>
        public static string RoutePhaseOrStatusViolationError {
            get {
                return ResourceManager.GetString("RoutePhaseOrStatusViolationError", resourceCulture);
            }
        }
        
        public static string RoutePhasePlanCaption {
            get {
                return ResourceManager.GetString("RoutePhasePlanCaption", resourceCulture);
            }
        }
        
        public static string RoutePhaseScheduleCaption {
            get {
                return ResourceManager.GetString("RoutePhaseScheduleCaption", resourceCulture);
            }
        }
        
        public static string RoutePhaseStrategicCaption {
            get {
                return ResourceManager.GetString("RoutePhaseStrategicCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter treats this caption like any other. It has no notion of an unknown phase and
        /// is not used here as a fallback for the other phase captions.
        /// </summary>
        public static string RoutePhaseUnknownCaption {
            get {
                return ResourceManager.GetString("RoutePhaseUnknownCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first, last and middle name titles are separate keys, and RouterNameTitle is another
        /// entry again. Nothing in these getters joins the parts into a full name.
        /// </summary>
        public static string RouterFirstNameTitle {
            get {
                return ResourceManager.GetString("RouterFirstNameTitle", resourceCulture);
            }
        }
        
        public static string RouterLastNameTitle {
            get {
                return ResourceManager.GetString("RouterLastNameTitle", resourceCulture);
            }
        }
        
        public static string RouterMiddleNameTitle {
            get {
                return ResourceManager.GetString("RouterMiddleNameTitle", resourceCulture);
            }
        }
        
        public static string RouterNameTitle {
            get {
                return ResourceManager.GetString("RouterNameTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// RouterPropertyTitle and RouterTitle are distinct keys. Reading one never returns the
        /// other's text.
        /// </summary>
        public static string RouterPropertyTitle {
            get {
                return ResourceManager.GetString("RouterPropertyTitle", resourceCulture);
            }
        }
        
        public static string RouterTitle {
            get {
                return ResourceManager.GetString("RouterTitle", resourceCulture);
            }
        }
        
        public static string RouteSharingCaption {
            get {
                return ResourceManager.GetString("RouteSharingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the route-complete pair above, the start difference title and its percentage form
        /// are separate keys. No arithmetic is done here.
        /// </summary>
        public static string RouteStartDifferenceTitle {
            get {
                return ResourceManager.GetString("RouteStartDifferenceTitle", resourceCulture);
            }
        }
        
        public static string RouteStarted {
            get {
                return ResourceManager.GetString("RouteStarted", resourceCulture);
            }
        }
        
        public static string RouteStartPercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("RouteStartPercentageDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This begins the RouteState caption group. Each state has its own property and key, and
        /// there is no indexer or lookup by state value in this code, so a new state needs a new
        /// property and a new resource entry.
        /// </summary>
        public static string RouteStateArrivedCaption {
            get {
                return ResourceManager.GetString("RouteStateArrivedCaption", resourceCulture);
            }
        }
        
        public static string RouteStateAtLayoverStopCaption {
            get {
                return ResourceManager.GetString("RouteStateAtLayoverStopCaption", resourceCulture);
            }
        }
        
        public static string RouteStateAtMidRouteDepotStopCaption {
            get {
                return ResourceManager.GetString("RouteStateAtMidRouteDepotStopCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key, like all others, is forwarded exactly as it appears in the property name.
        /// Changing the spelling on only one side breaks the lookup.
        /// </summary>
        public static string RouteStateAtNonServicebleStopCaption {
            get {
                return ResourceManager.GetString("RouteStateAtNonServicebleStopCaption", resourceCulture);
            }
        }
        
        public static string RouteStateAtRestrictedStopCaption {
            get {
                return ResourceManager.GetString("RouteStateAtRestrictedStopCaption", resourceCulture);
            }
        }
        
        public static string RouteStateAtUnknownStopCaption {
            get {
                return ResourceManager.GetString("RouteStateAtUnknownStopCaption", resourceCulture);
            }
        }
        
        public static string RouteStateCompletedCaption {
            get {
                return ResourceManager.GetString("RouteStateCompletedCaption", resourceCulture);
            }
        }
        
        public static string RouteStateDelayedCaption {
            get {
                return ResourceManager.GetString("RouteStateDelayedCaption", resourceCulture);
            }
        }
        
        public static string RouteStatePendingCaption {
            get {
                return ResourceManager.GetString("RouteStatePendingCaption", resourceCulture);
            }
        }
        
        public static string RouteStatePostStartDelayCaption {
            get {
                return ResourceManager.GetString("RouteStatePostStartDelayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RouteStatePreStartDelayCaption and RouteStatePostStartDelayCaption are separate keys.
        /// The getter does not decide which applies; the caller picks the property.
        /// </summary>
        public static string RouteStatePreStartDelayCaption {
            get {
                return ResourceManager.GetString("RouteStatePreStartDelayCaption", resourceCulture);
            }
        }
        
        public static string RouteStateServicingStopCaption {
            get {
                return ResourceManager.GetString("RouteStateServicingStopCaption", resourceCulture);
            }
        }
        
        public static string RouteStateStartedCaption {
            get {
                return ResourceManager.GetString("RouteStateStartedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no Caption suffix, unlike the other RouteState entries. It is read exactly
        /// as it stands.
        /// </summary>
        public static string RouteStateSuspended {
            get {
                return ResourceManager.GetString("RouteStateSuspended", resourceCulture);
            }
        }
        
        public static string RouteStateTravelingCaption {
            get {
                return ResourceManager.GetString("RouteStateTravelingCaption", resourceCulture);
            }
        }
        
        public static string RouteStateUnknownCaption {
            get {
                return ResourceManager.GetString("RouteStateUnknownCaption", resourceCulture);
            }
        }
        
        public static string RouteStateWaitingAtStopCaption {
            get {
                return ResourceManager.GetString("RouteStateWaitingAtStopCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This begins the RouteStatus captions, which are distinct keys from the RouteState
        /// captions above. Status and state texts can therefore be localized independently.
        /// </summary>
        public static string RouteStatusActiveCaption {
            get {
                return ResourceManager.GetString("RouteStatusActiveCaption", resourceCulture);
            }
        }
        
        public static string RouteStatusBuiltCaption {
            get {
                return ResourceManager.GetString("RouteStatusBuiltCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RouteStatusChanged sits among the status captions but reads its own key. It carries no
        /// old or new status value.
        /// </summary>
        public static string RouteStatusChanged {
            get {
                return ResourceManager.GetString("RouteStatusChanged", resourceCulture);
            }
        }
        
        public static string RouteStatusPendingCaption {
            get {
                return ResourceManager.GetString("RouteStatusPendingCaption", resourceCulture);
            }
        }
        
        public static string RouteStatusUnknownCaption {
            get {
                return ResourceManager.GetString("RouteStatusUnknownCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a raw template for route template descriptions, returned without any values
        /// inserted.
        /// </summary>
        public static string RouteTemplateDescriptionFormat {
            get {
                return ResourceManager.GetString("RouteTemplateDescriptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteTemplateIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("RouteTemplateIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteTemplateSetIconImageSmall {
            // The route template set icon and the route template icon above are read through
            // separate keys and separate casts.
            get {
                object obj = ResourceManager.GetObject("RouteTemplateSetIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RouteTemplateSetTitlePlural {
            get {
                return ResourceManager.GetString("RouteTemplateSetTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteTemplateSetTitleSingular {
            get {
                return ResourceManager.GetString("RouteTemplateSetTitleSingular", resourceCulture);
            }
        }
        
        public static string RouteTemplateTitlePlural {
            get {
                return ResourceManager.GetString("RouteTemplateTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteTemplateTitleSingular {
            get {
                return ResourceManager.GetString("RouteTemplateTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap RouteTenderImage16x16 {
            get {
                object obj = ResourceManager.GetObject("RouteTenderImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The tender reason code plural and singular titles follow the same paired-key pattern as
        /// the delay and break reason codes.
        /// </summary>
        public static string RouteTenderReasonCodeTitlePlural {
            get {
                return ResourceManager.GetString("RouteTenderReasonCodeTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteTenderReasonCodeTitleSingular {
            get {
                return ResourceManager.GetString("RouteTenderReasonCodeTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        /// RouteTitle stands apart from the plural and singular entries below it. The three keys
        /// are independent, so none substitutes for another when its own entry is absent.
        /// </summary>
        public static string RouteTitle {
            get {
                return ResourceManager.GetString("RouteTitle", resourceCulture);
            }
        }
        
        public static string RouteTitlePlural {
            get {
                return ResourceManager.GetString("RouteTitlePlural", resourceCulture);
            }
        }
        
        public static string RouteTitleSingular {
            get {
                return ResourceManager.GetString("RouteTitleSingular", resourceCulture);
            }
        }
        
        public static string RouteViewCaption {
            get {
                return ResourceManager.GetString("RouteViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit 1 is part of the key text, not a parameter. This getter takes no worker index.
        /// </summary>
        public static string RouteWorker1NameTitle {
            get {
                return ResourceManager.GetString("RouteWorker1NameTitle", resourceCulture);
            }
        }
        
        public static string Routing_Menu_Title {
            get {
                return ResourceManager.GetString("Routing_Menu_Title", resourceCulture);
            }
        }
        
        public static string RoutingFacilityTitle {
            get {
                return ResourceManager.GetString("RoutingFacilityTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the message text only. No routing session is checked for change permission here.
        /// </summary>
        public static string RoutingSessionChangeNotAllowedError {
            get {
                return ResourceManager.GetString("RoutingSessionChangeNotAllowedError", resourceCulture);
            }
        }
        
        public static string RoutingSessionDateTitle {
            get {
                return ResourceManager.GetString("RoutingSessionDateTitle", resourceCulture);
            }
        }
        
        public static string RoutingSessionDescriptionTitle {
            get {
                return ResourceManager.GetString("RoutingSessionDescriptionTitle", resourceCulture);
            }
        }
        
        public static string RoutingSessionTitle {
            get {
                return ResourceManager.GetString("RoutingSessionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RoutingStage captions are plain strings. Their getters encode no ordering of stages,
        /// so any sequence shown to a user comes from the caller.
        /// </summary>
        public static string RoutingStageBuildExistingRoutesCaption {
            get {
                return ResourceManager.GetString("RoutingStageBuildExistingRoutesCaption", resourceCulture);
            }
        }
        
        public static string RoutingStageCreatingRoutesCaption {
            get {
                return ResourceManager.GetString("RoutingStageCreatingRoutesCaption", resourceCulture);
            }
        }
        
        public static string RoutingStageOptimizingCaption {
            get {
                return ResourceManager.GetString("RoutingStageOptimizingCaption", resourceCulture);
            }
        }
        
        public static string RoutingStageOptimizingEquipmentCaption {
            get {
                return ResourceManager.GetString("RoutingStageOptimizingEquipmentCaption", resourceCulture);
            }
        }
        
        public static string RoutingStagePreparingDataCaption {
            get {
                return ResourceManager.GetString("RoutingStagePreparingDataCaption", resourceCulture);
            }
        }
        
        public static string RoutingStageRoutingForDifferentPasses {
            get {
                return ResourceManager.GetString("RoutingStageRoutingForDifferentPasses", resourceCulture);
            }
        }
        
        public static string RoutingStageSavingRoutesCaption {
            get {
                return ResourceManager.GetString("RoutingStageSavingRoutesCaption", resourceCulture);
            }
        }
        
        public static string RoutingStageSequencingCaption {
            get {
                return ResourceManager.GetString("RoutingStageSequencingCaption", resourceCulture);
            }
        }
        
        public static string RoutingStageUpdatingDataCaption {
            get {
                return ResourceManager.GetString("RoutingStageUpdatingDataCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the threshold title is returned. No threshold number is read, stored or compared by
        /// this getter.
        /// </summary>
        public static string RpmOptimumThresholdTitle {
            get {
                return ResourceManager.GetString("RpmOptimumThresholdTitle", resourceCulture);
            }
        }
        
        public static string RuleTitle {
            get {
                return ResourceManager.GetString("RuleTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This running-capacity template is returned as stored. Any capacity figures must be
        /// formatted in by the caller.
        /// </summary>
        public static string RunningCapacityFormat {
            get {
                return ResourceManager.GetString("RunningCapacityFormat", resourceCulture);
            }
        }
        
        public static string RunTimeVarianceMetricTitle {
            get {
                return ResourceManager.GetString("RunTimeVarianceMetricTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// A fixed caption looked up through resourceCulture like the rest. It is not derived from
        /// a DayOfWeek value or from a culture's built-in day names.
        /// </summary>
        public static string SaturdayCaption {
            get {
                return ResourceManager.GetString("SaturdayCaption", resourceCulture);
            }
        }
        
        public static string ScanningCaption {
            get {
                return ResourceManager.GetString("ScanningCaption", resourceCulture);
            }
        }
        
        public static string ScenarioTitle {
            get {
                return ResourceManager.GetString("ScenarioTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ScheduleRoutes {
            // This property has no Icon or Image suffix, yet it is a bitmap, read through
            // GetObject and a cast rather than GetString. A caller that expects a string will not
            // compile against it.
            get {
                object obj = ResourceManager.GetObject("ScheduleRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ScheduleTitle {
            get {
                return ResourceManager.GetString("ScheduleTitle", resourceCulture);
            }
        }
        
        public static string SeabeltViolationExceptionTitle {
            get {
                return ResourceManager.GetString("SeabeltViolationExceptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SearchRoutes {
            // SearchRoutes is also a bitmap despite its plain name. The cast behaves the same way:
            // null passes through, and any other type throws.
            get {
                object obj = ResourceManager.GetObject("SearchRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This returns the search-timeout message text. No timeout is measured or enforced here.
        /// </summary>
        public static string SearchTimeouError {
            get {
                return ResourceManager.GetString("SearchTimeouError", resourceCulture);
            }
        }
        
        /// <summary>
        /// SeabeltViolationExceptionTitle and SeatBeltViolation are distinct keys read
        /// independently. One does not stand in for the other.
        /// </summary>
        public static string SeatBeltViolation {
            get {
                return ResourceManager.GetString("SeatBeltViolation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Secondary and SecondaryCaption are separate entries, so the bare word and the caption
        /// can hold different text.
        /// </summary>
        public static string Secondary {
            get {
                return ResourceManager.GetString("Secondary", resourceCulture);
            }
        }
        
        public static string SecondaryCaption {
            get {
                return ResourceManager.GetString("SecondaryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does not trim or alter the separator. Any spacing in the stored value reaches
        /// the caller unchanged, which matters when the text is placed between joined selector
        /// names.
        /// </summary>
        public static string SelectorsSeparator {
            get {
                return ResourceManager.GetString("SelectorsSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plural and singular selector titles use distinct keys that differ by a single
        /// letter.
        /// </summary>
        public static string SelectorsTitle {
            get {
                return ResourceManager.GetString("SelectorsTitle", resourceCulture);
            }
        }
        
        public static string SelectorTitle {
            get {
                return ResourceManager.GetString("SelectorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// SendByDistanceTitle and SendByTimeTitle, the last members here, are two independent
        /// labels. Neither getter sends anything or holds a distance or time value.
        /// </summary>
        public static string SendByDistanceTitle {
            get {
                return ResourceManager.GetString("SendByDistanceTitle", resourceCulture);
            }
        }
        
        public static string SendByTimeTitle {
            get {
                return ResourceManager.GetString("SendByTimeTitle", resourceCulture);
            }
        }
    }
}
