using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the .Net TimeSpan type.
    /// </summary>
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Converts a TimeSpan to a string representation that may be used in the client where the hours
        /// are not rounded.
        /// </summary>
        /// <param name="self">The .Net TimeSpan type.</param>
        /// <param name="roundTimeSpan">Flag to indicate the timespan should be rounded to the nearest second if 
        /// returning a string with seconds or the nearest minute if not returning a string with seconds.</param>
        /// <param name="showSeconds">Flag to indicate if seconds should be shown.</param>
        /// <param name="showMilliSeconds">Flag to indicate if milliseconds should be shown.</param>
        /// <returns>A string representation of the TimeSpan.</returns>
        public static string ToTotalHourString(this TimeSpan self, bool roundTimeSpan = true, bool showSeconds = true,
                                               bool showMilliSeconds = true)
        {
            TimeSpan time;

            // Rounding precision follows what is shown: the nearest second when seconds are shown,
            // the nearest minute when they are not. Unrounded values keep their full ticks, and
            // showSeconds is then ignored.
            if (roundTimeSpan)
            {
                if (showSeconds)
                {
                    time = self.RoundToNearestSecond();
                }
                else
                {
                    time = self.RoundToNearestMinute();
                }
            }
            else
            {
                time = new TimeSpan(self.Ticks);
            }

            // Days fold into the hour field, so 1 day 2:03:04 gives hours 26. The sign is taken
            // off every part here and prefixed once at the end.
            int hours = Convert.ToInt32(Math.Floor(Math.Abs(time.TotalHours)));

            var args = new List<string>
            {
                Math.Abs(hours).ToString("D2"), 
                Math.Abs(time.Minutes).ToString("D2"), 
                Math.Abs(time.Seconds).ToString("D2")
            };

            string format;

            if (roundTimeSpan)
            {
                if (showSeconds)
                {
                    format = string.Format(ProjectResources.TimeSpanFormat, args.ToArray());
                }
                else
                {
                    format = string.Format(ProjectResources.TimeSpanFormatWithoutSeconds, args.ToArray());
                }
            }
            else
            {
                if (showMilliSeconds)
                {
                    // Tenths are truncated, not rounded, so 750 ms gives 7. Only the unrounded
                    // path shows tenths; showMilliSeconds has no effect when rounding.
                    int tenth = time.Milliseconds / 100;
                    args.Add(tenth.ToString());
                    format = string.Format(ProjectResources.TimeSpanFormatWithMilliseconds, args.ToArray());
                }
                else
                {
                    format = string.Format(ProjectResources.TimeSpanFormat, args.ToArray());
                }
            }

            // Checked after rounding, so -0.4 seconds rounded to the nearest second becomes zero
            // and prints with no sign.
            if (time.Ticks < 0)
            {
                return NumberFormatInfo.CurrentInfo.NegativeSign + format;
            }
            return format;
        }

        /// <summary>
        /// Converts a TimeSpan to a string representation for display where the hours and milli-seconds are not rounded.
        /// </summary>
        /// <param name="self">The .Net TimeSpan type.</param>
        /// <returns>An string representation that contains all four parts of a TimeSpan with high precision.</returns>
        public static string ToVariableServiceTimeString(this TimeSpan self)
        {
            TimeSpan time = new TimeSpan(self.Ticks);
            // Days fold into the hours as in ToTotalHourString. Milliseconds use
            // VariableServiceTimeValidationRule.PrecisionFormatString, so display and validation
            // share one format.
            int hours = Convert.ToInt32(Math.Floor(time.TotalHours));

            var args = new List<string>
                       {
                           Math.Abs(hours).ToString("D2"), Math.Abs(time.Minutes).ToString("D2"),
                           Math.Abs(time.Seconds).ToString("D2"),
                           time.Milliseconds.ToString(VariableServiceTimeValidationRule.PrecisionFormatString)
                       };

            string format = string.Format(ProjectResources.TimeSpanFormatWithMilliseconds, args.ToArray());

            return format;
        }

        /// <summary>
        /// Returns a TimeSpan rounded to the nearest second.
        /// </summary>
        /// <param name="self">The .Net TimeSpan type.</param>
        /// <returns>A new TimeSpan rounded to the nearest second.</returns>
        public static TimeSpan RoundToNearestSecond(this TimeSpan self)
        {
            long secondInTicks = TimeSpan.FromSeconds(1).Ticks;
            // Dividing as decimal avoids double rounding error on large tick counts. Midpoints
            // round away from zero, so 1.5 s gives 2 s and -1.5 s gives -2 s.
            return new TimeSpan((Convert.ToInt64(Math.Round(self.Ticks / (decimal)secondInTicks,
                                                            MidpointRounding.AwayFromZero))) * secondInTicks);
        }

        /// <summary>
        /// Returns a TimeSpan rounded to the nearest minute.
        /// </summary>
        /// <param name="self">The .Net TimeSpan type.</param>
        /// <returns>A new TimeSpan rounded to the nearest minute.</returns>
        public static TimeSpan RoundToNearestMinute(this TimeSpan self)
        {
            long minuteInTicks = TimeSpan.FromMinutes(1).Ticks;
            // Same rounding, applied per minute: 90 seconds gives 2 minutes and 89 seconds gives
            // 1.
            return new TimeSpan((Convert.ToInt64(Math.Round(self.Ticks / (decimal)minuteInTicks,
                                                            MidpointRounding.AwayFromZero))) * minuteInTicks);
        }

        /// <summary>
        /// Given an enumerator of TimeSpans returns the average.
        /// </summary>
        /// <param name="timeSpans">The enumerator of TimeSpans.</param>
        /// <returns>The average TimeSpan from the enumerator.</returns>
        public static TimeSpan Average(this IEnumerable<TimeSpan> timeSpans)
        {
            // Enumerable.Average throws InvalidOperationException on an empty sequence.
            // Convert.ToInt64 rounds the double mean half to even, so ticks 2 and 3 average to 2.
            return TimeSpan.FromTicks(Convert.ToInt64(timeSpans.Select(t => t.Ticks).Average()));
        }
    }
}
