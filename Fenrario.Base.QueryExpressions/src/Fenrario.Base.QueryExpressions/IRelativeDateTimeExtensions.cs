/*
 * Turns a relative offset into a concrete DateTime. It reads the current time in the source's
 * zone, truncates it to the start of the chosen unit, and shifts it by Value units. If
 * ConvertToUtc is set, it passes the result and the same zone to ToUniversalTime.
 */
using System;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;

namespace Fenrario.Base.QueryExpressions
{
    public static class IRelativeDateTimeExtensions
    {
        public static DateTime ToDateTime(this IRelativeDateTime source)
        {
            var now = source.TimeZone.CurrentTime();
            DateTime dt;
            switch (source.Unit)
            {
                case TimeUnit.Minute:
                    // Seconds and smaller parts are dropped, so Value counts whole minutes from
                    // the start of the current minute.
                    dt = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
                    dt = dt.AddMinutes(source.Value);
                    break;
                case TimeUnit.Hour:
                    dt = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
                    dt = dt.AddHours(source.Value);
                    break;
                case TimeUnit.Day:
                    dt = now.Date.AddDays(source.Value);
                    break;
                case TimeUnit.Week:
                    int days = 7 * source.Value;
                    // Moves back to Monday: Sunday goes back 6 days and other days go back
                    // DayOfWeek-1 days. For example, Wednesday with Value 1 gives 7-2=5, which is
                    // next week's Monday.
                    days -= now.DayOfWeek == DayOfWeek.Sunday ? 6 : ((int)now.DayOfWeek) - 1;
                    dt = now.Date.AddDays(days);
                    break;
                case TimeUnit.Month:
                    dt = new DateTime(now.Year, now.Month, 1);
                    dt = dt.AddMonths(source.Value);
                    break;
                case TimeUnit.Quarter:
                    // Finds the quarter's first month: May gives 5-(4%3)=4, which is April.
                    var month = now.Month - ((now.Month - 1) % 3);
                    dt = new DateTime(now.Year, month, 1);
                    dt = dt.AddMonths(source.Value * 3);
                    break;
                case TimeUnit.Year:
                    dt = new DateTime(now.Year, 1, 1);
                    dt = dt.AddYears(source.Value);
                    break;
                case TimeUnit.Forever:
                    // Zero or negative values give MinValue; only positive values give MaxValue.
                    dt = source.Value > 0 ? DateTime.MaxValue : DateTime.MinValue;
                    break;
                default:
                    throw new InvalidOperationException("Unexpected TimeUnit '" + source.Unit.ToString() + "'.");
            }
            if (source.ConvertToUtc)
            {
                return dt.ToUniversalTime(source.TimeZone);
            }
            return dt;
        }
    }
}
