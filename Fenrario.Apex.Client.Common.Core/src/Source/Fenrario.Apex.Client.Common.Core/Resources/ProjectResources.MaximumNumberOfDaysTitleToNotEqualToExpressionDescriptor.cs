/*
 * Exposes a block of localized text and images as static read-only properties, each of which, on
 * every read, asks the shared ResourceManager for one named entry in the shared resourceCulture.
 * String properties return what GetString finds, and the few Bitmap properties fetch with
 * GetObject and cast the result. Nothing is cached or computed in the getters, so a result depends
 * only on the key literal, the culture in force at the moment of the read and the resource entries
 * behind the manager. Callers get raw text, including format patterns and error messages, and do
 * any formatting, choosing or checking themselves.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources {
    public partial class ProjectResources {

        public static string MaximumNumberOfDaysTitle {
            get {
                // The lookup is keyed by the string literal, not by the property name. Renaming
                // the property alone keeps the lookup working, while editing the literal alone
                // points it at a different entry, or at none. When resourceCulture is null,
                // ResourceManager uses the current thread's UI culture; otherwise it searches that
                // culture first.
                return ResourceManager.GetString("MaximumNumberOfDaysTitle", resourceCulture);
            }
        }
        
        public static string MaximumNumberOfReloadsTitle {
            get {
                // If no entry with this key exists anywhere in the culture fallback chain,
                // GetString returns null rather than throwing, so code that displays this caption
                // has to cope with a null value.
                return ResourceManager.GetString("MaximumNumberOfReloadsTitle", resourceCulture);
            }
        }
        
        public static string MaximumNumberOfSuggestedRoutesCaption {
            get {
                // Each read repeats the lookup and nothing here remembers the previous answer.
                // Reading the same property before and after resourceCulture or the UI culture
                // changes can therefore give text in two different languages.
                return ResourceManager.GetString("MaximumNumberOfSuggestedRoutesCaption", resourceCulture);
            }
        }
        
        public static string MaximumPercentCapacityTitle {
            get {
                // GetString throws InvalidOperationException when an entry with this key exists
                // but holds something other than a string, so the entry's type must stay string
                // for this getter to work.
                return ResourceManager.GetString("MaximumPercentCapacityTitle", resourceCulture);
            }
        }
        
        public static string MaximumRuntimeTitle {
            get {
                // Worked fallback example: with resourceCulture set to fr-CA and no fr-CA entry
                // for this key, the manager tries fr, then the neutral resources, and returns the
                // first match it finds; if none of the three holds the key, the property returns
                // null.
                return ResourceManager.GetString("MaximumRuntimeTitle", resourceCulture);
            }
        }
        
        public static string MaximumsCaption {
            get {
                // If the manager can find no usable resource set at all, not even neutral
                // resources, GetString throws MissingManifestResourceException instead of
                // returning null. That failure surfaces from whichever property is read first, not
                // from any particular one.
                return ResourceManager.GetString("MaximumsCaption", resourceCulture);
            }
        }
        
        public static string MaximumSuggestionsReturnedCaption {
            get {
                // Static and parameterless, this property needs no instance. Every caller shares
                // the same ResourceManager and resourceCulture, so a culture change made by one
                // caller affects every later read.
                return ResourceManager.GetString("MaximumSuggestionsReturnedCaption", resourceCulture);
            }
        }
        
        public static string MaximumTravelTimeTitle {
            get {
                return ResourceManager.GetString("MaximumTravelTimeTitle", resourceCulture);
            }
        }
        
        public static string MaxLayoverDurationTitle {
            get {
                return ResourceManager.GetString("MaxLayoverDurationTitle", resourceCulture);
            }
        }
        
        public static string MaxQuantityFormat {
            get {
                // The pattern is returned unfilled. Any placeholders in the stored text are left
                // for the caller to supply, because the getter passes no arguments and does no
                // formatting.
                return ResourceManager.GetString("MaxQuantityFormat", resourceCulture);
            }
        }
        
        public static string MaxReloadsCaption {
            get {
                return ResourceManager.GetString("MaxReloadsCaption", resourceCulture);
            }
        }
        
        public static string MaxRouteQuantityFormat {
            get {
                // This key and MaxRouteQuantityTitle below are separate entries, so the pattern
                // and the title can be translated or changed independently without either lookup
                // affecting the other.
                return ResourceManager.GetString("MaxRouteQuantityFormat", resourceCulture);
            }
        }
        
        public static string MaxRouteQuantityTitle {
            get {
                return ResourceManager.GetString("MaxRouteQuantityTitle", resourceCulture);
            }
        }
        
        public static string MaxRoutesTitle {
            get {
                return ResourceManager.GetString("MaxRoutesTitle", resourceCulture);
            }
        }
        
        public static string MaxServiceStopsCaption {
            get {
                return ResourceManager.GetString("MaxServiceStopsCaption", resourceCulture);
            }
        }
        
        public static string MaxServiceStopsTitle {
            get {
                return ResourceManager.GetString("MaxServiceStopsTitle", resourceCulture);
            }
        }
        
        public static string MaxTimeCaption {
            get {
                return ResourceManager.GetString("MaxTimeCaption", resourceCulture);
            }
        }
        
        public static string MaxTimeOverrideTitle {
            get {
                return ResourceManager.GetString("MaxTimeOverrideTitle", resourceCulture);
            }
        }
        
        public static string MaxTravelTimeCaption {
            get {
                return ResourceManager.GetString("MaxTravelTimeCaption", resourceCulture);
            }
        }
        
        public static string MaxTravelTimeOverrideTitle {
            get {
                return ResourceManager.GetString("MaxTravelTimeOverrideTitle", resourceCulture);
            }
        }
        
        public static string MaxtrixDistanceTitle {
            get {
                // The key literal matches the property name character for character, as it does in
                // every getter in this block. Any change to that spelling has to be made in the
                // resource entry as well, or the lookup returns null.
                return ResourceManager.GetString("MaxtrixDistanceTitle", resourceCulture);
            }
        }
        
        public static string MaxtrixFriendsTitle {
            get {
                // The key is read exactly as written. Changing its casing or spelling here without
                // changing the stored entry name makes the lookup miss.
                return ResourceManager.GetString("MaxtrixFriendsTitle", resourceCulture);
            }
        }
        
        public static string MaxUrgencyCaption {
            get {
                return ResourceManager.GetString("MaxUrgencyCaption", resourceCulture);
            }
        }
        
        public static string MaxWaitTimePerStopTitle {
            get {
                return ResourceManager.GetString("MaxWaitTimePerStopTitle", resourceCulture);
            }
        }
        
        public static string MaxWarmupTimeTitle {
            get {
                return ResourceManager.GetString("MaxWarmupTimeTitle", resourceCulture);
            }
        }
        
        public static string MenuBar_Title {
            // The underscore is part of the key, so the resource entry must carry it too for this
            // lookup to find a value.
            get {
                return ResourceManager.GetString("MenuBar_Title", resourceCulture);
            }
        }
        
        public static string MessagePollingTimeoutTitle {
            get {
                return ResourceManager.GetString("MessagePollingTimeoutTitle", resourceCulture);
            }
        }
        
        public static string MessageTitle {
            get {
                return ResourceManager.GetString("MessageTitle", resourceCulture);
            }
        }
        
        public static string MiddleNameCaption {
            get {
                return ResourceManager.GetString("MiddleNameCaption", resourceCulture);
            }
        }
        
        public static string MiddleNameTitle {
            get {
                return ResourceManager.GetString("MiddleNameTitle", resourceCulture);
            }
        }
        
        public static string MidRouteDepotDescriptorFormat {
            // A descriptor pattern is fetched as stored. Filling in the depot's details is left to
            // the code that reads it.
            get {
                return ResourceManager.GetString("MidRouteDepotDescriptorFormat", resourceCulture);
            }
        }
        
        public static string MidRouteDepotEntityTitlePlural {
            // The plural and singular titles are two independent lookups. The getter does not pick
            // between them by count, so the caller must choose the right property for the quantity
            // it shows.
            get {
                return ResourceManager.GetString("MidRouteDepotEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string MidRouteDepotEntityTitleSingular {
            get {
                return ResourceManager.GetString("MidRouteDepotEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string MidRouteDepotStop {
            get {
                return ResourceManager.GetString("MidRouteDepotStop", resourceCulture);
            }
        }
        
        public static string MidRouteDepotTemplateDescriptorFormat {
            get {
                return ResourceManager.GetString("MidRouteDepotTemplateDescriptorFormat", resourceCulture);
            }
        }
        
        public static string MidRouteDepotTemplateEntityTitlePlural {
            // The template plural and singular titles follow the same split as the non-template
            // pair above, and each of the four reads only its own entry.
            get {
                return ResourceManager.GetString("MidRouteDepotTemplateEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string MidRouteDepotTemplateEntityTitleSingular {
            get {
                return ResourceManager.GetString("MidRouteDepotTemplateEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string MilesFormat {
            get {
                return ResourceManager.GetString("MilesFormat", resourceCulture);
            }
        }
        
        public static string MilesPerGallonCaption {
            get {
                return ResourceManager.GetString("MilesPerGallonCaption", resourceCulture);
            }
        }
        
        public static string MinCooldownTimeGreaterThanOrEqualToMaxCooldownTime {
            get {
                // Only message text comes back. The minimum-versus-maximum comparison that the
                // text describes is not made here, so whatever code shows this message must make
                // that check itself.
                return ResourceManager.GetString("MinCooldownTimeGreaterThanOrEqualToMaxCooldownTime", resourceCulture);
            }
        }
        
        public static string MinCooldownTimeTitle {
            get {
                return ResourceManager.GetString("MinCooldownTimeTitle", resourceCulture);
            }
        }
        
        public static string MinDistanceCaption {
            get {
                return ResourceManager.GetString("MinDistanceCaption", resourceCulture);
            }
        }
        
        public static string MinDistanceHelperCaption {
            get {
                return ResourceManager.GetString("MinDistanceHelperCaption", resourceCulture);
            }
        }
        
        public static string MinimumBreakDurationPercentValidatorTitle {
            // Validator titles are plain lookups. No limit or percentage is read or checked by
            // this getter.
            get {
                return ResourceManager.GetString("MinimumBreakDurationPercentValidatorTitle", resourceCulture);
            }
        }
        
        public static string MinimumIndeterminateStationaryDurationValidatorTitle {
            get {
                return ResourceManager.GetString("MinimumIndeterminateStationaryDurationValidatorTitle", resourceCulture);
            }
        }
        
        public static string MinimumLayoverDurationTitle {
            get {
                return ResourceManager.GetString("MinimumLayoverDurationTitle", resourceCulture);
            }
        }
        
        public static string MinimumPercentCapacityTitle {
            get {
                return ResourceManager.GetString("MinimumPercentCapacityTitle", resourceCulture);
            }
        }
        
        public static string MinimumPercentOfCapacityTitle {
            get {
                return ResourceManager.GetString("MinimumPercentOfCapacityTitle", resourceCulture);
            }
        }
        
        public static string MinimumPercentOfPreferredTimeTitle {
            get {
                return ResourceManager.GetString("MinimumPercentOfPreferredTimeTitle", resourceCulture);
            }
        }
        
        public static string MinimumRouteCompletionTimeAtDepotValidatorTitle {
            get {
                return ResourceManager.GetString("MinimumRouteCompletionTimeAtDepotValidatorTitle", resourceCulture);
            }
        }
        
        public static string MinimumRouteDurationPercentValidatorTitle {
            get {
                return ResourceManager.GetString("MinimumRouteDurationPercentValidatorTitle", resourceCulture);
            }
        }
        
        public static string MinimumsCaption {
            get {
                return ResourceManager.GetString("MinimumsCaption", resourceCulture);
            }
        }
        
        public static string MinimumServiceTimeValidatorTitle {
            get {
                return ResourceManager.GetString("MinimumServiceTimeValidatorTitle", resourceCulture);
            }
        }
        
        public static string MinimumSKUQuantitySize {
            // The returned text is not parsed into a number. Anything that needs a numeric minimum
            // must get it from somewhere other than this string.
            get {
                return ResourceManager.GetString("MinimumSKUQuantitySize", resourceCulture);
            }
        }
        
        public static string MinimumSKUQuantityTitle {
            get {
                return ResourceManager.GetString("MinimumSKUQuantityTitle", resourceCulture);
            }
        }
        
        public static string MinimumStationaryDurationValidatorTitle {
            get {
                return ResourceManager.GetString("MinimumStationaryDurationValidatorTitle", resourceCulture);
            }
        }
        
        public static string MinimumStopsCaption {
            get {
                return ResourceManager.GetString("MinimumStopsCaption", resourceCulture);
            }
        }
        
        public static string MinimumStopsHelperCaption {
            get {
                return ResourceManager.GetString("MinimumStopsHelperCaption", resourceCulture);
            }
        }
        
        public static string MinimumTravelSpeed {
            get {
                return ResourceManager.GetString("MinimumTravelSpeed", resourceCulture);
            }
        }
        
        public static string MinimumTravelSpeedTitle {
            get {
                return ResourceManager.GetString("MinimumTravelSpeedTitle", resourceCulture);
            }
        }
        
        public static string MinimumUnknownStopTimeValidatorTitle {
            get {
                return ResourceManager.GetString("MinimumUnknownStopTimeValidatorTitle", resourceCulture);
            }
        }
        
        public static string MinLayoverDurationTitle {
            get {
                return ResourceManager.GetString("MinLayoverDurationTitle", resourceCulture);
            }
        }
        
        public static string MinQuantityTitle {
            get {
                return ResourceManager.GetString("MinQuantityTitle", resourceCulture);
            }
        }
        
        public static string MinSizeCountCaption {
            get {
                return ResourceManager.GetString("MinSizeCountCaption", resourceCulture);
            }
        }
        
        public static string MinSizeCountHelperCaption {
            get {
                return ResourceManager.GetString("MinSizeCountHelperCaption", resourceCulture);
            }
        }
        
        public static string MinTimeCaption {
            get {
                return ResourceManager.GetString("MinTimeCaption", resourceCulture);
            }
        }
        
        public static string MinTimeHelperCaption {
            get {
                return ResourceManager.GetString("MinTimeHelperCaption", resourceCulture);
            }
        }
        
        public static string MinTravelTimeConsideredBeforeNextStopCaption {
            get {
                return ResourceManager.GetString("MinTravelTimeConsideredBeforeNextStopCaption", resourceCulture);
            }
        }
        
        public static string MinutesBeforeServiceStartTimeTitle {
            get {
                return ResourceManager.GetString("MinutesBeforeServiceStartTimeTitle", resourceCulture);
            }
        }
        
        public static string MinWarmupTimeGreaterThanOrEqualToMaxWarmupTime {
            // This message and the warm-up title below read separate entries, so changing the
            // wording of one has no effect on the other.
            get {
                return ResourceManager.GetString("MinWarmupTimeGreaterThanOrEqualToMaxWarmupTime", resourceCulture);
            }
        }
        
        public static string MinWarmupTimeTitle {
            get {
                return ResourceManager.GetString("MinWarmupTimeTitle", resourceCulture);
            }
        }
        
        public static string MissedOpenCloseEarlyDurationTitle {
            get {
                return ResourceManager.GetString("MissedOpenCloseEarlyDurationTitle", resourceCulture);
            }
        }
        
        public static string MissedOpenCloseLateDurationTitle {
            get {
                return ResourceManager.GetString("MissedOpenCloseLateDurationTitle", resourceCulture);
            }
        }
        
        public static string MissedOpenCloseWindowsTitle {
            get {
                return ResourceManager.GetString("MissedOpenCloseWindowsTitle", resourceCulture);
            }
        }
        
        public static string MissedServiceWindowAdditionalGracePeriod {
            // The grace-period texts are plain strings with no time values attached; any duration
            // shown next to them is supplied by the caller.
            get {
                return ResourceManager.GetString("MissedServiceWindowAdditionalGracePeriod", resourceCulture);
            }
        }
        
        public static string MissedServiceWindowDurationTitle {
            get {
                return ResourceManager.GetString("MissedServiceWindowDurationTitle", resourceCulture);
            }
        }
        
        public static string MissedServiceWindowGracePeriod {
            get {
                return ResourceManager.GetString("MissedServiceWindowGracePeriod", resourceCulture);
            }
        }
        
        public static string MissedServiceWindowsEarlyDurationTitle {
            get {
                return ResourceManager.GetString("MissedServiceWindowsEarlyDurationTitle", resourceCulture);
            }
        }
        
        public static string MissedServiceWindowsLateDurationTitle {
            get {
                return ResourceManager.GetString("MissedServiceWindowsLateDurationTitle", resourceCulture);
            }
        }
        
        public static string MissedServiceWindowsTitle {
            get {
                return ResourceManager.GetString("MissedServiceWindowsTitle", resourceCulture);
            }
        }
        
        public static string MissedTimeWindowCaption {
            get {
                return ResourceManager.GetString("MissedTimeWindowCaption", resourceCulture);
            }
        }
        
        public static string MissedTimeWindowEarlyTimeTitle {
            // The early, late and combined missed-window titles are three separate keys, each
            // answering only from its own resource entry.
            get {
                return ResourceManager.GetString("MissedTimeWindowEarlyTimeTitle", resourceCulture);
            }
        }
        
        public static string MissedTimeWindowLateTimeTitle {
            get {
                return ResourceManager.GetString("MissedTimeWindowLateTimeTitle", resourceCulture);
            }
        }
        
        public static string MissedTimeWindowTimeTitle {
            get {
                return ResourceManager.GetString("MissedTimeWindowTimeTitle", resourceCulture);
            }
        }
        
        public static string MobileApplicationTypeComplianceCaption {
            // The mobile application type captions each read one entry. Nothing in this block maps
            // a type value to its caption; that mapping is the caller's job.
            get {
                return ResourceManager.GetString("MobileApplicationTypeComplianceCaption", resourceCulture);
            }
        }
        
        public static string MobileApplicationTypeDeliveryCaption {
            get {
                return ResourceManager.GetString("MobileApplicationTypeDeliveryCaption", resourceCulture);
            }
        }
        
        public static string MobileApplicationTypeNoneCaption {
            get {
                return ResourceManager.GetString("MobileApplicationTypeNoneCaption", resourceCulture);
            }
        }
        
        public static string MobileApplicationTypeTrackingCaption {
            get {
                return ResourceManager.GetString("MobileApplicationTypeTrackingCaption", resourceCulture);
            }
        }
        
        public static string MobileArrivalDepartureSourceDeviceCaption {
            get {
                return ResourceManager.GetString("MobileArrivalDepartureSourceDeviceCaption", resourceCulture);
            }
        }
        
        public static string MobileArrivalDepartureSourceServerCaption {
            get {
                return ResourceManager.GetString("MobileArrivalDepartureSourceServerCaption", resourceCulture);
            }
        }
        
        public static string MobileDataSourceMobileDeviceCaption {
            get {
                return ResourceManager.GetString("MobileDataSourceMobileDeviceCaption", resourceCulture);
            }
        }
        
        public static string MobileDataSourceTelematicsDeviceCaption {
            get {
                return ResourceManager.GetString("MobileDataSourceTelematicsDeviceCaption", resourceCulture);
            }
        }
        
        public static string MobileDeviceEntityTitlePlural {
            get {
                return ResourceManager.GetString("MobileDeviceEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string MobileDeviceEntityTitleSingular {
            get {
                return ResourceManager.GetString("MobileDeviceEntityTitleSingular", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap MobileDeviceIconImageSmall {
            get {
                // GetObject returns the stored object typed as object. The explicit cast on the
                // next line passes a null result through as null, but throws InvalidCastException
                // if the entry holds something other than a Bitmap, such as a string.
                object obj = ResourceManager.GetObject("MobileDeviceIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MobileDeviceIdentifierTitle {
            get {
                return ResourceManager.GetString("MobileDeviceIdentifierTitle", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap MobileDeviceImportIconImage {
            get {
                // The Bitmap is handed straight to the caller and no reference to it is kept here,
                // so the code that receives it decides how long it lives and when it is disposed.
                object obj = ResourceManager.GetObject("MobileDeviceImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MobileDeviceInUseError {
            // Reading this property only returns the message. No error is raised here, and a
            // missing entry gives null rather than an exception.
            get {
                return ResourceManager.GetString("MobileDeviceInUseError", resourceCulture);
            }
        }
        
        public static string MobileFormsCaption {
            get {
                return ResourceManager.GetString("MobileFormsCaption", resourceCulture);
            }
        }
        
        public static string MobileLoginCaption {
            get {
                return ResourceManager.GetString("MobileLoginCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorATTCaption {
            // The network operator captions are one lookup per option. Adding an option means
            // adding both a getter and a resource entry with a matching key, or the new getter
            // returns null.
            get {
                return ResourceManager.GetString("MobileNetworkOperatorATTCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorBellCanadaCaption {
            get {
                return ResourceManager.GetString("MobileNetworkOperatorBellCanadaCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorNoneCaption {
            get {
                return ResourceManager.GetString("MobileNetworkOperatorNoneCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorRogersCaption {
            get {
                return ResourceManager.GetString("MobileNetworkOperatorRogersCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorSprintCaption {
            get {
                return ResourceManager.GetString("MobileNetworkOperatorSprintCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorTelusCaption {
            get {
                return ResourceManager.GetString("MobileNetworkOperatorTelusCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorTMobileCaption {
            get {
                return ResourceManager.GetString("MobileNetworkOperatorTMobileCaption", resourceCulture);
            }
        }
        
        public static string MobileNetworkOperatorVerizonCaption {
            get {
                return ResourceManager.GetString("MobileNetworkOperatorVerizonCaption", resourceCulture);
            }
        }
        
        public static string MobilePlatformAndroidCaption {
            // Platform captions follow the same per-option pattern; none of them depends on
            // another entry.
            get {
                return ResourceManager.GetString("MobilePlatformAndroidCaption", resourceCulture);
            }
        }
        
        public static string MobilePlatformIosCaption {
            get {
                return ResourceManager.GetString("MobilePlatformIosCaption", resourceCulture);
            }
        }
        
        public static string MobilePlatformJavaCaption {
            get {
                return ResourceManager.GetString("MobilePlatformJavaCaption", resourceCulture);
            }
        }
        
        public static string MobilePlatformBelbemexCaption {
            get {
                return ResourceManager.GetString("MobilePlatformBelbemexCaption", resourceCulture);
            }
        }
        
        public static string MobilePlatformWindowsMobileCaption {
            get {
                return ResourceManager.GetString("MobilePlatformWindowsMobileCaption", resourceCulture);
            }
        }
        
        public static string MobileSpeedingAlertMaxRepeatsTitle {
            get {
                return ResourceManager.GetString("MobileSpeedingAlertMaxRepeatsTitle", resourceCulture);
            }
        }
        
        public static string ModelYearTitle {
            get {
                return ResourceManager.GetString("ModelYearTitle", resourceCulture);
            }
        }
        
        public static string ModifiedByTitle {
            get {
                return ResourceManager.GetString("ModifiedByTitle", resourceCulture);
            }
        }
        
        public static string ModifiedByTitle1 {
            // This key is distinct from ModifiedByTitle. The two entries may hold different text,
            // and editing one does not change what the other returns.
            get {
                return ResourceManager.GetString("ModifiedByTitle1", resourceCulture);
            }
        }
        
        public static string ModifiedTimeTitle {
            get {
                return ResourceManager.GetString("ModifiedTimeTitle", resourceCulture);
            }
        }
        
        public static string MondayCaption {
            get {
                return ResourceManager.GetString("MondayCaption", resourceCulture);
            }
        }
        
        public static string MonthCaption {
            get {
                return ResourceManager.GetString("MonthCaption", resourceCulture);
            }
        }
        
        public static string MultiDayMaxDaysTitle {
            get {
                return ResourceManager.GetString("MultiDayMaxDaysTitle", resourceCulture);
            }
        }
        
        public static string MultiDayMaxLayoversTitle {
            get {
                return ResourceManager.GetString("MultiDayMaxLayoversTitle", resourceCulture);
            }
        }
        
        public static string MultipleDiagnosticTroubleCodes {
            // A single fixed string comes back. Any count or list of codes shown with it comes
            // from the caller, not from this lookup.
            get {
                return ResourceManager.GetString("MultipleDiagnosticTroubleCodes", resourceCulture);
            }
        }
        
        public static string MultipleMatchingPatternsInSetError {
            get {
                return ResourceManager.GetString("MultipleMatchingPatternsInSetError", resourceCulture);
            }
        }
        
        public static string MultipleOrdersSeeDetailsCaption {
            get {
                return ResourceManager.GetString("MultipleOrdersSeeDetailsCaption", resourceCulture);
            }
        }
        
        public static string MustMakeAllTimeWindowsTitle {
            get {
                return ResourceManager.GetString("MustMakeAllTimeWindowsTitle", resourceCulture);
            }
        }
        
        public static string MustMakeTimeWindowCaption {
            get {
                return ResourceManager.GetString("MustMakeTimeWindowCaption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap MyRoutesDispatcherRoutes {
            get {
                // Like the other image getters, this one returns null when the entry is missing
                // and throws on the cast when the entry has some other type.
                object obj = ResourceManager.GetObject("MyRoutesDispatcherRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MyRoutesDispatcherTitle {
            get {
                return ResourceManager.GetString("MyRoutesDispatcherTitle", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap MyRoutesRouterRoutes {
            get {
                object obj = ResourceManager.GetObject("MyRoutesRouterRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MyRoutesRouterTitle {
            get {
                return ResourceManager.GetString("MyRoutesRouterTitle", resourceCulture);
            }
        }
        
        public static string NameFormat {
            get {
                // The name pattern is returned raw; the order and content of the name parts are
                // decided by the stored text and by whoever fills it in.
                return ResourceManager.GetString("NameFormat", resourceCulture);
            }
        }
        
        public static string NameTitle {
            get {
                return ResourceManager.GetString("NameTitle", resourceCulture);
            }
        }
        
        public static string NavClientRoutePathDeviationExceptionTitle {
            get {
                return ResourceManager.GetString("NavClientRoutePathDeviationExceptionTitle", resourceCulture);
            }
        }
        
        public static string NavClientSpeedViolationExceptionTitle {
            get {
                return ResourceManager.GetString("NavClientSpeedViolationExceptionTitle", resourceCulture);
            }
        }
        
        public static string NavigationCaption {
            get {
                return ResourceManager.GetString("NavigationCaption", resourceCulture);
            }
        }
        
        public static string NetRevenueTitle {
            get {
                return ResourceManager.GetString("NetRevenueTitle", resourceCulture);
            }
        }
        
        public static string NetworkArcMapDescription {
            // Map description text is fetched per read. Changing the culture between reads changes
            // the text that later reads return.
            get {
                return ResourceManager.GetString("NetworkArcMapDescription", resourceCulture);
            }
        }
        
        public static string NetworkArcRenderingCodeUnknownCaption {
            get {
                return ResourceManager.GetString("NetworkArcRenderingCodeUnknownCaption", resourceCulture);
            }
        }
        
        public static string NetworkArcTravelDirectionOneWayTowardEndCaption {
            get {
                return ResourceManager.GetString("NetworkArcTravelDirectionOneWayTowardEndCaption", resourceCulture);
            }
        }
        
        public static string NetworkArcTravelDirectionOneWayTowardStartCaption {
            get {
                return ResourceManager.GetString("NetworkArcTravelDirectionOneWayTowardStartCaption", resourceCulture);
            }
        }
        
        public static string NetworkArcTravelDirectionTwoWayCaption {
            get {
                return ResourceManager.GetString("NetworkArcTravelDirectionTwoWayCaption", resourceCulture);
            }
        }
        
        public static string NetworkDataExceptionError {
            get {
                return ResourceManager.GetString("NetworkDataExceptionError", resourceCulture);
            }
        }
        
        public static string NetworkDateTimePeriodFormatString {
            // The stored text is returned without any check that it is a valid date, time or
            // composite pattern. An invalid pattern would only fail later, in the code that
            // applies it.
            get {
                return ResourceManager.GetString("NetworkDateTimePeriodFormatString", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass1Caption {
            // Class1 through Class9 and None each read their own caption entry. Nothing here
            // combines flags into one caption; a caller showing several classes has to join the
            // texts itself.
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass1Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass2Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass2Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass3Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass3Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass4Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass4Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass5Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass5Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass6Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass6Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass7Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass7Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass8Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass8Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsClass9Caption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsClass9Caption", resourceCulture);
            }
        }
        
        public static string NetworkHazmatTypeFlagsNoneCaption {
            get {
                return ResourceManager.GetString("NetworkHazmatTypeFlagsNoneCaption", resourceCulture);
            }
        }
        
        public static string NetworkIDDoesNotExistError {
            // Error text only; whether a network identifier exists is decided by other code before
            // this message is shown.
            get {
                return ResourceManager.GetString("NetworkIDDoesNotExistError", resourceCulture);
            }
        }
        
        public static string NetworkRestrictedPathDescriptionFormat {
            get {
                return ResourceManager.GetString("NetworkRestrictedPathDescriptionFormat", resourceCulture);
            }
        }
        
        public static string NETWORKSPEED1_Description {
            // The upper-case key with its digit and underscore is matched exactly as written, and
            // it is a different key from NETWORKSPEED2_Description below.
            get {
                return ResourceManager.GetString("NETWORKSPEED1_Description", resourceCulture);
            }
        }
        
        public static string NETWORKSPEED2_Description {
            get {
                return ResourceManager.GetString("NETWORKSPEED2_Description", resourceCulture);
            }
        }
        
        public static string NetworkSpeedExceptionTitle {
            get {
                return ResourceManager.GetString("NetworkSpeedExceptionTitle", resourceCulture);
            }
        }
        
        public static string NetworkTravelPolygonDescriptionFormat {
            get {
                return ResourceManager.GetString("NetworkTravelPolygonDescriptionFormat", resourceCulture);
            }
        }
        
        public static string NewCustomerCaption {
            get {
                return ResourceManager.GetString("NewCustomerCaption", resourceCulture);
            }
        }
        
        public static string NewPasswordMustBeDifferentThanOldPasswordError {
            // Fetching this text makes no password comparison; the code that shows the message is
            // responsible for the check.
            get {
                return ResourceManager.GetString("NewPasswordMustBeDifferentThanOldPasswordError", resourceCulture);
            }
        }
        
        public static string NewServiceLocationDescriptionTitle {
            get {
                return ResourceManager.GetString("NewServiceLocationDescriptionTitle", resourceCulture);
            }
        }
        
        public static string NewServiceLocationIdentifierTitle {
            get {
                return ResourceManager.GetString("NewServiceLocationIdentifierTitle", resourceCulture);
            }
        }
        
        public static string NextMonthCaption {
            get {
                return ResourceManager.GetString("NextMonthCaption", resourceCulture);
            }
        }
        
        public static string NextWeekCaption {
            get {
                return ResourceManager.GetString("NextWeekCaption", resourceCulture);
            }
        }
        
        public static string NoCaption {
            // NoCaption and NoneCaption further down are separate keys, so the two can carry
            // different wording in every culture.
            get {
                return ResourceManager.GetString("NoCaption", resourceCulture);
            }
        }
        
        public static string NoDefaultWorkflowConfigurationDefined {
            get {
                return ResourceManager.GetString("NoDefaultWorkflowConfigurationDefined", resourceCulture);
            }
        }
        
        public static string NoDefaultWorkflowStopTypeDefined {
            get {
                return ResourceManager.GetString("NoDefaultWorkflowStopTypeDefined", resourceCulture);
            }
        }
        
        public static string NOGPS_Description {
            get {
                return ResourceManager.GetString("NOGPS_Description", resourceCulture);
            }
        }
        
        public static string NoGPSExceptionDesciption {
            // This key, NOGPS_Description above and NoGpsExceptionTitle below differ in casing and
            // spelling, and each reads only the entry whose name matches its own literal.
            get {
                return ResourceManager.GetString("NoGPSExceptionDesciption", resourceCulture);
            }
        }
        
        public static string NoGpsExceptionTitle {
            get {
                return ResourceManager.GetString("NoGpsExceptionTitle", resourceCulture);
            }
        }
        
        public static string NoMatchingCompartmentCaption {
            get {
                return ResourceManager.GetString("NoMatchingCompartmentCaption", resourceCulture);
            }
        }
        
        public static string NoMatchingPatternInSetError {
            get {
                return ResourceManager.GetString("NoMatchingPatternInSetError", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap NonArchivedRoutesImageSmall {
            get {
                // This is another image getter with the same null-through and cast rules. The
                // returned image is not checked for size or format.
                object obj = ResourceManager.GetObject("NonArchivedRoutesImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NonArchivedTitle {
            get {
                return ResourceManager.GetString("NonArchivedTitle", resourceCulture);
            }
        }
        
        public static string NonCostPenaltyTitle {
            get {
                return ResourceManager.GetString("NonCostPenaltyTitle", resourceCulture);
            }
        }
        
        public static string NoneCaption {
            get {
                return ResourceManager.GetString("NoneCaption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap NonPaidBreakIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("NonPaidBreakIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NonPaidLayoverIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("NonPaidLayoverIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NonServiceableStopTitlePlural {
            get {
                return ResourceManager.GetString("NonServiceableStopTitlePlural", resourceCulture);
            }
        }
        
        public static string NonServiceableStopTitleSingular {
            // The singular stop title is read independently of the plural one above; choosing
            // between them is the caller's task.
            get {
                return ResourceManager.GetString("NonServiceableStopTitleSingular", resourceCulture);
            }
        }
        
        public static string NonTemplateStopsInIllegalPositionMetricTitle {
            get {
                return ResourceManager.GetString("NonTemplateStopsInIllegalPositionMetricTitle", resourceCulture);
            }
        }
        
        public static string NoPermissionError {
            // Returning this text grants or denies nothing. It is only the message shown once a
            // permission check has failed elsewhere.
            get {
                return ResourceManager.GetString("NoPermissionError", resourceCulture);
            }
        }
        
        public static string NoResultsFoundError {
            get {
                return ResourceManager.GetString("NoResultsFoundError", resourceCulture);
            }
        }
        
        public static string NoServicePatternSet {
            get {
                return ResourceManager.GetString("NoServicePatternSet", resourceCulture);
            }
        }
        
        public static string NotApplicableCaption {
            get {
                return ResourceManager.GetString("NotApplicableCaption", resourceCulture);
            }
        }
        
        public static string NotBeginsWithExpressionDescriptor {
            // Text for a negated string test is fetched as stored. The getter neither evaluates an
            // expression nor inserts the operands into the text.
            get {
                return ResourceManager.GetString("NotBeginsWithExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string NotContainsExpressionDescriptor {
            get {
                return ResourceManager.GetString("NotContainsExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string NotEndsWithExpressionDescriptor {
            get {
                return ResourceManager.GetString("NotEndsWithExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string NotEqualToExpressionDescriptor {
            // This follows the same lookup as every getter above: the literal key and
            // resourceCulture go to GetString, a null culture means the current UI culture, and a
            // key missing from the whole fallback chain returns null.
            get {
                return ResourceManager.GetString("NotEqualToExpressionDescriptor", resourceCulture);
            }
        }
    }
}
