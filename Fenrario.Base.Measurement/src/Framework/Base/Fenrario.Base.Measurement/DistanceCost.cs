using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// A structure to indicate the cost / distance relationship for a specific route. For instance, <code>($34.54 / 34 miles)</code>.
    /// </summary>
    [Serializable]
    public struct DistanceCost : IEquatable<DistanceCost>
    {
        /// <summary>
        /// Value is a cost per one Unit of distance. Converting it to another unit therefore
        /// divides by the distance factor instead of multiplying by it.
        /// </summary>
        public static readonly DistanceUnit DefaultUnit = DistanceUnit.Miles;

        /// <summary>
        /// The unit of measurement in which this distance is stated.
        /// </summary>
        private DistanceUnit _unit;

        /// <summary>
        /// The DistanceCost in the right unit of measurement.
        /// </summary>
        private Double _value;

        /// <summary>
        /// Creates a new DistanceCost with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public DistanceCost(Double value, DistanceUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this DistanceCost is specified.
        /// </summary>
        public DistanceUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the supplied length of the DistanceCost expressed in Unit.
        /// </summary>
        public Double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(DistanceCost distanceCost1, DistanceCost distanceCost2)
        {
            return distanceCost1.Equals(distanceCost2);
        }

        public static Boolean operator !=(DistanceCost distanceCost1, DistanceCost distanceCost2)
        {
            return !distanceCost1.Equals(distanceCost2);
        }

        /// <summary>
        /// Ordering converts the right operand into the left operand's unit before comparing.
        /// </summary>
        public static Boolean operator >(DistanceCost DistanceCost1, DistanceCost DistanceCost2)
        {
            return DistanceCost1.Value > DistanceCost2.AsUnit(DistanceCost1.Unit);
        }

        public static Boolean operator >=(DistanceCost DistanceCost1, DistanceCost DistanceCost2)
        {
            return DistanceCost1.Value >= DistanceCost2.AsUnit(DistanceCost1.Unit);
        }

        public static Boolean operator <(DistanceCost DistanceCost1, DistanceCost DistanceCost2)
        {
            return DistanceCost1.Value < DistanceCost2.AsUnit(DistanceCost1.Unit);
        }

        public static Boolean operator <=(DistanceCost DistanceCost1, DistanceCost DistanceCost2)
        {
            return DistanceCost1.Value <= DistanceCost2.AsUnit(DistanceCost1.Unit);
        }

        #endregion

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(DistanceUnit unit)
        {
            // Unit.Convert(1, unit) is the number of target units in one current unit, and a cost
            // per unit scales by its inverse. Example: 1.00 per mile is 1 / 1.609344, about 0.6214
            // per kilometer.
            return Value / Unit.Convert(1, unit);
        }

        /// <summary>
        /// Returns the current value of this instance converted to the default unit for DistanceCost instances.
        /// </summary>
        /// <returns>A double containing the new value of this instance in the default unit of measurement.</returns>
        public double AsDefault()
        {
            // Example: 2.00 per kilometer is 2 / 0.621371, about 3.2187 per mile.
            return Value / Unit.Convert(1, DefaultUnit);
    }

        #endregion

        #region IEquatable<DistanceCost> Members

        /// <summary>
        /// Exact double comparison after converting the other cost into this unit.
        /// </summary>
        public bool Equals(DistanceCost DistanceCost)
        {
            return Value == DistanceCost.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object DistanceCost)
        {
            // A null or non-DistanceCost argument returns false rather than throwing.
            return DistanceCost is DistanceCost && Equals((DistanceCost)DistanceCost);
        }

        #endregion

        public override int GetHashCode()
        {
            // Hashes the cost per mile.
            return AsDefault().GetHashCode();
        }
    }
}
