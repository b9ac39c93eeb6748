using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents distance in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Distance : IEquatable<Distance>, IComparable<Distance>
    {
        /// <summary>
        /// default(Distance) is 0 miles, because Miles is 0 in DistanceUnit. It therefore equals
        /// Zero.
        /// </summary>
        public static readonly DistanceUnit DefaultUnit = DistanceUnit.Miles;
        public static readonly Distance Zero = new Distance(0, DistanceUnit.Miles);

        /// <summary>
        /// The unit of measurement in which this distance is stated.
        /// </summary>
        private DistanceUnit _unit;

        /// <summary>
        /// The length of the distance in the right unit of measurement.
        /// </summary>
        private Double _value;

        /// <summary>
        /// Creates a new distance with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public Distance(Double value, DistanceUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this distance is specified.
        /// </summary>
        public DistanceUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the supplied length of the distance expressed in Unit.
        /// </summary>
        public Double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        /// <summary>
        /// Comparison, division and arithmetic convert the right operand into the left operand's
        /// unit. The comparisons then use exact double equality and ordering.
        /// </summary>
        public static Boolean operator ==(Distance distance1, Distance distance2)
        {
            return distance1.Equals(distance2);
        }

        public static Boolean operator !=(Distance distance1, Distance distance2)
        {
            return !distance1.Equals(distance2);
        }

        public static Boolean operator >(Distance distance1, Distance distance2)
        {
            return distance1.Value > distance2.AsUnit(distance1.Unit);
        }

        public static Boolean operator >=(Distance distance1, Distance distance2)
        {
            return distance1.Value >= distance2.AsUnit(distance1.Unit);
        }

        public static Boolean operator <(Distance distance1, Distance distance2)
        {
            return distance1.Value < distance2.AsUnit(distance1.Unit);
        }

        public static Boolean operator <=(Distance distance1, Distance distance2)
        {
            return distance1.Value <= distance2.AsUnit(distance1.Unit);
        }

        /// <summary>
        /// Miles give miles per hour. Every other unit is converted to kilometers and gives
        /// kilometers per hour. Example: 3000 meters over 30 minutes is 3 / 0.5 = 6 km/h. A zero
        /// TimeSpan gives infinity, or NaN for a zero distance, and does not throw.
        /// </summary>
        public static Speed operator /(Distance distance, TimeSpan time)
        {
            if (distance.Unit == DistanceUnit.Miles)
                return new Speed(distance.Value / time.TotalHours, SpeedUnit.MilesPerHour);

            return new Speed(distance.AsUnit(DistanceUnit.Kilometers) / time.TotalHours, SpeedUnit.KilometersPerHour);
        }

        /// <summary>
        /// Returns a unitless ratio. Example: 1 mile / 1609.344 meters = 1.
        /// </summary>
        public static double operator /(Distance distance1, Distance distance2)
        {
            return distance1.Value / distance2.AsUnit(distance1.Unit);
        }

        /// <summary>
        /// The result keeps the left operand's unit. Example: 1 mile + 1609.344 meters = 2 miles.
        /// </summary>
        public static Distance operator +(Distance distance1, Distance distance2)
        {
            return new Distance(distance1.Value + distance2.AsUnit(distance1.Unit), distance1.Unit);
        }

        public static Distance operator -(Distance distance1, Distance distance2)
        {
            return new Distance(distance1.Value - distance2.AsUnit(distance1.Unit), distance1.Unit);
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
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Returns the current value of this instance converted to the default unit for distance instances.
        /// </summary>
        /// <returns>A double containing the new value of this instance in the default unit of measurement.</returns>
        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<Distance> Members

        public bool Equals(Distance distance)
        {
            return Value == distance.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object distance)
        {
            // A null or non-Distance argument returns false rather than throwing.
            return distance is Distance && Equals((Distance)distance);
        }

        #endregion

        #region IComparable<Distance> Members

        public int CompareTo(Distance otherDistance)
        {
            return Value.CompareTo(otherDistance.AsUnit(Unit));
        }

        #endregion

        /// <summary>
        /// Hashes in miles, so distances stated in different units use a common scale.
        /// </summary>
        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // Prints two decimals and the unit's enum name, for example "3.50 Kilometers".
            return string.Format("{0:F2} {1}", _value, _unit);
        }
    }
}
