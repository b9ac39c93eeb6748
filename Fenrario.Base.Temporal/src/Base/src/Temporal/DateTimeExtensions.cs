/*
 * Extension helpers for DateTime: time-zone conversion handed to WorldTimeZone, conversion from
 * Unix seconds, rounding to a span, replacing the date or time part, and tolerance comparison. The
 * methods are independent; the rounding and replace methods build new DateTime values from parts,
 * so their results have Kind Unspecified.
 */
using System;
using Fenrario.Base.TimeZone;

namespace Fenrario.Base.Temporal
{
    public static class DateTimeExtensions
    {
        public static DateTime FromUniversalTime(this DateTime _this, WorldTimeZone toTimeZone)
        {
            return toTimeZone.FromUniversalTime(_this);
        }

        public static DateTime ToUniversalTime(this DateTime _this, WorldTimeZone fromTimeZone)
        {
            return fromTimeZone.ToUniversalTime(_this);
        }

        public static DateTime FromUnixEpochSeconds(DateTime _this, UInt32 secondsSinceUnixEpochStart)
        {
            // The result is UTC; a UInt32 count cannot express times before 1970.
            return UnixEpoch.AddSeconds(secondsSinceUnixEpochStart);
        }

        public static DateTime Round(this DateTime date, TimeSpan span)
        {
            // Adds half a span before integer division so halves round up: with a 1-minute span,
            // 12:34:30 becomes 12:35 and 12:34:29 becomes 12:34; a zero span throws
            // DivideByZeroException.
            var ticks = (date.Ticks + (span.Ticks / 2)) / span.Ticks;
            return new DateTime(ticks * span.Ticks);
        }

        public static DateTime RoundToNearestMinute(this DateTime date)
        {
            return date.Round(TimeSpan.FromMinutes(1));
        }

        public static DateTime RoundToNearestSecond(this DateTime date)
        {
            return date.Round(TimeSpan.FromSeconds(1));
        }

        public static DateTime RoundDown(this DateTime self, TimeSpan span)
        {
            var ticks = self - DateTime.MinValue;
            // Works in floating-point milliseconds from DateTime.MinValue; with a 15-minute span
            // 10:07 rounds down to 10:00 and RoundUp gives 10:15, while an exact multiple is
            // unchanged.
            var delta = TimeSpan.FromMilliseconds(span.TotalMilliseconds*Math.Floor(ticks.TotalMilliseconds/span.TotalMilliseconds));
            return DateTime.MinValue + delta;
        }

        public static DateTime RoundUp(this DateTime self, TimeSpan span)
        {
            var ticks = self - DateTime.MinValue;
            var delta = TimeSpan.FromMilliseconds(span.TotalMilliseconds*Math.Ceiling(ticks.TotalMilliseconds/span.TotalMilliseconds));
            return DateTime.MinValue + delta;
        }

        public static DateTime SetTime(this DateTime self, TimeOfDay time)
        {
            // Sub-millisecond ticks of both inputs are lost.
            return new DateTime(self.Year, self.Month, self.Day, time.Hour, time.Minute, time.Second, time.Millisecond);
        }

        public static DateTime SetDate(this DateTime self, Date date)
        {
            return new DateTime(date.Year, date.Month, date.Day, self.Hour, self.Minute, self.Second, self.Millisecond);
        }

        public static Boolean IsWithinTolerance(this DateTime lhs, DateTime rhs, TimeSpan tolerance )
        {
            // Uses the absolute difference, so argument order does not matter and a difference
            // exactly equal to tolerance passes.
            return (lhs - rhs).Duration() <= tolerance;
        }

        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
