using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents pressure in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Pressure : IEquatable<Pressure>, IComparable<Pressure>
    {
        /// <summary>
        /// AsDefault and GetHashCode express values in hectopascals.
        /// </summary>
        public static readonly PressureUnit DefaultUnit = PressureUnit.Hectopascals;

        /// <summary>
        /// The unit of measurement in which this pressure is stated.
        /// </summary>
        private PressureUnit _unit;

        /// <summary>
        /// The pressure in the specified unit.
        /// </summary>
        private double _value;

        /// <summary>
        /// Creates a new pressure with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public Pressure(double value, PressureUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this pressure is specified.
        /// </summary>
        public PressureUnit Unit
        {
            get { return _unit; }
            // Setting Unit relabels the stored value without converting it. ConvertTo converts and
            // relabels together.
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the pressured indicated expressed in Unit.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(Pressure Pressure1, Pressure Pressure2)
        {
            return Pressure1.Equals(Pressure2);
        }

        public static Boolean operator !=(Pressure Pressure1, Pressure Pressure2)
        {
            return !Pressure1.Equals(Pressure2);
        }

        /// <summary>
        /// The right operand is converted into the left operand's unit before comparing.
        /// </summary>
        public static Boolean operator >(Pressure Pressure1, Pressure Pressure2)
        {
            return Pressure1.Value > Pressure2.AsUnit(Pressure1.Unit);
        }

        public static Boolean operator >=(Pressure Pressure1, Pressure Pressure2)
        {
            return Pressure1.Value >= Pressure2.AsUnit(Pressure1.Unit);
        }

        public static Boolean operator <(Pressure Pressure1, Pressure Pressure2)
        {
            return Pressure1.Value < Pressure2.AsUnit(Pressure1.Unit);
        }

        public static Boolean operator <=(Pressure Pressure1, Pressure Pressure2)
        {
            return Pressure1.Value <= Pressure2.AsUnit(Pressure1.Unit);
        }

        #endregion // Operators

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(PressureUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Converts this Pressure from the current unit to a new unit without making a copy of the instance. No conversion
        /// is made if the current unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The new unit to convert the current instance to.</param>
        public void ConvertTo(PressureUnit unit)
        {
            // Value must be converted while Unit still holds the old unit, because assigning Unit
            // first would make the conversion a no-op. Pressure is a struct, so calling this on a
            // copy (a property result, a List<Pressure> element or a readonly field) changes only
            // the copy.
            Value = Unit.Convert(Value, unit);
            Unit = unit;
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<Pressure> Members

        public bool Equals(Pressure Pressure)
        {
            // This is an exact floating-point comparison after converting the argument into this
            // instance's unit. Pressures that differ only by conversion rounding compare unequal.
            return Value == Pressure.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object Pressure)
        {
            return Pressure is Pressure && Equals((Pressure)Pressure);
        }

        #endregion

        #region IComparable<Pressure> Members

        public int CompareTo(Pressure otherPressure)
        {
            // Follows double.CompareTo, which orders NaN below every number. The operators return
            // false for NaN.
            return Value.CompareTo(otherPressure.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            // Hashes the hectopascal figure; for example, 10 kPa hashes as 100 hPa.
            return AsDefault().GetHashCode();
        }
    }
}
