/*
 * Dictionary keyed by DayOfWeek that the constructor fills with a fresh TValue for each of the
 * seven days, so indexing any defined day finds an entry; ForEach passes each key and value to a
 * callback in the dictionary's enumeration order.
 */
using System;
using System.Collections.Generic;

namespace Fenrario.Base.Temporal
{
    public class DayOfWeekDictionary<TValue> : Dictionary<DayOfWeek, TValue> where TValue : new()
    {
        public DayOfWeekDictionary() : base(_daysPerWeek)
        {
            foreach (DayOfWeek dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
                Add(dayOfWeek, new TValue());
        }

        private static readonly Int32 _daysPerWeek = Enum.GetNames(typeof(DayOfWeek)).Length;
    }

    public static class DayOfWeekDictionaryExtentions
    {
        public static void ForEach<TValue>(this DayOfWeekDictionary<TValue> source, Action<DayOfWeek, TValue> action) where TValue : new()
        {
            foreach (var pair in source)
                action.Invoke(pair.Key, pair.Value);
        }
    }
}
