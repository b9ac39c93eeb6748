using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Callers can use this class to specify the units of measurements they've chosen to use, buy creating an instance
    /// of the class and assigning known/preferred default units to it.
    /// </summary>
    [Serializable]
    public class MeasurementOptions
    {
        #region Constructors

        /// <summary>
        /// Each unit starts at its type's DefaultUnit, so an object initializer only needs to set
        /// the ones that differ.
        /// </summary>
        public MeasurementOptions()
        {
            this.DistanceUnit = Distance.DefaultUnit;
            this.LengthUnit = Length.DefaultUnit;
            this.SpeedUnit = Speed.DefaultUnit;
            this.WeightUnit = Weight.DefaultUnit;
            this.LiquidVolumeUnit = LiquidVolume.DefaultUnit;
            this.FuelEconomyUnit = FuelEconomy.DefaultUnit;
            this.TemperatureUnit = Temperature.DefaultUnit;
            }

        /// <summary>
        /// Creates a new instance of the MeasurementOptions class and copies the units of the specified instance.
        /// </summary>
        /// <param name="copyObject">The instance whose units are copied.</param>
        public MeasurementOptions(MeasurementOptions copyObject)
        {
            // copyObject must not be null, or this throws NullReferenceException. Any unit
            // property added later must also be copied here.
            this.DistanceUnit = copyObject.DistanceUnit;
            this.LengthUnit = copyObject.LengthUnit;
            this.SpeedUnit = copyObject.SpeedUnit;
            this.WeightUnit = copyObject.WeightUnit;
            this.LiquidVolumeUnit = copyObject.LiquidVolumeUnit;
            this.FuelEconomyUnit = copyObject.FuelEconomyUnit;
            this.TemperatureUnit = copyObject.TemperatureUnit;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// All units are settable, so every holder of a shared instance sees changes made through
        /// any reference to it.
        /// </summary>
        public DistanceUnit DistanceUnit
        {
            get;
            set;
        }

        public LengthUnit LengthUnit
        {
            get;
            set;
        }

        public SpeedUnit SpeedUnit
        {
            get;
            set;
        }

        public WeightUnit WeightUnit
        {
            get;
            set;
        }

        public LiquidVolumeUnit LiquidVolumeUnit
        {
            get;
            set;
        }

        public FuelEconomyUnit FuelEconomyUnit
        {
            get;
            set;
        }

        public TemperatureUnit TemperatureUnit
        {
            get;
            set;
        }

        #endregion
    }
}
