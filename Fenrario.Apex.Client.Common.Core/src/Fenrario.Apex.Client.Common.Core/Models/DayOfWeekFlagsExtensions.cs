#pragma warning disable 1591
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DayOfWeekFlags = Fenrario.Base.Temporal.DayOfWeekFlags;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class DayOfWeekFlagsExtensions
    {
        /// <summary>
        /// Splits a set of flags into its individual elements and returns a list of them.
        /// </summary>
        /// <param name="self">The flags to split into their individual elements.</param>
        /// <returns>A list of the flags.</returns>
        public static List<DayOfWeekFlags> SplitDays( this DayOfWeekFlags self )
        {
            // Days come back in a fixed order from Sunday to Saturday. Empty flags give an empty
            // list, and bits other than the seven days are left out.
            var days = new List<DayOfWeekFlags>();

            if( self.HasFlag( DayOfWeekFlags.Sunday ) )
                days.Add( DayOfWeekFlags.Sunday );

            if( self.HasFlag( DayOfWeekFlags.Monday ) )
                days.Add( DayOfWeekFlags.Monday );

            if( self.HasFlag( DayOfWeekFlags.Tuesday ) )
                days.Add( DayOfWeekFlags.Tuesday );

            if( self.HasFlag( DayOfWeekFlags.Wednesday ) )
                days.Add( DayOfWeekFlags.Wednesday );

            if( self.HasFlag( DayOfWeekFlags.Thursday ) )
                days.Add( DayOfWeekFlags.Thursday );

            if( self.HasFlag( DayOfWeekFlags.Friday ) )
                days.Add( DayOfWeekFlags.Friday );

            if( self.HasFlag( DayOfWeekFlags.Saturday ) )
                days.Add( DayOfWeekFlags.Saturday );

            return days;
        }

        /// <summary>
        /// Returns a copy of the flags shifted one day later.
        /// </summary>
        /// <param name="self">The flags to return a shifted copy of.</param>
        /// <returns>A copy of the flags shifted one day later.</returns>
        public static DayOfWeekFlags ShiftOneDayLater( this DayOfWeekFlags self )
        {
            DayOfWeekFlags shiftedFlags = self;
            // The shift treats Sunday as the lowest day bit and Saturday as the highest. Saturday
            // is cleared first so its bit does not move past the week. Example: Monday|Saturday
            // becomes Tuesday|Sunday.
            if( self.HasFlag( DayOfWeekFlags.Saturday ) )
                shiftedFlags ^= DayOfWeekFlags.Saturday;

            shiftedFlags = (DayOfWeekFlags) ((int) shiftedFlags << 1);

            // This tests self because shiftedFlags no longer holds Saturday. The left shift always
            // leaves Sunday clear, so the XOR sets it.
            if( self.HasFlag( DayOfWeekFlags.Saturday ) )
                shiftedFlags ^= DayOfWeekFlags.Sunday;

            return shiftedFlags;
        }

        /// <summary>
        /// Returns a copy of the flags shifted one day earlier.
        /// </summary>
        /// <param name="self">The flags to return a shifted copy of.</param>
        /// <returns>A copy of the flags shifted one day earlier.</returns>
        public static DayOfWeekFlags ShiftOneDayEarlier( this DayOfWeekFlags self )
        {
            DayOfWeekFlags shiftedFlags = self;
            // This mirrors ShiftOneDayLater: Sunday is cleared so it is not shifted out, and it
            // comes back as Saturday. Example: Sunday|Tuesday becomes Saturday|Monday.
            if( self.HasFlag( DayOfWeekFlags.Sunday ) )
                shiftedFlags ^= DayOfWeekFlags.Sunday;

            shiftedFlags = (DayOfWeekFlags) ((int) shiftedFlags >> 1);

            // After the right shift, Saturday is clear as long as no bit above Saturday was set,
            // so the XOR sets it.
            if( self.HasFlag( DayOfWeekFlags.Sunday ) )
                shiftedFlags ^= DayOfWeekFlags.Saturday;

            return shiftedFlags;
        }

        /// <summary>
        /// Determines if two sets of flags have any days in common.
        /// </summary>
        /// <param name="self">The flags to compare from.</param>
        /// <param name="daysToCompare">The flags to compare to.</param>
        /// <returns>True if the flags have days in common; false otherwise.</returns>
        public static bool HasSharedDays( this DayOfWeekFlags self, DayOfWeekFlags daysToCompare )
        {
            // Returns true if at least one day is in both sets; an empty set on either side gives
            // false.
            return (daysToCompare & self) > 0;
        }

        /// <summary>
        /// Combines two sets of flags efficiently.
        /// </summary>
        /// <param name="self">A set of flags to combine.</param>
        /// <param name="days">The flags to combine with.</param>
        /// <returns>The given flags combined.</returns>
        public static DayOfWeekFlags CombineDays( this DayOfWeekFlags self, DayOfWeekFlags days )
        {
            return self | days;
        }

        public static Fenrario.Base.Temporal.DayOfWeekFlags ToBaseDayOfWeekFlags(this  DayOfWeekFlags self)
        {
            return (Fenrario.Base.Temporal.DayOfWeekFlags)(int)self;
        }

        public static string ToLocalizedString(this DayOfWeekFlags self)
        {
            var days = new StringBuilder();
            var firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

            if (self.HasFlag(DayOfWeekFlags.Sunday))
                AppendWithAppropriateComma(days, ProjectResources.SundayCaption);

            if (self.HasFlag(DayOfWeekFlags.Monday))
                AppendWithAppropriateComma(days, ProjectResources.MondayCaption);

            if (self.HasFlag(DayOfWeekFlags.Tuesday))
                AppendWithAppropriateComma(days, ProjectResources.TuesdayCaption);

            if (self.HasFlag(DayOfWeekFlags.Wednesday))
                AppendWithAppropriateComma(days, ProjectResources.WednesdayCaption);

            if (self.HasFlag(DayOfWeekFlags.Thursday))
                AppendWithAppropriateComma(days, ProjectResources.ThursdayCaption);

            if (self.HasFlag(DayOfWeekFlags.Friday))
                AppendWithAppropriateComma(days, ProjectResources.FridayCaption);

            if (self.HasFlag(DayOfWeekFlags.Saturday))
                AppendWithAppropriateComma(days, ProjectResources.SaturdayCaption);

            // Empty flags, or flags whose captions are all blank, give NoneCaption instead of an
            // empty string.
            if (days.Length > 0)
                return days.ToString();

            return ProjectResources.NoneCaption;
        }

        private static void AppendWithAppropriateComma(StringBuilder builder, string appendString)
        {
            // Blank captions are skipped entirely, so no stray separator is written.
            if (string.IsNullOrWhiteSpace(appendString))
                return;

            if (builder.Length > 0)
                builder.Append(", ");

            builder.Append(appendString);
        }

        /// <summary>
        /// Determines if the given day is set in the flags.
        /// </summary>
        public static bool IsSet(this DayOfWeekFlags self, System.DayOfWeek dayOfWeek)
        {
            return Fenrario.Base.Temporal.DayOfWeekFlagsExtensions.IsSet(self.ToBaseDayOfWeekFlags(), dayOfWeek);
        }

        /// <summary>
        /// Returns the days set in the flags.
        /// </summary>
        public static IEnumerable<System.DayOfWeek> GetDays(this DayOfWeekFlags self)
        {
            return Fenrario.Base.Temporal.DayOfWeekFlagsExtensions.GetDays(self.ToBaseDayOfWeekFlags());
        }

        /// <summary>
        /// Returns the flag of the given day.
        /// </summary>
        public static DayOfWeekFlags ToDayOfWeekFlags(this DayOfWeek self)
        {
            // Day value n maps to bit n, so a day with value 3 gives 1 << 3 = 8.
            return (DayOfWeekFlags)(1 << (int)self);
        }
    }
}
#pragma warning restore 1591
