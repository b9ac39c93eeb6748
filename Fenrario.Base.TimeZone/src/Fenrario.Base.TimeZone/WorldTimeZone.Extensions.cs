/*
 * Converts times between UTC and the zones of the WorldTimeZone enum, and formats the converted
 * times with localized zone abbreviations. The static constructor builds a rule table once, before
 * any member runs, and nothing afterwards reassigns the two static fields. Each zone maps to an
 * Attributes entry that holds its identifier and a list of Rules, one per range of years.
 * GetAttributes picks the entry, GetRulesFor picks the rule for a year, and Rules.DaylightStart
 * and DaylightEnd turn that rule into concrete switch-over dates. FromUniversalTime,
 * ToUniversalTime and IsInDaylightTime combine these to shift a time by the standard offset, plus
 * the daylight offset inside the daylight window. The Format family builds on that conversion,
 * adding a culture, an optional day counter and the abbreviation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Fenrario.Base.TimeZone.Resources;

namespace Fenrario.Base.TimeZone
{
    public static partial class WorldTimeZoneExtensions
    {
        // ReSharper disable once InconsistentNaming
        private static Attributes[] _attributes;
        /// <summary>
        /// UTC's attributes are kept apart from the _attributes array, which is indexed by the
        /// enum's numeric value. Parse, GetAttributes and the conversion methods test for
        /// WorldTimeZone.UTC first and use this entry instead, so UTC needs no array slot to be
        /// found.
        /// </summary>
        private static Attributes _utcAttribute;

        /// <summary>
        /// Parses the world time zone identifier.
        /// </summary>
        /// <param name="timeZoneIdentifier">The time zone identifier.</param>
        public static WorldTimeZone? Parse(string timeZoneIdentifier)
        {
            // The identifier must not be null, because ToLower is called on it directly. Both
            // sides are lowered before comparing, so the match ignores case: "america/new_york"
            // and "America/New_York" find the same entry.
            string lcTimeZoneIdentifier = timeZoneIdentifier.ToLower();
            WorldTimeZone? rval = null;

            // UTC is checked first because its entry lives outside the array scanned below. An
            // input of "utc" or "UTC" returns WorldTimeZone.UTC here without touching the array.
            if (_utcAttribute.TimeZoneIdentifier.ToLower() == lcTimeZoneIdentifier)
            {
                return _utcAttribute.WorldTimeZone;
            }

            // The scan runs in array order, and the first entry whose identifier matches wins and
            // ends the loop. A slot left unassigned by the static constructor is null; the
            // null-conditional then yields null, which never equals the lowered input, so that
            // slot is passed over.
            foreach (var attribute in _attributes)
            {
                if (attribute?.TimeZoneIdentifier.ToLower() == lcTimeZoneIdentifier)
                {
                    rval = attribute.WorldTimeZone;
                    break;
                }
            }
            // An unknown identifier leaves rval null, so the caller gets an empty WorldTimeZone?
            // rather than an exception.
            return rval;
        }

        /// <summary>
        /// Converts a UTC time to time in the specified time zone.
        /// </summary>
        public static DateTime FromUniversalTime(this WorldTimeZone toTimeZone,
            DateTime utcTime,
            out bool isInDaylightTime)
        {
            // UTC needs no shift. Times on the first or last day of DateTime's range are also
            // returned as they are, because shifting them by a zone offset could step outside the
            // range DateTime accepts and throw. In all these cases isInDaylightTime is reported as
            // false.
            if (toTimeZone == WorldTimeZone.UTC ||
                utcTime.Date == DateTime.MinValue ||
                utcTime.Date == DateTime.MaxValue.Date)
            {
                isInDaylightTime = false;
                return utcTime;
            }

            // The rule is chosen by the UTC year. A time close to New Year is therefore judged by
            // its UTC year's rule, even when the local date already lies in the neighbouring year.
            Rules rules = toTimeZone.GetRulesFor(utcTime);
            // Offset is the number of minutes added to local standard time to reach UTC, so it is
            // subtracted here. Example for EasternTimeUSCanada, whose Offset is 300: 2021-07-01
            // 12:00 UTC becomes 07:00 standard time. For Berlin, with Offset -60, 12:00 UTC
            // becomes 13:00.
            DateTime rval = utcTime -
                            new TimeSpan(0, 0, rules.Offset, 0);

            // Daylight is judged on the standard-time value, not on the UTC input. The month tests
            // and switch-over comparisons in IsInDaylightTime are therefore made in the zone's own
            // calendar and clock.
            isInDaylightTime = IsInDaylightTime(toTimeZone, rval);

            if (isInDaylightTime)
            {
                // DaylightOffset is -60 in every table entry that has daylight, so subtracting it
                // moves the clock one hour forward. Continuing the example, July lies inside March
                // to November, so 07:00 becomes 08:00.
                rval -= new TimeSpan(0, 0, rules.DaylightOffset, 0);
            }

            // The result keeps utcTime's Kind, because DateTime subtraction carries the Kind of
            // its left operand through.
            return rval;
        }

        /// <summary>
        /// Wraps the out-parameter overload and then applies a culture-dependent year check.
        /// CurrentTime, GetOffsetFor and GetDaysSinceRelatedStartTime all convert through this
        /// overload, so they inherit that check; Format does not, because it calls the
        /// out-parameter overload.
        /// </summary>
        public static DateTime FromUniversalTime(this WorldTimeZone toTimeZone, DateTime utcTime)
        {
            bool isInDaylightTime;
            // DateTime.Now is read once, so both year bounds below are measured from the same
            // moment. The bounds form an exclusive window of 100 years on either side of the
            // current year.
            DateTime nowtime = DateTime.Now;
            var converttime = toTimeZone.FromUniversalTime(utcTime, out isInDaylightTime);

            // Under a culture whose name contains "th", a converted year strictly inside the
            // window is returned as converted; for example, 2030 when the current year is 2024.
            // Cultures without "th" in their name fall past both branches and also receive the
            // converted value unchanged.
            if (converttime.Year > (nowtime.Year - 100) &&
                CultureInfo.CurrentCulture.Name.Contains("th") &&
                converttime.Year < (nowtime.Year + 100))
            {
                return converttime;

            }
            else if (CultureInfo.CurrentCulture.Name.Contains("th") && converttime.Year > (nowtime.Year - 100))
            {
                // Reached only for a "th" culture when the year is at least 100 past the current
                // year, e.g. 2567 when the current year is 2024. A year at least 100 before the
                // current year skips this branch and is returned unchanged.
                string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToString();
                // The date is written with the invariant culture, using the current culture's
                // short date pattern, and read back by DateTime.Parse under the current culture.
                // The round trip drops the time of day. Where that culture's calendar reads year
                // digits differently from the Gregorian calendar, the parsed year changes to
                // match.
                converttime = DateTime.Parse(converttime.ToString(pattern, CultureInfo.InvariantCulture));
                // After the date-only round trip, the time of day is rebuilt from utcTime's hour,
                // minute and second, added in that order.
                converttime = converttime.AddHours(utcTime.Hour);
                converttime = converttime.AddMinutes(utcTime.Minute);
                converttime = converttime.AddSeconds(utcTime.Second);
            }
            // Every path ends here except the early return for the in-window case.
            return converttime;
        }

        /// <summary>
        /// Converts a local time in the specified time zone to UTC time.
        /// </summary>
        public static DateTime ToUniversalTime(this WorldTimeZone fromTimeZone,
            DateTime localTime)
        {
            // Same guard as FromUniversalTime: UTC values and values on the first or last day of
            // DateTime's range come back unchanged. This keeps the addition below inside
            // DateTime's range. These early returns keep the input's Kind rather than setting Utc.
            if (fromTimeZone == WorldTimeZone.UTC ||
                localTime.Date == DateTime.MinValue ||
                localTime.Date == DateTime.MaxValue.Date)
            {
                return localTime;
            }

            // The rule is chosen by the local year, and daylight is judged on the local time
            // itself. This mirrors how FromUniversalTime judges its standard-time value.
            Rules rules = fromTimeZone.GetRulesFor(localTime);
            // Total minutes to add to local time. For EasternTimeUSCanada in July this is 300 +
            // (-60) = 240, so 2021-07-01 08:00 local becomes 12:00 UTC. Outside daylight only the
            // standard 300 is used, so 2021-01-15 07:00 also becomes 12:00 UTC, because January
            // fails the month test in IsInDaylightTime.
            long offsetMins =
                (IsInDaylightTime(fromTimeZone, localTime))
                    ? rules.Offset + rules.DaylightOffset
                    : rules.Offset;

            // The shifted value is rebuilt from its ticks so the result is marked
            // DateTimeKind.Utc, whatever Kind localTime had.
            return new DateTime((localTime + new TimeSpan(0, 0, (int)offsetMins, 0)).Ticks, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the current time for the specified time zone.
        /// </summary>
        public static DateTime CurrentTime(this WorldTimeZone toTimeZone)
        {
            // Goes through the two-argument FromUniversalTime, so the culture year check applies
            // to the current time as well.
            return FromUniversalTime(toTimeZone, DateTime.UtcNow);
        }

        /// <summary>
        /// Returns the attributes associated with the specified time zone.
        /// </summary>
        public static Attributes GetAttributes(this WorldTimeZone timeZone)
        {
            // UTC is served from its separate field. Every other value is used directly as an
            // array index.
            if (timeZone == WorldTimeZone.UTC)
            {
                return _utcAttribute;
            }

            // This lookup only finds the right entry if each slot index written in the static
            // constructor equals the numeric value of the enum member stored there. A value beyond
            // the array length throws IndexOutOfRangeException, and an unassigned slot returns
            // null.
            return _attributes[(int)timeZone];
        }

        /// <summary>
        /// Retrieves the rules for daylight saving time, etc. for the specified
        /// time zone.
        /// </summary>
        public static Rules GetRulesFor(this WorldTimeZone timeZone, DateTime time)
        {
            Attributes attrib = timeZone.GetAttributes();

            // A zone with a single rule gets that rule for every year, so that rule's
            // EffectiveStartYear and EffectiveEndYear are never consulted.
            if (attrib.Rules.Count == 1)
                return attrib.Rules[0];

            Rules rval = null;

            // Only the year matters, so a rule change takes effect from January 1 of its first
            // year.
            int year = time.Year;

            // With several rules, list order decides overlaps: the first rule whose inclusive year
            // range contains the year wins. For Caracas, 2016 lies in both ranges and the
            // first-added 270-minute rule is returned. For WellingtonAuckland, 2007 likewise
            // resolves to the rule added first.
            foreach (Rules rules in attrib.Rules)
            {
                if (year >= rules.EffectiveStartYear &&
                    year <= rules.EffectiveEndYear)
                {
                    rval = rules;
                    break;
                }
            }

            // The result is null when no range contains the year or the list is empty. For every
            // multi-rule entry built in the static constructor, the ranges run from year 1 to 9999
            // without a gap, so this null is not reached for those entries.
            return rval;
        }

        /// <summary>
        /// Determines the time zone offset from UTC.  effectiveBeginUtc and effectiveEndUtc
        /// represent the date range for which the returned offset is valid.
        /// </summary>
        public static TimeSpan GetOffsetFor(this WorldTimeZone timeZone,
            DateTime utcTime,
            out DateTime effectiveBeginUtc,
            out DateTime effectiveEndUtc)
        {
            // The exact extremes of DateTime report a zero offset, with a zero-length window equal
            // to the input, because converting them could leave DateTime's range.
            if (utcTime == DateTime.MinValue ||
                utcTime == DateTime.MaxValue)
            {
                effectiveBeginUtc = utcTime;
                effectiveEndUtc = utcTime;
                return TimeSpan.Zero;
            }

            // UTC never changes offset, so its window is the whole DateTime range.
            if (timeZone == WorldTimeZone.UTC)
            {
                effectiveBeginUtc = DateTime.MinValue;
                effectiveEndUtc = DateTime.MaxValue;
                return TimeSpan.Zero;
            }

            // The offset is measured as converted local time minus UTC, so it is negative for
            // zones with a positive Offset. EasternTimeUSCanada at 2021-07-01 12:00 UTC gives
            // 08:00 - 12:00 = -4 hours. The conversion goes through the two-argument overload, so
            // its culture year check applies here too.
            DateTime timeZoneTime = FromUniversalTime(timeZone, utcTime);
            TimeSpan rval = timeZoneTime - utcTime;
            // Rules are looked up by the UTC year, the same choice FromUniversalTime made for the
            // offset just measured.
            Rules rules = timeZone.GetRulesFor(utcTime);

            if (rules.DaylightOffset == 0)
            {
                // No daylight saving time adjustement applies to the specified
                // time zone.  
                effectiveBeginUtc = DateTime.MinValue;
                effectiveEndUtc = DateTime.MaxValue;
                return rval;
            }

            // The window is built from this year's switch-over dates. When the time lies before
            // the first switch or after the last switch of the year, the neighbouring year's date
            // is used instead.
            var year = utcTime.Year;

            // A start month before the end month means daylight sits in the middle of the calendar
            // year, the northern pattern, e.g. March to November. The boundaries are the rule's
            // local wall-clock dates, and they are compared directly with utcTime.
            if (rules.DaylightStartMonth < rules.DaylightEndMonth)
            {
                // Example for EasternTimeUSCanada in 2021. Start is the 2nd Sunday of March at
                // 02:00, giving 2021-03-14 02:00. End is the 1st Sunday of November at 02:00,
                // giving 2021-11-07 02:00.
                DateTime start = rules.DaylightStart(year);
                DateTime end = rules.DaylightEnd(year);

                // Before this year's start, the time lies in the standard period that began at
                // last year's end.
                if (utcTime < start)
                {
                    // Asking DaylightEnd for a different year replaces the rule's one-year cache.
                    // The local start and end already hold their values, so they are unaffected.
                    effectiveBeginUtc = rules.DaylightEnd(year - 1);
                    effectiveEndUtc = start;
                }
                else if (utcTime < end)
                {
                    // Inside daylight: 2021-07-01 12:00 yields the window 2021-03-14 02:00 to
                    // 2021-11-07 02:00, before the one-day trim.
                    effectiveBeginUtc = start;
                    effectiveEndUtc = end;
                }
                else
                {
                    // After this year's end, the time lies in the standard period that runs to
                    // next year's start.
                    effectiveBeginUtc = end;
                    // For a utcTime in the year 9999 this asks for year 10000, which new DateTime
                    // rejects with an exception.
                    effectiveEndUtc = rules.DaylightStart(year + 1);
                }
            }
            else
            {
                // Otherwise daylight spans New Year, the southern pattern; e.g.
                // CanberraMelbourneSydney starts in October and ends in April. The three cases
                // mirror the northern branch, with the roles of start and end swapped.
                DateTime start = rules.DaylightStart(year);
                DateTime end = rules.DaylightEnd(year);

                if (utcTime < end)
                {
                    // Before this year's end, the time is still in the daylight period that began
                    // at last year's start.
                    effectiveBeginUtc = rules.DaylightStart(year - 1);
                    effectiveEndUtc = end;
                }
                else if (utcTime < start)
                {
                    // Between this year's end and this year's start, the time lies in the standard
                    // period.
                    effectiveBeginUtc = end;
                    effectiveEndUtc = start;
                }
                else
                {
                    // On or after this year's start, daylight runs on to next year's end.
                    effectiveBeginUtc = start;
                    effectiveEndUtc = rules.DaylightEnd(year + 1);
                }
            }

            // After the trim, the July 2021 window for EasternTimeUSCanada becomes 2021-03-15
            // 02:00 to 2021-11-06 02:00. The reported window therefore lies strictly inside the
            // span computed by the branches.
            effectiveBeginUtc = effectiveBeginUtc.AddDays(1); // Handles wrap-around situations
            effectiveEndUtc = effectiveEndUtc.AddDays(-1);  // Handles wrap-around situations

            // The same offset is returned in every daylight branch; only the window differs.
            return rval;
        }

        /// <summary>
        /// Formats a DateTime value using the specified showSeconds argument and local
        /// time zone.
        /// </summary>
        public static string FormatTime(this WorldTimeZone timeZone,
                                        DateTime value,
                                        bool showSeconds = false,
                                        string cultureName = null)
        {
            // Uses a time-only format, "HH:mm" or "HH:mm:ss", with no day counter. cultureName is
            // passed on, so it chooses both the formatting culture and the UI culture used for the
            // abbreviation.
            return Format(timeZone, value, TimeFormat(showSeconds), null, cultureName);
        }

        /// <summary>
        /// Formats a DateTime value using the specified showSeconds argument and local
        /// time zone.
        /// When the DateTime value
        /// is displayed the date value in local time zone is appened to the time.
        /// EX: 14:20/2
        /// When the formatted value is displayed use the appended value as the default
        /// value for the date control. User can set the date to the corresponding date
        /// by just entering the time of day.
        /// </summary>
        public static string FormatTimeWithRelatedStartTime(this WorldTimeZone timeZone,
                                                            DateTime value,
                                                            DateTime? relatedStartTime = null,
                                                            bool showSeconds = false)
        {
            // Uses a time-only format with the day counter. No cultureName is passed, so the
            // current culture is used for both the text and the abbreviation. With a value two
            // local calendar days after relatedStartTime, the text reads like "08:00/3" followed
            // by the abbreviation.
            return Format(timeZone, value, TimeFormat(showSeconds), relatedStartTime, null);
        }

        /// <summary>
        /// Formats a DateTime value using the specified showSeconds argument and local
        /// time zone.
        /// </summary>
        public static string FormatDateTime(this WorldTimeZone timeZone,
                                            DateTime value,
                                            bool showSeconds = false,
                                            string dateFormatString = null)
        {
            // Uses the date-and-time pattern from DateTimeFormat, e.g. "M/d/yyyy HH:mm" when the
            // current culture is en-US and no dateFormatString is given. There is no day counter
            // and no explicit culture.
            return Format(timeZone, value, DateTimeFormat(showSeconds, dateFormatString), null, null);
        }

        /// <summary>
        /// Formats a DateTime value using the specified showSeconds argument and local
        /// time zone.
        /// When the DateTime value is displayed the date value between two dates in local time zone is appened to the time.
        /// EX: 01/01/2015 14:20/2
        /// When the formatted value is displayed use the appended value as the default
        /// value for the date control. User can set the date to the corresponding date
        /// by just entering the time of day.
        /// </summary>
        public static string FormatDateTimeWithRelatedStartTime(this WorldTimeZone timeZone,
                                                                DateTime value,
                                                                DateTime? relatedStartTime = null,
                                                                bool showSeconds = false,
                                                                string dateFormatString = null)
        {
            // Same date-and-time pattern as FormatDateTime, plus the day counter from
            // relatedStartTime when that yields one.
            return Format(timeZone, value, DateTimeFormat(showSeconds, dateFormatString), relatedStartTime, null);
        }

        /// <summary>
        /// Formats a DateTime value using the specified time zone and format string.
        /// </summary>
        public static string Format(this WorldTimeZone timeZone,
                                    DateTime value,
                                    string format,
                                    DateTime? relatedStartTime = null,
                                    string cultureName = null)
        {
            string rval;
            // Computed up front. It is null when no relatedStartTime is given, or when the value
            // falls on the related start's local date or earlier; null suppresses the "/n" suffix.
            int? daysSinceRelatedStartTime = GetDaysSinceRelatedStartTime(value, relatedStartTime, timeZone);

            // An explicit cultureName builds a new culture. Otherwise the current culture is
            // cloned, so the calendar change that follows applies to a private copy rather than to
            // the thread's culture object.
            var culture = !string.IsNullOrEmpty(cultureName) ? new CultureInfo(cultureName) : (CultureInfo)CultureInfo.CurrentCulture.Clone();
            // Cultures whose name starts with "th" get the Gregorian calendar, so a "yyyy" in the
            // format prints the DateTime's own Gregorian year digits.
            if (culture.Name.StartsWith("th", StringComparison.OrdinalIgnoreCase))
            {
                culture.DateTimeFormat.Calendar = new GregorianCalendar();
            }

            // UTC values are formatted exactly as given and carry no abbreviation.
            if (timeZone == WorldTimeZone.UTC)
            {
                if (daysSinceRelatedStartTime != null)
                {
                    // The day counter is appended after a slash, e.g. "14:20/2".
                    rval = $"{value.ToString(format, culture)}/{daysSinceRelatedStartTime.Value}";
                }
                else
                {
                    rval = value.ToString(format, culture);

                }
            }
            else
            {
                bool isInDaylightTime;
                // Other zones are converted first through the out overload. The culture year check
                // of the two-argument FromUniversalTime is therefore not applied to the displayed
                // time. The daylight flag returned here chooses the abbreviation.
                DateTime localTime = timeZone.FromUniversalTime(value, out isInDaylightTime);

                // cultureName, possibly null, is passed on so the abbreviation is looked up under
                // the same explicit culture that formats the text.
                string abbreviation = timeZone.ToAbbreviation(isInDaylightTime, cultureName);

                if (daysSinceRelatedStartTime != null)
                {
                    // Layout is the formatted local time, a slash and the day count, a space, then
                    // the abbreviation.
                    rval = $"{localTime.ToString(format, culture)}/{daysSinceRelatedStartTime.Value} {abbreviation}";
                }
                else
                {
                    // Without a counter, the text is the formatted local time, a space and the
                    // abbreviation.
                    rval = $"{localTime.ToString(format, culture)} {abbreviation}";
                }
            }

            return rval;
        }

        /// <summary>
        /// Converts a WorldTimeZone enumeration value to a time zone identifier.
        /// </summary>
        public static string ToTimeZoneIdentifier(this WorldTimeZone timeZone)
        {
            // Reads through GetAttributes, so UTC yields "UTC" from its separate entry.
            return timeZone.GetAttributes().TimeZoneIdentifier;
        }

        /// <summary>
        /// Converts a WorldTimeZone enumeration value to a time zone offset.
        /// </summary>
        public static int ToTimeZoneOffset(this WorldTimeZone timeZone)
        {
            // Uses the first rule in the list regardless of year: for Caracas that is the
            // 270-minute rule, and for EasternTimeUSCanada it is the 2007-onward rule with 300.
            // The value is the standard offset in minutes added to local time to reach UTC,
            // without any daylight adjustment.
            return timeZone.GetAttributes().Rules[0].Offset;
        }

        /// <summary>
        /// Retrieves the abbreviation for the specified WorldTimeZone enumeration value.
        /// </summary>
        public static string ToAbbreviation(this WorldTimeZone timeZone, bool isInDaylightSavings = false, string cultureName = null)
        {
            // The thread's UI culture is captured before any change, so the finally block can put
            // it back.
            CultureInfo previousUICulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
            // The switch happens only when a culture name is given and differs from the name of
            // the thread's CurrentCulture, not its UI culture. Otherwise the lookup runs under the
            // UI culture already in place.
            if (!string.IsNullOrEmpty(cultureName) && Thread.CurrentThread.CurrentCulture.Name != cultureName)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
            }

            // The abbreviation properties of Attributes read WorldTimeZoneStrings on each access.
            // The lookup therefore happens here, while the switched UI culture is in effect.
            Attributes attrib = timeZone.GetAttributes();

            if (isInDaylightSavings)
            {
                return attrib.DaylightAbbreviation;
            }
            else
            {
                return attrib.StandardAbbreviation;
            }
            }
            finally
            {
                // Restored on every path, including when the culture constructor or the lookup
                // throws, so the caller's thread does not keep the temporary UI culture.
                Thread.CurrentThread.CurrentUICulture = previousUICulture;
            }
        }

        /// <summary>
        /// Runs once, before the class is first used, building the UTC entry and the per-zone
        /// array. Every Rules call lists, in order: the standard offset, the daylight offset, the
        /// END of daylight (month, occurrence of the weekday, weekday, hour), then the START, and
        /// optionally the first and last year the rule applies. An occurrence of 5 resolves to the
        /// last such weekday in the month. Zero months appear only where the daylight offset is
        /// zero, and no switch-over dates are computed for those.
        /// </summary>
        static WorldTimeZoneExtensions()
        {
            // UTC carries a single all-zero rule. With a daylight offset of 0, its zero months are
            // never turned into dates.
            _utcAttribute = new Attributes(WorldTimeZone.UTC,
                                           "UTC",
                                           false,
                                           new Rules(0, 0, 0, 0, DayOfWeek.Sunday, 0, 0, 0, DayOfWeek.Sunday, 0));

            // Sized from the enum's value count. Each explicit index must match the numeric value
            // of the member stored there, and any slot not assigned stays null.
            _attributes = new Attributes[Enum.GetValues(typeof(WorldTimeZone)).Length];

            // Read in argument order: a standard offset of 60 minutes and a daylight offset of
            // -60. Daylight ends on the last Sunday of September at 02:00 and starts on the last
            // Sunday of March at 02:00, in every year.
            _attributes[0] = new Attributes(WorldTimeZone.AzoresCapeVerdeIs,
                "Atlantic/Azores", false,
                new Rules(60, -60, 9, 5, DayOfWeek.Sunday, 2, 3, 5, DayOfWeek.Sunday, 2));

            // With a zero daylight offset this is a fixed 120-minute zone, and the zeroed
            // switch-over fields are never read.
            _attributes[1] = new Attributes(WorldTimeZone.MidAtlantic,
                "America/Noronha",
                false,
                new Rules(
                    120,
                    0,
                    0,
                    0,
                    DayOfWeek.Sunday,
                    0,
                    0,
                    0,
                    DayOfWeek.Sunday,
                    0));

            // Brasilia has two rules split by year. Through 2018, daylight ends on the 2nd Sunday
            // of February and starts on the 3rd Sunday of October; the start month above the end
            // month selects the southern branches. From 2019, the rule added next applies, and
            // GetRulesFor picks between the two by year.
            _attributes[2] = new Attributes(WorldTimeZone.Brasilia, "America/Bahia", false,
                                            new Rules(180,
                                                      -60,
                                                      2,
                                                      2,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      10,
                                                      3,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2018));

            // From 2019 the Brasilia rule has no daylight. IsInDaylightTime therefore returns
            // false for those years, and GetOffsetFor reports the whole DateTime range as the
            // window.
            _attributes[2].Rules.Add(new Rules(180, 0, 0, 0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0, 2019, DateTime.MaxValue.Year));

            _attributes[3] = new Attributes(WorldTimeZone.BuenosAiresGeorgetown, "America/Argentina/Buenos_Aires", false,
                                            new Rules(180,
                                                      0,
                                                      0,
                                                      0,
                                                      DayOfWeek.Sunday,
                                                      0,
                                                      0,
                                                      0,
                                                      DayOfWeek.Sunday,
                                                      0));

            // Uses 210 minutes, a half-hour offset. Through 2006 daylight runs from the 1st Sunday
            // of April to the last Sunday of October; from 2007, through the rule added next, it
            // runs from the 2nd Sunday of March to the 1st Sunday of November.
            _attributes[4] = new Attributes(WorldTimeZone.Newfoundland, "America/St_Johns", false,
                                            new Rules(210,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      4,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2006));

            _attributes[4].Rules.Add(new Rules(210, -60, 11, 1, DayOfWeek.Sunday,
                                                2,
                                                3,
                                                2,
                                                DayOfWeek.Sunday,
                                                2, 2007, DateTime.MaxValue.Year));

            // The third argument marks this entry as a US time zone. Its pre-2007 rule is given
            // here, and its 2007-onward rule is appended a few statements later, after the slot-57
            // entry.
            _attributes[5] = new Attributes(WorldTimeZone.AtlanticTimeCanada, "America/Santo_Domingo", true,
                                            new Rules(240,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      4,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2006));

            // Slot 57 is filled out of numeric order; only the index, not the position in this
            // constructor, ties it to its enum value. Daylight ends on the last Sunday of March at
            // 00:00 and starts on the 1st Sunday of October at 00:00, the southern pattern.
            _attributes[57] = new Attributes(WorldTimeZone.PuntaArenasAsuncion, "America/Asuncion", false,
                                           new Rules(240, -60, 3, 5, DayOfWeek.Sunday, 0, 10, 1, DayOfWeek.Sunday, 0));

            // Completes the AtlanticTimeCanada pair: the two rules cover years 1 to 2006 and 2007
            // to 9999.
            _attributes[5].Rules.Add(new Rules(240,
                                                -60,
                                                11,
                                                1,
                                                DayOfWeek.Sunday,
                                                2,
                                                3,
                                                2,
                                                DayOfWeek.Sunday,
                                                2, 2007, DateTime.MaxValue.Year));

            _attributes[6] = new Attributes(WorldTimeZone.LaPaz, "America/LaPaz", false,
                                            new Rules(240, 0, 0, 0, DayOfWeek.Sunday, 0, 0, 0, DayOfWeek.Sunday, 0));

            // Slot 55 is filled out of order; it holds a fixed 240-minute zone with no daylight.
            _attributes[55] = new Attributes(WorldTimeZone.AtlanticStandardTime, "America/Puerto_Rico", false,
                                            new Rules(240, 0, 0, 0, DayOfWeek.Sunday, 0, 0, 0, DayOfWeek.Sunday, 0));

            _attributes[7] = new Attributes(WorldTimeZone.BogotaLima, "America/Bogota", false,
                                            new Rules(300, 0, 0, 0, DayOfWeek.Sunday, 0, 0, 0, DayOfWeek.Sunday, 0));

            // EasternTimeUSCanada lists its 2007-onward rule first and its pre-2007 rule second.
            // Order does not matter here because the year ranges do not overlap. For 2021 this
            // rule gives a daylight start of 2021-03-14 02:00 and an end of 2021-11-07 02:00.
            _attributes[8] = new Attributes(WorldTimeZone.EasternTimeUSCanada, "America/New_York", true,
                                            new Rules(300,
                                                      -60,
                                                      11,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      3,
                                                      2,
                                                      DayOfWeek.Sunday,
                                                      2, 2007, DateTime.MaxValue.Year));

            // Pre-2007, daylight ends on the last Sunday of October and starts on the 1st Sunday
            // of April, both at 02:00. October 2006 has five Sundays, so occurrence 5 is exactly
            // the 29th.
            _attributes[8].Rules.Add(new Rules(300,
                                                    -60,
                                                    10,
                                                    5,
                                                    DayOfWeek.Sunday,
                                                    2,
                                                    4,
                                                    1,
                                                    DayOfWeek.Sunday,
                                                    2, DateTime.MinValue.Year, 2006));

            // Flagged as a US zone, but a fixed 300 minutes with no daylight rule.
            _attributes[9] = new Attributes(WorldTimeZone.IndianaEast, "America/Indiana/Indianapolis", true,
                                            new Rules(
                                                300,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Uses the same two-period switch-over rules as EasternTimeUSCanada, with 360 minutes;
            // here the pre-2007 rule comes first.
            _attributes[10] = new Attributes(WorldTimeZone.CentralTimeUSCanada, "America/Chicago", true,
                                            new Rules(360,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      4,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2006));

            _attributes[10].Rules.Add(new Rules(360,
                                                 -60,
                                                 11,
                                                 1,
                                                 DayOfWeek.Sunday,
                                                 2,
                                                 3,
                                                 2,
                                                 DayOfWeek.Sunday,
                                                 2, 2007, DateTime.MaxValue.Year));

            _attributes[11] = new Attributes(WorldTimeZone.MexicoCityTegucigalpa, "America/Mexico_City", false,
                                            new Rules(
                                                360,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Slot 56 is filled out of order; it holds a fixed 360-minute zone.
            _attributes[56] = new Attributes(WorldTimeZone.CentralTimeLatinAmerica, "America/Guatemala", false,
                                           new Rules(
                                               360,
                                               0,
                                               0,
                                               0,
                                               DayOfWeek.Sunday,
                                               0,
                                               0,
                                               0,
                                               DayOfWeek.Sunday,
                                               0));

            _attributes[12] = new Attributes(WorldTimeZone.Saskatchewan, "America/Regina", false,
                                            new Rules(
                                                360,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Switches at 22:00 on Saturdays: daylight ends on the 1st Saturday of April and
            // starts on the 1st Saturday of September. The start month 9, above the end month 4,
            // selects the southern branches in IsInDaylightTime and GetOffsetFor.
            _attributes[58] = new Attributes(WorldTimeZone.EasterIsland, "Pacific/Easter", false,
                                          new Rules(360, -60, 4, 1, DayOfWeek.Saturday, 22, 9, 1, DayOfWeek.Saturday, 22));

            // Flagged as a US zone, but with a zero daylight offset, so IsInDaylightTime returns
            // false for every date.
            _attributes[13] = new Attributes(WorldTimeZone.Arizona, "America/Phoenix", true,
                                            new Rules(
                                                420,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Same two-period switch-over rules as the other US zones, with 420 minutes.
            _attributes[14] = new Attributes(WorldTimeZone.MountainTimeUSCanada, "America/Denver", true,
                                            new Rules(420,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      4,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2006));

            _attributes[14].Rules.Add(new Rules(420,
                                                 -60,
                                                 11,
                                                 1,
                                                 DayOfWeek.Sunday,
                                                 2,
                                                 3,
                                                 2,
                                                 DayOfWeek.Sunday,
                                                 2, 2007, DateTime.MaxValue.Year));

            // Same two-period switch-over rules as the other US zones, with 480 minutes.
            _attributes[15] = new Attributes(WorldTimeZone.PacificTimeUSCanada, "America/Los_Angeles", true,
                                            new Rules(480,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      4,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2006));

            _attributes[15].Rules.Add(new Rules(480,
                                                 -60,
                                                 11,
                                                 1,
                                                 DayOfWeek.Sunday,
                                                 2,
                                                 3,
                                                 2,
                                                 DayOfWeek.Sunday,
                                                 2, 2007, DateTime.MaxValue.Year));

            // Same two-period switch-over rules as the other US zones, with 540 minutes.
            _attributes[16] = new Attributes(WorldTimeZone.Alaska, "America/Anchorage", true,
                                            new Rules(540,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      4,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2006));

            _attributes[16].Rules.Add(new Rules(540,
                                                 -60,
                                                 11,
                                                 1,
                                                 DayOfWeek.Sunday,
                                                 2,
                                                 3,
                                                 2,
                                                 DayOfWeek.Sunday,
                                                 2, 2007, DateTime.MaxValue.Year));

            // Flagged as a US zone, with a fixed 600-minute offset.
            _attributes[17] = new Attributes(WorldTimeZone.Hawaii, "Pacific/Honolulu", true,
                                            new Rules(
                                                600,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            _attributes[18] = new Attributes(WorldTimeZone.MidwayIslandSamoa, "Pacific/Apia", false,
                                            new Rules(
                                                660,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            _attributes[19] = new Attributes(WorldTimeZone.EniwetokKwajalein, "Pacific/Kwajalein", false,
                                            new Rules(
                                                720,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Offset 0 with daylight: it ends on the last Sunday of October at 03:00 and starts on
            // the last Sunday of March at 02:00. March 2023 has only four Sundays, so occurrence 5
            // falls back to the last one, 2023-03-26.
            _attributes[20] = new Attributes(WorldTimeZone.GreenwichMeanTimeDublinEdinburghLondonLisbon, "Europe/London", false,
                                            new Rules(0,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      3,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2));

            _attributes[21] = new Attributes(WorldTimeZone.MonroviaCasablanca, "Africa/Monrovia", false,
                                            new Rules(
                                                0,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // -60 means local standard time is an hour ahead of UTC. The switch-over rules match
            // the London entry.
            _attributes[22] = new Attributes(WorldTimeZone.BerlinStockholmRomeBernBrusselsVienna, "Europe/Berlin", false,
                                            new Rules(-60,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      3,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2));

            _attributes[23] = new Attributes(WorldTimeZone.ParisMadridAmsterdam, "Europe/Paris", false,
                                            new Rules(-60,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      3,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2));

            _attributes[24] = new Attributes(WorldTimeZone.PragueWarsawBudapest, "Europe/Prague", false,
                                            new Rules(-60,
                                                      -60,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      3,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2));

            // Slot 59 is filled out of order, with the same rules as the Berlin entry.
            _attributes[59] = new Attributes(WorldTimeZone.CentralEurope, "Europe/Zurich", false,
                                           new Rules(-60,
                                                     -60,
                                                     10,
                                                     5,
                                                     DayOfWeek.Sunday,
                                                     3,
                                                     3,
                                                     5,
                                                     DayOfWeek.Sunday,
                                                     2));

            // Daylight ends on the last Sunday of September at 00:00 and starts on the last Sunday
            // of March at 04:00.
            _attributes[25] = new Attributes(WorldTimeZone.AthensHelsinkiIstanbul, "Europe/Athens", false,
                                            new Rules(-120,
                                                      -60,
                                                      9,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      0,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      4));

            // Switches on Thursdays at 00:00: daylight ends on the last Thursday of September and
            // starts on the last Thursday of April.
            _attributes[26] = new Attributes(WorldTimeZone.Cairo, "Africa/Cairo", false,
                                            new Rules(-120,
                                                      -60,
                                                      9,
                                                      5,
                                                      DayOfWeek.Thursday,
                                                      0,
                                                      4,
                                                      5,
                                                      DayOfWeek.Thursday,
                                                      0));

            // Daylight ends on the last Sunday of September at 01:00 and starts on the last Sunday
            // of March at 04:00.
            _attributes[27] = new Attributes(WorldTimeZone.EasternEurope, "Europe/Kiev", false,
                                            new Rules(-120,
                                                      -60,
                                                      9,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      1,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      4));

            // Slot 60 is filled out of order; it holds a fixed -120-minute zone.
            _attributes[60] = new Attributes(WorldTimeZone.Kaliningrad, "Europe/Kaliningrad", false,
                                           new Rules(
                                               -120,
                                               0,
                                               0,
                                               0,
                                               DayOfWeek.Sunday,
                                               0,
                                               0,
                                               0,
                                               DayOfWeek.Sunday,
                                               0));

            _attributes[28] = new Attributes(WorldTimeZone.HararePretoria, "Africa/Harare", false,
                                            new Rules(
                                                -120,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Daylight ends on the last Sunday of October at 02:00 and starts on the 4th Friday of
            // March at 02:00.
            _attributes[29] = new Attributes(
                WorldTimeZone.Israel,
                "Asia/Jerusalem",
                false,
                new Rules(-120,
                          -60,
                          10,
                          5,
                          DayOfWeek.Sunday,
                          2,
                          3,
                          4,
                          DayOfWeek.Friday,
                          2));

            _attributes[30] = new Attributes(WorldTimeZone.BaghdadKuwaitNairobiRiyadh, "Asia/Baghdad", false,
                                            new Rules(
                                                -180,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Daylight ends on the last Sunday of September and starts on the last Sunday of
            // March, both at 02:00.
            _attributes[31] = new Attributes(WorldTimeZone.MoscowStPetersburgKazanVolgograd, "Europe/Moscow", false,
                                            new Rules(-180,
                                                      -60,
                                                      9,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2));

            // Uses -210 minutes, a half-hour offset. Daylight ends on the 4th Tuesday of September
            // and starts on the 1st Sunday of March, both at 02:00.
            _attributes[32] = new Attributes(WorldTimeZone.Tehran, "Asia/Tehran", false,
                                            new Rules(-210,
                                                      -60,
                                                      9,
                                                      4,
                                                      DayOfWeek.Tuesday,
                                                      2,
                                                      3,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2));

            _attributes[33] = new Attributes(WorldTimeZone.AbuDhabiMuscatTbilisi, "Asia/Dubai", false,
                                            new Rules(
                                                -240,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Fixed -270 minutes, so local time is four and a half hours ahead of UTC.
            _attributes[34] = new Attributes(WorldTimeZone.Kabul, "Asia/Kabul", false,
                                            new Rules(
                                                -270,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            _attributes[35] = new Attributes(WorldTimeZone.IslamabadKarachiEkaterinburgTashkent, "Asia/Karachi", false,
                                            new Rules(
                                                -300,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Fixed -330 minutes, so 12:00 UTC converts to 17:30.
            _attributes[36] = new Attributes(WorldTimeZone.BombayCalcuttaMadrasNewDelhiColombo, "Asia/Kolkata", false,
                                            new Rules(
                                                -330,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            _attributes[37] = new Attributes(WorldTimeZone.AlmatyDhaka, "Asia/Almaty", false,
                                            new Rules(
                                                -360,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            _attributes[38] = new Attributes(WorldTimeZone.BangkokJakartaHanoi, "Asia/Bangkok", false,
                                            new Rules(
                                                -420,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Daylight ends on the 2nd Sunday of September and starts on the 2nd Sunday of April,
            // both at 02:00.
            _attributes[39] = new Attributes(
                WorldTimeZone.BeijingChongqingUrumqi,
                "Asia/Chongqing",
                false,
                new Rules(-480,
                          -60,
                          9,
                          2,
                          DayOfWeek.Sunday,
                          2,
                          4,
                          2,
                          DayOfWeek.Sunday,
                          2));

            _attributes[40] = new Attributes(WorldTimeZone.HongKongPerthSingaporeTaipei, "Asia/Hong_Kong", false,
                                            new Rules(
                                                -480,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            _attributes[41] = new Attributes(WorldTimeZone.TokyoOsakaSapporoSeoulYakutsk, "Asia/Tokyo", false,
                                            new Rules(
                                                -540,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Uses -570 minutes and the southern pattern. Through 2007, daylight ends on the 1st
            // Sunday of March and starts on the last Sunday of October. From 2008, through the
            // rule added next, it ends on the 1st Sunday of April and starts on the 1st Sunday of
            // October.
            _attributes[42] = new Attributes(WorldTimeZone.Adelaide, "Australia/Adelaide", false,
                                            new Rules(-570,
                                                      -60,
                                                      3,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      10,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2007));

            _attributes[42].Rules.Add(new Rules(-570, -60, 4, 1, DayOfWeek.Sunday,
                                                 2,
                                                 10,
                                                 1,
                                                 DayOfWeek.Sunday,
                                                 2, 2008, DateTime.MaxValue.Year));

            _attributes[43] = new Attributes(WorldTimeZone.Darwin, "Australia/Darwin", false,
                                            new Rules(
                                                -570,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Slot 51 is filled before slot 44; it holds a fixed -600-minute zone.
            _attributes[51] = new Attributes(WorldTimeZone.Brisbane, "Australia/Brisbane", false,
                                            new Rules(
                                                -600,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // A single rule for all years: daylight ends on the 1st Sunday of April and starts on
            // the 1st Sunday of October. In IsInDaylightTime, June therefore returns false and
            // December returns true.
            _attributes[44] = new Attributes(WorldTimeZone.CanberraMelbourneSydney, "Australia/Sydney", false,
                                            new Rules(-600,
                                                      -60,
                                                      4,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      10,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2));

            _attributes[45] = new Attributes(WorldTimeZone.GuamPortMoresbyVladivostok, "Asia/Vladivostok", false,
                                            new Rules(
                                                -600,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Daylight ends on the last Sunday of March and starts on the 1st Sunday of October,
            // in every year.
            _attributes[46] = new Attributes(WorldTimeZone.Hobart, "Australia/Hobart", false,
                                            new Rules(-600,
                                                      -60,
                                                      3,
                                                      5,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      10,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2));

            _attributes[47] = new Attributes(WorldTimeZone.MagadanSolomonIsNewCaledonia, "Asia/Magadan", false,
                                            new Rules(
                                                -660,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            _attributes[48] = new Attributes(WorldTimeZone.FijiKamchatkaMarshallIs, "Pacific/Fiji", false,
                                            new Rules(
                                                -720,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0,
                                                0,
                                                0,
                                                DayOfWeek.Sunday,
                                                0));

            // Through 2007, daylight ends on the 3rd Sunday of March and starts on the 1st Sunday
            // of October. The rule added next covers 2007 onward, ending on the 1st Sunday of
            // April at 03:00 and starting on the last Sunday of September. Both ranges include
            // 2007, and GetRulesFor returns this first rule for that year.
            _attributes[49] = new Attributes(WorldTimeZone.WellingtonAuckland, "Pacific/Auckland", false,
                                            new Rules(-720,
                                                      -60,
                                                      3,
                                                      3,
                                                      DayOfWeek.Sunday,
                                                      2,
                                                      10,
                                                      1,
                                                      DayOfWeek.Sunday,
                                                      2, DateTime.MinValue.Year, 2007));

            _attributes[49].Rules.Add(new Rules(-720, -60, 4, 1, DayOfWeek.Sunday,
                                                 3,
                                                 9,
                                                 5,
                                                 DayOfWeek.Sunday,
                                                 2, 2007, DateTime.MaxValue.Year));

            // A single rule for all years: daylight ends on the last Sunday of October and starts
            // on the 1st Sunday of April.
            _attributes[50] =
                new Attributes(WorldTimeZone.TijuanaBajaCalifornia, "America/Tijuana", false,
                               new Rules(480,
                                         -60,
                                         10,
                                         5,
                                         DayOfWeek.Sunday,
                                         2,
                                         4,
                                         1,
                                         DayOfWeek.Sunday,
                                         2));

            // 270 minutes through 2016, then 240 minutes from the rule added next. Both ranges
            // contain 2016, so that year resolves to 270, and ToTimeZoneOffset reports 270.
            _attributes[52] = new Attributes(WorldTimeZone.Caracas, "America/Caracas", false,
                                             new Rules(270, 0, 0, 0, DayOfWeek.Sunday, 0, 0, 0,
                                                 DayOfWeek.Sunday,
                                                 0, DateTime.MinValue.Year, 2016));

            _attributes[52].Rules.Add(new Rules(240, 0, 0, 0, DayOfWeek.Sunday, 0, 0,
                                                 0,
                                                 DayOfWeek.Sunday,
                                                 0, 2016, DateTime.MaxValue.Year));

            // Fixed 420 minutes with no daylight.
            _attributes[53] = new Attributes(WorldTimeZone.ChihuahuaLaPazMazatlan, "America/Chihuahua", false,
                                            new Rules(420, 0, 0, 0, DayOfWeek.Sunday, 0, 0, 0, DayOfWeek.Sunday, 0));

            // Slot 54 holds a fixed 300-minute zone with no daylight.
            _attributes[54] = new Attributes(WorldTimeZone.Chetumal, "America/Cancun", false,
                                            new Rules(300, 0, 0, 0, DayOfWeek.Sunday, 0, 0, 0, DayOfWeek.Sunday, 0));
        }

        /// <summary>
        /// Decides daylight by month first, and compares exact switch-over times only in the start
        /// or end month. The time is taken as local wall-clock time in the zone: FromUniversalTime
        /// passes standard time, and ToUniversalTime passes the caller's local time.
        /// </summary>
        internal static bool IsInDaylightTime(WorldTimeZone timeZone, DateTime time)
        {
            bool rval;
            // The rule is chosen by the local time's year.
            Rules rules = timeZone.GetRulesFor(time);

            // Zones without daylight return before any switch-over date is computed, so their
            // zeroed months never reach new DateTime.
            if (rules.DaylightOffset == 0)
            {
                return false;
            }

            int month = time.Month;

            // Northern pattern. For EasternTimeUSCanada (start 3, end 11), January and December
            // return false, April through October return true, and only March and November go on
            // to the exact comparison.
            if (rules.DaylightStartMonth < rules.DaylightEndMonth)
            {
                if (month < rules.DaylightStartMonth ||
                    month > rules.DaylightEndMonth)
                {
                    return false;
                }
                else if (month > rules.DaylightStartMonth &&
                         month < rules.DaylightEndMonth)
                {
                    return true;
                }
            }
            else
            {
                // Southern pattern. For CanberraMelbourneSydney (start 10, end 4), May through
                // September return false, November through March return true, and April and
                // October remain for the exact comparison.
                if (month < rules.DaylightStartMonth &&
                    month > rules.DaylightEndMonth)
                {
                    return false;
                }
                else if (month > rules.DaylightStartMonth ||
                         month < rules.DaylightEndMonth)
                {
                    return true;
                }
            }

            // The branches above return for every month except the start and end month, so only
            // those two reach this check.
            if (month != rules.DaylightStartMonth &&
                month != rules.DaylightEndMonth)
            {
                throw new Exception(
                    "Unexpected condition.  Month does not equal DaylightStartMonth or DaylightEndMonth.");
            }

            if (month == rules.DaylightStartMonth)
            {
                // In the start month, daylight runs from the switch-over instant onward. For
                // EasternTimeUSCanada in 2021, 2021-03-14 02:00 is daylight and 01:59 is not.
                rval = time >= rules.DaylightStart(time.Year);
            }
            else
            {
                // In the end month, DaylightOffset is -60, so the time is moved one hour later
                // before comparing. With the end at 2021-11-07 02:00, a time of 00:30 becomes
                // 01:30 and is daylight, while 01:00 becomes 02:00 and is not.
                rval = (time - TimeSpan.FromMinutes(rules.DaylightOffset)) < rules.DaylightEnd(time.Year);
            }

            return rval;
        }

        /// <summary>
        /// Builds a 24-hour pattern; seconds are appended only on request.
        /// </summary>
        private static string TimeFormat(bool showSeconds)
        {
            string rval = "HH:mm";

            if (showSeconds)
            {
                rval += ":ss";
            }

            return rval;
        }

        private static string DateTimeFormat(bool showSeconds, string dateFormatString = null)
        {
            // A null or empty dateFormatString falls back to the current culture's short date
            // pattern, joined to the time pattern by one space. With "yyyy-MM-dd" and seconds, the
            // result is "yyyy-MM-dd HH:mm:ss".
            return $"{(!String.IsNullOrEmpty(dateFormatString) ? dateFormatString : DateTimeFormatInfo.CurrentInfo.ShortDatePattern)} {TimeFormat(showSeconds)}";
        }

        /// <summary>
        /// Counts local calendar days from the related start's date to the value, in the same zone,
        /// numbering the first day after it as 2.
        /// </summary>
        private static int? GetDaysSinceRelatedStartTime(DateTime dateTime, DateTime? relatedStartTime, WorldTimeZone timeZone)
        {
            // Without a related start there is no counter.
            if (relatedStartTime != null)
            {
                //Calculate the number of days between the date and time and related start time
                var startTime = timeZone.FromUniversalTime(dateTime);
                // Both values go through the two-argument conversion, so dateTime and
                // relatedStartTime are treated as UTC and shifted into the zone before days are
                // counted.
                var relatedStartTimeUtc = timeZone.FromUniversalTime(relatedStartTime.Value);
                // Subtracting the related start's local midnight counts partial days. A related
                // start of 2021-07-01 12:00 UTC in EasternTimeUSCanada is 08:00 local, so its date
                // is 2021-07-01 00:00. A value of 2021-07-03 12:00 UTC is 2021-07-03 08:00 local,
                // giving 2 days 8 hours.
                var offset = startTime - relatedStartTimeUtc.Date;
                if (offset.Days > 0)
                {
                    // In that example Days is 2, so the method returns 3. A same-day value gives
                    // Days 0 and an earlier value gives negative days; both return null, so the
                    // suffix starts at 2 on the next calendar day.
                    return offset.Days + 1;
                }
            }
            return null;
        }

        public partial class Rules
        {
            /// <summary>
            /// Single-entry caches for DaylightStart and DaylightEnd, keyed by year. The year
            /// fields start at 0, which no DateTime year equals, so the first call for any year
            /// computes the date.
            /// </summary>
            private int _cachedDaylightStartYear;
            /// <summary>
            /// Valid only while _cachedDaylightStartYear equals the requested year.
            /// </summary>
            private DateTime _cachedDaylightStart;
            private int _cachedDaylightEndYear;
            /// <summary>
            /// Valid only while _cachedDaylightEndYear equals the requested year.
            /// </summary>
            private DateTime _cachedDaylightEnd;

            /// <summary>
            /// Inclusive year range used by GetRulesFor; it is ignored when a zone has only one
            /// rule.
            /// </summary>
            public int EffectiveStartYear { get; private set; }
            public int EffectiveEndYear { get; private set; }
            /// <summary>
            /// Standard offset in minutes, added to local standard time to reach UTC: 300 for
            /// EasternTimeUSCanada, -60 for Berlin.
            /// </summary>
            public int Offset { get; private set; }
            /// <summary>
            /// Minutes subtracted from the standard-time value during daylight. It is -60 in every
            /// table entry with daylight, and 0 for zones without daylight, where 0 switches
            /// daylight handling off entirely.
            /// </summary>
            public int DaylightOffset { get; private set; }
            
            /// <summary>
            /// Month 1 to 12. IsInDaylightTime and GetOffsetFor compare it with DaylightEndMonth to
            /// choose the northern or southern pattern.
            /// </summary>
            internal int DaylightStartMonth { get; private set; }
            /// <summary>
            /// Which occurrence of DaylightStartDayOfWeek in the month is meant, with 1 for the
            /// first. Five, or any count beyond the month's occurrences, resolves to the last one.
            /// </summary>
            internal int DaylightStartDay { get; private set; }
            internal DayOfWeek DaylightStartDayOfWeek { get; private set; }
            /// <summary>
            /// Hour of day of the switch, used as the time on the computed date, with minutes and
            /// seconds zero.
            /// </summary>
            internal int DaylightStartHour { get; private set; }

            /// <summary>
            /// The end fields mirror the start fields and are read the same way by DaylightEnd.
            /// </summary>
            internal int DaylightEndMonth { get; private set; }
            internal int DaylightEndDay { get; private set; }
            internal DayOfWeek DaylightEndDayOfWeek { get; private set; }
            internal int DaylightEndHour { get; private set; }

            /// <summary>
            /// Rules that are in effect in every year.
            /// </summary>
            internal Rules(int offset, int daylightOffset,
                int daylightEndMonth,
                int daylightEndDay,
                DayOfWeek daylightEndDayOfWeek,
                int daylightEndHour,
                int daylightStartMonth,
                int daylightStartDay,
                DayOfWeek daylightStartDayOfWeek,
                int daylightStartHour)
                : this(offset, daylightOffset, daylightEndMonth, daylightEndDay, daylightEndDayOfWeek, daylightEndHour,
                    daylightStartMonth, daylightStartDay, daylightStartDayOfWeek, daylightStartHour,
                    DateTime.MinValue.Year, DateTime.MaxValue.Year)
            {
            }

            /// <summary>
            /// The parameter order puts the end of daylight before its start; each argument is
            /// stored in the property of the same meaning, so the start properties receive the
            /// later arguments.
            /// </summary>
            internal Rules(int offset, int daylightOffset,
                int daylightEndMonth,
                int daylightEndDay,
                DayOfWeek daylightEndDayOfWeek,
                int daylightEndHour,
                int daylightStartMonth,
                int daylightStartDay,
                DayOfWeek daylightStartDayOfWeek,
                int daylightStartHour,
                int effectiveStartYear,
                int effectiveEndYear)
            {
                // Values are stored as given, with no range check on months, occurrences or hours.
                // Bad values surface only when DaylightStart or DaylightEnd builds a DateTime.
                this.EffectiveStartYear = effectiveStartYear;
                this.EffectiveEndYear = effectiveEndYear;
                this.Offset = offset;
                this.DaylightOffset = daylightOffset;

                this.DaylightStartMonth = daylightStartMonth;
                this.DaylightStartDay = daylightStartDay;
                this.DaylightStartDayOfWeek = daylightStartDayOfWeek;
                this.DaylightStartHour = daylightStartHour;

                this.DaylightEndMonth = daylightEndMonth;
                this.DaylightEndDay = daylightEndDay;
                this.DaylightEndDayOfWeek = daylightEndDayOfWeek;
                this.DaylightEndHour = daylightEndHour;

                // 0 marks both caches empty, since no DateTime year is 0.
                _cachedDaylightStartYear = 0;
                _cachedDaylightEndYear = 0;
            }

            /// <summary>
            /// Returns the start instant for a year as local wall-clock time: the date from
            /// AbsoluteDateFor, the hour from DaylightStartHour, and zero minutes and seconds.
            /// Repeat calls for the same year reuse the cached value, and a call for another year
            /// replaces it.
            /// </summary>
            internal DateTime DaylightStart(int year)
            {
                if (_cachedDaylightStartYear != year)
                {
                    // A month of 0 makes AbsoluteDateFor throw, which is why IsInDaylightTime and
                    // GetOffsetFor check DaylightOffset before asking for dates.
                    DateTime start = AbsoluteDateFor(DaylightStartMonth, DaylightStartDay, DaylightStartDayOfWeek, year);

                    // Example: the 2007-onward EasternTimeUSCanada rule for 2021 gives the 14th,
                    // so the result is 2021-03-14 02:00 with Kind Unspecified.
                    _cachedDaylightStart = new DateTime(start.Year, start.Month, start.Day, DaylightStartHour, 0, 0);
                    _cachedDaylightStartYear = year;
                }

                return _cachedDaylightStart;
            }

            /// <summary>
            /// Same as DaylightStart, using the end fields and its own cache.
            /// </summary>
            internal DateTime DaylightEnd(int year)
            {
                if (_cachedDaylightEndYear != year)
                {
                    DateTime end = AbsoluteDateFor(DaylightEndMonth, DaylightEndDay, DaylightEndDayOfWeek, year);

                    _cachedDaylightEnd = new DateTime(end.Year, end.Month, end.Day, DaylightEndHour, 0, 0);
                    _cachedDaylightEndYear = year;
                }

                return _cachedDaylightEnd;
            }

            /// <summary>
            /// Finds the day-th occurrence of dayOfWeek in the month by walking forward one day at
            /// a time from the 1st.
            /// </summary>
            private static DateTime AbsoluteDateFor(int month,
                int day,
                DayOfWeek dayOfWeek,
                int year)
            {
                int occurences = 0;
                // new DateTime throws ArgumentOutOfRangeException for month 0 or for a year
                // outside 1 to 9999.
                DateTime rval = new DateTime(year, month, 1);
                // The default DateTime, kept only until the first match; every month contains each
                // weekday at least four times, so a request with day of 1 or more always replaces
                // it.
                DateTime temp = new DateTime();

                // The loop stops when the wanted occurrence is reached, leaving rval on it, or
                // when rval has stepped into the next month. A day of 0 never enters the loop, so
                // rval stays on the 1st of the month.
                while (occurences != day && rval.Month == month)
                {
                    // temp always holds the latest occurrence seen so far, for the fallback after
                    // the loop.
                    if (rval.DayOfWeek == dayOfWeek)
                    {
                        temp = rval;
                        occurences++;
                    }

                    // Not advancing after the match keeps rval on the found date when the loop
                    // condition ends the loop.
                    if (occurences != day)
                        rval = rval.AddDays(1);
                }

                // If there are fewer occurrences than requested, the last one is used. March 2023
                // has Sundays on the 5th, 12th, 19th and 26th, so a request for the 5th Sunday
                // walks to April 1 and falls back to the 26th.
                if (occurences != day)
                    rval = temp;

                return rval;
            }
        }

        /// <summary>
        /// Per-zone record holding the enum value, identifier, US flag and list of Rules; the text
        /// members are looked up on each read.
        /// </summary>
        public class Attributes
        {
            public WorldTimeZone WorldTimeZone { get; private set; }

            /// <summary>
            /// Each text property builds a fresh LocalizedResults through the switch on every
            /// access, so each read repeats the resource lookup at that moment. ToAbbreviation
            /// relies on this by reading while its UI culture switch is in effect.
            /// </summary>
            public string ShortDescription => this.GetLocalizedText().ShortDescription;

            public string Description => this.GetLocalizedText().Description;

            public string StandardAbbreviation => this.GetLocalizedText().StandardAbbreviation;

            public string DaylightAbbreviation => this.GetLocalizedText().DaylightAbbreviation;

            /// <summary>
            /// Set from the constructor's third argument. In the table it is true for
            /// EasternTimeUSCanada, Arizona, Hawaii and the other entries passed true.
            /// </summary>
            public bool IsUSTimeZone { get; private set; }

            /// <summary>
            /// Matched case-insensitively by Parse and returned by ToTimeZoneIdentifier.
            /// </summary>
            public string TimeZoneIdentifier { get; private set; }

            /// <summary>
            /// Ordered list searched by GetRulesFor. The static constructor appends further year
            /// ranges after construction, and the first element is the one ToTimeZoneOffset
            /// reports.
            /// </summary>
            public List<Rules> Rules { get; private set; }

            internal Attributes(WorldTimeZone timeZone,
                string timeZoneIdentifier,
                bool isUSTimeZone,
                Rules rules)
            {
                this.WorldTimeZone = timeZone;
                this.TimeZoneIdentifier = timeZoneIdentifier;
                this.IsUSTimeZone = isUSTimeZone;
                // A new list is always created, so Rules is never null even when no rule is given.
                this.Rules = new List<Rules>();

                // A null rules argument leaves the list empty; GetRulesFor then finds no match and
                // returns null.
                if (rules != null)
                {
                    this.Rules.Add(rules);
                }
            }

            /// <summary>
            /// Convenience form that starts with an empty rule list.
            /// </summary>
            internal Attributes(WorldTimeZone timeZone,
                string timeZoneIdentifier,
                bool isUSTimeZone)
                : this(timeZone, timeZoneIdentifier, isUSTimeZone, null)
            {
            }

            /// <summary>
            /// Maps the zone to its four resource strings. A zone with no case here leaves all four
            /// strings null.
            /// </summary>
            private LocalizedResults GetLocalizedText()
            {
                var rval = new LocalizedResults();

                switch (this.WorldTimeZone)
                {
                    case WorldTimeZone.AzoresCapeVerdeIs:
                        rval.ShortDescription = WorldTimeZoneStrings.AzoresCapeVerdeIsShortDesc;
                        rval.Description = WorldTimeZoneStrings.AzoresCapeVerdeIsDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AzoresCapeVerdeIsAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AzoresCapeVerdeIsAbbrevStd;
                        break;
                    case WorldTimeZone.MidAtlantic:
                        rval.ShortDescription = WorldTimeZoneStrings.MidAtlanticShortDesc;
                        rval.Description = WorldTimeZoneStrings.MidAtlanticDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.MidAtlanticAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.MidAtlanticAbbrevStd;
                        break;
                    case WorldTimeZone.Brasilia:
                        rval.ShortDescription = WorldTimeZoneStrings.BrasiliaShortDesc;
                        rval.Description = WorldTimeZoneStrings.BrasiliaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BrasiliaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BrasiliaAbbrevStd;
                        break;
                    case WorldTimeZone.BuenosAiresGeorgetown:
                        rval.ShortDescription = WorldTimeZoneStrings.BuenosAiresGeorgetownShortDesc;
                        rval.Description = WorldTimeZoneStrings.BuenosAiresGeorgetownDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BuenosAiresGeorgetownAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BuenosAiresGeorgetownAbbrevStd;
                        break;
                    case WorldTimeZone.Newfoundland:
                        rval.ShortDescription = WorldTimeZoneStrings.NewfoundlandShortDesc;
                        rval.Description = WorldTimeZoneStrings.NewfoundlandDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.NewfoundlandAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.NewfoundlandAbbrevStd;
                        break;
                    case WorldTimeZone.AtlanticTimeCanada:
                        rval.ShortDescription = WorldTimeZoneStrings.AtlanticTimeCanadaShortDesc;
                        rval.Description = WorldTimeZoneStrings.AtlanticTimeCanadaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AtlanticTimeCanadaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AtlanticTimeCanadaAbbrevStd;
                        break;
                    case WorldTimeZone.LaPaz:
                        rval.ShortDescription = WorldTimeZoneStrings.LaPazShortDesc;
                        rval.Description = WorldTimeZoneStrings.LaPazDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.LaPazAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.LaPazAbbrevStd;
                        break;
                    case WorldTimeZone.BogotaLima:
                        rval.ShortDescription = WorldTimeZoneStrings.BogotaLimaShortDesc;
                        rval.Description = WorldTimeZoneStrings.BogotaLimaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BogotaLimaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BogotaLimaAbbrevStd;
                        break;
                    case WorldTimeZone.EasternTimeUSCanada:
                        rval.ShortDescription = WorldTimeZoneStrings.EasternTimeUSCanadaShortDesc;
                        rval.Description = WorldTimeZoneStrings.EasternTimeUSCanadaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.EasternTimeUSCanadaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.EasternTimeUSCanadaAbbrevStd;
                        break;
                    case WorldTimeZone.IndianaEast:
                        rval.ShortDescription = WorldTimeZoneStrings.IndianaEastShortDesc;
                        rval.Description = WorldTimeZoneStrings.IndianaEastDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.IndianaEastAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.IndianaEastAbbrevStd;
                        break;
                    case WorldTimeZone.CentralTimeUSCanada:
                        rval.ShortDescription = WorldTimeZoneStrings.CentralTimeUSCanadaShortDesc;
                        rval.Description = WorldTimeZoneStrings.CentralTimeUSCanadaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.CentralTimeUSCanadaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.CentralTimeUSCanadaAbbrevStd;
                        break;
                    case WorldTimeZone.MexicoCityTegucigalpa:
                        rval.ShortDescription = WorldTimeZoneStrings.MexicoCityTegucigalpaShortDesc;
                        rval.Description = WorldTimeZoneStrings.MexicoCityTegucigalpaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.MexicoCityTegucigalpaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.MexicoCityTegucigalpaAbbrevStd;
                        break;
                    case WorldTimeZone.Saskatchewan:
                        rval.ShortDescription = WorldTimeZoneStrings.SaskatchewanShortDesc;
                        rval.Description = WorldTimeZoneStrings.SaskatchewanDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.SaskatchewanAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.SaskatchewanAbbrevStd;
                        break;
                    case WorldTimeZone.Arizona:
                        rval.ShortDescription = WorldTimeZoneStrings.ArizonaShortDesc;
                        rval.Description = WorldTimeZoneStrings.ArizonaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.ArizonaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.ArizonaAbbrevStd;
                        break;
                    case WorldTimeZone.MountainTimeUSCanada:
                        rval.ShortDescription = WorldTimeZoneStrings.MountainTimeUSCanadaShortDesc;
                        rval.Description = WorldTimeZoneStrings.MountainTimeUSCanadaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.MountainTimeUSCanadaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.MountainTimeUSCanadaAbbrevStd;
                        break;
                    case WorldTimeZone.PacificTimeUSCanada:
                        rval.ShortDescription = WorldTimeZoneStrings.PacificTimeUSCanadaShortDesc;
                        rval.Description = WorldTimeZoneStrings.PacificTimeUSCanadaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.PacificTimeUSCanadaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.PacificTimeUSCanadaAbbrevStd;
                        break;
                    case WorldTimeZone.Alaska:
                        rval.ShortDescription = WorldTimeZoneStrings.AlaskaShortDesc;
                        rval.Description = WorldTimeZoneStrings.AlaskaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AlaskaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AlaskaAbbrevStd;
                        break;
                    case WorldTimeZone.Hawaii:
                        rval.ShortDescription = WorldTimeZoneStrings.HawaiiShortDesc;
                        rval.Description = WorldTimeZoneStrings.HawaiiDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.HawaiiAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.HawaiiAbbrevStd;
                        break;
                    case WorldTimeZone.MidwayIslandSamoa:
                        rval.ShortDescription = WorldTimeZoneStrings.MidwayIslandSamoaShortDesc;
                        rval.Description = WorldTimeZoneStrings.MidwayIslandSamoaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.MidwayIslandSamoaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.MidwayIslandSamoaAbbrevStd;
                        break;
                    case WorldTimeZone.EniwetokKwajalein:
                        rval.ShortDescription = WorldTimeZoneStrings.EniwetokKwajaleinShortDesc;
                        rval.Description = WorldTimeZoneStrings.EniwetokKwajaleinDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.EniwetokKwajaleinAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.EniwetokKwajaleinAbbrevStd;
                        break;
                    case WorldTimeZone.GreenwichMeanTimeDublinEdinburghLondonLisbon:
                        rval.ShortDescription = WorldTimeZoneStrings.GreenwichMeanTimeDublinEdinburghLondonLisbonShortDesc;
                        rval.Description = WorldTimeZoneStrings.GreenwichMeanTimeDublinEdinburghLondonLisbonDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.GreenwichMeanTimeDublinEdinburghLondonLisbonAbbrevd;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.GreenwichMeanTimeDublinEdinburghLondonLisbonAbbrev;
                        break;
                    case WorldTimeZone.MonroviaCasablanca:
                        rval.ShortDescription = WorldTimeZoneStrings.MonroviaCasablancaShortDesc;
                        rval.Description = WorldTimeZoneStrings.MonroviaCasablancaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.MonroviaCasablancaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.MonroviaCasablancaAbbrevStd;
                        break;
                    case WorldTimeZone.BerlinStockholmRomeBernBrusselsVienna:
                        rval.ShortDescription = WorldTimeZoneStrings.BerlinStockholmRomeBernBrusselsViennaShortDesc;
                        rval.Description = WorldTimeZoneStrings.BerlinStockholmRomeBernBrusselsViennaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BerlinStockholmRomeBernBrusselsViennaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BerlinStockholmRomeBernBrusselsViennaAbbrevStd;
                        break;
                    case WorldTimeZone.ParisMadridAmsterdam:
                        rval.ShortDescription = WorldTimeZoneStrings.ParisMadridAmsterdamShortDesc;
                        rval.Description = WorldTimeZoneStrings.ParisMadridAmsterdamDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.ParisMadridAmsterdamAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.ParisMadridAmsterdamAbbrevStd;
                        break;
                    case WorldTimeZone.PragueWarsawBudapest:
                        rval.ShortDescription = WorldTimeZoneStrings.PragueWarsawBudapestShortDesc;
                        rval.Description = WorldTimeZoneStrings.PragueWarsawBudapestDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.PragueWarsawBudapestAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.PragueWarsawBudapestAbbrevStd;
                        break;
                    case WorldTimeZone.AthensHelsinkiIstanbul:
                        rval.ShortDescription = WorldTimeZoneStrings.AthensHelsinkiIstanbulShortDesc;
                        rval.Description = WorldTimeZoneStrings.AthensHelsinkiIstanbulDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AthensHelsinkiIstanbulAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AthensHelsinkiIstanbulAbbrevStd;
                        break;
                    case WorldTimeZone.Cairo:
                        rval.ShortDescription = WorldTimeZoneStrings.CairoShortDesc;
                        rval.Description = WorldTimeZoneStrings.CairoDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.CairoAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.CairoAbbrevStd;
                        break;
                    case WorldTimeZone.EasternEurope:
                        rval.ShortDescription = WorldTimeZoneStrings.EasternEuropeShortDesc;
                        rval.Description = WorldTimeZoneStrings.EasternEuropeDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.EasternEuropeAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.EasternEuropeAbbrevStd;
                        break;
                    case WorldTimeZone.HararePretoria:
                        rval.ShortDescription = WorldTimeZoneStrings.HararePretoriaShortDesc;
                        rval.Description = WorldTimeZoneStrings.HararePretoriaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.HararePretoriaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.HararePretoriaAbbrevStd;
                        break;
                    case WorldTimeZone.Israel:
                        rval.ShortDescription = WorldTimeZoneStrings.IsraelShortDesc;
                        rval.Description = WorldTimeZoneStrings.IsraelDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.IsraelAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.IsraelAbbrevStd;
                        break;
                    case WorldTimeZone.BaghdadKuwaitNairobiRiyadh:
                        rval.ShortDescription = WorldTimeZoneStrings.BaghdadKuwaitNairobiRiyadhShortDesc;
                        rval.Description = WorldTimeZoneStrings.BaghdadKuwaitNairobiRiyadhDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BaghdadKuwaitNairobiRiyadhAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BaghdadKuwaitNairobiRiyadhAbbrevStd;
                        break;
                    case WorldTimeZone.MoscowStPetersburgKazanVolgograd:
                        rval.ShortDescription = WorldTimeZoneStrings.MoscowStPetersburgKazanVolgogradShortDesc;
                        rval.Description = WorldTimeZoneStrings.MoscowStPetersburgKazanVolgogradDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.MoscowStPetersburgKazanVolgogradAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.MoscowStPetersburgKazanVolgogradAbbrevStd;
                        break;
                    case WorldTimeZone.Tehran:
                        rval.ShortDescription = WorldTimeZoneStrings.TehranShortDesc;
                        rval.Description = WorldTimeZoneStrings.TehranDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.TehranAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.TehranAbbrevStd;
                        break;
                    case WorldTimeZone.AbuDhabiMuscatTbilisi:
                        rval.ShortDescription = WorldTimeZoneStrings.AbuDhabiMuscatTbilisiShortDesc;
                        rval.Description = WorldTimeZoneStrings.AbuDhabiMuscatTbilisiDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AbuDhabiMuscatTbilisiAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AbuDhabiMuscatTbilisiAbbrevStd;
                        break;
                    case WorldTimeZone.Kabul:
                        rval.ShortDescription = WorldTimeZoneStrings.KabulShortDesc;
                        rval.Description = WorldTimeZoneStrings.KabulDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.KabulAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.KabulAbbrevStd;
                        break;
                    case WorldTimeZone.IslamabadKarachiEkaterinburgTashkent:
                        rval.ShortDescription = WorldTimeZoneStrings.IslamabadKarachiEkaterinburgTashkentShortDesc;
                        rval.Description = WorldTimeZoneStrings.IslamabadKarachiEkaterinburgTashkentDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.IslamabadKarachiEkaterinburgTashkentAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.IslamabadKarachiEkaterinburgTashkentAbbrevStd;
                        break;
                    case WorldTimeZone.BombayCalcuttaMadrasNewDelhiColombo:
                        rval.ShortDescription = WorldTimeZoneStrings.BombayCalcuttaMadrasNewDelhiColomboShortDesc;
                        rval.Description = WorldTimeZoneStrings.BombayCalcuttaMadrasNewDelhiColomboDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BombayCalcuttaMadrasNewDelhiColomboAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BombayCalcuttaMadrasNewDelhiColomboAbbrevStd;
                        break;
                    case WorldTimeZone.AlmatyDhaka:
                        rval.ShortDescription = WorldTimeZoneStrings.AlmatyDhakaShortDesc;
                        rval.Description = WorldTimeZoneStrings.AlmatyDhakaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AlmatyDhakaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AlmatyDhakaAbbrevStd;
                        break;
                    case WorldTimeZone.BangkokJakartaHanoi:
                        rval.ShortDescription = WorldTimeZoneStrings.BangkokJakartaHanoiShortDesc;
                        rval.Description = WorldTimeZoneStrings.BangkokJakartaHanoiDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BangkokJakartaHanoiAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BangkokJakartaHanoiAbbrevStd;
                        break;
                    case WorldTimeZone.BeijingChongqingUrumqi:
                        rval.ShortDescription = WorldTimeZoneStrings.BeijingChongqingUrumqiShortDesc;
                        rval.Description = WorldTimeZoneStrings.BeijingChongqingUrumqiDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BeijingChongqingUrumqiAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BeijingChongqingUrumqiAbbrevStd;
                        break;
                    case WorldTimeZone.HongKongPerthSingaporeTaipei:
                        rval.ShortDescription = WorldTimeZoneStrings.HongKongPerthSingaporeTaipeiShortDesc;
                        rval.Description = WorldTimeZoneStrings.HongKongPerthSingaporeTaipeiDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.HongKongPerthSingaporeTaipeiAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.HongKongPerthSingaporeTaipeiAbbrevStd;
                        break;
                    case WorldTimeZone.TokyoOsakaSapporoSeoulYakutsk:
                        rval.ShortDescription = WorldTimeZoneStrings.TokyoOsakaSapporoSeoulYakutskShortDesc;
                        rval.Description = WorldTimeZoneStrings.TokyoOsakaSapporoSeoulYakutskDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.TokyoOsakaSapporoSeoulYakutskAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.TokyoOsakaSapporoSeoulYakutskAbbrevStd;
                        break;
                    case WorldTimeZone.Adelaide:
                        rval.ShortDescription = WorldTimeZoneStrings.AdelaideShortDesc;
                        rval.Description = WorldTimeZoneStrings.AdelaideDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AdelaideAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AdelaideAbbrevStd;
                        break;
                    case WorldTimeZone.Darwin:
                        rval.ShortDescription = WorldTimeZoneStrings.DarwinShortDesc;
                        rval.Description = WorldTimeZoneStrings.DarwinDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.DarwinAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.DarwinAbbrevStd;
                        break;
                    case WorldTimeZone.Brisbane:
                        rval.ShortDescription = WorldTimeZoneStrings.BrisbaneShortDesc;
                        rval.Description = WorldTimeZoneStrings.BrisbaneDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.BrisbaneAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.BrisbaneAbbrevStd;
                        break;
                    case WorldTimeZone.CanberraMelbourneSydney:
                        rval.ShortDescription = WorldTimeZoneStrings.CanberraMelbourneSydneyShortDesc;
                        rval.Description = WorldTimeZoneStrings.CanberraMelbourneSydneyDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.CanberraMelbourneSydneyAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.CanberraMelbourneSydneyAbbrevStd;
                        break;
                    case WorldTimeZone.GuamPortMoresbyVladivostok:
                        rval.ShortDescription = WorldTimeZoneStrings.GuamPortMoresbyVladivostokShortDesc;
                        rval.Description = WorldTimeZoneStrings.GuamPortMoresbyVladivostokDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.GuamPortMoresbyVladivostokAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.GuamPortMoresbyVladivostokAbbrevStd;
                        break;
                    case WorldTimeZone.Hobart:
                        rval.ShortDescription = WorldTimeZoneStrings.HobartShortDesc;
                        rval.Description = WorldTimeZoneStrings.HobartDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.HobartAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.HobartAbbrevStd;
                        break;
                    case WorldTimeZone.MagadanSolomonIsNewCaledonia:
                        rval.ShortDescription = WorldTimeZoneStrings.MagadanSolomonIsNewCaledoniaShortDesc;
                        rval.Description = WorldTimeZoneStrings.MagadanSolomonIsNewCaledoniaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.MagadanSolomonIsNewCaledoniaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.MagadanSolomonIsNewCaledoniaAbbrevStd;
                        break;
                    case WorldTimeZone.FijiKamchatkaMarshallIs:
                        rval.ShortDescription = WorldTimeZoneStrings.FijiKamchatkaMarshallIsShortDesc;
                        rval.Description = WorldTimeZoneStrings.FijiKamchatkaMarshallIsDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.FijiKamchatkaMarshallIsAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.FijiKamchatkaMarshallIsAbbrevStd;
                        break;
                    case WorldTimeZone.WellingtonAuckland:
                        rval.ShortDescription = WorldTimeZoneStrings.WellingtonAucklandDesc;
                        rval.Description = WorldTimeZoneStrings.WellingtonAucklandDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.WellingtonAucklandAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.WellingtonAucklandAbbrevStd;
                        break;
                    case WorldTimeZone.TijuanaBajaCalifornia:
                        rval.ShortDescription = WorldTimeZoneStrings.TijuanaBajaCaliforniaShortDesc;
                        rval.Description = WorldTimeZoneStrings.TijuanaBajaCaliforniaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.TijuanaBajaCaliforniaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.TijuanaBajaCaliforniaAbbrevStd;
                        break;
                    case WorldTimeZone.Caracas:
                        rval.ShortDescription = WorldTimeZoneStrings.CaracasShortDesc;
                        rval.Description = WorldTimeZoneStrings.CaracasDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.CaracasAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.CaracasAbbrevStd;
                        break;
                    // UTC also has a case, reached through _utcAttribute, whose WorldTimeZone is
                    // UTC.
                    case WorldTimeZone.UTC:
                        rval.ShortDescription = WorldTimeZoneStrings.UTCDesc;
                        rval.Description = WorldTimeZoneStrings.UTCDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.UTCAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.UTCAbbrevStd;
                        break;
                    case WorldTimeZone.ChihuahuaLaPazMazatlan:
                        rval.ShortDescription = WorldTimeZoneStrings.ChihuahuaLaPazMazatlanShortDesc;
                        rval.Description = WorldTimeZoneStrings.ChihuahuaLaPazMazatlanDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.ChihuahuaLaPazMazatlanAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.ChihuahuaLaPazMazatlanAbbrevStd;
                        break;
                    case WorldTimeZone.Chetumal:
                        rval.ShortDescription = WorldTimeZoneStrings.ChetumalShortDesc;
                        rval.Description = WorldTimeZoneStrings.ChetumalDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.ChetumalAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.ChetumalAbbrevStd;
                        break;
                    case WorldTimeZone.AtlanticStandardTime:
                        rval.ShortDescription = WorldTimeZoneStrings.AtlanticStandardTimeShortDesc;
                        rval.Description = WorldTimeZoneStrings.AtlanticStandardTimeDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.AtlanticStandardTimeAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.AtlanticStandardTimeAbbrevStd;
                        break;
                    case WorldTimeZone.CentralTimeLatinAmerica:
                        rval.ShortDescription = WorldTimeZoneStrings.CentralTimeLatinAmericaShortDesc;
                        rval.Description = WorldTimeZoneStrings.CentralTimeLatinAmericaDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.CentralTimeLatinAmericaAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.CentralTimeLatinAmericaAbbrevStd;
                        break;
                    case WorldTimeZone.EasterIsland:
                        rval.ShortDescription = WorldTimeZoneStrings.EasterIslandShortDesc;
                        rval.Description = WorldTimeZoneStrings.EasterIslandDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.EasterIslandAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.EasterIslandAbbrevStd;
                        break;
                    case WorldTimeZone.PuntaArenasAsuncion:
                        rval.ShortDescription = WorldTimeZoneStrings.PuntaArenasAsuncionShortDesc;
                        rval.Description = WorldTimeZoneStrings.PuntaArenasAsuncionDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.PuntaArenasAsuncionAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.PuntaArenasAsuncionAbbrevStd;
                        break;
                    case WorldTimeZone.CentralEurope:
                        rval.ShortDescription = WorldTimeZoneStrings.CentralEuropeShortDesc;
                        rval.Description = WorldTimeZoneStrings.CentralEuropeDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.CentralEuropeAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.CentralEuropeAbbrevStd;
                        break;
                    case WorldTimeZone.Kaliningrad:
                        rval.ShortDescription = WorldTimeZoneStrings.KaliningradShortDesc;
                        rval.Description = WorldTimeZoneStrings.KaliningradDesc;
                        rval.DaylightAbbreviation = WorldTimeZoneStrings.KaliningradAbbrevDay;
                        rval.StandardAbbreviation = WorldTimeZoneStrings.KaliningradAbbrevStd;
                        break;
                }

                return rval;
            }

            /// <summary>
            /// Plain holder for the four strings returned by GetLocalizedText; it is internal, so
            /// callers reach the strings only through the Attributes properties.
            /// </summary>
            internal class LocalizedResults
            {
                public string ShortDescription { get; set; }

                public string Description { get; set; }

                public string StandardAbbreviation { get; set; }

                public string DaylightAbbreviation { get; set; }
            }
        }
    }
}
