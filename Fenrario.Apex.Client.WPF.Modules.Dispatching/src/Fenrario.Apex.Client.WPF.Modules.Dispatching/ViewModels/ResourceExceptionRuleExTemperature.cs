/*
 * Function view model for a temperature range with a minimum and a maximum. Both bounds are
 * created in Celsius rather than from the region's measurement options, and the unit shown is read
 * from the minimum only. There is no descriptor override, so the base default returns the stored
 * text unchanged; Validate checks only the order of the bounds.
 */
using Fenrario.Base.Measurement;
using Temperature = Fenrario.Apex.Client.Common.Core.Models.Temperature;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExTemperatureViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        private Temperature _minTemperature;
        private Temperature _maxTemperature;

        public ResourceExceptionRuleExTemperatureViewModel()
        {
            _minTemperature = new Temperature { Value = 0, Unit = TemperatureUnit.Celsius };
            _maxTemperature = new Temperature { Value = 0, Unit = TemperatureUnit.Celsius };
        }

        #region Properties

        public double MinTemperature
        {
            get
            {
                return _minTemperature.Value;
            }
            set
            {
                // Unlike the sibling view models, this setter and the one for MaxTemperature
                // notify even when the value is unchanged.
                _minTemperature.Value = value;
                OnPropertyChanged("MinTemperature");
            }
        }

        public TemperatureUnit TemperatureUnit
        {
            get
            {
                return _minTemperature.Unit;
            }
        }

        public string LocalizedUnitString
        {
            get
            {
                return TemperatureUnit.ToLocalizedString();
            }
        }

        public double MaxTemperature
        {
            get
            {
                return _maxTemperature.Value;
            }
            set
            {
                _maxTemperature.Value = value;
                OnPropertyChanged("MaxTemperature");
            }
        }

        public Temperature ModelMinTemperature
        {
            get
            {
                return _minTemperature;
            }
            set
            {
                _minTemperature = value;
            }
        }

        public Temperature ModelMaxTemperature
        {
            get
            {
                return _maxTemperature;
            }
            set
            {
                _maxTemperature = value;
            }
        }

        public string MinTemperatureCaption { get; set; }

        public string MaxTemperatureCaption { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Valid when MinTemperature is not above MaxTemperature, so equal bounds pass: 5 and 5 is
        /// valid, while 10 and 5 is not. A NaN bound makes the comparison false, so it also passes.
        /// base.Validate is not called, and both results carry the same caption.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (!(MinTemperature > MaxTemperature))
            {
                return new ValidationResult(true, ProjectResources.TemperatureInvalidCaption);
            }
            return new ValidationResult(false, ProjectResources.TemperatureInvalidCaption);
        }
        #endregion
    }
}
