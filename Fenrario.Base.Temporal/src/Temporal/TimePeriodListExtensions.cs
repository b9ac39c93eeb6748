/*
 * SplitOverlaps cuts a list of daily ranges at every start and end, so the output pieces never
 * partly overlap each other. GetInverseTimePeriods finds the parts of the day that no range
 * covers. Both follow TimePeriod's rule that an end at or before the start passes midnight.
 */
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.Temporal
{
	public static class TimePeriodListExtensions
	{
		/// <summary>
		/// A sweep event holding a time and its kind. At equal times, starts (false) sort before
		/// ends (true).
		/// </summary>
		private struct TimePeriodComponent : System.IComparable<TimePeriodComponent>
		{
			internal int ElapsedMilliseconds;
			internal bool IsEndTime;

			public TimePeriodComponent(int elapsedMilliseconds, bool isEndTime)
			{
				ElapsedMilliseconds = elapsedMilliseconds;
				IsEndTime = isEndTime;
			}

			public int CompareTo(TimePeriodComponent otherComponent)
			{
				int cmp = ElapsedMilliseconds.CompareTo(otherComponent.ElapsedMilliseconds);
				return cmp != 0 ? cmp : IsEndTime.CompareTo(otherComponent.IsEndTime);
			}
		}

		public static IEnumerable<TimePeriod> SplitOverlaps(this IList<TimePeriod> timePeriodList)
		{
			var components = new List<TimePeriodComponent>(2 * timePeriodList.Count);

			foreach (TimePeriod timePeriod in timePeriodList)
			{
				int startTime = timePeriod.StartTime.ElapsedMilliseconds;
				components.Add(new TimePeriodComponent(startTime, false));

				int endTime = timePeriod.EndTime.ElapsedMilliseconds;
				// Wrapping ends are moved into the next day, so 22:00–02:00 becomes 79,200,000 to
				// 93,600,000 ms.
				if (endTime <= startTime)
				{
					endTime += TimeConstants.MillisecondsPerDay;
				}
				components.Add(new TimePeriodComponent(endTime, true));
			}

			components.Sort();

			// Counts the ranges still open. A piece between two distinct event times is emitted
			// only while this count is positive.
			int startsMinusEnds = 0;
			var index = 0;
			while (index < components.Count)
			{
				TimePeriodComponent component = components[index];
				// index − 1 is only read when the count is positive, which cannot happen at index
				// 0.
				if (startsMinusEnds > 0 && components[index - 1].ElapsedMilliseconds != component.ElapsedMilliseconds)
				{
					int startTime = components[index - 1].ElapsedMilliseconds;
					// Times moved past midnight are folded back into the day before the piece is
					// built.
					if (startTime >= TimeConstants.MillisecondsPerDay)
					{
						startTime -= TimeConstants.MillisecondsPerDay;
					}

					int endTime = component.ElapsedMilliseconds;
					if (endTime >= TimeConstants.MillisecondsPerDay)
					{
						endTime -= TimeConstants.MillisecondsPerDay;
					}

					yield return new TimePeriod(new TimeOfDay(startTime), new TimeOfDay(endTime));
				}

				startsMinusEnds += component.IsEndTime ? -1 : 1;
				index++;
			}
		}

		/// <summary>
		/// Starts from the full day (0 to 0) and subtracts each period in turn, so an empty list
		/// returns the full day. For a single 09:00–17:00, the result is 17:00–09:00.
		/// </summary>
		public static IEnumerable<TimePeriod> GetInverseTimePeriods(this IList<TimePeriod> timePeriods)
		{
			var inverseTimePeriods = new List<TimePeriod>() { new TimePeriod(new TimeOfDay(0), new TimeOfDay(0)) };
			foreach (var overlapPeriod in timePeriods)
			{
				inverseTimePeriods =
					inverseTimePeriods.SelectMany(
						timePeriod => timePeriod.PeriodNotOverlappedBy(overlapPeriod)).ToList();
			}
			return inverseTimePeriods;
		}
	}
}
