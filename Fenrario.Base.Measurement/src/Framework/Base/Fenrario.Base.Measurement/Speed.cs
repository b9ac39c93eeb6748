using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents speed in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Speed : IEquatable<Speed>, IComparable<Speed>
    {

        /// <summary>
        /// AsDefault and GetHashCode express values in miles per hour.
        /// </summary>
        public static readonly SpeedUnit DefaultUnit = SpeedUnit.MilesPerHour;

        /// <summary>
        /// The unit of measurement in which this speed is stated.
        /// </summary>
        private SpeedUnit _unit;

        /// <summary>
        /// The speed in the specified unit.
        /// </summary>
        private double _value;

        public Speed(double value, SpeedUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this speed is specified.
        /// </summary>
        public SpeedUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the speed indicated expressed in Unit.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(Speed speed1, Speed speed2)
        {
            return speed1.Equals(speed2);
        }

        public static Boolean operator !=(Speed speed1, Speed speed2)
        {
            return !speed1.Equals(speed2);
        }

        /// <summary>
        /// The right operand is converted into the left operand's unit before comparing, whereas
        /// CompareTo converts both sides to km/h.
        /// </summary>
        public static Boolean operator >(Speed speed1, Speed speed2)
        {
            return speed1.Value > speed2.AsUnit(speed1.Unit);
        }

        public static Boolean operator >=(Speed speed1, Speed speed2)
        {
            return speed1.Value >= speed2.AsUnit(speed1.Unit);
        }

        public static Boolean operator <(Speed speed1, Speed speed2)
        {
            return speed1.Value < speed2.AsUnit(speed1.Unit);
        }

        public static Boolean operator <=(Speed speed1, Speed speed2)
        {
            return speed1.Value <= speed2.AsUnit(speed1.Unit);
        }

        /// <summary>
        /// The decimal multiplier is cast to double and may round. The result keeps the input's
        /// unit, so 60 mph × 1.5m gives 90 mph.
        /// </summary>
        public static Speed operator *(Speed speedIn, decimal multiplier)
        {
            return new Speed(speedIn.Value * (double)multiplier, speedIn.Unit);
        }

        #endregion // Operators

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(SpeedUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Converts this distance from the current unit to a new unit without making a copy of the instance. No conversion
        /// is made if the current unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The new unit to convert the current instance to.</param>
        public void ConvertTo(SpeedUnit unit)
        {
            // Value must be converted before Unit is assigned; otherwise the conversion would
            // start from the new unit instead of the old one. Calling this on a copy of the struct
            // changes only the copy.
            Value = Unit.Convert(Value, unit);
            Unit = unit;
        }

        /// <summary>
        /// Returns the current value of this instance converted to the default unit for Speed instances.
        /// </summary>
        /// <returns>A double containing the new value of this instance in the default unit of measurement.</returns>
        public double AsDefault()
            {
            return Unit.Convert(Value, DefaultUnit);
        }

        #endregion

        #region IEquatable<Speed> Members

        public bool Equals(Speed speed)
        {
            // This is an exact floating-point comparison after converting the argument into this
            // instance's unit.
            return Value == speed.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object speed)
        {
            return speed is Speed && Equals((Speed)speed);
        }

        #endregion

        #region IComparable<Speed> Members

        public int CompareTo(Speed otherSpeed)
        {
            // Both sides are converted to km/h, so the result does not depend on which instance
            // calls.
            var myValue = AsUnit(SpeedUnit.KilometersPerHour);
            var otherValue = otherSpeed.AsUnit(SpeedUnit.KilometersPerHour);
            return myValue.CompareTo(otherValue);
        }

        #endregion

        public override int GetHashCode()
        {
            // Hashes the miles-per-hour figure, so speeds stated in different units hash alike
            // when their converted values match exactly.
            return AsDefault().GetHashCode();
        }
    }
}
