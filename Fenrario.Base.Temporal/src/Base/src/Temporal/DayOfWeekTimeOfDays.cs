using System;

namespace Fenrario.Base.Temporal
{
    public class DayOfWeekTimeOfDays : DayOfWeekValues
    {
        public DayOfWeekTimeOfDays()
        {
        }

        public DayOfWeekTimeOfDays(DayOfWeekTimeOfDays copy) : base(copy)
        {
        }

        public DayOfWeekTimeOfDays(string value) : base(value)
        {
        }

        public TimeOfDay? Get(DayOfWeek day)
        {
            var value = _values[(int) day];
            // The stored value is milliseconds times 10000, so dividing gives milliseconds back:
            // 36000000000 becomes 3600000.
            return value == null 
                ? (TimeOfDay?) null 
                : new TimeOfDay((int)(value.Value / 10000L));
        }

        /// <summary>
        /// Null clears the day.
        /// </summary>
        public void Set(DayOfWeek day, TimeOfDay? value)
        {
            // Use elapsed milliseconds rather than ticks otherwise we lose potential time fidelity due to rounding, use 1 ms as the base for time precision
            _values[(int) day] = value?.ElapsedMilliseconds * 10000L;
        }
    }
}
