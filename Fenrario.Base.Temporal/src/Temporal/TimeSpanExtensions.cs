/*
 * Rounds TimeSpan values and renders them as text, reading unit words and format strings from
 * ProjectResources. Round underlies the minute and second variants, which the string builders call
 * to drop smaller units first. The hour and minute totals come from TotalHours or TotalMinutes, so
 * they are not capped at a day or an hour.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using Fenrario.Base.Temporal.Resources;

namespace Fenrario.Base.Temporal
{
	public static class TimeSpanExtensions
	{
		/// <summary>
		/// Rounds to the nearest <paramref name="nearestSpan"/>
		/// </summary>
		/// <param name="spanToRound">The <see cref="TimeSpan"/> to round</param>
		/// <param name="nearestSpan">The nearest span that you want this to round to.</param>
		/// <example>
		/// TimeSpan.Parse("1:29:59").Round(TimeSpan.FromMinutes(1));
		/// </example>
		/// <returns>The rounded timespan</returns>
		public static TimeSpan Round(this TimeSpan spanToRound, TimeSpan nearestSpan)
		{
			// Rounds half away from zero: half a step is added, or subtracted for negatives,
			// before the integer division truncates. For example, 1:29:59 to one minute becomes
			// 1:30:29 ÷ 60 s = 90, which gives 1:30:00. A zero nearestSpan throws
			// DivideByZeroException.
			long elapsedTicks = (spanToRound.Ticks >= 0L) ? (spanToRound.Ticks + (nearestSpan.Ticks / 2L)) / nearestSpan.Ticks : (spanToRound.Ticks - (nearestSpan.Ticks / 2L)) / nearestSpan.Ticks;
			return new TimeSpan(elapsedTicks * nearestSpan.Ticks);
		}

		public static TimeSpan RoundToNearestMinute(this TimeSpan spanToRound)
		{
			return spanToRound.Round(TimeSpan.FromMinutes(1));
		}

		public static TimeSpan RoundToNearestSecond(this TimeSpan spanToRound)
		{
			return spanToRound.Round(TimeSpan.FromSeconds(1));
		}

		public static string ToHoursMinutesString(this TimeSpan self, bool showZeroValue = false)
		{
			// Any negative value also passes this test, so negatives give the empty or zero text.
			if(self.TotalSeconds < 1)
			{
				return showZeroValue ? string.Format(ProjectResources.TimeSpanFormatMinutes, 0) : string.Empty;
			}
			// From 1 up to 59 seconds, the result is the singular minute text, so 45 s reads as
			// one minute.
			if (self.TotalMinutes < 1)
			{
				return ProjectResources.TimeSpanFormatMinute;
			}

			TimeSpan withoutSeconds = self.RoundToNearestMinute();
			// Whole hours come from TotalHours, so 25:30 gives 25 hours with 30 minutes.
			var hours = Convert.ToInt32(Math.Floor(Math.Abs(withoutSeconds.TotalHours)));
			var minutes = withoutSeconds.Minutes;

			var result = string.Empty;

			if (hours > 1)
			{
				result = string.Format(ProjectResources.TimeSpanFormatHours, hours);
			}
			else if (hours == 1)
			{
				result = ProjectResources.TimeSpanFormatHour;
			}

			// The space is only added when both parts appear.
			if (hours != 0 && minutes != 0)
			{
				result += " ";
			}

			if (minutes > 1)
			{
				result += string.Format(ProjectResources.TimeSpanFormatMinutes, minutes);
			}
			else if (minutes == 1)
			{
				result += ProjectResources.TimeSpanFormatMinute;
			}

			return result;
		}

		public static string ToMinutesSecondsString(this TimeSpan self)
		{
			// Zero gives the empty string. Other values under one second, including any negative,
			// give the singular second text.
			if(self == TimeSpan.Zero)
			{
				return string.Empty;
			}
			if (self.TotalSeconds < 1)
			{
				return ProjectResources.TimeSpanFormatSecond;
			}

			TimeSpan withoutMilliseconds = self.RoundToNearestSecond();
			// Minutes come from TotalMinutes, so 1:05:07 shows as 65 minutes and 7 seconds.
			var minutes = Convert.ToInt32(Math.Floor(Math.Abs(withoutMilliseconds.TotalMinutes)));
			var seconds = withoutMilliseconds.Seconds;

			var result = string.Empty;

			if (minutes > 1)
			{
				result = string.Format(ProjectResources.TimeSpanFormatMinutes, minutes);
			}
			else if (minutes == 1)
			{
				result = ProjectResources.TimeSpanFormatMinute;
			}

			if (minutes != 0 && seconds != 0)
			{
				result += " ";
			}

			if (seconds > 1)
			{
				result += string.Format(ProjectResources.TimeSpanFormatSeconds, seconds);
			}
			else if (seconds == 1)
			{
				result += ProjectResources.TimeSpanFormatSecond;
			}

			return result;
		}


		/// <summary>
		/// Converts a timespan to the HH:MM:SS equivalent string.
		/// The HOUR section can exceed 24.
		/// </summary>
		/// <param name="self">The timespan to convert</param>
		/// <param name="roundTimeSpan">Set to true to round the timespan; false shows tenths of a second.</param>
		/// <param name="showSeconds">Set to true to include the seconds when rounding.</param>
		/// <returns>A formatted timespan string.</returns>
		public static string ToHourMinuteSecondString(this TimeSpan self, bool roundTimeSpan = true, bool showSeconds = true)
		{
			TimeSpan timeSpan;
			if (roundTimeSpan)
			{
				// Rounding happens before the parts are read, so 1:29:59.6 becomes 1:30:00 with
				// seconds shown.
				timeSpan = showSeconds ? self.RoundToNearestSecond() : self.RoundToNearestMinute();
			}
			else
			{
				timeSpan = new TimeSpan(self.Ticks);
			}

			// Need to handle negative TimeSpans
			int hours = Convert.ToInt32(Math.Floor(Math.Abs(timeSpan.TotalHours)));

			// All three parts are always built; the chosen format decides which indexes appear.
			List<string> timeValues = new List<string>
			{
				Math.Abs(hours).ToString("D2"),
				Math.Abs(timeSpan.Minutes).ToString("D2"),
				Math.Abs(timeSpan.Seconds).ToString("D2")
			};

			string result;
			if (!roundTimeSpan)
			{
				// Whole tenths are truncated, so 1,250 ms gives 2.
				int tenth = timeSpan.Milliseconds / 100;
				timeValues.Add(tenth.ToString(CultureInfo.InvariantCulture));
				result = string.Format(ProjectResources.TimeSpanFormatWithMilliseconds, timeValues.ToArray());
			}
			else if (showSeconds)
			{
				result = string.Format(ProjectResources.TimeSpanFormat, timeValues.ToArray());
			}
			else
			{
				result = string.Format(ProjectResources.TimeSpanFormatWithoutSeconds, timeValues.ToArray());
			}

			// The sign is judged on the rounded value, so −0.4 s rounded to the second becomes
			// zero and shows no sign.
			return timeSpan.Ticks < 0 ? NumberFormatInfo.CurrentInfo.NegativeSign + result : result;
		}

		// reveal only the highest level of time span length
		public static string ToDayOrHourOrMinuteString(this TimeSpan self)
		{
			// Shows only the largest non-zero unit and drops the rest without rounding, so 1 day
			// 23 h reads as one day. Under a minute, or when negative, the result is empty.
			if (self.Days == 1)
			{
				return ProjectResources.TimeSpanFormatDay;
			}

			if (self.Days > 1)
			{
				return string.Format(ProjectResources.TimeSpanFormatDays, self.Days);
			}

			if (self.Hours == 1)
			{
				return ProjectResources.TimeSpanFormatHour;
			}

			if (self.Hours > 1)
			{
				return string.Format(ProjectResources.TimeSpanFormatHours, self.Hours);
			}

			if (self.Minutes == 1)
			{
				return ProjectResources.TimeSpanFormatMinute;
			}

			if (self.Minutes > 1)
			{
				return string.Format(ProjectResources.TimeSpanFormatMinutes, self.Minutes);
			}

			return string.Empty;
		}

		// reveal only the highest level of time span length
		public static string ToDayOrHourOrMinuteOrSecondString(this TimeSpan self)
		{
			// Like the method above, but a value under a minute falls through to seconds.
			if (self.Days == 1)
			{
				return ProjectResources.TimeSpanFormatDay;
			}

			if (self.Days > 1)
			{
				return string.Format(ProjectResources.TimeSpanFormatDays, self.Days);
			}

			if (self.Hours == 1)
			{
				return ProjectResources.TimeSpanFormatHour;
			}

			if (self.Hours > 1)
			{
				return string.Format(ProjectResources.TimeSpanFormatHours, self.Hours);
			}

			if (self.Minutes == 1)
			{
				return ProjectResources.TimeSpanFormatMinute;
			}

			if (self.Minutes > 1)
			{
				return string.Format(ProjectResources.TimeSpanFormatMinutes, self.Minutes);
			}

			if (self.Seconds == 1)
			{
				return ProjectResources.TimeSpanFormatSecond;
			}

			// Zero and negative seconds also reach this plural format.
			return string.Format(ProjectResources.TimeSpanFormatSeconds, self.Seconds);
		}
	}
}
