/*
 * Holds the state a status display binds to: a status text, a progress-bar flag, cancel-button
 * visibility and a cancel command, each raising a property-change notification only when its value
 * actually changes. A progress bar view model is passed in through the constructor and is disposed
 * together with this view model, while ProgressBarViewModel and DisplayWithFocus are plain
 * auto-properties that raise no notification.
 */
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
   public class ViewStatusViewModel : BaseViewModel, IViewStatusViewModel
    {
        #region Private Fields

        /// <summary>
        /// Stores the value of Status
        /// </summary>
        private string _status;

        /// <summary>
        /// Stores the value of IsProgressBarEnabled
        /// </summary>
        private bool _isProgressBarEnabled;

        /// <summary>
        /// Stores the cancel button visibility setting
        /// </summary>
        private bool _showCancelButton;

        /// <summary>
        /// Stores the cancel command
        /// </summary>
        private ICommand _cancelCommand;
        #endregion

        #region public Properties

        /// <summary>
        /// Returns or sets Status value
        /// </summary>
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                // The equality check means assigning the same text again raises no change
                // notification, so bindings are not refreshed for an unchanged value.
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Returns or sets IsProgressBarEnabled value
        /// </summary>
        public bool IsProgressBarEnabled
        {
            get
            {
                return _isProgressBarEnabled;
            }
            set
            {
                if (_isProgressBarEnabled != value)
                {
                    _isProgressBarEnabled = value;
                    OnPropertyChanged("IsProgressBarEnabled");
                }
            }
        }


        /// <summary>
        /// Replacing this after construction raises no notification, and OnDispose disposes
        /// whichever instance it holds at that moment.
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        public bool DisplayWithFocus { get; set; }

        public bool ShowCancelButton
        {
            get
            {
                return _showCancelButton;
            }
            set
            {
                if (_showCancelButton != value)
                {
                    _showCancelButton = value;
                    // nameof keeps the notified name in step with the property if the property is
                    // renamed.
                    OnPropertyChanged(nameof(ShowCancelButton));
                }
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand;
            }
            set
            {
                // Commands are compared by reference, so assigning the same instance again raises
                // no notification.
                if (_cancelCommand != value)
                {
                    _cancelCommand = value;
                    OnPropertyChanged(nameof(CancelCommand));
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Sets progressBarViewModel
        /// </summary>
        /// <param name="progressBarViewModel">Property to set</param>
        public ViewStatusViewModel(IProgressBarViewModel progressBarViewModel)
        {
            ProgressBarViewModel = progressBarViewModel;
        }
        #endregion
        #region OnDispose
        protected override void OnDispose()
        {
            // The base disposal runs first, then the progress bar; the null check covers a null
            // passed to the constructor or assigned later.
            base.OnDispose();
            if (ProgressBarViewModel != null)
            {
                ProgressBarViewModel.Dispose();
            }
        }
        #endregion
    }
}
