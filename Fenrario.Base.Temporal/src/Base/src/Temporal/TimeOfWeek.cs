/*
 * A point in a repeating week stored as milliseconds since Sunday 00:00. The day is the count
 * divided by one day's length, and the clock time is the remainder. It converts from DateTime by
 * weekday and clock, pairs with TimeOfDay through its constructor and TimeOfDay property, and
 * wraps arithmetic around the week. -1 marks the invalid value, and unlike TimeOfDay the int
 * constructor does not range-check. SoonestDateTime maps the value back onto the calendar as the
 * next matching local moment.
 */
using System;
using System.Diagnostics;

namespace Fenrario.Base.Temporal
{
    [DebuggerDisplay("{DayOfWeek},{Hour}:{Minute}:{Second}.{Millisecond}")]
    public struct TimeOfWeek : IEquatable<TimeOfWeek>, IComparable<TimeOfWeek>
    {
        private readonly int _elapsedMilliseconds;
        private static TimeOfWeek _invalidWeekTime = new TimeOfWeek(-1);

        public TimeOfWeek(DateTime dateTime)
        {
            this = (TimeOfWeek)dateTime;
        }

        public TimeOfWeek(TimeOfDay timeOfDay, DayOfWeek dayOfWeek)
        {
            // The day offset follows DayOfWeek numbering. Example: Monday 08:00 is 86,400,000 +
            // 28,800,000 = 115,200,000.
            _elapsedMilliseconds = TimeConstants.MillisecondsPerDay*(int)dayOfWeek + timeOfDay.ElapsedMilliseconds;
        }

        public TimeOfWeek(int elapsedMilliseconds)
        {
            // Stores the count as given, with no range check.
            _elapsedMilliseconds = elapsedMilliseconds;
        }

        public TimeOfWeek AddMilliseconds(int value)
        {
            int newTime = _elapsedMilliseconds + value;
            // Wraps into one week. Example: Saturday 23:00 plus 2 hours passes the week's end and
            // becomes Sunday 01:00.
            if (newTime >= TimeConstants.MillisecondsPerWeek)
            {
                do
                {
                    newTime -= TimeConstants.MillisecondsPerWeek;
                } while (newTime >= TimeConstants.MillisecondsPerWeek);
            }
            else if (newTime < 0)
            {
                do
                {
                    newTime += TimeConstants.MillisecondsPerWeek;
                } while (newTime < 0);
            }
            return new TimeOfWeek(newTime);
        }

        public static TimeOfWeek Parse(string timeOfWeekString)
        {
            // DateTime.Parse uses the current culture, and the conversion keeps the parsed date's
            // weekday and clock time.
            return DateTime.Parse(timeOfWeekString);
        }

        public static implicit operator TimeOfWeek(DateTime dateTime)
        {
            return new TimeOfWeek(TimeConstants.MillisecondsPerDay * (int) dateTime.DayOfWeek +
                TimeConstants.MillisecondsPerHour * dateTime.Hour +
                TimeConstants.MillisecondsPerMinute * dateTime.Minute +
                TimeConstants.MillisecondsPerSecond*dateTime.Second +
                dateTime.Millisecond);
        }

        public static TimeSpan operator -(TimeOfWeek endTime, TimeOfWeek startTime)
        {
            // Forward distance with wrap past the week's end. Example: Saturday 22:00 to Sunday
            // 02:00 is negative until a week is added, which gives 4 hours.
            var totalTime = endTime._elapsedMilliseconds - startTime._elapsedMilliseconds;
            if (totalTime < 0)
                totalTime += TimeConstants.MillisecondsPerWeek;
            return TimeSpan.FromMilliseconds(totalTime);
        }

        public static bool operator ==(TimeOfWeek weekTime1, TimeOfWeek weekTime2)
        {
            return weekTime1.Equals(weekTime2);
        }

        public static bool operator !=(TimeOfWeek weekTime1, TimeOfWeek weekTime2)
        {
            return !weekTime1.Equals(weekTime2);
        }

        public static bool operator >(TimeOfWeek weekTime1, TimeOfWeek weekTime2)
        {
            return weekTime1._elapsedMilliseconds > weekTime2._elapsedMilliseconds;
        }

        public static bool operator >=(TimeOfWeek weekTime1, TimeOfWeek weekTime2)
        {
            return weekTime1._elapsedMilliseconds >= weekTime2._elapsedMilliseconds;
        }

        public static bool operator <(TimeOfWeek weekTime1, TimeOfWeek weekTime2)
        {
            return weekTime1._elapsedMilliseconds < weekTime2._elapsedMilliseconds;
        }

        public static bool operator <=(TimeOfWeek weekTime1, TimeOfWeek weekTime2)
        {
            return weekTime1._elapsedMilliseconds <= weekTime2._elapsedMilliseconds;
        }

        public bool IsValid
        {
            get { return this != _invalidWeekTime; }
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
            // The modulo removes whole days, so Hour stays within 0 to 23.
            get { return _elapsedMilliseconds/TimeConstants.MillisecondsPerHour%TimeConstants.HoursPerDay; }
        }

        public TimeOfDay TimeOfDay
        {
            // The remainder after whole days is the time within the day.
            get { return new TimeOfDay(_elapsedMilliseconds%TimeConstants.MillisecondsPerDay); }
        }

        public DayOfWeek DayOfWeek
        {
            get { return (DayOfWeek) (_elapsedMilliseconds/TimeConstants.MillisecondsPerDay); }
        }

        public int ElapsedMilliseconds
        {
            get { return _elapsedMilliseconds; }
        }

        public static TimeOfWeek InvalidWeekTime
        {
            get { return _invalidWeekTime; }
        }

        public DateTime SoonestDateTime
        {
            get
            {
                // Builds today's local date at this clock time, then moves forward by the weekday
                // gap; adding 7 keeps the remainder non-negative, since C# % keeps the dividend's
                // sign.
                var today = DateTime.Now;
                var date = new DateTime(today.Year, today.Month, today.Day, Hour, Minute, Second, Millisecond);
                var daysDiff = ((int)DayOfWeek - (int)today.DayOfWeek + 7) % 7;
                // A matching weekday whose time has already passed today rolls to next week.
                // Example: at Wednesday 10:00, a Wednesday 09:00 value gives 7 days, and a Monday
                // value gives (1 - 3 + 7) % 7 = 5 days.
                if (daysDiff == 0 && date < today)
                    daysDiff = 7;
                return date.AddDays(daysDiff);
            }
        }

        public bool Equals(TimeOfWeek weekTime)
        {
            return _elapsedMilliseconds == weekTime._elapsedMilliseconds;
        }

        public override bool Equals(object weekTime)
        {
            return (weekTime != null) && weekTime is TimeOfWeek && Equals((TimeOfWeek) weekTime);
        }

        public override int GetHashCode()
        {
            return _elapsedMilliseconds;
        }

        public int CompareTo(TimeOfWeek otherTimeOfWeek)
        {
            return _elapsedMilliseconds.CompareTo(otherTimeOfWeek._elapsedMilliseconds);
        }
    }
}
