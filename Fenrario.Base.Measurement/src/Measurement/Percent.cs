/*
 * Holds a number together with its percent format, so values stored as 50 or as 0.5 compare and
 * print alike. Each comparison first converts the argument or right operand into this instance's
 * format through PercentFormatExtensions.Convert. It then compares raw doubles, so Percent(0.5,
 * Decimal) equals Percent(50, Percent). Hashing converts to DefaultFormat before hashing, and
 * printing converts to the Percent form before printing.
 */
using System;

namespace Fenrario.Base.Measurement
{
    public struct Percent : IEquatable<Percent>, IComparable<Percent>
    {
        #region Fields

        public static readonly PercentFormat DefaultFormat = PercentFormat.Percent;
        
        private PercentFormat _format;
        private double _value;

        #endregion


        #region Constructors

        public Percent(double value, PercentFormat format)
        {
            _format = format;
            _value = value;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Setting Format alone relabels the stored number instead of converting it. A Value of 50
        /// relabeled as Decimal prints as 5000%.
        /// </summary>
        public PercentFormat Format { get { return _format; } set { _format = value; } }

        public double Value { get { return _value; } set { _value = value; } }

        #endregion


        #region Operators

        public static bool operator ==(Percent percent1, Percent percent2)
        {
            return percent1.Equals(percent2);
        }

        public static bool operator !=(Percent percent1, Percent percent2)
        {
            return !percent1.Equals(percent2);
        }

        /// <summary>
        /// Ordering works in the left operand's format. Percent(0.3, Decimal) &gt; Percent(20,
        /// Percent) turns 20 into 0.2 and tests 0.3 &gt; 0.2.
        /// </summary>
        public static bool operator >(Percent percent1, Percent percent2)
        {
            return percent1.Value > percent2.AsFormat(percent1.Format);
        }

        public static bool operator >=(Percent percent1, Percent percent2)
        {
            return percent1.Value >= percent2.AsFormat(percent1.Format);
        }

        public static bool operator <(Percent percent1, Percent percent2)
        {
            return percent1.Value < percent2.AsFormat(percent1.Format);
        }

        public static bool operator <=(Percent percent1, Percent percent2)
        {
            return percent1.Value <= percent2.AsFormat(percent1.Format);
        }

        #endregion


        #region Methods

        public double AsFormat(PercentFormat unit)
        {
            return Format.Convert(Value, unit);
        }

        public double AsDefault()
        {
            return Format.Convert(Value, DefaultFormat);
        }

        /// <summary>
        /// Converts the argument into this format, then tests exact double equality with no
        /// tolerance.
        /// </summary>
        public bool Equals(Percent percent)
        {
            return Value == percent.AsFormat(Format);
        }

        public override bool Equals(object percent)
        {
            return (percent is Percent) && Equals((Percent)percent);
        }

        public int CompareTo(Percent otherPercent)
        {
            return Value.CompareTo(otherPercent.AsFormat(Format));
        }

        /// <summary>
        /// Hashes the value converted to DefaultFormat rather than the raw stored number.
        /// </summary>
        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // Always prints in Percent form. For example, Decimal 0.25 gives 25%.
            return String.Format("{0}%", AsFormat(PercentFormat.Percent));
        }

        #endregion
    }
}
