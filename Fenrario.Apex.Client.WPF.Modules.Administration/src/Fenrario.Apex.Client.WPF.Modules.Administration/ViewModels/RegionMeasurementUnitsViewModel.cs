using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.Measurement;
using WeightUnit = Fenrario.Apex.Client.Common.Core.Models.WeightUnit;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Holds the seven measurement unit choices of a region. Populate loads them from the region or
    /// from its business unit, and Prepare writes them back.
    /// </summary>
    public class RegionMeasurementUnitsViewModel : EditableViewModel
    {
        #region Constructor

        /// <summary>
        /// The region data service is only stored here.
        /// </summary>
        public RegionMeasurementUnitsViewModel(IEntityDataService<Region> regionDataService)
        {
            _regionDataService = regionDataService;
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Gets or sets the DistanceUnit value.
        /// </summary>
        public DistanceUnit DistanceUnit
        {
            get { return _distanceUnit; }
            set
            {
                // Each unit setter raises a change only when the value actually differs, so
                // reassigning the same unit during Populate stays silent.
                if (_distanceUnit != value)
                {
                    _distanceUnit = value;
                    OnPropertyChanged("DistanceUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the LengthUnit value.
        /// </summary>
        public LengthUnit LengthUnit
        {
            get { return _lengthUnit; }
            set
            {
                if (_lengthUnit != value)
                {
                    _lengthUnit = value;
                    OnPropertyChanged("LengthUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the TemperatureUnit value.
        /// </summary>
        public TemperatureUnit TemperatureUnit
        {
            get { return _temperatureUnit; }
            set
            {
                if (_temperatureUnit != value)
                {
                    _temperatureUnit = value;
                    OnPropertyChanged("TemperatureUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the WeightUnit value.
        /// </summary>
        public WeightUnit WeightUnit
        {
            get { return _weightUnit; }
            set
            {
                if (_weightUnit != value)
                {
                    _weightUnit = value;
                    OnPropertyChanged("WeightUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the SpeedUnit value.
        /// </summary>
        public SpeedUnit SpeedUnit
        {
            get { return _speedUnit; }
            set
            {
                if (_speedUnit != value)
                {
                    _speedUnit = value;
                    OnPropertyChanged("SpeedUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FuelEconomyUnit value.
        /// </summary>
        public FuelEconomyUnit FuelEconomyUnit
        {
            get { return _fuelEconomyUnit; }
            set
            {
                if (_fuelEconomyUnit != value)
                {
                    _fuelEconomyUnit = value;
                    OnPropertyChanged("FuelEconomyUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the LiquidVolumeUnit value.
        /// </summary>
        public LiquidVolumeUnit LiquidVolumeUnit
        {
            get { return _liquidVolumeUnit; }
            set
            {
                if (_liquidVolumeUnit != value)
                {
                    _liquidVolumeUnit = value;
                    OnPropertyChanged("LiquidVolumeUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the view model associated with the Region override.
        /// </summary>
        public OverrideViewModel RegionOverrideViewModel
        {
            get { return _regionOverrideViewModel; }
            set
            {
                // Unlike the unit properties, this setter raises a change on every assignment,
                // even when the same instance is assigned again.
                _regionOverrideViewModel = value;
                OnPropertyChanged("RegionOverrideViewModel", false, false);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the data contained in the input argument to populate the view model.
        /// </summary>
        /// <param name="regionOverrideViewModel"><see cref="OverrideViewModel" /> containing the region override data.</param>
        /// <param name="item"><see cref="Region.MeasurementOptionsSettings" /> containing the data associated with each property.</param>
        /// <param name="businessUnitItem"><see cref="BusinessUnit" /> containing the data associated with each property.</param>
        public void Populate(OverrideViewModel regionOverrideViewModel, Region.MeasurementOptionsSettings item, BusinessUnit businessUnitItem)
        {
            // regionOverrideViewModel must not be null, because it is dereferenced before any
            // other check.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);
            // The region's own settings take precedence. The business unit's measurement options
            // are used only when the region has none.
            if (item != null)
            {
                DistanceUnit            = item.DistanceUnit;
                LengthUnit              = item.LengthUnit;
                TemperatureUnit         = item.TemperatureUnit;
                WeightUnit              = item.WeightUnit;
                SpeedUnit               = item.SpeedUnit;
                FuelEconomyUnit         = item.FuelEconomyUnit;
                LiquidVolumeUnit        = item.LiquidVolumeUnit;
            }
            else if (businessUnitItem != null && businessUnitItem.MeasurementOptions != null)
            {
                // Fallback when the region has no settings. When both sources are null, the
                // previous unit values are left as they were.
                DistanceUnit            = businessUnitItem.MeasurementOptions.DistanceUnit;
                LengthUnit              = businessUnitItem.MeasurementOptions.LengthUnit;
                TemperatureUnit         = businessUnitItem.MeasurementOptions.TemperatureUnit;
                WeightUnit              = businessUnitItem.MeasurementOptions.WeightUnit;
                SpeedUnit               = businessUnitItem.MeasurementOptions.SpeedUnit;
                FuelEconomyUnit         = businessUnitItem.MeasurementOptions.FuelEconomyUnit;
                LiquidVolumeUnit        = businessUnitItem.MeasurementOptions.LiquidVolumeUnit;
            }

            // Cleared after loading, so assigning the loaded values is not treated as a user edit.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Uses the data contained in the view model to populate the input argument.
        /// </summary>
        /// <param name="item"><see cref="Region.MeasurementOptionsSettings" />to be populated with the view model's data.</param>
        public void Prepare(Region.MeasurementOptionsSettings item)
        {
            // item must not be null. All seven units are copied, whether or not they changed.
            item.DistanceUnit           = DistanceUnit;
            item.LengthUnit             = LengthUnit;
            item.TemperatureUnit        = TemperatureUnit;
            item.WeightUnit             = WeightUnit;
            item.SpeedUnit              = SpeedUnit;
            item.FuelEconomyUnit        = FuelEconomyUnit;
            item.LiquidVolumeUnit       = LiquidVolumeUnit;

            // Cleared after writing back, so the view model counts as clean once its values are in
            // the item.
            HasUnsavedChanges = false;
        }

        #endregion

        #region Private Fields

        private IEntityDataService<Region> _regionDataService;

        private OverrideViewModel _regionOverrideViewModel;

        private DistanceUnit _distanceUnit;
        private LengthUnit _lengthUnit;
        private TemperatureUnit _temperatureUnit;
        private WeightUnit _weightUnit;
        private SpeedUnit _speedUnit;
        private FuelEconomyUnit _fuelEconomyUnit;
        private LiquidVolumeUnit _liquidVolumeUnit;

        #endregion //Private Fields
    }
}
