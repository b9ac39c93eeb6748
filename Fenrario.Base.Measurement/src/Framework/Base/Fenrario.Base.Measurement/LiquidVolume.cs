using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents liquid volume in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct LiquidVolume : IEquatable<LiquidVolume>, IComparable<LiquidVolume>
    {
        /// <summary>
        /// AsDefault and GetHashCode express values in gallons.
        /// </summary>
        public static readonly LiquidVolumeUnit DefaultUnit = LiquidVolumeUnit.Gallons;
        /// <summary>
        /// Zero is stated in gallons. Because + and - keep the left operand's unit, a running total
        /// started as Zero + x stays in gallons.
        /// </summary>
        public static readonly LiquidVolume Zero = new LiquidVolume(0, LiquidVolumeUnit.Gallons);

        /// <summary>
        /// The unit of measurement in which this liquid volume is stated.
        /// </summary>
        private LiquidVolumeUnit _unit;

        /// <summary>
        /// The length of liquid volume in the right unit of measurement.
        /// </summary>
        private double _value;

        /// <summary>
        /// Creates a new liquid volume with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public LiquidVolume(double value, LiquidVolumeUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this liquid volume is specified.
        /// </summary>
        public LiquidVolumeUnit Unit
        {
            get { return _unit; }
            // Setting Unit relabels the stored value without converting it. Use AsUnit to get a
            // converted figure.
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the supplied length of the liquid volume expressed in Unit.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return liquidVolume1.Equals(liquidVolume2);
        }

        public static Boolean operator !=(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return !liquidVolume1.Equals(liquidVolume2);
        }

        /// <summary>
        /// The right operand is converted into the left operand's unit before comparing.
        /// </summary>
        public static Boolean operator >(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return liquidVolume1.Value > liquidVolume2.AsUnit(liquidVolume1.Unit);
        }

        public static Boolean operator >=(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return liquidVolume1.Value >= liquidVolume2.AsUnit(liquidVolume1.Unit);
        }

        public static Boolean operator <(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return liquidVolume1.Value < liquidVolume2.AsUnit(liquidVolume1.Unit);
        }

        public static Boolean operator <=(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return liquidVolume1.Value <= liquidVolume2.AsUnit(liquidVolume1.Unit);
        }

        /// <summary>
        /// The result keeps the left operand's unit, and the right operand is converted into it
        /// first. Swapping the operands can give a result stated in a different unit.
        /// </summary>
        public static LiquidVolume operator +(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return new LiquidVolume(
                liquidVolume1.Value + liquidVolume2.AsUnit(liquidVolume1.Unit),
                liquidVolume1.Unit);
        }

        public static LiquidVolume operator -(LiquidVolume liquidVolume1, LiquidVolume liquidVolume2)
        {
            return new LiquidVolume(
                liquidVolume1.Value - liquidVolume2.AsUnit(liquidVolume1.Unit),
                liquidVolume1.Unit);
        }

        #endregion

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(LiquidVolumeUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Returns the current value of this instance converted to the default unit for liquid volume instances.
        /// </summary>
        /// <returns>A double containing the new value of this instance in the default unit of measurement.</returns>
        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
        }

        #endregion

        #region IEquatable<LiquidVolume> Members

        public bool Equals(LiquidVolume liquidVolume)
        {
            // This is an exact floating-point comparison after converting the argument into this
            // instance's unit. Amounts that differ only by conversion rounding compare unequal.
            return Value == liquidVolume.AsUnit(Unit);
        }

        #endregion

        #region Override Objects

        public override Boolean Equals(Object liquidVolume)
        {
            return liquidVolume is LiquidVolume && Equals((LiquidVolume)liquidVolume);
        }

        #endregion

        #region IComparable<LiquidVolume> Members

        public int CompareTo(LiquidVolume otherLiquidVolume)
        {
            // Follows double.CompareTo, which orders NaN below every number. The comparison
            // operators return false for NaN instead.
            return Value.CompareTo(otherLiquidVolume.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            // Hashes the gallon figure, so amounts stated in different units hash alike when their
            // converted values match exactly.
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            return $"{_value} {_unit.ToAbbrString()}";
        }
    }
}
