/*
 * Stores an optional TimeSpan per weekday as its tick count in the base array, indexed by
 * DayOfWeek number, so the base's ToString and Parse keep full tick precision.
 */
using System;

namespace Fenrario.Base.Temporal
{
    public class DayOfWeekTimeSpans : DayOfWeekValues
    {
        public DayOfWeekTimeSpans()
        {
        }

        public DayOfWeekTimeSpans(DayOfWeekTimeSpans copy) : base(copy)
        {
        }
        public DayOfWeekTimeSpans(string value) : base(value)
        {
        }

        public TimeSpan? Get(DayOfWeek day)
        {
            var value = _values[(int)day];
            return value == null 
                ? (TimeSpan?)null 
                : new TimeSpan(value.Value);
        }

        public void Set(DayOfWeek day, TimeSpan? value)
        {
            _values[(int)day] = value?.Ticks;
        }
    }
}
