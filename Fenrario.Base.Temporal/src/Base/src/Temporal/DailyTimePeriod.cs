/*
 * Models a time-of-day window that recurs on each day in a DayOfWeekFlags set, held in two
 * readonly fields: the flags and a TimePeriod. A window whose EndTime is not after its StartTime
 * is read as running past midnight, so its after-midnight part belongs to the day before the one
 * being tested; every day-aware Spans, SpansOnAnyDay and the containment check branch on this
 * rule. Intersects builds on SpansOnAnyDay, and GetWeeklyTimePeriods expands the window into one
 * WeeklyTimePeriod per flagged day. Equality, hashing and ordering use both the flags and the time
 * window.
 */
using System;
using System.Collections.Generic;
using Fenrario.Base.Persistence;

namespace Fenrario.Base.Temporal
{
    /// <summary>
    ///     Represents a <see cref="TimePeriod" /> that repeats daily on one or more days of the week.
    /// </summary>
    [Serializable]
    public class DailyTimePeriod : ITimePeriod, IEquatable<DailyTimePeriod>, IComparable<DailyTimePeriod>
    {
        public DailyTimePeriod(DayOfWeekFlags daysOfWeek, TimeOfDay startTime, TimeOfDay endTime)
        {
            _daysOfWeek = daysOfWeek;
            _timePeriod = new TimePeriod(startTime, endTime);
        }

        public DailyTimePeriod(DayOfWeekFlags daysOfWeek, TimeOfDay startTime, TimeSpan duration)
        {
            _daysOfWeek = daysOfWeek;
            _timePeriod = new TimePeriod(startTime, startTime.Add(duration));
        }
        
        /// <summary>
        /// Builds a new TimePeriod from the source's start and end instead of sharing the source's
        /// instance.
        /// </summary>
        public DailyTimePeriod(DailyTimePeriod dailyTimePeriod)
        {
            _daysOfWeek = dailyTimePeriod.DaysOfWeek;
            _timePeriod = new TimePeriod(dailyTimePeriod.StartTime, dailyTimePeriod.EndTime);
        }

        /// <summary>
        /// For serialization purposes only
        /// </summary>
        protected DailyTimePeriod() {}

        public Boolean Spans(TimeOfWeek timeOfWeek)
        {
            return Spans(timeOfWeek.TimeOfDay, timeOfWeek.DayOfWeek);
        }

        public Boolean Spans(TimeOfDay timeOfDay)
        {
            // Checks the time of day only; the day flags play no part.
            return _timePeriod.Spans(timeOfDay);
        }

        public Boolean Spans(TimeOfDay timeOfDay, DayOfWeek dayOfWeek)
        {
            // Example: a Monday-only 22:00–02:00 window matches 23:00 Monday through the first
            // test and 01:00 Tuesday because Tuesday's previous day is Monday, but not 01:00
            // Monday, which checks Sunday. When EndTime equals StartTime the window covers the
            // full 24 hours from StartTime.
            if (this.EndTime <= this.StartTime)
            {
                if (timeOfDay >= this.StartTime)
                    return _daysOfWeek.IsSet(dayOfWeek);

                if (timeOfDay < this.EndTime)
                    return _daysOfWeek.IsSet(dayOfWeek.PreviousDay());
            }
            else
            {
                if (timeOfDay >= this.StartTime && timeOfDay < this.EndTime)
                    return _daysOfWeek.IsSet(dayOfWeek);
            }
            return false;
        }

        public Boolean SpansOnAnyDay(TimeOfDay timeOfDay, DayOfWeekFlags daysOfWeek)
        {
            // Same rule as Spans(TimeOfDay, DayOfWeek), but true when the window is flagged on any
            // of the given days; for the after-midnight part the queried set is shifted with
            // PreviousDays before HasAny.
            if (this.EndTime <= this.StartTime)
            {
                if (timeOfDay >= this.StartTime)
                    return _daysOfWeek.HasAny(daysOfWeek);

                if (timeOfDay < this.EndTime)
                    return _daysOfWeek.HasAny(daysOfWeek.PreviousDays());
            }
            else
            {
                if (timeOfDay >= this.StartTime && timeOfDay < this.EndTime)
                    return _daysOfWeek.HasAny(daysOfWeek);
            }
            return false;
        }

        public Boolean Spans(DailyTimePeriod dailyTimePeriod)
        {
            // Containment: true only when the other window lies wholly inside this one on all of
            // its days. With this window wrapping, the other either starts at or after StartTime
            // (and, if it wraps too, must end by EndTime), or lies wholly in the after-midnight
            // part, where its days are shifted by PreviousDays before HasAll; a wrapping other
            // that ends after this EndTime falls through to false.
            if (this.EndTime <= this.StartTime)
            {
                //try fitting the  dailyTimePeriod  into  the  part  of  this  timeperiod,  before  midnight
                if (dailyTimePeriod.StartTime >= this.StartTime)
                {
                    if (dailyTimePeriod.EndTime <= dailyTimePeriod.StartTime)
                    {
                        //datetimePeriod covers entire portion of this collection element
                        if (dailyTimePeriod.EndTime <= this.EndTime)
                            return _daysOfWeek.HasAll(dailyTimePeriod._daysOfWeek);
                    }
                    else
                        return _daysOfWeek.HasAll(dailyTimePeriod._daysOfWeek);
                }
                else
                {
                    //try fitting the  dailyTimePeriod  into  the  part  of  this  collection  element,  after  midnight
                    if (dailyTimePeriod.StartTime < dailyTimePeriod.EndTime && dailyTimePeriod.StartTime < this.EndTime && dailyTimePeriod.EndTime <= this.EndTime)
                        return _daysOfWeek.HasAll(dailyTimePeriod._daysOfWeek.PreviousDays());
                }
            }
            else
            {
                // A non-wrapping window can only contain a non-wrapping one that starts and ends
                // within it.
                if (dailyTimePeriod.StartTime < dailyTimePeriod.EndTime && dailyTimePeriod.StartTime >= this.StartTime && dailyTimePeriod.EndTime <= this.EndTime)
                    return _daysOfWeek.HasAll(dailyTimePeriod._daysOfWeek);
            }
            return false;
        }

        public Boolean Intersects(DailyTimePeriod dailyTimePeriod)
        {
            // True when either window's start falls inside the other on one of the starting
            // window's days; Monday 08:00–10:00 and Monday 09:00–11:00 intersect because 09:00
            // lies in the first.
            return SpansOnAnyDay(dailyTimePeriod.StartTime, dailyTimePeriod.DaysOfWeek) || dailyTimePeriod.SpansOnAnyDay(this.StartTime, this.DaysOfWeek);
        }

        public Boolean Intersects(TimePeriod timePeriod)
        {
            // Ignores the day flags and compares the time windows alone.
            return _timePeriod.Intersects(timePeriod);
        }

        /// <summary>
        /// Gets the expanded <see cref="WeeklyTimePeriod"/>s for all <see cref="DayOfWeekFlags"/> set in this <see cref="DailyTimePeriod"/>
        /// </summary>
        public IEnumerable<WeeklyTimePeriod> GetWeeklyTimePeriods()
        {
            // Lazily yields one period per flagged day; a wrapping window ends on the next day, so
            // Friday 22:00–02:00 gives Friday 22:00 to Saturday 02:00.
            foreach (DayOfWeek dayOfWeek in _daysOfWeek.GetDays())
            {
                yield return new WeeklyTimePeriod(
                    new TimeOfWeek(_timePeriod.StartTime, dayOfWeek),
                    new TimeOfWeek(_timePeriod.EndTime, _timePeriod.EndTime <= _timePeriod.StartTime
                                       ? dayOfWeek.NextDay()
                                       : dayOfWeek));
            }
        }

        public DayOfWeekFlags DaysOfWeek
        {
            get { return _daysOfWeek; }
        }

        #region ITimePeriod Members

        /// <summary>
        /// The alias strings give the nested field paths inside _timePeriod behind these read-only
        /// properties.
        /// </summary>
        [PersistenceMappingAlias("_timePeriod._startTime")]
        public TimeOfDay StartTime
        {
            get { return _timePeriod.StartTime; }
        }

        [PersistenceMappingAlias("_timePeriod._endTime")]
        public TimeOfDay EndTime
        {
            get { return _timePeriod.EndTime; }
        }

        public Boolean SpansMidnight
        {
            get { return _timePeriod.SpansMidnight; }
        }

        public Boolean Spans(DateTime dateTime)
        {
            // Uses the DateTime's own DayOfWeek and time of day, with no time-zone conversion.
            return Spans((TimeOfDay)dateTime, dateTime.DayOfWeek);
        }

        public TimeSpan TimeSpan
        {
            get { return _timePeriod.TimeSpan; }
        }

        #endregion

        #region IEquatable<DailyTimePeriod> Members

        public Boolean Equals(DailyTimePeriod other)
        {
            // Null never equals; otherwise both the flags and the time window must match.
            return other != null && DaysOfWeek.Equals(other.DaysOfWeek) && _timePeriod.Equals(other._timePeriod);
        }

        #endregion

        public override Boolean Equals(object obj)
        {
            return Equals(obj as DailyTimePeriod);
        }

        #region IComparable<DailyTimePeriod> Members

        public Int32 CompareTo(DailyTimePeriod otherTimePeriod)
        {
            // Orders by the flags' underlying numeric value, then by start time, then by duration;
            // otherTimePeriod must be non-null.
            var compareResult = DaysOfWeek.CompareTo(otherTimePeriod.DaysOfWeek);
            if (compareResult != 0)
                return compareResult;

            compareResult = StartTime.CompareTo(otherTimePeriod.StartTime);
            if (compareResult != 0)
                return compareResult;

            return TimeSpan.CompareTo(otherTimePeriod.TimeSpan);
        }

        #endregion

        public override Int32 GetHashCode()
        {
            // Combines the same two parts that Equals compares, so equal instances hash alike.
            return DaysOfWeek.GetHashCode() ^ _timePeriod.GetHashCode();
        }

        public override String ToString()
        {
            return $"{_timePeriod} ({_daysOfWeek})";
        }

        /// <summary>
        /// Days on which the window starts; the after-midnight part of a wrapping window falls on
        /// the following day.
        /// </summary>
        private readonly DayOfWeekFlags _daysOfWeek;
        private readonly TimePeriod _timePeriod;
    }
}
