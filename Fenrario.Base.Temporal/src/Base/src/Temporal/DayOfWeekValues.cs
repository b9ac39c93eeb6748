/*
 * Holds seven nullable longs indexed by DayOfWeek number, which the subclasses convert to and from
 * their own types. The values serialise to and from comma-separated text, and equality compares
 * all seven slots in order, nulls included.
 */
using System;
using System.Linq;
using System.Text;

namespace Fenrario.Base.Temporal
{
    public abstract class DayOfWeekValues
    {
        protected long?[] _values;

        public DayOfWeekValues()
        {
            _values = new long?[7];
        }

        /// <summary>
        /// Copies elements into this instance's own fresh array, so the copy never shares storage
        /// with the original.
        /// </summary>
        protected DayOfWeekValues(DayOfWeekValues copy) : this()
        {
            copy._values.CopyTo(_values, 0);
        }

        protected DayOfWeekValues(string str) : this()
        {
            Parse(str);    
        }

        public override bool Equals(object obj)
        {
            var obj2 = obj as DayOfWeekValues;
            return obj2 != null && _values.SequenceEqual(obj2._values);
        }

        public override int GetHashCode()
        {
            // XORs the hashes of the non-null slots, so an all-null set hashes to 0.
            var hashCode = 0;
            var notFirst = false;
            foreach (var longValue in _values)
            {
                if (longValue != null)
                {
                    if (!notFirst)
                        hashCode = longValue.GetHashCode();
                    else
                        hashCode ^= longValue.Value.GetHashCode();
                    notFirst = true;
                }
            }
            return hashCode;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // Always writes seven slots separated by six commas, with null slots left empty; for
            // example, only index 1 set to 5 gives ",5,,,,,".
            for (var i = 0; i < _values.Length; i++)
            {
                if (_values[i] != null)
                    builder.Append(_values[i]);
                if (i != _values.Length - 1)
                    builder.Append(",");
            }
            return builder.ToString();
        }

        public bool Parse(string str)
        {
            // Builds the values into a new array and swaps it in only after every piece parses. On
            // a wrong piece count or an unparsable piece it returns false and keeps the old
            // values.
            var split = str.Split(new[] { ',' });
            if (split.Length != _values.Length)
                return false;
            var values = new long?[_values.Length];
            for (var i = 0; i < _values.Length; i++)
            {
                if (string.IsNullOrEmpty(split[i]))
                {
                    values[i] = null;
                    continue;
                }
                if (long.TryParse(split[i], out var value))
                {
                    values[i] = value;
                    continue;
                }
                return false;
            }
            _values = values;
            return true;
        }
    }
}
