/*
 * Extension methods that treat a DayOfWeekFlags value as a bit set of weekdays, where IsSet reads
 * bit n as System.DayOfWeek n (Sunday 0 through Saturday 6). The bit tests IsSet, HasAny and
 * HasAll are reused by the date searches, enumerations and caption builders further down.
 * PreviousDays and NextDays rotate the set one day around the week, and Count and Remove are plain
 * bit arithmetic. The private _days array fixes a Monday-first order that ToShortString and
 * ToShortRangeString both use to index the short day string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal.Resources;

namespace Fenrario.Base.Temporal
{
    public static class DayOfWeekFlagsExtensions
    {
        public static bool IsSet(this DayOfWeekFlags flags, DayOfWeek dayOfWeek)
        {
            return ((int) flags & (1 << (int) dayOfWeek)) != 0;
        }
        public static bool HasAny(this DayOfWeekFlags flags, DayOfWeekFlags daysOfWeek)
        {
            return (flags & daysOfWeek) != 0;
        }
        public static bool HasAll(this DayOfWeekFlags flags, DayOfWeekFlags daysOfWeek)
        {
            // True only when every bit of daysOfWeek is present, so an empty daysOfWeek always
            // gives true.
            return (flags & daysOfWeek) == daysOfWeek;
        }
        public static DayOfWeekFlags PreviousDays(this DayOfWeekFlags flags)
        {
            // With the bit layout IsSet reads, shifting down moves each day to the one before;
            // Sunday has no lower bit, so it wraps to Saturday. Example: Sunday|Monday becomes
            // Saturday|Sunday.
            return (flags & DayOfWeekFlags.Sunday) == 0 
                ? (DayOfWeekFlags) ((int) flags >> 1)
                : (DayOfWeekFlags) ((int) flags >> 1 | (int) DayOfWeekFlags.Saturday);
        }
        public static DayOfWeekFlags NextDays(this DayOfWeekFlags flags)
        {
            var saturday = (int) DayOfWeekFlags.Saturday;
            // Shifting up moves each day to the next; the mask clears the bit Saturday moves into,
            // and Saturday wraps to Sunday instead. Example: Friday|Saturday becomes
            // Saturday|Sunday.
            return (flags & DayOfWeekFlags.Saturday) == 0
                ? (DayOfWeekFlags)((int)flags << 1 & ~(saturday << 1))
                : (DayOfWeekFlags)((int)flags << 1 & ~(saturday << 1) | (int)DayOfWeekFlags.Sunday);
        }
        public static Date FindNextDate(this DayOfWeekFlags flags, Date date)
        {
            // Without this check an empty set would keep the loop below running forever.
            if ((int) flags == 0)
            {
                throw new InvalidOperationException("No days have been set.");
            }

            // The search starts from the day after date, so date itself is never returned even
            // when its weekday is set; FindSoonestDate covers that case.
            do
            {
                date = date.AddDays(1);
            } while (!IsSet(flags, date.DayOfWeek));

            return date;
        }
        public static Date FindSoonestDate(this DayOfWeekFlags flags, Date date)
        {
            return IsSet(flags, date.DayOfWeek)
                ? date
                : FindNextDate(flags, date);
        }
        public static IEnumerable<DayOfWeek> GetDays(this DayOfWeekFlags flags)
        {
            foreach (var dayOfWeek in EnumExtensions<DayOfWeek>.GetValues())
            {
                if (IsSet(flags, dayOfWeek))
                    yield return dayOfWeek;
            }
        }
        public static IEnumerable<DayOfWeekFlags> GetDaysAsList(this DayOfWeekFlags flags)
        {
            // Yields each contained day as a single-day flag in Monday-to-Sunday order, whatever
            // the bit order.
            var allDays = new List<DayOfWeekFlags>
            {
                DayOfWeekFlags.Monday,
                DayOfWeekFlags.Tuesday,
                DayOfWeekFlags.Wednesday,
                DayOfWeekFlags.Thursday,
                DayOfWeekFlags.Friday,
                DayOfWeekFlags.Saturday,
                DayOfWeekFlags.Sunday
            };
            foreach (var day in allDays)
            {
                if (HasAny(flags, day))
                {
                    yield return day;
                }
            }
        }
        public static int Count(this DayOfWeekFlags flags)
        {
            int count = 0;
            // Each pass clears the lowest set bit, so the loop runs once per set day. Example:
            // 0b1010 becomes 0b1000, then 0, giving 2.
            while ((int) flags != 0)
            {
                flags = flags & (flags - 1);
                count++;
            }
            return count;
        }
        public static string ToLongString(this DayOfWeekFlags flags)
        {
            var days = new List<string>();
            // A full week collapses to the single "all" caption; otherwise captions go Monday
            // first, and an empty set gives an empty string.
            if (HasAll(flags, DayOfWeekFlags.All))
                return ProjectResources.DayOfWeekAllCaption;
            if (flags.HasFlag(DayOfWeekFlags.Monday))
                days.Add(ProjectResources.DayOfWeekMondayCaption);
            if (flags.HasFlag(DayOfWeekFlags.Tuesday))
                days.Add(ProjectResources.DayOfWeekTuesdayCaption);
            if (flags.HasFlag(DayOfWeekFlags.Wednesday))
                days.Add(ProjectResources.DayOfWeekWednesdayCaption);
            if (flags.HasFlag(DayOfWeekFlags.Thursday))
                days.Add(ProjectResources.DayOfWeekThursdayCaption);
            if (flags.HasFlag(DayOfWeekFlags.Friday))
                days.Add(ProjectResources.DayOfWeekFridayCaption);
            if (flags.HasFlag(DayOfWeekFlags.Saturday))
                days.Add(ProjectResources.DayOfWeekSaturdayCaption);
            if (flags.HasFlag(DayOfWeekFlags.Sunday))
                days.Add(ProjectResources.DayOfWeekSundayCaption);
            return string.Join(", ", days);
        }
        public static string ToShortString(this DayOfWeekFlags flags, int offset = 0)
        {
            var days = ProjectResources.Special_DayString;
            var builder = new StringBuilder();
            // Walks the seven Monday-first slots starting at offset, wrapping with modulo 7; the
            // same index selects both the flag in _days and its character in the short day string.
            for (var i = 0; i < Enumerable.Count(_days); i++)
            {
                var index = (i + offset) % 7;
                if (flags.HasFlag(_days[index]))
                    builder.Append(days[index]);
            }
            return builder.ToString();
        }
        public static string ToShortRangeString(this DayOfWeekFlags flags)
        {
            // Both ends stay -1 when no day is set, which later fails the dayStart > 0 test.
            var dayStart = -1;
            var dayEnd = -1;
            for (var i = 0; i < _days.Length; i++)
            {
                if (IsSet(flags, (DayOfWeek)i))
                {
                    if (dayStart == -1)
                    {
                        dayStart = i;
                    }
                    dayEnd = i;
                }
            }
            var fullRange = true;
            for (var i = dayStart; i <= dayEnd; i++)
            {
                if (!IsSet(flags, (DayOfWeek)i))
                    fullRange = false;
            }
            var range = dayEnd - dayStart;
            var days = ProjectResources.Special_DayString;
            // The range form needs a gap-free run that does not start on Sunday (dayStart > 0) and
            // spans at least three days (range > 1). DayOfWeek number i sits at position i - 1 in
            // the Monday-first short day string. Example: Monday to Wednesday gives dayStart 1 and
            // dayEnd 3, so positions 0 and 2 are formatted.
            return (fullRange && dayStart > 0 && range > 1) 
                ? string.Format(ProjectResources.DayOfWeekRangeString, days[dayStart - 1], days[dayEnd - 1]) 
                : ToShortString(flags);
        }
        public static DayOfWeekFlags Remove(this DayOfWeekFlags flags, DayOfWeekFlags flagsToRemove)
        {
            // The XOR keeps the bits of flags that are not being removed, and the AND drops bits
            // that are only in flagsToRemove. Example: 0b0110 minus 0b0011 gives 0b0100.
            return flags & (flags ^ flagsToRemove);
        }
        public static DayOfWeek ToSystemDayOfWeek(this DayOfWeekFlags flags)
        {
            // Returns the first set day in Monday-to-Saturday order, so a multi-day set yields one
            // day; Sunday is the fallback, also for an empty set.
            if (flags.HasFlag(DayOfWeekFlags.Monday))
                return DayOfWeek.Monday;
            if (flags.HasFlag(DayOfWeekFlags.Tuesday))
                return DayOfWeek.Tuesday;
            if (flags.HasFlag(DayOfWeekFlags.Wednesday))
                return DayOfWeek.Wednesday;
            if (flags.HasFlag(DayOfWeekFlags.Thursday))
                return DayOfWeek.Thursday;
            if (flags.HasFlag(DayOfWeekFlags.Friday))
                return DayOfWeek.Friday;
            if (flags.HasFlag(DayOfWeekFlags.Saturday))
                return DayOfWeek.Saturday;
            return DayOfWeek.Sunday;
        }
        public static List<DayOfWeekFlags> GetList()
        {
            return new List<DayOfWeekFlags>
            {
                DayOfWeekFlags.Monday,
                DayOfWeekFlags.Tuesday,
                DayOfWeekFlags.Wednesday,
                DayOfWeekFlags.Thursday,
                DayOfWeekFlags.Friday,
                DayOfWeekFlags.Saturday,
                DayOfWeekFlags.Sunday
            };
        }

        /// <summary>
        /// Monday-first order whose positions line up with the characters of the short day string.
        /// </summary>
        private static DayOfWeekFlags[] _days = new[]
        {
            DayOfWeekFlags.Monday,
            DayOfWeekFlags.Tuesday,
            DayOfWeekFlags.Wednesday,
            DayOfWeekFlags.Thursday,
            DayOfWeekFlags.Friday,
            DayOfWeekFlags.Saturday,
            DayOfWeekFlags.Sunday
        };    
    }
}
