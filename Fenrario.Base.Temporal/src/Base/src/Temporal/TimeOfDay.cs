/*
 * A time within one day stored as milliseconds since midnight, valid from 0 up to one day's worth,
 * with -1 reserved as the invalid marker behind IsValid and InvalidDayTime. Constructors and
 * implicit conversions from DateTime and TimeOfWeek keep only the clock part. Arithmetic wraps
 * around midnight, and equality, ordering and hashing all use the raw millisecond count.
 * Formatting borrows DateTime by placing the time on 1 January of year 1 and formatting with the
 * invariant culture.
 */
using System;
using System.Globalization;

namespace Fenrario.Base.Temporal
{
    [Serializable]
    public struct TimeOfDay : IEquatable<TimeOfDay>, IComparable<TimeOfDay>
    {
        /// <summary>
        /// Ranges from -1 to one day minus 1 ms; a default-initialised struct holds 0, which is
        /// midnight, not the invalid value.
        /// </summary>
        private readonly int _elapsedMilliseconds;
        private static readonly TimeOfDay _invalidDayTime = new TimeOfDay(-1);
        private static readonly TimeOfDay _midnight = new TimeOfDay(0);
        private const int _invalidElapsedMilliseconds = -1;

        public TimeOfDay(DateTime dateTime)
        {
            this = (TimeOfDay)dateTime;
        }

        public TimeOfDay(TimeOfWeek timeOfWeek)
        {
            this = (TimeOfDay)timeOfWeek;
        }

        public TimeOfDay(int elapsedMilliseconds)
        {
            // Accepts -1 so the invalid sentinel can be built here; anything lower, or a full day
            // or more, throws.
            if (elapsedMilliseconds < _invalidElapsedMilliseconds || elapsedMilliseconds >= TimeConstants.MillisecondsPerDay)
                throw new ArgumentOutOfRangeException("elapsedMilliseconds");
            _elapsedMilliseconds = elapsedMilliseconds;
        }

        public TimeOfDay(int hour, int minute, int second = 0)
        {
            if (hour < 0 || hour >= TimeConstants.HoursPerDay)
                throw new ArgumentOutOfRangeException("hour");
            if (minute < 0 || minute >= TimeConstants.MinutesPerHour)
                throw new ArgumentOutOfRangeException("minute");
            if (second < 0 || second >= TimeConstants.SecondsPerMinute)
                throw new ArgumentOutOfRangeException("second");

            _elapsedMilliseconds = TimeConstants.MillisecondsPerHour * hour + TimeConstants.MillisecondsPerMinute * minute +
                                   TimeConstants.MillisecondsPerSecond * second; 
        }

        /// <summary>
        /// Convert.ToDateTime parses with the current culture, and the DateTime conversion then
        /// drops the date part.
        /// </summary>
        public TimeOfDay(string time) : this(Convert.ToDateTime(time))
        {
        }

        /// <summary>
        /// TotalMilliseconds is truncated to whole milliseconds, and spans of a day or more throw
        /// rather than wrap; Add is the wrapping path.
        /// </summary>
        public TimeOfDay(TimeSpan value) : this((int) value.TotalMilliseconds)
        {
        }

        public TimeOfDay Add(TimeSpan timeSpan)
        {
            return AddMilliseconds((int)timeSpan.TotalMilliseconds);
        }

        public TimeOfDay AddMilliseconds(int value)
        {
            int newTime = _elapsedMilliseconds + value;
            // Folds the sum back into one day in either direction. Example: 23:00 (82,800,000)
            // plus 2 hours (7,200,000) is 90,000,000; taking off 86,400,000 gives 3,600,000, which
            // is 01:00.
            if (newTime >= TimeConstants.MillisecondsPerDay)
            {
                do
                {
                    newTime -= TimeConstants.MillisecondsPerDay;
                } while (newTime >= TimeConstants.MillisecondsPerDay);
            }
            else if (newTime < 0)
            {
                do
                {
                    newTime += TimeConstants.MillisecondsPerDay;
                } while (newTime < 0);
            }
            return new TimeOfDay(newTime);
        }

        public static TimeOfDay Parse(string timeOfDayString, string mask = null)
        {
            // With a mask the text must match exactly under the invariant culture; without one,
            // DateTime.Parse uses the current culture. Either way the implicit conversion keeps
            // only the time of day.
            return mask != null
                ? DateTime.ParseExact(timeOfDayString, mask, CultureInfo.InvariantCulture)
                : DateTime.Parse(timeOfDayString);
        }

        public string ToString(bool includeMilliseconds)
        {
            // The carrier DateTime holds only whole milliseconds, so the last four of the seven
            // fraction digits always print as zeros.
            string format = includeMilliseconds
                ? ("HH:mm:ss" + ".fffffff")
                : "HH:mm:ss";
            return ToString(format);
        }

        public string ToString(string customFormat)
        {
            if (!IsValid)
                return string.Empty;
            // The invalid value returns early because its -1 components cannot form a DateTime;
            // the year-1 date exists only to reuse DateTime formatting.
            var fakeDate = new DateTime(1, 1, 1, Hour, Minute, Second, Millisecond, DateTimeKind.Unspecified);
            return fakeDate.ToString(customFormat, DateTimeFormatInfo.InvariantInfo);
        }

        public string ToString(bool use12HourFormat, bool showMinutesWhenZero, bool showSecondsWhenZero,
            bool includeAmPmDesignator)
        {
            if (!IsValid)
                return string.Empty;
            // Example: 14:05:00 with 12-hour format, zero minutes and seconds hidden, and the
            // designator on builds "h:mm tt" and prints "2:05 PM"; minutes stay because they are
            // nonzero.
            var format = use12HourFormat
                ? "h"
                : "H";
            if (showMinutesWhenZero || Minute != 0)
                format += ":mm";
            if (showSecondsWhenZero || Second != 0)
                format += ":ss";
            if (includeAmPmDesignator)
                format += " tt";
            var fakeDate = new DateTime(1, 1, 1, Hour, Minute, Second, Millisecond, DateTimeKind.Unspecified);
            return fakeDate.ToString(format, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// An invalid value converts to TimeSpan.Zero, since integer division truncates each
        /// component of -1 ms to 0.
        /// </summary>
        public static implicit operator TimeSpan(TimeOfDay dayTime)
        {
            // skip milliseconds
            return new TimeSpan(dayTime.Hour, dayTime.Minute, dayTime.Second);
        }

        /// <summary>
        /// Keeps only the clock part; the date and Kind of dateTime are dropped.
        /// </summary>
        public static implicit operator TimeOfDay(DateTime dateTime)
        {
            return new TimeOfDay(TimeConstants.MillisecondsPerHour * dateTime.Hour +
                                 TimeConstants.MillisecondsPerMinute * dateTime.Minute +
                                 TimeConstants.MillisecondsPerSecond * dateTime.Second +
                                 dateTime.Millisecond);
        }

        /// <summary>
        /// Drops the day of week and keeps the time within that day.
        /// </summary>
        public static implicit operator TimeOfDay(TimeOfWeek weekTime)
        {
            return new TimeOfDay(TimeConstants.MillisecondsPerHour * weekTime.Hour +
                                 TimeConstants.MillisecondsPerMinute * weekTime.Minute +
                                 TimeConstants.MillisecondsPerSecond * weekTime.Second +
                                 weekTime.Millisecond);
        }

        public static TimeSpan operator -(TimeOfDay endTime, TimeOfDay startTime)
        {
            // Measures forward from startTime to endTime, wrapping past midnight. Example: 23:00
            // to 01:00 is -79,200,000 ms, and adding one day gives 2 hours. Equal times give zero,
            // never a full day.
            var totalTime = endTime._elapsedMilliseconds - startTime._elapsedMilliseconds;
            if (totalTime < 0)
                totalTime += TimeConstants.MillisecondsPerDay;
            return TimeSpan.FromMilliseconds(totalTime);
        }

        public static bool operator ==(TimeOfDay dayTime1, TimeOfDay dayTime2)
        {
            return dayTime1.Equals(dayTime2);
        }

        public static bool operator !=(TimeOfDay dayTime1, TimeOfDay dayTime2)
        {
            return !dayTime1.Equals(dayTime2);
        }

        /// <summary>
        /// Ordering compares raw counts, so the invalid value sorts before midnight.
        /// </summary>
        public static bool operator >(TimeOfDay dayTime1, TimeOfDay dayTime2)
        {
            return dayTime1._elapsedMilliseconds > dayTime2._elapsedMilliseconds;
        }

        public static bool operator >=(TimeOfDay dayTime1, TimeOfDay dayTime2)
        {
            return dayTime1._elapsedMilliseconds >= dayTime2._elapsedMilliseconds;
        }

        public static bool operator <(TimeOfDay dayTime1, TimeOfDay dayTime2)
        {
            return dayTime1._elapsedMilliseconds < dayTime2._elapsedMilliseconds;
        }

        public static bool operator <=(TimeOfDay dayTime1, TimeOfDay dayTime2)
        {
            return dayTime1._elapsedMilliseconds <= dayTime2._elapsedMilliseconds;
        }

        public bool IsValid
        {
            get { return this != _invalidDayTime; }
        }

        public int Millisecond
        {
            get { return _elapsedMilliseconds%TimeConstants.MillisecondsPerSecond; }
        }

        public int Second
        {
            get { return _elapsedMilliseconds/TimeConstants.MillisecondsPerSecond%TimeConstants.SecondsPerMinute; }
        }

        public int Minute
        {
            get { return _elapsedMilliseconds/TimeConstants.MillisecondsPerMinute%TimeConstants.MinutesPerHour; }
        }

        public int Hour
        {
            get { return _elapsedMilliseconds/TimeConstants.MillisecondsPerHour%TimeConstants.HoursPerDay; }
        }

        public int ElapsedMilliseconds
        {
            get { return _elapsedMilliseconds; }
        }

        public DateTime Today
        {
            get
            {
                // Combines today's local date with this time, dropping milliseconds.
                var now = DateTime.Now;
                return new DateTime(now.Year, now.Month, now.Day, Hour, Minute, Second);
            }
        }

        public static TimeOfDay InvalidDayTime
        {
            get { return _invalidDayTime; }
        }

        public static TimeOfDay Midnight => _midnight;

        public bool Equals(TimeOfDay dayTime)
        {
            return _elapsedMilliseconds == dayTime._elapsedMilliseconds;
        }

        public override bool Equals(object dayTime)
        {
            return dayTime is TimeOfDay && Equals((TimeOfDay) dayTime);
        }

        public int CompareTo(TimeOfDay otherTimeOfDay)
        {
            return _elapsedMilliseconds.CompareTo(otherTimeOfDay._elapsedMilliseconds);
        }

        public override int GetHashCode()
        {
            return _elapsedMilliseconds;
        }

        public override string ToString()
        {
            // The default text includes the fraction, for example 09:30:00.0000000.
            return ToString(true);
        }
    }
}
