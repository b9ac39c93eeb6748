using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents fuel economy in miles per gallon (mpg) by default.
    /// </summary>
    [Serializable]
    public struct FuelEconomy : IEquatable<FuelEconomy>, IComparable<FuelEconomy>
    {
        /// <summary>
        /// GetHashCode converts to this unit, so economies stated in different units are hashed on
        /// a common scale.
        /// </summary>
        public static readonly FuelEconomyUnit DefaultUnit = FuelEconomyUnit.MilesPerGallon;
        public static readonly FuelEconomy Zero = new FuelEconomy(0, FuelEconomyUnit.MilesPerGallon);

        /// <summary>
        /// The unit of measurement in which this fuel economy is stated.
        /// </summary>
        private FuelEconomyUnit _unit;

        /// <summary>
        /// The length of fuel economy in the right unit of measurement.
        /// </summary>
        private double _value;

        /// <summary>
        /// Creates a new fuel economy with a specified value and unit of measurement.
        /// </summary>
        public FuelEconomy(double value, FuelEconomyUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Creates a new fuel economy with a specified value and unit of measurement.
        /// </summary>
        public FuelEconomy(LiquidVolume fuel, Distance distanceTraveled, FuelEconomyUnit unit)
        {
            // unit only chooses the unit of the result. The ratio itself is always computed in
            // miles per gallon and then converted.
            _unit = unit;

            // Both inputs are normalised to gallons and miles before dividing, whatever units they
            // were stated in.
            double fuelGallons = fuel.AsUnit(LiquidVolumeUnit.Gallons);
            double distanceMiles = distanceTraveled.AsUnit(DistanceUnit.Miles);

            // Zero fuel or zero distance yields 0 instead of dividing. Zero fuel would otherwise
            // give infinity.
            if (distanceMiles == 0 || fuelGallons == 0)
                _value = 0;
            else
            {
                // Example: 150 miles on 5 gallons gives 30 mpg, which is then converted to unit.
                double mpg = distanceMiles / fuelGallons;
                _value = FuelEconomyUnit.MilesPerGallon.Convert(mpg, unit);
            }
        }

        /// <summary>
        /// Gets the unit in which this fuel economy is specified.
        /// </summary>
        public FuelEconomyUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the supplied length of the fuel economy expressed in Unit.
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
        public static Boolean operator ==(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return fuelEconomy1.Equals(fuelEconomy2);
        }

        public static Boolean operator !=(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return !fuelEconomy1.Equals(fuelEconomy2);
        }

        public static Boolean operator >(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return fuelEconomy1.Value > fuelEconomy2.AsUnit(fuelEconomy1.Unit);
        }

        public static Boolean operator >=(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return fuelEconomy1.Value >= fuelEconomy2.AsUnit(fuelEconomy1.Unit);
        }

        public static Boolean operator <(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return fuelEconomy1.Value < fuelEconomy2.AsUnit(fuelEconomy1.Unit);
        }

        public static Boolean operator <=(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return fuelEconomy1.Value <= fuelEconomy2.AsUnit(fuelEconomy1.Unit);
        }

        /// <summary>
        /// The result keeps the left operand's unit, and the right operand is converted into it
        /// first.
        /// </summary>
        public static FuelEconomy operator +(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return new FuelEconomy(
                fuelEconomy1.Value + fuelEconomy2.AsUnit(fuelEconomy1.Unit),
                fuelEconomy1.Unit);
        }

        public static FuelEconomy operator -(FuelEconomy fuelEconomy1, FuelEconomy fuelEconomy2)
        {
            return new FuelEconomy(
                fuelEconomy1.Value - fuelEconomy2.AsUnit(fuelEconomy1.Unit),
                fuelEconomy1.Unit);
        }

        #endregion

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(FuelEconomyUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Returns the current value of this instance converted to the default unit for fuel economy instances.
        /// </summary>
        /// <returns>A double containing the new value of this instance in the default unit of measurement.</returns>
        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
        }

        #endregion

        #region IEquatable<FuelEconomy> Members

        public bool Equals(FuelEconomy fuelEconomy)
        {
            return Value == fuelEconomy.AsUnit(Unit);
        }

        #endregion

        #region Override Objects

        public override Boolean Equals(Object fuelEconomy)
        {
            // A null or non-FuelEconomy argument returns false rather than throwing.
            return fuelEconomy is FuelEconomy && Equals((FuelEconomy)fuelEconomy);
        }

        #endregion

        #region IComparable<FuelEconomy> Members

        public int CompareTo(FuelEconomy otherFuelEconomy)
        {
            return Value.CompareTo(otherFuelEconomy.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // Unlike Distance, the value prints unrounded, followed by the unit abbreviation.
            return string.Format("{0} {1}", _value, Unit.ToAbbrString());
        }
    }
}
