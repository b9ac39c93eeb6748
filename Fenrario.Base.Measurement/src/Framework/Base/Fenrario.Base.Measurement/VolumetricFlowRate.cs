using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents volumetric flow rate in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct VolumeFlowRate : IEquatable<VolumeFlowRate>, IComparable<VolumeFlowRate>
    {

        /// <summary>
        /// The unit AsDefault and GetHashCode convert into.
        /// </summary>
        public static readonly VolumeFlowRateUnit DefaultUnit = VolumeFlowRateUnit.GallonsPerHour;

        /// <summary>
        /// The unit of measurement in which this volume flow rate is stated.
        /// </summary>
        private VolumeFlowRateUnit _unit;

        /// <summary>
        /// The volume flow rate in the specified unit.
        /// </summary>
        private decimal _value;

        public VolumeFlowRate(decimal value, VolumeFlowRateUnit unit)
        {
            _unit = unit;
            // The decimal value is kept exactly as given, with no range or sign check.
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this volume flow rate is specified.
        /// </summary>
        public VolumeFlowRateUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the volume flow rate indicated expressed in Unit.
        /// </summary>
        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(VolumeFlowRate speed1, VolumeFlowRate speed2)
        {
            return speed1.Equals(speed2);
        }

        public static Boolean operator !=(VolumeFlowRate speed1, VolumeFlowRate speed2)
        {
            return !speed1.Equals(speed2);
        }

        /// <summary>
        /// The right operand is converted into the left operand's unit. The left value is used as
        /// stored. The same holds for the other ordering operators.
        /// </summary>
        public static Boolean operator >(VolumeFlowRate speed1, VolumeFlowRate speed2)
        {
            return speed1.Value > speed2.AsUnit(speed1.Unit);
        }

        public static Boolean operator >=(VolumeFlowRate speed1, VolumeFlowRate speed2)
        {
            return speed1.Value >= speed2.AsUnit(speed1.Unit);
        }

        public static Boolean operator <(VolumeFlowRate speed1, VolumeFlowRate speed2)
        {
            return speed1.Value < speed2.AsUnit(speed1.Unit);
        }

        public static Boolean operator <=(VolumeFlowRate speed1, VolumeFlowRate speed2)
        {
            return speed1.Value <= speed2.AsUnit(speed1.Unit);
        }

        /// <summary>
        /// Scales the value and keeps the unit, e.g. 10 GPH * 1.5 = 15 GPH. Decimal multiplication
        /// throws OverflowException beyond decimal's range rather than wrapping.
        /// </summary>
        public static VolumeFlowRate operator *(VolumeFlowRate speedIn, decimal multiplier)
        {
            return new VolumeFlowRate(speedIn.Value * multiplier, speedIn.Unit);
        }

        #endregion // Operators

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A decimal containing the new value of this instance in the specified unit.</returns>
        public decimal AsUnit(VolumeFlowRateUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Converts this VolumeFlowRate from the current unit to a new unit without making a copy of the instance. No
        /// conversion is made if the current unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The new unit to convert the current instance to.</param>
        public void ConvertTo(VolumeFlowRateUnit unit)
        {
            // This must run before Unit is reassigned, or the conversion would go from the new
            // unit to itself. On a copy of the struct, only the copy changes.
            Value = Unit.Convert(Value, unit);
            Unit = unit;
        }

        /// <summary>
        /// Returns the current value of this instance converted to the default unit for VolumeFlowRate instances.
        /// </summary>
        /// <returns>A decimal containing the new value of this instance in the default unit of measurement.</returns>
        public decimal AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<VolumeFlowRate> Members

        public bool Equals(VolumeFlowRate speed)
        {
            // This is exact decimal equality after converting the other rate into this unit.
            return Value == speed.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object speed)
        {
            return speed is VolumeFlowRate && Equals((VolumeFlowRate)speed);
        }

        #endregion

        #region IComparable<VolumeFlowRate> Members

        public int CompareTo(VolumeFlowRate otherLiquidVolumeFlowRate)
        {
            // Compares in this instance's unit, with the other rate converted into it.
            return Value.CompareTo(otherLiquidVolumeFlowRate.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            // Hashes the value in the default unit, so equal rates held in different units can
            // hash alike.
            return AsDefault().GetHashCode();
        }
    }
}
