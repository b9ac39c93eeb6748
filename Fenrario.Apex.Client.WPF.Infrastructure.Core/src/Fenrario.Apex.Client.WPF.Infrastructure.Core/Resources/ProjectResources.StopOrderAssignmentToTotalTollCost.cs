namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class ProjectResources {
        
        /// <summary>
        ///   Looks up a localized string similar to The Stop sequence has been updated..
        /// </summary>
        public static string StopOrderAssignmentTitleSingular {
            get {
                // Every accessor in this part follows this shape. The string literal is the entry
                // key and must match the resource name exactly, including case under the default
                // lookup. A misspelt or renamed key still compiles, so a mismatch only shows at
                // run time as a missing value. Nothing is cached here: each read looks the entry
                // up again with resourceCulture as it stands at that moment, so a change to that
                // member shows on the next read.
                return ResourceManager.GetString("StopOrderAssignmentTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Planned Sequence.
        /// </summary>
        public static string StopPlannedSequenceNumberTitle {
            get {
                return ResourceManager.GetString("StopPlannedSequenceNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reason Code.
        /// </summary>
        public static string StopReasonCodeTitle {
            get {
                return ResourceManager.GetString("StopReasonCodeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        public static string StopSequenceLockedTitle {
            get {
                return ResourceManager.GetString("StopSequenceLockedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequence.
        /// </summary>
        public static string StopSequenceNumberTitle {
            get {
                return ResourceManager.GetString("StopSequenceNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequence.
        /// </summary>
        public static string StopSequenceTitle {
            // This shows the same documented text as StopSequenceNumberTitle and
            // TemplateStopSequenceNumberTitle but reads its own key. Each label can therefore be
            // translated or reworded without the others. Swapping one accessor for another changes
            // which entry a screen depends on, even though nothing visible changes in the neutral
            // text.
            get {
                return ResourceManager.GetString("StopSequenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop State.
        /// </summary>
        public static string StopStateTitle {
            get {
                return ResourceManager.GetString("StopStateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string StopStateUnknownCaption {
            get {
                return ResourceManager.GetString("StopStateUnknownCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Template.
        /// </summary>
        public static string StopTemplateDescriptorCaption {
            get {
                return ResourceManager.GetString("StopTemplateDescriptorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap StopTemplateIconImage {
            get {
                object obj = ResourceManager.GetObject("StopTemplateIconImage", resourceCulture);
                // GetObject hands back a plain object. The explicit cast throws
                // InvalidCastException when the stored entry exists but is not a Bitmap, for
                // example an icon or a byte array under this key. A null result passes through the
                // cast unchanged, so a missing image reaches callers as null rather than as an
                // exception. Callers that draw the result need their own null check.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Templates.
        /// </summary>
        public static string StopTemplatesTitlePlural {
            get {
                return ResourceManager.GetString("StopTemplatesTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Template.
        /// </summary>
        public static string StopTemplateTitleSingular {
            // This has the same documented text as StopTemplateDescriptorCaption but is kept under
            // its own key, so the two can be worded differently per culture.
            get {
                return ResourceManager.GetString("StopTemplateTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use this dialog to configure the properties for existing Stop Templates.  To create new Stop Templates use the Stop Template tool in the Territory Editor toolbar..
        /// </summary>
        public static string StopTemplateTooltip {
            get {
                return ResourceManager.GetString("StopTemplateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stops.
        /// </summary>
        public static string StopTitlePlural {
            get {
                return ResourceManager.GetString("StopTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string StopTitleSingular {
            get {
                return ResourceManager.GetString("StopTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trip.
        /// </summary>
        public static string StopTripNumberTitle {
            get {
                return ResourceManager.GetString("StopTripNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap Stopwatch {
            // Inside ProjectResources the simple name Stopwatch binds to this property, because
            // members of the class are found before imported namespaces. Any code in this partial
            // class that needs System.Diagnostics.Stopwatch has to name the type fully qualified.
            // Even with that namespace imported, the short form resolves to this Bitmap property.
            get {
                object obj = ResourceManager.GetObject("Stopwatch", resourceCulture);
                // The same cast rule applies as for StopTemplateIconImage: an entry of another
                // type throws, and a null lookup result comes back as null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store Number.
        /// </summary>
        public static string StoreNumberTitle {
            get {
                return ResourceManager.GetString("StoreNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strategic Session Date.
        /// </summary>
        public static string StrategicSessionDateTitle {
            get {
                return ResourceManager.GetString("StrategicSessionDateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked By.
        /// </summary>
        public static string StrategicSessionLockedByUserTitle {
            get {
                return ResourceManager.GetString("StrategicSessionLockedByUserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot modify role.
        /// </summary>
        public static string String1JobFailureReasonCannotModifyRoleCaption {
            get {
                return ResourceManager.GetString("String1JobFailureReasonCannotModifyRoleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find the route with the Lowest Cost.
        /// </summary>
        public static string SuggestRouteGoalCostCaption {
            get {
                return ResourceManager.GetString("SuggestRouteGoalCostCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find the best route using default settings.
        /// </summary>
        public static string SuggestRouteGoalDefaultCaption {
            get {
                return ResourceManager.GetString("SuggestRouteGoalDefaultCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prioritise Time Window and Start Date.
        /// </summary>
        public static string SuggestRouteGoalTimeWindowCaption {
            get {
                return ResourceManager.GetString("SuggestRouteGoalTimeWindowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap SuggestRouteImage {
            get {
                object obj = ResourceManager.GetObject("SuggestRouteImage", resourceCulture);
                // The cast throws only for an entry of the wrong type. A missing entry yields
                // null, which callers must handle before drawing.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional Distance.
        /// </summary>
        public static string SuggestRouteTemplateResultAdditionalDistanceTitle {
            get {
                return ResourceManager.GetString("SuggestRouteTemplateResultAdditionalDistanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Super User Lockout Minutes.
        /// </summary>
        public static string SuperUserLockoutMinutesTitle {
            get {
                return ResourceManager.GetString("SuperUserLockoutMinutesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspended.
        /// </summary>
        public static string SuspendedTitle {
            get {
                return ResourceManager.GetString("SuspendedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Taken By.
        /// </summary>
        public static string TakenByTitle {
            get {
                return ResourceManager.GetString("TakenByTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task State.
        /// </summary>
        public static string TaskStateTitle {
            get {
                return ResourceManager.GetString("TaskStateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks.
        /// </summary>
        public static string TasksTitle {
            get {
                return ResourceManager.GetString("TasksTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Type.
        /// </summary>
        public static string TaskTypeTitle {
            get {
                return ResourceManager.GetString("TaskTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Team Split.
        /// </summary>
        public static string TeamSplitTitle {
            get {
                return ResourceManager.GetString("TeamSplitTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telematics Device Install Date.
        /// </summary>
        public static string TelematicsDeviceInstallDateTitle {
            get {
                return ResourceManager.GetString("TelematicsDeviceInstallDateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telematics Device.
        /// </summary>
        public static string TelematicsDeviceTitle {
            get {
                return ResourceManager.GetString("TelematicsDeviceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telematics Provider Type.
        /// </summary>
        public static string TelematicsProviderTypeTitle {
            get {
                return ResourceManager.GetString("TelematicsProviderTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telephone.
        /// </summary>
        public static string TelephoneTitle {
            get {
                return ResourceManager.GetString("TelephoneTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature Sensor Value.
        /// </summary>
        public static string TemperatureSensorValueTitle {
            get {
                return ResourceManager.GetString("TemperatureSensorValueTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature Unit.
        /// </summary>
        public static string TemperatureUnitCaption {
            get {
                return ResourceManager.GetString("TemperatureUnitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template.
        /// </summary>
        public static string TemplateCaption {
            get {
                return ResourceManager.GetString("TemplateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Sequence.
        /// </summary>
        public static string TemplateStopSequenceCaption {
            get {
                return ResourceManager.GetString("TemplateStopSequenceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequence.
        /// </summary>
        public static string TemplateStopSequenceNumberTitle {
            // This is a third key with the documented text "Sequence", alongside
            // StopSequenceNumberTitle and StopSequenceTitle. Edits to those entries do not reach
            // this one.
            get {
                return ResourceManager.GetString("TemplateStopSequenceNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stops Missing.
        /// </summary>
        public static string TemplateStopsMissingMetricTitle {
            get {
                return ResourceManager.GetString("TemplateStopsMissingMetricTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stops Out Of Sequence.
        /// </summary>
        public static string TemplateStopsOutOfSequenceMetricTitle {
            get {
                return ResourceManager.GetString("TemplateStopsOutOfSequenceMetricTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Territory Name.
        /// </summary>
        public static string TerritoryDescriptionTitle {
            get {
                return ResourceManager.GetString("TerritoryDescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Territory ID.
        /// </summary>
        public static string TerritoryIdentifierTitle {
            get {
                return ResourceManager.GetString("TerritoryIdentifierTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Territory Origin.
        /// </summary>
        public static string TerritoryOriginCaption {
            get {
                return ResourceManager.GetString("TerritoryOriginCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Month.
        /// </summary>
        public static string ThisMonthCaption {
            get {
                return ResourceManager.GetString("ThisMonthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Week.
        /// </summary>
        public static string ThisWeekCaption {
            get {
                return ResourceManager.GetString("ThisWeekCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Year.
        /// </summary>
        public static string ThisYearCaption {
            get {
                return ResourceManager.GetString("ThisYearCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3 Months Ago.
        /// </summary>
        public static string ThreeMonthsAgoCaption {
            get {
                return ResourceManager.GetString("ThreeMonthsAgoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Duration.
        /// </summary>
        public static string TimeDurationCaption {
            get {
                return ResourceManager.GetString("TimeDurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Limit.
        /// </summary>
        public static string TimeLimitCaption {
            get {
                return ResourceManager.GetString("TimeLimitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time of Day.
        /// </summary>
        public static string TimeOfDayCaption {
            get {
                return ResourceManager.GetString("TimeOfDayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time of Day Restricted.
        /// </summary>
        public static string TimeOfDayRestrictedTitle {
            get {
                return ResourceManager.GetString("TimeOfDayRestrictedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time of Day Restriction.
        /// </summary>
        public static string TimeOfDayRestrictionCaption {
            get {
                return ResourceManager.GetString("TimeOfDayRestrictionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time of Request.
        /// </summary>
        public static string TimeOfRequestTitle {
            get {
                return ResourceManager.GetString("TimeOfRequestTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Over Preferred Time.
        /// </summary>
        public static string TimeOverPreferredTimeMetricTitle {
            get {
                return ResourceManager.GetString("TimeOverPreferredTimeMetricTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must be a valid time value..
        /// </summary>
        public static string TimeSpanError {
            // The documented value holds one placeholder, {0}, so it has to go through
            // string.Format or an equivalent with one argument. With no argument it throws
            // FormatException. With "Open Time 1" the result reads "Open Time 1 must be a valid
            // time value.". A translation that adds {1} would throw with that same single
            // argument.
            get {
                return ResourceManager.GetString("TimeSpanError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hh\:mm\:ss.
        /// </summary>
        public static string TimeSpanFormat {
            // Custom TimeSpan formats reject any unescaped literal character, which is why each
            // colon carries a backslash; without it TimeSpan.ToString throws FormatException. hh
            // shows only the hours component, 0 to 23, zero-padded, and days are not printed, so 1
            // day 2 h 3 min 4 s formats as "02:03:04". Custom TimeSpan formats print no sign, so
            // minus 90 s appears as "00:01:30".
            get {
                return ResourceManager.GetString("TimeSpanFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hh\:mm\:ss\.fff.
        /// </summary>
        public static string TimeSpanFormatWithMilliseconds {
            // fff prints the millisecond component as three digits, cut off rather than rounded.
            // The dot is escaped for the same reason as the colons. So 1.5 s formats as
            // "00:00:01.500" and 1.2345 s as "00:00:01.234". Days and sign are dropped as with
            // TimeSpanFormat.
            get {
                return ResourceManager.GetString("TimeSpanFormatWithMilliseconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hh\:mm.
        /// </summary>
        public static string TimeSpanFormatWithoutSeconds {
            // Without ss the seconds component is left out rather than rounded into the minutes,
            // so 1 h 2 min 59 s formats as "01:02". Days and sign are dropped as with
            // TimeSpanFormat, and the backslash before the colon is required for the same reason.
            get {
                return ResourceManager.GetString("TimeSpanFormatWithoutSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timestamp.
        /// </summary>
        public static string TimestampTitle {
            get {
                return ResourceManager.GetString("TimestampTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TimeType.
        /// </summary>
        public static string TimeTypeMaskFormat {
            get {
                return ResourceManager.GetString("TimeTypeMaskFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Time 1.
        /// </summary>
        public static string TimeWindow1CloseTimeTitle {
            get {
                return ResourceManager.GetString("TimeWindow1CloseTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Time 1.
        /// </summary>
        public static string TimeWindow1OpenTimeTitle {
            get {
                return ResourceManager.GetString("TimeWindow1OpenTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Time 2.
        /// </summary>
        public static string TimeWindow2CloseTimeTitle {
            get {
                return ResourceManager.GetString("TimeWindow2CloseTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Time 2.
        /// </summary>
        public static string TimeWindow2OpenTimeTitle {
            get {
                return ResourceManager.GetString("TimeWindow2OpenTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Window Close Time.
        /// </summary>
        public static string TimeWindowCloseTimeTitle {
            get {
                return ResourceManager.GetString("TimeWindowCloseTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HH\:mm.
        /// </summary>
        public static string TimeWindowFormat {
            // The documented value uses HH, a DateTime specifier for the 24-hour clock. TimeSpan
            // custom formats have no HH, and TimeSpan.ToString throws FormatException on it, so
            // this entry only works for DateTime values. With it, 14:05:30 formats as "14:05" and
            // the seconds are dropped. In a DateTime pattern an unescaped colon is replaced by the
            // culture's time separator. The backslash keeps a literal colon in every culture, so a
            // translated value has to keep that escape.
            get {
                return ResourceManager.GetString("TimeWindowFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Type ({0}). Time Windows {1}.
        /// </summary>
        public static string TimeWindowGraphTitle {
            // This is the only accessor in this part whose documented value needs two arguments,
            // {0} and {1}, and formatting it with one argument throws FormatException. With "A"
            // and "B" the result is "Import Type (A). Time Windows B". Both placeholders have to
            // survive translation, though their order in the text may change. A literal brace
            // added to the text must be doubled as {{ or }}, or formatting throws.
            get {
                return ResourceManager.GetString("TimeWindowGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importance.
        /// </summary>
        public static string TimeWindowImportanceCaption {
            get {
                return ResourceManager.GetString("TimeWindowImportanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very Important.
        /// </summary>
        public static string TimeWindowImportanceHigherCaption {
            get {
                return ResourceManager.GetString("TimeWindowImportanceHigherCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Important.
        /// </summary>
        public static string TimeWindowImportanceLowerCaption {
            get {
                return ResourceManager.GetString("TimeWindowImportanceLowerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Least Important.
        /// </summary>
        public static string TimeWindowImportanceLowestCaption {
            get {
                return ResourceManager.GetString("TimeWindowImportanceLowestCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Must Make.
        /// </summary>
        public static string TimeWindowImportanceMustMakeCaption {
            get {
                return ResourceManager.GetString("TimeWindowImportanceMustMakeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string TimeWindowImportanceNormalCaption {
            get {
                return ResourceManager.GetString("TimeWindowImportanceNormalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importance.
        /// </summary>
        public static string TimeWindowImportanceTitle {
            // This has the same documented text as TimeWindowImportanceCaption but its own key, so
            // an edit to one entry leaves the other as it was.
            get {
                return ResourceManager.GetString("TimeWindowImportanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Window Open Time.
        /// </summary>
        public static string TimeWindowOpenTimeTitle {
            get {
                return ResourceManager.GetString("TimeWindowOpenTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Window types detail information.
        /// </summary>
        public static string TimeWindowTypeDetailsTitle {
            get {
                return ResourceManager.GetString("TimeWindowTypeDetailsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Window Types.
        /// </summary>
        public static string TimeWindowTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("TimeWindowTypeEntityTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Window Type.
        /// </summary>
        public static string TimeWindowTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("TimeWindowTypeEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap TimeWindowTypeIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("TimeWindowTypeIconImageSmall", resourceCulture);
                // The same cast rule applies here: a wrong type throws InvalidCastException, and a
                // missing entry returns null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap TimeWindowTypeImportIconImage {
            get {
                object obj = ResourceManager.GetObject("TimeWindowTypeImportIconImage", resourceCulture);
                // The same cast rule applies to this image: a wrong type throws, and null passes
                // through unchanged.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Window Type.
        /// </summary>
        public static string TimeWindowTypeTitle {
            // This has the same documented text as TimeWindowTypeEntityTitleSingular. The entries
            // are independent, so changing one does not change the other.
            get {
                return ResourceManager.GetString("TimeWindowTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highest Priority.
        /// </summary>
        public static string TimeWinodwImportanceHighestCaption {
            get {
                return ResourceManager.GetString("TimeWinodwImportanceHighestCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Zone.
        /// </summary>
        public static string TimeZoneTitle {
            get {
                return ResourceManager.GetString("TimeZoneTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        public static string TodayCaption {
            get {
                return ResourceManager.GetString("TodayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Toll Cost.
        /// </summary>
        public static string TollCostTitle {
            get {
                return ResourceManager.GetString("TollCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tomorrow.
        /// </summary>
        public static string TomorrowCaption {
            get {
                return ResourceManager.GetString("TomorrowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administration.
        /// </summary>
        public static string Toolbar_Administration_Title {
            get {
                return ResourceManager.GetString("Toolbar_Administration_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dispatching.
        /// </summary>
        public static string Toolbar_Dispatching_Title {
            get {
                return ResourceManager.GetString("Toolbar_Dispatching_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string Toolbar_File_Title {
            get {
                return ResourceManager.GetString("Toolbar_File_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        public static string Toolbar_Import_Title {
            get {
                return ResourceManager.GetString("Toolbar_Import_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance.
        /// </summary>
        public static string Toolbar_Maintenance_Title {
            get {
                return ResourceManager.GetString("Toolbar_Maintenance_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Planning.
        /// </summary>
        public static string Toolbar_Planning_Title {
            get {
                return ResourceManager.GetString("Toolbar_Planning_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routing.
        /// </summary>
        public static string Toolbar_Routing_Title {
            get {
                return ResourceManager.GetString("Toolbar_Routing_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools.
        /// </summary>
        public static string Toolbar_Tools_Title {
            get {
                return ResourceManager.GetString("Toolbar_Tools_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        public static string Tools_Menu_Options_Title {
            get {
                return ResourceManager.GetString("Tools_Menu_Options_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools.
        /// </summary>
        public static string Tools_Menu_Title {
            // This has the same documented text as Toolbar_Tools_Title under a different key. The
            // menu and the toolbar labels can diverge if only one entry is edited.
            get {
                return ResourceManager.GetString("Tools_Menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Break Time.
        /// </summary>
        public static string TotalBreakTimeTitle {
            get {
                return ResourceManager.GetString("TotalBreakTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Cost ({0})..
        /// </summary>
        public static string TotalCostGraphTitle {
            // The documented value holds one placeholder, so with "X" it reads "Total Cost (X).".
            // Unlike the other graph titles in this part, it ends with a period, and a caller that
            // appends its own punctuation gets two.
            get {
                return ResourceManager.GetString("TotalCostGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Cost Per Week.
        /// </summary>
        public static string TotalCostPerWeekTitle {
            get {
                return ResourceManager.GetString("TotalCostPerWeekTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Cost.
        /// </summary>
        public static string TotalCostTitle {
            get {
                return ResourceManager.GetString("TotalCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Cycle Quantities.
        /// </summary>
        public static string TotalCycleQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalCycleQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Delivery Damaged Quantities.
        /// </summary>
        public static string TotalDeliveryDamagedQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalDeliveryDamagedQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Delivery Over Quantities.
        /// </summary>
        public static string TotalDeliveryOverQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalDeliveryOverQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery Quantities Difference.
        /// </summary>
        public static string TotalDeliveryQuantitiesDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalDeliveryQuantitiesDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery Quantities % Difference.
        /// </summary>
        public static string TotalDeliveryQuantitiesPercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalDeliveryQuantitiesPercentageDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Delivery Quantities.
        /// </summary>
        public static string TotalDeliveryQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalDeliveryQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Delivery Short Quantities.
        /// </summary>
        public static string TotalDeliveryShortQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalDeliveryShortQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Depot Service Time.
        /// </summary>
        public static string TotalDepotServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalDepotServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance Difference.
        /// </summary>
        public static string TotalDistanceDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalDistanceDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Distance ({0}).
        /// </summary>
        public static string TotalDistanceGraphTitle {
            // This takes one placeholder, so with "X" the documented value reads "Total Distance
            // (X)". The other graph titles in this part follow the same single-argument rule:
            // planned cost, planned distance, planned service time, planned time, planned travel
            // time, service time and total time. Passing no argument to any of them throws
            // FormatException.
            get {
                return ResourceManager.GetString("TotalDistanceGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance % Difference.
        /// </summary>
        public static string TotalDistancePercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalDistancePercentageDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Distance.
        /// </summary>
        public static string TotalDistanceTitle {
            get {
                return ResourceManager.GetString("TotalDistanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Engine Idle Time.
        /// </summary>
        public static string TotalEngineIdleTimeTitle {
            get {
                return ResourceManager.GetString("TotalEngineIdleTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Engine Run Time.
        /// </summary>
        public static string TotalEngineRunTimeTitle {
            get {
                return ResourceManager.GetString("TotalEngineRunTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Equipment Cost.
        /// </summary>
        public static string TotalEquipmentCostTitle {
            get {
                return ResourceManager.GetString("TotalEquipmentCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Equipment Distance Cost.
        /// </summary>
        public static string TotalEquipmentDistanceCostTitle {
            get {
                return ResourceManager.GetString("TotalEquipmentDistanceCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Equipment Fixed Cost.
        /// </summary>
        public static string TotalEquipmentFixedCostTitle {
            get {
                return ResourceManager.GetString("TotalEquipmentFixedCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Equipment Time Cost.
        /// </summary>
        public static string TotalEquipmentTimeCostTitle {
            get {
                return ResourceManager.GetString("TotalEquipmentTimeCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Estimated Run Time.
        /// </summary>
        public static string TotalEstimatedRunTimeTitle {
            get {
                return ResourceManager.GetString("TotalEstimatedRunTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Estimated Service Time.
        /// </summary>
        public static string TotalEstimatedServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalEstimatedServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Fee.
        /// </summary>
        public static string TotalFeeTitle {
            get {
                return ResourceManager.GetString("TotalFeeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Fixed Service Time.
        /// </summary>
        public static string TotalFixedServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalFixedServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Fuel Used.
        /// </summary>
        public static string TotalFuelUsedTitle {
            get {
                return ResourceManager.GetString("TotalFuelUsedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Layover Time.
        /// </summary>
        public static string TotalLayoverTimeTitle {
            get {
                return ResourceManager.GetString("TotalLayoverTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Overlap.
        /// </summary>
        public static string TotalOverlapTitle {
            get {
                return ResourceManager.GetString("TotalOverlapTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Paid Break Time.
        /// </summary>
        public static string TotalPaidBreakTimeTitle {
            get {
                return ResourceManager.GetString("TotalPaidBreakTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Paid Layover Time.
        /// </summary>
        public static string TotalPaidLayoverTimeTitle {
            get {
                return ResourceManager.GetString("TotalPaidLayoverTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Paid Time.
        /// </summary>
        public static string TotalPaidTimeTitle {
            get {
                return ResourceManager.GetString("TotalPaidTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Pickup Damaged Quantities.
        /// </summary>
        public static string TotalPickupDamagedQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalPickupDamagedQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Pickup Over Quantities.
        /// </summary>
        public static string TotalPickupOverQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalPickupOverQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pickup Quantities Difference.
        /// </summary>
        public static string TotalPickupQuantitiesDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalPickupQuantitiesDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pickup Quantities % Difference.
        /// </summary>
        public static string TotalPickupQuantitiesPercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalPickupQuantitiesPercentageDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Pickup Quantities.
        /// </summary>
        public static string TotalPickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalPickupQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Pickup Short Quantities.
        /// </summary>
        public static string TotalPickupShortQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalPickupShortQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Break Time.
        /// </summary>
        public static string TotalPlannedBreakTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedBreakTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Business Optimal Cost.
        /// </summary>
        public static string TotalPlannedBusinessOptimalCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedBusinessOptimalCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Business Optimal Distance.
        /// </summary>
        public static string TotalPlannedBusinessOptimalDistanceTitle {
            get {
                return ResourceManager.GetString("TotalPlannedBusinessOptimalDistanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Business Optimal Time.
        /// </summary>
        public static string TotalPlannedBusinessOptimalTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedBusinessOptimalTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Cost ({0}).
        /// </summary>
        public static string TotalPlannedCostGraphTitle {
            // This takes a single placeholder like TotalCostGraphTitle, but the documented value
            // has no trailing period. With "X" it reads "Total Planned Cost (X)".
            get {
                return ResourceManager.GetString("TotalPlannedCostGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Cost.
        /// </summary>
        public static string TotalPlannedCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Delivery Quantities.
        /// </summary>
        public static string TotalPlannedDeliveryQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalPlannedDeliveryQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Depot Service Time.
        /// </summary>
        public static string TotalPlannedDepotServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedDepotServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Distance ({0}).
        /// </summary>
        public static string TotalPlannedDistanceGraphTitle {
            get {
                return ResourceManager.GetString("TotalPlannedDistanceGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Distance.
        /// </summary>
        public static string TotalPlannedDistanceTitle {
            get {
                return ResourceManager.GetString("TotalPlannedDistanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Equipment Cost.
        /// </summary>
        public static string TotalPlannedEquipmentCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedEquipmentCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Equipment Distance Cost.
        /// </summary>
        public static string TotalPlannedEquipmentDistanceCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedEquipmentDistanceCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Equipment Fixed Cost.
        /// </summary>
        public static string TotalPlannedEquipmentFixedCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedEquipmentFixedCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Equipment Time Cost.
        /// </summary>
        public static string TotalPlannedEquipmentTimeCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedEquipmentTimeCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Fee.
        /// </summary>
        public static string TotalPlannedFeeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedFeeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Fixed Service Time.
        /// </summary>
        public static string TotalPlannedFixedServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedFixedServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Layover Time.
        /// </summary>
        public static string TotalPlannedLayoverTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedLayoverTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Paid Break Time.
        /// </summary>
        public static string TotalPlannedPaidBreakTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedPaidBreakTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Paid Layover Time.
        /// </summary>
        public static string TotalPlannedPaidLayoverTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedPaidLayoverTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Pickup Quantities.
        /// </summary>
        public static string TotalPlannedPickupQuantitiesTitle {
            get {
                return ResourceManager.GetString("TotalPlannedPickupQuantitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Service Time ({0}).
        /// </summary>
        public static string TotalPlannedServiceTimeGraphTitle {
            get {
                return ResourceManager.GetString("TotalPlannedServiceTimeGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Service Time.
        /// </summary>
        public static string TotalPlannedServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Time ({0}).
        /// </summary>
        public static string TotalPlannedTimeGraphTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTimeGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Time.
        /// </summary>
        public static string TotalPlannedTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Toll Cost.
        /// </summary>
        public static string TotalPlannedTollCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTollCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Travel Time ({0}).
        /// </summary>
        public static string TotalPlannedTravelTimeGraphTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTravelTimeGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Travel Time.
        /// </summary>
        public static string TotalPlannedTravelTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTravelTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned True Optimal Cost.
        /// </summary>
        public static string TotalPlannedTrueOptimalCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTrueOptimalCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned True Optimal Distance.
        /// </summary>
        public static string TotalPlannedTrueOptimalDistanceTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTrueOptimalDistanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned True Optimal Time.
        /// </summary>
        public static string TotalPlannedTrueOptimalTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedTrueOptimalTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Unpaid Break Time.
        /// </summary>
        public static string TotalPlannedUnpaidBreakTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedUnpaidBreakTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Unpaid Layover Time.
        /// </summary>
        public static string TotalPlannedUnpaidLayoverTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedUnpaidLayoverTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Variable Service Time.
        /// </summary>
        public static string TotalPlannedVariableServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedVariableServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Wait Time.
        /// </summary>
        public static string TotalPlannedWaitTimeTitle {
            get {
                return ResourceManager.GetString("TotalPlannedWaitTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Staff Cost.
        /// </summary>
        public static string TotalPlannedWorkerCostTitle {
            // From here on the keys say Worker while the documented text says Staff. Code binds to
            // the key, so the wording can change in the resource file alone. Renaming these
            // properties to match the text would also mean renaming each key literal and its
            // resource entry together.
            get {
                return ResourceManager.GetString("TotalPlannedWorkerCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Staff Distance Cost.
        /// </summary>
        public static string TotalPlannedWorkerDistanceCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedWorkerDistanceCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Staff Fixed Cost.
        /// </summary>
        public static string TotalPlannedWorkerFixedCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedWorkerFixedCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Staff Hourly Cost.
        /// </summary>
        public static string TotalPlannedWorkerHourlyCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedWorkerHourlyCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Staff Units Over Min Cost.
        /// </summary>
        public static string TotalPlannedWorkerOverMinUnitsCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedWorkerOverMinUnitsCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Staff Overtime Cost.
        /// </summary>
        public static string TotalPlannedWorkerOvertimeCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedWorkerOvertimeCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Planned Staff Stop Cost.
        /// </summary>
        public static string TotalPlannedWorkerStopCostTitle {
            get {
                return ResourceManager.GetString("TotalPlannedWorkerStopCostTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Post Route Time.
        /// </summary>
        public static string TotalPostRouteTimeTitle {
            get {
                return ResourceManager.GetString("TotalPostRouteTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Pre Route Time.
        /// </summary>
        public static string TotalPreRouteTimeTitle {
            get {
                return ResourceManager.GetString("TotalPreRouteTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Time Data.
        /// </summary>
        public static string TotalRunTimeDataTitle {
            get {
                return ResourceManager.GetString("TotalRunTimeDataTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Time Difference.
        /// </summary>
        public static string TotalServiceTimeDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalServiceTimeDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Service Time ({0}).
        /// </summary>
        public static string TotalServiceTimeGraphTitle {
            get {
                return ResourceManager.GetString("TotalServiceTimeGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Time % Difference.
        /// </summary>
        public static string TotalServiceTimePercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("TotalServiceTimePercentageDifferenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Service Time.
        /// </summary>
        public static string TotalServiceTimeTitle {
            get {
                return ResourceManager.GetString("TotalServiceTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Stem Distance.
        /// </summary>
        public static string TotalStemDistanceTitle {
            get {
                return ResourceManager.GetString("TotalStemDistanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Stem Travel Time.
        /// </summary>
        public static string TotalStemTravelTimeTitle {
            get {
                return ResourceManager.GetString("TotalStemTravelTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Stops.
        /// </summary>
        public static string TotalStopsTitle {
            get {
                return ResourceManager.GetString("TotalStopsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Stop Templates.
        /// </summary>
        public static string TotalStopTemplatesTitle {
            get {
                return ResourceManager.GetString("TotalStopTemplatesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Time ({0}).
        /// </summary>
        public static string TotalTimeGraphTitle {
            get {
                return ResourceManager.GetString("TotalTimeGraphTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Time Per Week.
        /// </summary>
        public static string TotalTimePerWeekTitle {
            get {
                return ResourceManager.GetString("TotalTimePerWeekTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Time.
        /// </summary>
        public static string TotalTimeTitle {
            get {
                return ResourceManager.GetString("TotalTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Toll Cost.
        /// </summary>
        public static string TotalTollCostTitle {
            // This has the same documented text as TollCostTitle. The two are separate entries, so
            // a translation or rewording applied to one leaves the other unchanged until it is
            // edited too.
            get {
                return ResourceManager.GetString("TotalTollCostTitle", resourceCulture);
            }
        }
    }
}
