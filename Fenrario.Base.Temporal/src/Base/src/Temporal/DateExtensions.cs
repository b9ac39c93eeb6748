/*
 * Calendar helpers for Date: truncation to the start of a year, quarter, month, week or day,
 * optionally moved by a number of those units, plus quarter and week numbers, the start of a week
 * for a chosen first weekday and a lower-bound check for route start times. Truncate is
 * TruncateAndAddTimeUnits with zero units, and the quarter and week branches rely on GetQuarter
 * and GetWeek. Weeks here are 7-day blocks counted from 1 January, not from a weekday.
 */
using System;

namespace Fenrario.Base.Temporal
{
    public static class DateExtensions
    {
        public static Date Truncate(this Date date, TimeUnit granularity)
        {
            return date.TruncateAndAddTimeUnits(granularity, 0);
        }
        
        public static Date TruncateAndAddTimeUnits(this Date date, TimeUnit granularity, Int32 numUnits)
        {
            // Forever yields a fixed sentinel: the later one for positive numUnits, otherwise the
            // earlier one, so Truncate with Forever gives the earlier sentinel.
            if (granularity == TimeUnit.Forever)
            {
                if (numUnits > 0)
                    return new Date(2101, 1, 1);
                else
                    return new Date(1800, 1, 1);
            }
            else if (granularity == TimeUnit.Year)
                return new Date(date.Year + numUnits, 1, 1);
            else if (granularity == TimeUnit.Quarter)
            {
                // Math.Floor plus the non-negative remainder fix handle negative steps: August
                // (quarter 3) with numUnits -3 gives -3 months, years -1, months 9, so 1 October
                // of the previous year.
                Int32 totalQuarters = (date.GetQuarter() - 1 + numUnits) * 3;
                Int32 years = (Int32)Math.Floor((Double)totalQuarters / 12.0);
                Int32 months = totalQuarters % 12;
                if (months < 0)
                    months += 12;
                return new Date(date.Year + years, months + 1, 1);
            }
            else if (granularity == TimeUnit.Month)
            {
                // November plus 3 months: totalMonths 13, years 1, months 1, giving 1 February of
                // the next year.
                Int32 totalMonths = (date.Month - 1 + numUnits);
                Int32 years = (Int32)Math.Floor((Double)totalMonths / 12.0);
                Int32 months = totalMonths % 12;
                if (months < 0)
                    months += 12;
                return new Date(date.Year + years, months + 1, 1);
            }
            else if (granularity == TimeUnit.Week)
            {
                Date result;
                // 31 December of a non-leap year is 364 days after 1 January, so it forms week 53
                // on its own and truncates to itself.
                Int32 week = date.GetWeek() - 1;
                Date thisTry = new Date(date.Year, 1, 1).AddDays((week + numUnits) * 7);
                if (thisTry.Year == date.Year)
                    result = thisTry;
                else
                {
                    // When the direct jump leaves the year, steps one week at a time and
                    // re-truncates after each step so a short year-end week still counts as a
                    // week; stepping back one day from a week start lands in the previous week.
                    result = date.Truncate(TimeUnit.Week);
                    Int32 modifier = (numUnits > 0) ? 7 : -1;
                    for (Int32 i = 0; i < Math.Abs(numUnits); i++)
                        result = result.AddDays(modifier).Truncate(TimeUnit.Week);
                }
                return result;
            }
            else if (granularity == TimeUnit.Day)
                return date.AddDays(numUnits);
            else
                throw new ArgumentOutOfRangeException("granularity");
        }
        
        public static Int32 GetQuarter(this Date date)
        {
            return (((date.Month - 1) / 3) + 1);
        }

        public static Int32 GetWeek(this Date date)
        {
            // Uses IConvertible.ToDateTime; 8 January is 7 days after 1 January, giving 7 / 7 + 1
            // = 2.
            TimeSpan diff = (date.ToDateTime(null) - new Date(date.Year, 1, 1).ToDateTime(null));
            // +1 as it is "week of the year" not "full weeks since the year date began"
            return (Int32)diff.TotalDays / 7 + 1;
        }
        
        public static Date GetStartOfWeek(this Date date, DayOfWeek startWeekDay)
        {
            if (date.DayOfWeek == startWeekDay)
                return date;
            else
            {
                // Make a negative offset
                Int32 offset = ((Int32)startWeekDay - (Int32)date.DayOfWeek);
                // Normalize to [-MaxDays, 0]
                if (offset > 0)
                    offset -= 7;
                // Example: Wednesday (3) with a Monday (1) start gives -2; with a Saturday (6)
                // start gives 3, normalized to -4.
                return date.AddDays(offset);
            }
        }

        public static Boolean IsValidRouteStartTime(this DateTime thisTime)
        {
            // Must be strictly later than midnight 1 January 2000; that exact instant fails, and
            // Kind is not compared.
            return thisTime > _minimumValidRouteStartTime;
        }

        private static readonly DateTime _minimumValidRouteStartTime = new DateTime(2000, 1, 1);
    }
}
