/*
 * A daily time range from a start TimeOfDay to an end TimeOfDay that includes the start and
 * excludes the end. An end at or before the start means the range wraps past midnight, and equal
 * ends mean a full day. Spans, Intersects and OverlapPeriod test and intersect ranges under that
 * rule. PeriodNotOverlappedBy subtracts one range from another, which lets
 * TimePeriodListExtensions build the uncovered parts of a day. Equality uses both ends, while
 * ordering uses the start and then the length.
 */
using System;
using System.Collections.Generic;

namespace Fenrario.Base.Temporal
{
	[Serializable]
	public class TimePeriod : ITimePeriod, IEquatable<TimePeriod>, IComparable<TimePeriod>, IComparable<DateTime>
	{
		/// <summary>
		/// Never reordered: keeping end before start is what marks a range that crosses midnight.
		/// </summary>
		private readonly TimeOfDay _startTime;
		private readonly TimeOfDay _endTime;

		public TimePeriod(TimeOfDay startTime, TimeOfDay endTime)
		{
			_startTime = startTime;
			_endTime = endTime;
		}

		public TimePeriod(TimeOfDay startTime, TimeSpan duration)
		{
			_startTime = startTime;
			_endTime = _startTime.Add(duration);
		}

		protected TimePeriod()
		{
			// for serialization
		}

		/// <summary>
		/// The shared part begins at whichever start lies inside the other range and ends at this
		/// range's end or the other's end, whichever is contained. For example, 09:00–17:00 with
		/// 12:00–20:00 spans 12:00 but not 20:00, so the result is 12:00–17:00. Null means no time
		/// is shared.
		/// </summary>
		public TimePeriod OverlapPeriod(TimePeriod otherPeriod)
		{
			// check to see if any actual time belongs to both periods
			if (Spans(otherPeriod.StartTime))
			{
				if (Spans(otherPeriod.EndTime))
				{
					return new TimePeriod(otherPeriod.StartTime, otherPeriod.EndTime);
				}
				return new TimePeriod(otherPeriod.StartTime, EndTime);
			}

			if (otherPeriod.Spans(StartTime))
			{
				if (otherPeriod.Spans(EndTime))
				{
					return new TimePeriod(StartTime, EndTime);
				}
				return new TimePeriod(StartTime, otherPeriod.EndTime);
			}
			// no actual time is spanned by both.
			return null;
		}

		/// <summary>
		/// Swapping the ends gives the complement under the half-open rule, so 09:00–17:00 becomes
		/// the wrapping 17:00–09:00. A full-day range with equal ends stays unchanged.
		/// </summary>
		public TimePeriod InversePeriod()
		{
			return new TimePeriod(EndTime, StartTime);
		}

		/// <summary>
		/// Lazily yields zero, one or two pieces of this range that the overlap does not cover;
		/// GetInverseTimePeriods chains calls to this method for each period in a list.
		/// </summary>
		public IEnumerable<TimePeriod> PeriodNotOverlappedBy(TimePeriod overlapTimePeriod)
		{
			// a zero length period intersects no period
			if (overlapTimePeriod._startTime == overlapTimePeriod._endTime)
			{
				yield break;
			}

			// if we have a zero length time period
			// we have one inverted interval
			if (_startTime == _endTime)
			{
				yield return overlapTimePeriod.InversePeriod();
				yield break;
			}

			// my time period wraps around midnight
			if (_endTime <= _startTime)
			{
				// the overlapping time period wraps around midnight as well
				if (overlapTimePeriod._endTime <= overlapTimePeriod._startTime)
				{
					//  zero length periods don't intersection (at the end time)
					if (overlapTimePeriod._endTime < _endTime)
					{
						// Worked case: this 22:00–06:00 minus 23:00–01:00 yields 01:00–06:00 here,
						// then 22:00–23:00 from the next check.
						TimeOfDay startAt = overlapTimePeriod._startTime < _endTime ? overlapTimePeriod._startTime : _endTime;
						yield return (new TimePeriod(overlapTimePeriod._endTime, startAt));
					}

					//  zero length periods don't intersection (at the start time)
					if (overlapTimePeriod._startTime > _startTime)
					{
						TimeOfDay endAt = overlapTimePeriod._endTime > _startTime ? overlapTimePeriod._endTime : _startTime;
						yield return (new TimePeriod(endAt, overlapTimePeriod._startTime));
					}
				}
				else // an overlapping period that does not wrap around midnight
				{
					// Worked case: this 22:00–06:00 minus 02:00–04:00 yields 22:00–02:00 here and
					// 04:00–06:00 below. With a disjoint overlap such as 10:00–12:00, both ends
					// clamp back to give the whole 22:00–06:00.
					TimeOfDay startsAt = overlapTimePeriod._endTime > _startTime ? overlapTimePeriod._endTime : _startTime;
					TimeOfDay stopsAt = overlapTimePeriod._startTime < _endTime ? overlapTimePeriod._startTime : _endTime;
					yield return (new TimePeriod(startsAt, stopsAt));

					if (overlapTimePeriod._endTime < _endTime)
					{
						yield return (new TimePeriod(overlapTimePeriod._endTime, _endTime));
					}
					else if (overlapTimePeriod._startTime > _startTime)
					{
						yield return (new TimePeriod(_startTime, overlapTimePeriod._startTime));
					}
				}
			}
				// my time period doesn't wrap around midnight
			else if (overlapTimePeriod._endTime <= overlapTimePeriod._startTime)
			{
				// Only the gap between the overlap's end and its start can survive. For example,
				// 05:00–23:00 minus 22:00–06:00 leaves 06:00–22:00, and 01:00–05:00 fails the test
				// because it is fully covered.
				if (_startTime < overlapTimePeriod._startTime && _endTime > overlapTimePeriod._endTime)
				{
					TimeOfDay beginsAt = _startTime > overlapTimePeriod._endTime ? _startTime : overlapTimePeriod._endTime;
					TimeOfDay runsUntil = _endTime < overlapTimePeriod._startTime ? _endTime : overlapTimePeriod._startTime;

					yield return (new TimePeriod(beginsAt, runsUntil));
				}
			}
			else
			{
				// Neither range wraps, so up to two pieces remain, one before the overlap and one
				// after it. For example, 09:00–17:00 minus 12:00–13:00 gives 09:00–12:00 and
				// 13:00–17:00.
				if (overlapTimePeriod._startTime > _startTime)
				{
					TimeOfDay validEndTime = overlapTimePeriod._startTime < _endTime ? overlapTimePeriod._startTime : _endTime;
					yield return (new TimePeriod(_startTime, validEndTime));
				}

				if (overlapTimePeriod._endTime < _endTime)
				{
					TimeOfDay validStartTime = overlapTimePeriod._endTime > _startTime ? overlapTimePeriod._endTime : _startTime;
					yield return (new TimePeriod(validStartTime, _endTime));
				}
			}
		}

		public bool Spans(TimeOfDay timeOfDay)
		{
			// For 22:00–06:00, both 23:00 and 05:59 are spanned, but 06:00 is not.
			return _endTime <= _startTime ? (timeOfDay < _endTime || timeOfDay >= _startTime) : (timeOfDay < _endTime && timeOfDay >= _startTime);
		}

		/// <summary>
		/// True when the whole of timePeriod lies inside this range. In the non-wrapping branch, a
		/// wrapping or equal-ended argument is never contained.
		/// </summary>
		public bool Spans(TimePeriod timePeriod)
		{
			if (_endTime <= _startTime)
			{
				// timePeriod._startTime in first part
				if (timePeriod._startTime >= _startTime)
				{
					// The argument starts in the evening part, so it fits if it stays before
					// midnight or if it wraps and ends by this range's end.
					return !(timePeriod._endTime <= timePeriod._startTime) || timePeriod._endTime <= _endTime;
				}
					// else (timePeriod._startTime in second part and ends before this's end.
				else
				{
					// The argument starts in the morning part, so it must not wrap and must lie
					// before this range's end.
					return timePeriod._startTime < timePeriod._endTime && timePeriod._startTime < _endTime && timePeriod._endTime <= _endTime;
				}
			}
			return timePeriod._startTime < timePeriod._endTime && (timePeriod._startTime >= _startTime && timePeriod._endTime <= _endTime);
		}

		public bool Intersects(TimePeriod otherPeriod)
		{
			// Two ranges share time exactly when one range's start lies in the other;
			// OverlapPeriod uses the same test before it returns null.
			return Spans(otherPeriod.StartTime) || otherPeriod.Spans(StartTime);
		}

		public override int GetHashCode()
		{
			// XOR makes the hash symmetric, so a range and its InversePeriod hash alike; Equals
			// still tells them apart.
			return _startTime.GetHashCode() ^ _endTime.GetHashCode();
		}

		public string ToString(bool use12HourFormat, bool showMinutesWhenZero, bool showSecondsWhenZero, bool includeAmPmDesignator)
		{
			return
				string.Format("{0} to {1}",
					_startTime.ToString(use12HourFormat, showMinutesWhenZero, showSecondsWhenZero, includeAmPmDesignator),
					_endTime.ToString(use12HourFormat, showMinutesWhenZero, showSecondsWhenZero, includeAmPmDesignator));
		}

		public TimeOfDay StartTime => _startTime;

		public TimeOfDay EndTime => _endTime;

		public bool SpansMidnight
		{
			// A wrapping range that ends exactly at 00:00, such as 22:00–00:00, reports false.
			get { return _endTime <= _startTime && _endTime.ElapsedMilliseconds != 0; }
		}

		public bool Spans(DateTime dateTime)
		{
			return Spans(new TimeOfDay(dateTime));
		}

		public TimeSpan TimeSpan
		{
			get
			{
				if (_startTime != _endTime)
				{
					return _endTime - _startTime;
				}
				// Equal ends stand for a full day: 86,400,000 ms × TicksPerMillisecond, computed
				// as a long.
				return new TimeSpan(TimeConstants.MillisecondsPerDay * TimeSpan.TicksPerMillisecond);
			}
		}

		#region Comparable<P> and Equality implementation

		public bool Equals(TimePeriod timePeriod)
		{
			// A null argument is never equal.
			return timePeriod != null && (_startTime == timePeriod._startTime && _endTime == timePeriod._endTime);
		}

		public override bool Equals(object timePeriod)
		{
			return timePeriod is TimePeriod && Equals((TimePeriod)timePeriod);
		}

		/// <summary>
		/// Sorts by start, then by length, so 09:00–10:00 comes before 09:00–12:00.
		/// </summary>
		public int CompareTo(TimePeriod otherTimePeriod)
		{
			int cmp = _startTime.CompareTo(otherTimePeriod.StartTime);
			return cmp != 0 ? cmp : TimeSpan.CompareTo(otherTimePeriod.TimeSpan);
		}

		public int CompareTo(DateTime dateTime)
		{
			// Returns 1 when the time is before the start, −1 at or after an end that is not
			// 00:00, and 0 otherwise. For 09:00–17:00, 08:00 gives 1, 17:00 gives −1 and 12:00
			// gives 0.
			return _startTime.CompareTo((TimeOfDay)dateTime) > 0 ? 1 : _endTime.ElapsedMilliseconds != 0 && _endTime.CompareTo((TimeOfDay)dateTime) <= 0 ? -1 : 0;
		}

		public int CompareTo(TimeOfDay timeOfDay)
		{
			// Same rule as the DateTime overload, applied to a TimeOfDay directly.
			return _startTime.CompareTo(timeOfDay) > 0 ? 1 : _endTime.ElapsedMilliseconds != 0 && _endTime.CompareTo(timeOfDay) <= 0 ? -1 : 0;
		}

		#endregion

		public override string ToString()
		{
			return
				string.Format("{0} to {1}", _startTime.ToString(false), _endTime.ToString(false));
		}
	}
}
