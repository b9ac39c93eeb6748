/*
 * Orders DayOfWeekFlags combinations for sorting by looking at days in Monday-to-Sunday order.
 * Identical values compare equal; otherwise the first day, in that order, that is set on exactly
 * one side decides, so when a check runs both sides agree on every day checked before it. Monday
 * puts its holder first outright, Tuesday through Saturday put their holder first unless the other
 * side's raw value falls in a small range, and Sunday puts its holder first only when that holder
 * is Sunday alone.
 */
using System;
using System.Collections.Generic;

namespace Fenrario.Base.Temporal
{
    public class DayOfWeekFlagsComparer : IComparer<DayOfWeekFlags>
    {
        public int Compare(DayOfWeekFlags firstDay, DayOfWeekFlags secondDay)
        {
            if (firstDay == secondDay)
            {
                return 0;
            }

            // Monday decides outright: the value containing Monday sorts before the one without.
            if (firstDay.HasFlag(DayOfWeekFlags.Monday) &&
                !secondDay.HasFlag(DayOfWeekFlags.Monday))
            {
                return -1;
            }

            if (!firstDay.HasFlag(DayOfWeekFlags.Monday) &&
                secondDay.HasFlag(DayOfWeekFlags.Monday))
            {
                return 1;
            }

            if (firstDay.HasFlag(DayOfWeekFlags.Tuesday) &&
                !secondDay.HasFlag(DayOfWeekFlags.Tuesday))
            {
                // Need to rank Tuesday/Wednesday
                if ((Int32)secondDay < 3 && (Int32)secondDay > 1)
                {
                    return 1;
                }

                return -1;
            }

            if (!firstDay.HasFlag(DayOfWeekFlags.Tuesday) &&
                secondDay.HasFlag(DayOfWeekFlags.Tuesday))
            {
                // Need to rank Tuesday/Wednesday
                if ((Int32)firstDay < 3 && (Int32)firstDay > 1)
                {
                    return -1;
                }

                return 1;
            }

            if (firstDay.HasFlag(DayOfWeekFlags.Wednesday) &&
                !secondDay.HasFlag(DayOfWeekFlags.Wednesday))
            {
                // Need to rank Wednesday/Thursday
                if ((Int32)secondDay < 7 && (Int32)secondDay > 1)
                {
                    return 1;
                }

                return -1;
            }

            if (!firstDay.HasFlag(DayOfWeekFlags.Wednesday) &&
                secondDay.HasFlag(DayOfWeekFlags.Wednesday))
            {
                // Need to rank Wednesday/Thursday
                if ((Int32)firstDay < 7 && (Int32)firstDay > 1)
                {
                    return -1;
                }

                return 1;
            }

            if (firstDay.HasFlag(DayOfWeekFlags.Thursday) &&
                !secondDay.HasFlag(DayOfWeekFlags.Thursday))
            {
                // Need to rank Thursday/Friday
                if ((Int32)secondDay < 15 && (Int32)secondDay > 1)
                {
                    return 1;
                }

                return -1;
            }

            if (!firstDay.HasFlag(DayOfWeekFlags.Thursday) &&
                secondDay.HasFlag(DayOfWeekFlags.Thursday))
            {
                // Need to rank Thursday/Friday
                if ((Int32)firstDay < 15 && (Int32)firstDay > 1)
                {
                    return -1;
                }

                return 1;
            }

            if (firstDay.HasFlag(DayOfWeekFlags.Friday) &&
                !secondDay.HasFlag(DayOfWeekFlags.Friday))
            {
                // Need to rank Friday/Saturday
                if ((Int32)secondDay < 31 && (Int32)secondDay > 1)
                {
                    return 1;
                }

                return -1;
            }

            if (!firstDay.HasFlag(DayOfWeekFlags.Friday) &&
                secondDay.HasFlag(DayOfWeekFlags.Friday))
            {
                // Need to rank Friday/Saturday
                if ((Int32)firstDay < 31 && (Int32)firstDay > 1)
                {
                    return -1;
                }

                return 1;
            }

            if (firstDay.HasFlag(DayOfWeekFlags.Saturday) &&
                !secondDay.HasFlag(DayOfWeekFlags.Saturday))
            {
                // Need to rank Saturday/Sunday
                if ((Int32)secondDay < 63 && (Int32)secondDay > 1)
                {
                    return 1;
                }

                return -1;
            }

            if (!firstDay.HasFlag(DayOfWeekFlags.Saturday) &&
                secondDay.HasFlag(DayOfWeekFlags.Saturday))
            {
                // Need to rank Saturday/Sunday
                if ((Int32)firstDay < 63 && (Int32)firstDay > 1)
                {
                    return -1;
                }

                return 1;
            }

            if (firstDay.HasFlag(DayOfWeekFlags.Sunday) &&
                !secondDay.HasFlag(DayOfWeekFlags.Sunday))
            {
                // Sunday reverses the pattern: a value holding Sunday together with other days
                // sorts after one without it, while Sunday alone sorts before.
                if (firstDay == DayOfWeekFlags.Sunday)
                {
                    return -1;
                }

                return 1;
            }

            if (!firstDay.HasFlag(DayOfWeekFlags.Sunday) &&
                secondDay.HasFlag(DayOfWeekFlags.Sunday))
            {
                if (secondDay == DayOfWeekFlags.Sunday)
                {
                    return 1;
                }

                return -1;
            }

            // Final tie-break on DayOfWeekFlags.None, tested with HasFlag: the side lacking it
            // sorts first.
            if (firstDay.HasFlag(DayOfWeekFlags.None) &&
                !secondDay.HasFlag(DayOfWeekFlags.None))
            {
                return 1;
            }
 
            if (!firstDay.HasFlag(DayOfWeekFlags.None) &&
                secondDay.HasFlag(DayOfWeekFlags.None))
            {
                return -1;
            }

            // Reached when no check separates the values, giving 0 even though the values differ.
            return 0;
        }
    }
}
