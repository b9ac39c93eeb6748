/*
 * Wraps a MeasurementOptions object so an editing screen can bind to each unit setting and tell
 * whether anything was edited. Populate installs the options and clears the change flag. Every
 * unit property then reads and writes straight through to the wrapped options. A setter that
 * receives a different value stores it, sets the flag and raises its own property notification.
 * MeasurementOptionsChanged exposes the flag, and callers can also clear it through that property.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using FuelEconomyUnit = Fenrario.Base.Measurement.FuelEconomyUnit;
using LengthUnit = Fenrario.Base.Measurement.LengthUnit;
using LiquidVolumeUnit = Fenrario.Base.Measurement.LiquidVolumeUnit;
using SpeedUnit = Fenrario.Base.Measurement.SpeedUnit;
using TemperatureUnit = Fenrario.Base.Measurement.TemperatureUnit;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
	/// <summary>
	/// View Model that wraps MeasurementOptions For editing
	/// </summary>
	public class MeasurementOptionsEditViewModel : EditableViewModel
	{
		/// <summary>
		/// Every unit property dereferences this field, so Populate or the MeasurementOptions
		/// setter has to supply it before any unit property is used.
		/// </summary>
		private MeasurementOptions _measurementOptions;

		/// <summary>
		/// True once a unit or the whole options object has actually changed since the last
		/// Populate. It is protected so derived view models can read or reset it without raising a
		/// notification.
		/// </summary>
		protected bool measurementOptionsChanged;

		/// <summary>
		/// Constructor for the MeasurementOptionsEditViewModel
		/// </summary>
		public MeasurementOptionsEditViewModel()
		{
		}

		/// <summary>
		/// Distance Unit
		/// </summary>
		public DistanceUnit DistanceUnit
		{
			get { return _measurementOptions.DistanceUnit; }
			set
			{
				// An equal value is ignored, so rebinding the current unit neither marks the
				// options changed nor raises a notification. The flag is set on the field, not
				// through its property, so no MeasurementOptionsChanged notification follows. The
				// other unit setters repeat this pattern.
				if (_measurementOptions.DistanceUnit != value)
				{
					_measurementOptions.DistanceUnit = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("DistanceUnit");
				}
			}		
		}

		/// <summary>
		/// Length Unit
		/// </summary>
		public LengthUnit LengthUnit
		{
			get { return _measurementOptions.LengthUnit; }
			set
			{
				if (_measurementOptions.LengthUnit != value)
				{
					_measurementOptions.LengthUnit = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("LengthUnit");
				}
			}		
		}

		/// <summary>
		/// Speed Unit
		/// </summary>
		public SpeedUnit SpeedUnit
		{
			get { return _measurementOptions.SpeedUnit; }
			set
			{
				if (_measurementOptions.SpeedUnit != value)
				{
					_measurementOptions.SpeedUnit = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("SpeedUnit");
				}
			}		
		}

		/// <summary>
		/// Weight Unit
		/// </summary>
		public WeightUnit WeightUnit
		{
			get { return _measurementOptions.WeightUnit; }
			set
			{
				if (_measurementOptions.WeightUnit != value)
				{
					_measurementOptions.WeightUnit = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("WeightUnit");
				}
			}		
		}

		/// <summary>
		/// LiquidVolume Unit
		/// </summary>
		public LiquidVolumeUnit LiquidVolumeUnit
		{
			get { return _measurementOptions.LiquidVolumeUnit; }
			set
			{
				if (_measurementOptions.LiquidVolumeUnit != value)
				{
					_measurementOptions.LiquidVolumeUnit = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("LiquidVolumeUnit");
				}
			}		
		}

		/// <summary>
		/// FuelEconomy Unit
		/// </summary>
		public FuelEconomyUnit FuelEconomyUnit
		{
			get { return _measurementOptions.FuelEconomyUnit; }
			set
			{
				if (_measurementOptions.FuelEconomyUnit != value)
				{
					_measurementOptions.FuelEconomyUnit = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("FuelEconomyUnit");
				}
			}		
		}

		/// <summary>
		/// Gets/Sets the TemperatureUnit property.
		/// </summary>
		public TemperatureUnit TemperatureUnit
		{
			get { return _measurementOptions.TemperatureUnit; }
			set
			{
				if (_measurementOptions.TemperatureUnit != value)
				{
					_measurementOptions.TemperatureUnit = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("TemperatureUnit");
				}
			}		
		}

		/// <summary>
		/// Holds the MeasurementOptions
		/// </summary>
		public MeasurementOptions MeasurementOptions
		{
			get { return _measurementOptions; }
			set
			{
				// Replacing the options with a value that compares unequal counts as an edit.
				// Populate, by contrast, swaps them in with the flag cleared.
				if (_measurementOptions != value)
				{
					_measurementOptions = value;
					measurementOptionsChanged = true;
					OnPropertyChanged("MeasurementOptions");
				}
			}
		}

		/// <summary>
		/// Determines if the settings have been changed
		/// </summary>
		public bool MeasurementOptionsChanged
		{
			get
			{
				return measurementOptionsChanged;
			}
			set
			{
				// Guarded so that setting the flag to its current value, such as clearing an
				// already false flag, raises nothing.
				if (measurementOptionsChanged != value)
				{
					measurementOptionsChanged = value;
					OnPropertyChanged("MeasurementOptionsChanged");
				}
			}
		}

		/// <summary>
		/// Method that populates this ViewModel from its underlying data store
		/// </summary>
		public void Populate(MeasurementOptions measurementOptions)
		{
			// Installs the options without raising notifications for MeasurementOptions or any
			// unit property. For example, Populate followed by setting DistanceUnit to a different
			// unit leaves MeasurementOptionsChanged true, while setting it to the same unit leaves
			// it false.
			_measurementOptions = measurementOptions;
			measurementOptionsChanged = false;
		}
	}
}
