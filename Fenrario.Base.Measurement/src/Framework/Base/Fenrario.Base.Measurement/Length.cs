using System;

namespace Fenrario.Base.Measurement
{

    /// <summary>
    /// Represents length in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Length : IEquatable<Length>, IComparable<Length>
    {

        /// <summary>
        /// AsDefault and GetHashCode express values in inches, so every length hashes from its inch
        /// figure.
        /// </summary>
        public static readonly LengthUnit DefaultUnit = LengthUnit.Inches;

        /// <summary>
        /// The unit of measurement in which this length is stated.
        /// </summary>
        private LengthUnit _unit;

        /// <summary>
        /// The size of the length in the units specified.
        /// </summary>
        private double _value;

        /// <summary>
        /// Creates a new length with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public Length(double value, LengthUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this length is specified.
        /// </summary>
        public LengthUnit Unit
        {
            get { return _unit; }
            // Setting Unit relabels the stored value without converting it, so 12 in. becomes 12
            // ft. Use AsUnit to get a converted figure.
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the supplied length expressed in Unit.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(Length length1, Length length2)
        {
            return length1.Equals(length2);
        }

        public static Boolean operator !=(Length length1, Length length2)
        {
            return !length1.Equals(length2);
        }

        /// <summary>
        /// The right operand is converted into the left operand's unit before comparing.
        /// </summary>
        public static Boolean operator >(Length length1, Length length2)
        {
            return length1.Value > length2.AsUnit(length1.Unit);
        }

        public static Boolean operator >=(Length length1, Length length2)
        {
            return length1.Value >= length2.AsUnit(length1.Unit);
        }

        public static Boolean operator <(Length length1, Length length2)
        {
            return length1.Value < length2.AsUnit(length1.Unit);
        }

        public static Boolean operator <=(Length length1, Length length2)
        {
            return length1.Value <= length2.AsUnit(length1.Unit);
        }

        #endregion // Operators

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(LengthUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<Length> Members

        /// <summary>
        /// This is an exact floating-point comparison after converting the argument into this
        /// instance's unit. Lengths that differ only by conversion rounding compare unequal.
        /// </summary>
        public bool Equals(Length length)
        {
            return Value == length.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object length)
        {
            return length is Length && Equals((Length)length);
        }

        #endregion

        #region IComparable<Length> Members

        /// <summary>
        /// Follows double.CompareTo, which orders NaN below every number, whereas the comparison
        /// operators return false whenever NaN is involved.
        /// </summary>
        public int CompareTo(Length otherLength)
        {
            return Value.CompareTo(otherLength.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // Produces text such as "12 in.". A unit outside the enum throws
            // IndexOutOfRangeException from the abbreviation table.
            return $"{_value} {_unit.ToAbbrString()}";
        }
    }
}
