/*
 * Function view model for a distance threshold. It wraps a Distance model whose unit comes from
 * the current region's measurement options, and lets the view edit only the numeric value. The
 * distance text fills the descriptor format string. Editing Distance raises a change notification,
 * which the base class uses to push a fresh descriptor to the linked descriptor view model.
 */
using Fenrario.Base.Measurement;
using Distance = Fenrario.Apex.Client.Common.Core.Models.Distance;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExDistanceFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        private Distance _distance;

        public ResourceExceptionRuleExDistanceFunctionViewModel()
        {
            // The unit is read once here, so later changes to the region options do not reach this
            // instance.
            _distance = new Distance { Value = 0, Unit = SingleRegionContext.CurrentMeasurementOptions.DistanceUnit };
        }

        #region Properties

        public double Distance
        {
            get
            {
                return _distance.Value;
            }
            set
            {
                if (_distance.Value != value)
                {
                    _distance.Value = value;
                    OnPropertyChanged("Distance");
                }
            }
        }

        public DistanceUnit DistanceUnit
        {
            get
            {
                return _distance.Unit;
            }
        }

        public string LocalizedUnitString
        {
            get
            {
                return DistanceUnit.ToLocalizedString();
            }
        }

        public string Prompt { get; set; }

        /// <summary>
        /// Replacing the model raises no notification, so the descriptor is not refreshed until
        /// another property changes.
        /// </summary>
        public Distance ModelDistance
        {
            get
            {
                return _distance;
            }
            set
            {
                _distance = value;
            }
        }

        #endregion

        #region Protected Methods

        protected override string GenerateDescriptor()
        {
            if (string.IsNullOrEmpty(FormatString))
            {
                return string.Empty;
            }
            
            return string.Format(FormatString, ModelDistance.ToString());
        }
        #endregion
    }
}
