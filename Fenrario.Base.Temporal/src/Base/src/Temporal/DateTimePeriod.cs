using System;

namespace Fenrario.Base.Temporal
{
    /// <summary>
    /// Represents the period of time between two <see cref="System.DateTime"/> values.
    /// </summary>
    [Serializable]
    public class DateTimePeriod
    {
        public DateTimePeriod(DateTime start, DateTime end)
        {
            // Start equal to End is allowed and gives an empty period.
            if(start > end)
                throw new ArgumentException("End cannot be before Start");
            Start = start;
            End = end;
        }

        /// <summary>
        /// For serialization purposes only
        /// </summary>
        protected DateTimePeriod() {}

        public DateTime Start { get; internal set; }

        public DateTime End { get; internal set; }

        /// <summary>
        /// Determines whether the period contains the specified point in time.
        /// </summary>
        public Boolean Spans(DateTime dateTime)
        {
            // Half-open: Start is included and End is excluded, so an empty period spans nothing.
            return (dateTime < End) && (dateTime >= Start);
        }
    }
}
