/*
 * Extension methods on System.DayOfWeek that step cyclically to the next or previous day, map a
 * day to its DayOfWeekFlags member, give a Monday-first index and fetch a caption from
 * ProjectResources. The methods share no state and none calls another. They treat a value outside
 * Sunday..Saturday differently: ToDayOfWeekFlags throws, ToMondayBasedIndex returns -1 and
 * ToLocalizedString returns an empty string.
 */
using System;
using Fenrario.Base.Temporal.Resources;

namespace Fenrario.Base.Temporal
{
    public static class DayOfWeekExtensions
    {
        public static DayOfWeek NextDay(this DayOfWeek dayOfWeek)
        {
            // Adds one modulo 7 over the enum's 0..6 values, so Saturday (6) wraps to Sunday (0).
            return (DayOfWeek)(((Int32)dayOfWeek + 1) % 7);
        }

        public static DayOfWeek PreviousDay(this DayOfWeek dayOfWeek)
        {
            // Adding 6 instead of subtracting 1 keeps the dividend non-negative, because C# %
            // keeps the dividend's sign; Sunday (0) gives 6 % 7 = 6, Saturday, where 0 - 1 would
            // give -1.
            return (DayOfWeek)(((Int32)dayOfWeek + 6) % 7);
        }

        public static DayOfWeekFlags ToDayOfWeekFlags(this DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return DayOfWeekFlags.Sunday;
                case DayOfWeek.Monday:
                    return DayOfWeekFlags.Monday;
                case DayOfWeek.Tuesday:
                    return DayOfWeekFlags.Tuesday;
                case DayOfWeek.Wednesday:
                    return DayOfWeekFlags.Wednesday;
                case DayOfWeek.Thursday:
                    return DayOfWeekFlags.Thursday;
                case DayOfWeek.Friday:
                    return DayOfWeekFlags.Friday;
                case DayOfWeek.Saturday:
                    return DayOfWeekFlags.Saturday;
                default:
                    // Reached only for a value cast from an integer outside 0..6.
                    throw new ArgumentOutOfRangeException("dayOfWeek", dayOfWeek, null);
            }
        }

        /// <summary>
        /// Renumbers so the week starts on Monday: DayOfWeek has Sunday as 0, here Sunday becomes 6
        /// and every other day moves down by one.
        /// </summary>
        public static int ToMondayBasedIndex(this DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday: return 0;
                case DayOfWeek.Tuesday: return 1;
                case DayOfWeek.Wednesday: return 2;
                case DayOfWeek.Thursday: return 3;
                case DayOfWeek.Friday: return 4;
                case DayOfWeek.Saturday: return 5;
                case DayOfWeek.Sunday: return 6;
                default: return -1;
            }
        }
        
        public static String ToLocalizedString(this DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:      return ProjectResources.DayOfWeekMondayCaption;
                case DayOfWeek.Tuesday:     return ProjectResources.DayOfWeekTuesdayCaption;
                case DayOfWeek.Wednesday:   return ProjectResources.DayOfWeekWednesdayCaption;
                case DayOfWeek.Thursday:    return ProjectResources.DayOfWeekThursdayCaption;
                case DayOfWeek.Friday:      return ProjectResources.DayOfWeekFridayCaption;
                case DayOfWeek.Saturday:    return ProjectResources.DayOfWeekSaturdayCaption;
                case DayOfWeek.Sunday:      return ProjectResources.DayOfWeekSundayCaption;
            }
            // Any value outside the seven defined days gets an empty caption rather than an
            // exception.
            return String.Empty;
        }
    }
}
