/*
 * Function view model for a single time span, shown either as hours and minutes or as minutes and
 * seconds. TimeFormatMode picks both the edit mask the view reads and how GenerateDescriptor
 * renders the span into the template. Set the mode before Mask is first read, because the mask is
 * cached at that point.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExTimeSpanFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        #region Fields

        /// <summary>
        /// Provides a way to change the output when string formatting a TimeSpan instance
        /// </summary>
        public enum TimeFormat
        {
            HourMinute,
            MinuteSecond
        }

        private TimeSpan _timeSpan;
        private TimeFormat _timeFormatMode;
        private string _mask;

        #endregion

        #region Public Constructors

        public ResourceExceptionRuleExTimeSpanFunctionViewModel()
        {
            _timeSpan = new TimeSpan(0, 0, 0);
            _timeFormatMode = TimeFormat.HourMinute;
            _mask = string.Empty;
        }

        #endregion

        #region Public Properties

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

        public string Prompt { get; set; }

        /// <summary>
        /// Resolved from the mode on first read and cached in _mask, so later mode changes do not
        /// update it. An empty resource string leaves it empty, and the lookup then repeats on each
        /// read.
        /// </summary>
        public string Mask
        {
            get
            {
                if (string.IsNullOrEmpty(_mask))
                {
                    switch (_timeFormatMode)
                    {
                        case TimeFormat.HourMinute:
                            _mask = ProjectResources.HourMinuteStringFormat;
                            break;
                        case TimeFormat.MinuteSecond:
                            _mask = ProjectResources.MinuteSecondStringFormat;
                            break;
                    }
                }
                return _mask;
            }
        }

        public TimeFormat TimeFormatMode
        {
            get
            {
                return _timeFormatMode;
            }
            // Sets without notification, so this alone refreshes neither Mask nor Descriptor in
            // the view.
            set
            {
                _timeFormatMode = value;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns an empty string when the template is empty; otherwise the formatted span fills
        /// {0}.
        /// </summary>
        protected override string GenerateDescriptor()
        {
            string description = string.Empty;

            if (!string.IsNullOrEmpty(FormatString))
            {
                switch (TimeFormatMode)
                {
                    case TimeFormat.HourMinute:
                        description = string.Format(FormatString, TimeSpan.ToTotalHourString(true, false, true));
                        break;
                    // TimeSpan custom formats reject an unescaped colon, so a format such as mm:ss
                    // becomes mm':'ss, and 90 seconds then renders as 01:30.
                    case TimeFormat.MinuteSecond:
                        // double quote instances of "':'" so that they stay together when string formatting
                        description = string.Format(FormatString, TimeSpan.ToString(ProjectResources.MinuteSecondStringFormat.Replace(":", "':'")));
                        break;
                }
            }

            return description;
        }
        #endregion
    }
}
