/*
 * Holds the bindable state of a progress bar: whether it runs indeterminate, its minimum, maximum
 * and current value, whether it shows a percentage, and the DevExpress content display mode. Each
 * setter stores the value and raises PropertyChanged only when it differs from the stored one, so
 * assigning the same value again causes no view update. The values are kept independently; nothing
 * here clamps ProgressValue to the range or checks that the minimum is below the maximum.
 */
using System;
using System.Dynamic;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class ProgressBarViewModel : BaseViewModel, IProgressBarViewModel
    {
        #region private members

        private bool _isProgressBarIndeterminate;

        /// <summary>
        /// All three start at 0, so a fresh view model has an empty range until ProgressMaximum is
        /// set.
        /// </summary>
        private double _progressMinimum;
        private double _progressMaximum;
        private double _progressValue;

        private bool _isPercent;

        /// <summary>
        /// Holds the enum's zero value until set.
        /// </summary>
        private ContentDisplayMode _displayMode;

        #endregion
        #region Operation Progress

        /// <summary>
        /// Gets or sets the process as IsProgressBarIndeterminate
        /// </summary>  
        public bool IsProgressBarIndeterminate { 
            get { return _isProgressBarIndeterminate; }
            set
            {
                if (_isProgressBarIndeterminate != value)
                {
                    _isProgressBarIndeterminate = value;
                    OnPropertyChanged("IsProgressBarIndeterminate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the process as ProgressMinimum
        /// </summary>  
        public double ProgressMinimum {
            get { return _progressMinimum; }
           
            set
            {
                // Exact double comparison: any difference, however small, raises a change. NaN
                // never equals itself, so assigning NaN raises a change every time.
                if (_progressMinimum != value)
                {
                    _progressMinimum = value;
                    OnPropertyChanged("ProgressMinimum");
                }
            }
        }

        /// <summary>
        /// Gets or sets the process as ProgressMaximum
        /// </summary>  
        public double ProgressMaximum {
            get { return _progressMaximum; }

            set
            {
                if (_progressMaximum != value)
                {
                    _progressMaximum = value;
                    OnPropertyChanged("ProgressMaximum");
                }
            }
        }

        /// <summary>
        /// Gets or sets the process as ProgressValue
        /// </summary>  
        public double ProgressValue {
            get { return _progressValue; }

            set
            {
                // Repeated progress reports with an unchanged value are filtered here and raise
                // nothing.
                if (_progressValue != value)
                {
                    _progressValue = value;
                    OnPropertyChanged("ProgressValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the process as IsPercent
        /// </summary>  
        public bool IsPercent {
            get { return _isPercent; }

            set
            {
                if (_isPercent != value)
                {
                    _isPercent = value;
                    OnPropertyChanged("IsPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets the process as DisplayMode
        /// </summary>  
        public ContentDisplayMode DisplayMode
        {
            get { return _displayMode; }

            set
            {
                if (_displayMode != value)
                {
                    _displayMode = value;
                    OnPropertyChanged("DisplayMode");
                }
            }
        }

        #endregion
    }
}
