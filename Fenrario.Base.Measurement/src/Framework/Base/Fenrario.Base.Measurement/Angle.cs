using System;

[assembly: CLSCompliant(true)]

namespace Fenrario.Base.Measurement
{

    /// <summary>
    /// Represents an angle in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Angle : IEquatable<Angle>, IComparable<Angle>
    {
        /// <summary>
        /// GetHashCode converts to this unit, so angles stated in different units are hashed on a
        /// common scale.
        /// </summary>
        public static readonly AngleUnit DefaultUnit = AngleUnit.Degrees;

        /// <summary>
        /// The unit of measurement in which this angle is stated.
        /// </summary>
        private AngleUnit _unit;

        /// <summary>
        /// The size of the angle in the units specified.
        /// </summary>
        private double _value;

        /// <summary>
        /// Creates a new angle with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public Angle(double value, AngleUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this angle is specified.
        /// </summary>
        public AngleUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the supplied size of the angle expressed in Unit.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        /// <summary>
        /// Equality and ordering convert the right operand into the left operand's unit, then
        /// compare the doubles exactly.
        /// </summary>
        public static Boolean operator ==(Angle Angle1, Angle Angle2)
        {
            return Angle1.Equals(Angle2);
        }

        public static Boolean operator !=(Angle Angle1, Angle Angle2)
        {
            return !Angle1.Equals(Angle2);
        }

        public static Boolean operator >(Angle Angle1, Angle Angle2)
        {
            return Angle1.Value > Angle2.AsUnit(Angle1.Unit);
        }

        public static Boolean operator >=(Angle Angle1, Angle Angle2)
        {
            return Angle1.Value >= Angle2.AsUnit(Angle1.Unit);
        }

        public static Boolean operator <(Angle Angle1, Angle Angle2)
        {
            return Angle1.Value < Angle2.AsUnit(Angle1.Unit);
        }

        public static Boolean operator <=(Angle Angle1, Angle Angle2)
        {
            return Angle1.Value <= Angle2.AsUnit(Angle1.Unit);
        }

        #endregion // Operators

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(AngleUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Converts this distance from the current unit to a new unit without making a copy of the instance. No conversion
        /// is made if the current unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The new unit to convert the current instance to.</param>
        public void ConvertTo(AngleUnit unit)
        {
            // Value must be converted while Unit still holds the old unit. Assigning Unit first
            // would convert from the new unit to itself and leave Value unchanged.
            Value = Unit.Convert(Value, unit);
            Unit = unit;
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<Angle> Members

        public bool Equals(Angle Angle)
        {
            return Value == Angle.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object Angle)
        {
            // The type test makes null and other types return false instead of throwing on the
            // cast.
            return Angle is Angle && Equals((Angle)Angle);
        }

        #endregion

        #region IComparable<Angle> Members

        /// <summary>
        /// Matches the operators: the other angle is converted into this unit before comparing.
        /// </summary>
        public int CompareTo(Angle otherAngle)
        {
            return Value.CompareTo(otherAngle.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // Prints the raw value in its own unit, not in the default unit.
            return string.Format("{0} {1}", _value, _unit.ToString());
        }
    }
}
