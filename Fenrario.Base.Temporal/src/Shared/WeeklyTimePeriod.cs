using System;

namespace Fenrario.Base.Temporal
{
	public class WeeklyTimePeriod : ITimePeriod, IComparable<WeeklyTimePeriod>, IComparable<DateTime>
	{
		private readonly TimeOfWeek _startTime;
		private readonly TimeOfWeek _endTime;

		#region Constructors

		public WeeklyTimePeriod(TimeOfWeek startTime, TimeOfWeek endTime)
		{
			_startTime = startTime;
			_endTime = endTime;
		}

		protected WeeklyTimePeriod()
		{
			// for serialization
		}


		#endregion


		#region Properties

		public TimeOfWeek StartTime => _startTime;

		public TimeOfWeek EndTime => _endTime;

		public bool SpansWeekend
		{
			// An end of exactly zero, Sunday midnight, ends at the week boundary rather than
			// wrapping over it.
			get { return _endTime <= _startTime && _endTime.ElapsedMilliseconds != 0; }
		}
		#endregion

		#region ITimePeriod Members

		/// <summary>Determines if this <see cref="WeeklyTimePeriod"/> contains <paramref name="dateTime"/></summary>
		/// <param name="dateTime">The <see cref="DateTime"/> to check</param>
		/// <returns>True, if <paramref name="dateTime"/> is spanned by this range</returns>
		public bool Spans(DateTime dateTime)
		{
			return Spans((TimeOfWeek)dateTime);
		}

		public bool Spans(TimeOfWeek timeOfWeek)
		{
			// An end at or before the start wraps over the week boundary; equal times cover the
			// whole week.
			if (_endTime <= _startTime)
			{
				//if the time falls on or after the begin time on a given week day OR
				// the time falls before the end time on a given day
				return timeOfWeek >= _startTime || timeOfWeek < _endTime;
			}
			return timeOfWeek >= _startTime && timeOfWeek < _endTime;
		}

		public TimeSpan TimeSpan
		{
			get
			{
				if (_startTime != _endTime)
				{
					return _endTime - _startTime;
				}

				// Equal start and end count as a full week, not zero.
				return new TimeSpan(TimeConstants.MillisecondsPerWeek * TimeSpan.TicksPerMillisecond);
			}
		}
		#endregion

		#region IComparable<WeeklyTimePeriod> Members

		public int CompareTo(WeeklyTimePeriod otherTimePeriod)
		{
			int cmp = _startTime.CompareTo(otherTimePeriod._startTime);
			return cmp != 0 ? cmp : TimeSpan.CompareTo(otherTimePeriod.TimeSpan);
		}
		#endregion

		#region IComparable<DateTime> Members

		public int CompareTo(DateTime dateTime)
		{
			// Returns 1 before the start and -1 at or after a nonzero end, otherwise 0; the wrap
			// is not considered.
			return _startTime.CompareTo((TimeOfWeek)dateTime) > 0 ? 1 : _endTime.ElapsedMilliseconds != 0 && _endTime.CompareTo((TimeOfWeek)dateTime) <= 0 ? -1 : 0;
		}
		#endregion
	}
}
