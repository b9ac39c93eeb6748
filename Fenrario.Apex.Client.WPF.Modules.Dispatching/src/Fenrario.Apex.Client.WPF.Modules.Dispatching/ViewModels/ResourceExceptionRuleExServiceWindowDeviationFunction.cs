/*
 * Function view model for a service window deviation rule. It holds early and late buffers plus a
 * flag to ignore early arrivals, and builds its descriptor from one of two resource templates
 * instead of the stored format string. Changing any of the three values notifies, and through the
 * base class that pushes the rebuilt descriptor to the linked descriptor view model.
 */
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// The specified resource exception rule function selected is the ServiceWindowDeviationFunction
    /// </summary>
    public class ResourceExceptionRuleExServiceWindowDeviationFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        private int _earlyServiceWindowBuffer;
        private bool _ignoreEarlyArrivals;
        private int _lateServiceWindowBuffer;

        #region Properties

        public int EarlyServiceWindowBuffer
        {
            get
            {
                return _earlyServiceWindowBuffer;
            }
            set
            {
                if (_earlyServiceWindowBuffer != value)
                {
                    _earlyServiceWindowBuffer = value;
                    OnPropertyChanged("EarlyServiceWindowBuffer");
                }
            }
        }

        public int LateServiceWindowBuffer
        {
            get
            {
                return _lateServiceWindowBuffer;
            }
            set
            {
                if (_lateServiceWindowBuffer != value)
                {
                    _lateServiceWindowBuffer = value;
                    OnPropertyChanged("LateServiceWindowBuffer");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to ignore arrival violations in the form of early arrival requests
        /// </summary>
        public bool IgnoreEarlyArrivals
        {
            get
            {
                return _ignoreEarlyArrivals;
            }
            set
            {
                // Toggling this flips which template GenerateDescriptor uses on the next read.
                if (_ignoreEarlyArrivals != value)
                {
                    _ignoreEarlyArrivals = value;
                    OnPropertyChanged("IgnoreEarlyArrivals");
                }
            }
        }

        public string EarlyServiceWindowBufferCaption { get; set; }

        public string IgnoreEarlyArrivalsCaption { get; set; }

        public string LateServiceWindowBufferCaption { get; set; }
        #endregion

        #region Protected Methods

        /// <summary>
        /// FormatString is never consulted here. With IgnoreEarlyArrivals set, only
        /// LateServiceWindowBuffer fills {0}; otherwise the early buffer fills {0} and the late
        /// buffer fills {1}. The early buffer keeps its value while ignored, so clearing the flag
        /// brings it back into the text.
        /// </summary>
        protected override string GenerateDescriptor()
        {
            if (IgnoreEarlyArrivals)
            {
                return string.Format(ProjectResources.ServiceWindowDeviationExcludeEarlyArrivalDescription, LateServiceWindowBuffer);
            }
            return string.Format(ProjectResources.ServiceWindowDeviationIncludeEarlyArrivalDescription, EarlyServiceWindowBuffer, LateServiceWindowBuffer);
        }
        #endregion
    }
}
