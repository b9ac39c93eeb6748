/*
 * Function view model for a speed threshold held for a minimum duration. It wraps a Speed model
 * whose unit comes from the current region's measurement options, and exposes the numeric value
 * and the duration for editing. The descriptor template is filled with the speed text only.
 */
using Fenrario.Base.Measurement;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// The specified resource exception rule function selected is the SpeedFunction
    /// </summary>
    public class ResourceExceptionRuleExSpeedFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        private Speed _speed;
        private System.TimeSpan _minimumDuration;

        public ResourceExceptionRuleExSpeedFunctionViewModel()
        {
            // The unit is read once at construction and has no setter here, so the view only edits
            // the number.
            _speed = new Speed { Value = 0, Unit = SingleRegionContext.CurrentMeasurementOptions.SpeedUnit };
        }

        #region Properties

        public double SpeedValue
        {
            get
            {
                return _speed.Value;
            }
            set
            {
                if (_speed.Value != value)
                {
                    _speed.Value = value;
                    OnPropertyChanged("SpeedValue");
                }
            }
        }

        public SpeedUnit SpeedUnit
        {
            get
            {
                return _speed.Unit;
            }
        }

        public string LocalizedUnitString
        {
            get
            {
                return SpeedUnit.ToLocalizedString();
            }
        }

        public string SpeedPrompt { get; set; }

        public Speed ModelSpeed
        {
            get
            {
                return _speed;
            }
            set
            {
                // Swapping the model raises no notification, so the linked descriptor stays stale
                // until another property changes.
                _speed = value;
            }
        }

        public string MinimumDurationPrompt { get; set; }

        public System.TimeSpan MinimumDuration
        {
            get
            {
                return _minimumDuration;
            }
            set
            {
                if (_minimumDuration != value)
                {
                    _minimumDuration = value;
                    OnPropertyChanged("MinimumDuration");
                }
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Only the speed text is passed, as {0}. MinimumDuration does not appear in the
        /// descriptor, and a template containing {1} would make string.Format throw a
        /// FormatException.
        /// </summary>
        protected override string GenerateDescriptor()
        {
            if (string.IsNullOrEmpty(FormatString))
            {
                return string.Empty;
            }
            return string.Format(FormatString, ModelSpeed.ToString());
        }
        #endregion
    }
}
