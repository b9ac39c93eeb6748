using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common ways of interacting with a ApplicationStatusViewModel.
    /// </summary>
    public interface IApplicationStatusService
    {
        /// <summary>
        /// This method registers a FrameworkElement that will interact with the ApplicationStatusBar control.
        /// </summary>
        void RegisterView(FrameworkElement view, bool displayWithFocus = true);

        /// <summary>
        /// This method unregisters a FrameworkElement that will interact with the ApplicationStatusBar control.
        /// </summary>
        void UnregisterView(FrameworkElement view);

        /// <summary>
        /// Select registered view.
        /// </summary>
        /// <param name="view">View to select.</param>
        void SelectView(FrameworkElement view);

        /// <summary>
        /// Gets or sets the ViewModel used to populate the ApplicationStatusBar.
        /// </summary>
        IApplicationStatusViewModel ViewModel { get; set; }

        /// <summary>
        /// Changes the status text for the view.
        /// </summary>
        void ChangeStatusForView(System.Windows.FrameworkElement view, string status);

        /// <summary>
        /// Changes the status text for the view.
        /// </summary>
        void ChangeStatusForView(IBaseViewModel viewModel, string status);

        /// <summary>
        /// Starts the progress indicator for a view.
        /// </summary>
        void StartProgressForView(System.Windows.FrameworkElement view, bool isIndeterminate = true, double minimum = 0, double maximum = 0, bool showCancelButton = false, ICommand cancelCommand = null);

        /// <summary>
        /// Starts the progress indicator for a view.
        /// </summary>
        void StartProgressForView(IBaseViewModel viewModel, bool isIndeterminate = true, double minimum = 0, double maximum = 0, bool showCancelButton = false, ICommand cancelCommand = null);

        /// <summary>
        /// Ends the progress indicator for a view.
        /// </summary>
        void EndProgressForView(System.Windows.FrameworkElement view);

        /// <summary>
        /// Ends the progress indicator for a view.
        /// </summary>
        void EndProgressForView(IBaseViewModel viewModel);

        /// <summary>
        /// Updates the progress indicator for a view.
        /// </summary>
        void UpdateProgressForView(System.Windows.FrameworkElement view, double currentValue);

        /// <summary>
        /// Updates the progress indicator for a view.
        /// </summary>
        void UpdateProgressForView(IBaseViewModel viewModel, double currentValue);

        /// <summary>
        /// Tests whether the specified view model is the current view model.
        /// </summary>
        /// <returns>bool</returns>
        bool IsViewAvailable(IBaseViewModel viewModel);
    }
}
