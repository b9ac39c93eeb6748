/*
 * Stores an optional long per weekday in the base array, indexed by DayOfWeek number with Sunday
 * at 0, so values round-trip unchanged through the base's text form.
 */
using System;

namespace Fenrario.Base.Temporal
{
    public class DayOfWeekLongs : DayOfWeekValues
    {
        public DayOfWeekLongs()
        {
        }

        public DayOfWeekLongs(DayOfWeekLongs copy) : base(copy)
        {
        }

        public DayOfWeekLongs(string value) : base(value)
        {
        }

        public long? Get(DayOfWeek day)
        {
            return _values[(int) day];
        }

        public void Set(DayOfWeek day, long? value)
        {
            _values[(int)day] = value;
        }
    }
}
