using System;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    /// <summary>
    ///         The Network Arc Weekly Travel Speed View Model
    /// </summary>
    public class NetworkArcWeeklyTravelSpeedViewModel : EditableViewModel
    {
        #region Private Member Variables

        private double? _speed;
        private readonly DailyTimePeriodViewModel _timePeriodViewModel;
        private DayOfWeekFlags _daysOfWeek;
        private bool _speedEnabled;
        /// <summary>
        /// Private instance of the SpeedUnit.
        /// </summary>
        private SpeedUnit _speedUnit;
        ///<summary>
        /// isProvided is initially false and gets set to true on first Speed property set-on
        ///</summary>
        private bool _isProvided;
        #endregion
        #region Constructors and Disposer
        /// <summary>
        /// Constructor.
        /// </summary>
        public NetworkArcWeeklyTravelSpeedViewModel()
        {
            _timePeriodViewModel = new DailyTimePeriodViewModel(new TitleViewModel());
        }
        #endregion

        #region Public Methods
        /// <summary>
        ///  Populates this instance.
        /// </summary>
        /// <param name="travelSpeed">The travel speed</param>
        public void Populate(NetworkArcWeeklyTravelSpeed travelSpeed)
        {
            // First default to the display settings defined in the UserSettings for this application
            // or if nothing is set  then the business unit that they are
            // currently logged into.
            var displayUnit = SingleRegionContext.CurrentMeasurementOptions;
            var userSettings = ServiceLocator.Current.GetInstance<UserSession>().User.Settings;
            if (userSettings.MeasurementOptions != null)
            {
                displayUnit = userSettings.MeasurementOptions;
            }
            else if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
                displayUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }
            SpeedUnit = displayUnit.SpeedUnit;
            if (displayUnit.SpeedUnit == travelSpeed.Speed.Unit)
            {
                Speed = Math.Round(travelSpeed.Speed.Value, 0);
            }
            else if (travelSpeed.Speed.Unit == SpeedUnit.KilometersPerHour)
            {
                //The travelSpeed.Speed.Value is in KPH
                var arcSpeedMetric = new Fenrario.Base.Measurement.Speed(travelSpeed.Speed.Value, Fenrario.Base.Measurement.SpeedUnit.KilometersPerHour);

                // Convert to User's display unit and round off to not have decimals, so it exactly matches network data.
                Speed = Math.Round(arcSpeedMetric.AsUnit(Fenrario.Base.Measurement.SpeedUnit.MilesPerHour), 0);
            }
            else if (travelSpeed.Speed.Unit == SpeedUnit.MilesPerHour)
            {
                //The travelSpeed.Speed.Value is in MPH
                var arcSpeedImperial = new Fenrario.Base.Measurement.Speed(travelSpeed.Speed.Value, Fenrario.Base.Measurement.SpeedUnit.MilesPerHour);

                // Convert to User's display unit and round off to not have decimals, so it exactly matches network data.
                Speed = Math.Round(arcSpeedImperial.AsUnit(Fenrario.Base.Measurement.SpeedUnit.KilometersPerHour), 0);
            }


            _timePeriodViewModel.Populate(travelSpeed.TimePeriod);
            _daysOfWeek = travelSpeed.TimePeriod.DaysOfWeek;
            _speedEnabled = true;
            IsProvided = travelSpeed.IsProvided;
        }

        /// <summary>
        /// Prepares the specified travel speed.
        /// </summary>
        /// <param name="travelSpeed">The travel speed.</param>
        public NetworkArcWeeklyTravelSpeed PrepareItem(ref NetworkArcWeeklyTravelSpeed travelSpeed)
        {
            if (SpeedEnabled && Speed != null)
            {
                travelSpeed.Speed = new Speed(Speed.Value, SpeedUnit);
            }
            travelSpeed.TimePeriod = _timePeriodViewModel.DailyTimePeriod;
            travelSpeed.TimePeriod.DaysOfWeek = Value;
            travelSpeed.IsProvided = IsProvided;
            return travelSpeed;
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the value of Speed.
        /// </summary>
        public double? Speed
        {
            get { return _speed; }
            set
            {
                if (_speed != value)
                {
                    _speed = value;
                    _isProvided = true;
                    OnPropertyChanged(() => Speed);
                    OnPropertyChanged(() => IsProvided);
                }
            }
        }

        /// <summary>
        /// Gets or sets the boolean represent if the speed is enabled.
        /// </summary>
        public bool SpeedEnabled
        {
            get { return _speedEnabled; }
            set
            {
                if (_speedEnabled == value) return;
                _speedEnabled = value;
                OnPropertyChanged(() => SpeedEnabled);
            }
        }

        /// <summary>
        /// Gets or sets the value of the speed unit.
        /// </summary>
        public SpeedUnit SpeedUnit
        {
            get { return _speedUnit; }
            set
            {
                if (_speedUnit == value) return;
                _speedUnit = value;
                OnPropertyChanged(() => SpeedUnit);
            }
        }

        /// <summary>
        /// Gets the daily time period value.
        /// </summary>
        public DailyTimePeriodViewModel TimePeriodViewModel
        {
            get { return _timePeriodViewModel; }
        }

        /// <summary>
        /// Gets the hours value.
        /// </summary>
        public string TimePeriodString
        {
            get { return string.Format(ProjectResources.TimePeriodRangeFormat, TimePeriodViewModel.Start.Value.ToString(ProjectResources.TimeFormat), TimePeriodViewModel.End.Value.ToString(ProjectResources.TimeFormat)); }
        }

        /// <summary>
        /// Gets the DaysOfWeek value.
        /// </summary>
        public DayOfWeekFlags Value
        {
            get { return _daysOfWeek; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the defined values for this item should be considered when resolving network address.
        /// </summary>
        public bool IsProvided
        {
            get
            {
                return _isProvided;
            }
            set
            {
                if (_isProvided != value)
                {
                    _isProvided = value;
                    OnPropertyChanged(() => IsProvided);
                }
            }
        }

        #endregion
    }
}
