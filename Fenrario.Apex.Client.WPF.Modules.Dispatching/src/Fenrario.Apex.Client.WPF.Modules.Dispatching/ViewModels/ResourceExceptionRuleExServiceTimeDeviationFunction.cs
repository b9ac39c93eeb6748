/*
 * Function view model for a service time deviation rule, holding a minimum variance and a variance
 * percentage and filling them into the descriptor template.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExServiceTimeDeviationFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        private int _minimumVariance = 0;
        private long _variancePercentage = 0;

        #region Propertiess

        public int MinimumVariance
        {
            get
            {
                return _minimumVariance;
            }
            set
            {
                if (_minimumVariance != value)
                {
                    _minimumVariance = value;
                    OnPropertyChanged("MinimumVariance");
                }
            }
        }

        public long VariancePercentage
        {
            get
            {
                return _variancePercentage;
            }
            set
            {
                // Equals on a long compares the same way as the != used in the other setter.
                if (!_variancePercentage.Equals(value))
                {
                    _variancePercentage = value;
                    OnPropertyChanged("VariancePercentage");
                }
            }
        }

        public string MinimumVarianceCaption { get; set; }

        public string VariancePercentageCaption { get; set; }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Placeholder {0} takes VariancePercentage and {1} takes MinimumVariance; with template
        /// {0}% over {1}, the values 15 and 5 give 15% over 5. An empty template yields an empty
        /// string.
        /// </summary>
        protected override string GenerateDescriptor()
        {
            if (string.IsNullOrEmpty(FormatString))
            {
                return string.Empty;
            }
            return string.Format(FormatString, VariancePercentage, MinimumVariance);
        }
        #endregion
    }
}
