/*
 * Extends the distance and locations function with a time span, filling the descriptor template
 * with the time, the distance and the location list.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel : ResourceExceptionRuleExDistanceLocationsFunctionViewModel
    {
        private TimeSpan _timeSpan;

        public ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel(ICustomLogger customLogger)
            : base(customLogger)
        {
            // Defaults to thirty seconds.
            _timeSpan = new TimeSpan(0, 0, 30);
        }

        public TimeSpan TimeSpan
        {
            get
            {
                return _timeSpan;
            }
            set
            {
                if (_timeSpan != value)
                {
                    _timeSpan = value;
                    OnPropertyChanged("TimeSpan");
                }
            }
        }

        public string TimeSpanCaption { get; set; }

        /// <summary>
        /// Placeholder {0} takes the time from ToTotalHourString, {1} the distance text and {2} the
        /// joined location list built by the inherited GenerateLocationsList. An empty template
        /// yields an empty string.
        /// </summary>
        protected override string GenerateDescriptor()
        {
            if (string.IsNullOrEmpty(FormatString))
            {
                return string.Empty;
            }

            return string.Format(FormatString, TimeSpan.ToTotalHourString(true, true, true), this.ModelDistance.ToString(), GenerateLocationsList());
        }
    }
}
