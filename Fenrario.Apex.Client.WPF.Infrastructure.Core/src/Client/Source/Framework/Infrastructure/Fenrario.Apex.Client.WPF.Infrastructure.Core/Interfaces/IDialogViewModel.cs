namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

    /// <summary>
    /// Interface that should be implemented by all ViewModels that are considered Dialogs.  Dialogs implement a standard set of functionality that is used consistently across all such dialogs.
    /// This minimizes the amount of redundant code needed to be written for these types of ViewModels.
    /// </summary>
    public interface IDialogViewModel : IBaseViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Event that the ViewModel fires when it would like to request that the DialogView closes itself.
        /// </summary>
        event Action<object> RequestClose;

        #region Close

        /// <summary>
        /// Gets the command that the ViewModel defined that defines the logic that will execute when the user selects the Close action indicating the Dialog should close.
        /// </summary>
        ICommand Close { get; }

        #endregion
    }
}
