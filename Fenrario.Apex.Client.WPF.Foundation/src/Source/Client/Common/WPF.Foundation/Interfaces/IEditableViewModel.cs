using System;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// Editable view model whose children are added and removed through AddChild and RemoveChild.
    /// </summary>
    public interface IEditableViewModel : IBaseViewModel
    {
        #region Properties

        /// <summary>
        /// Validation result. Errors and informational messages are reported separately as strings.
        /// </summary>
        bool IsValid { get; }

        string ValidationErrorString { get; }

        string ValidationInfoString { get; }

        /// <summary>
        /// Indicates whether the UnsavedMessageBox should be displayed to the user (Warning that the view model is dirty)
        /// </summary>
        Boolean HasUnsavedChanges { get; set; }

        /// <summary>
        /// Settable, unlike IsValid, so callers can request validation.
        /// </summary>
        bool NeedsValidation { get; set; }

        /// <summary>
        /// Indicates whether the view model is busy and cannot save or close
        /// </summary>
        bool IsBusy { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Add an editable view model as a child of the current view model
        /// </summary>
        /// <param name="childViewModel">Editable view model to be added as a child</param>
        void AddChild(IEditableViewModel childViewModel);

        /// <summary>
        /// Removes a child view model
        /// </summary>
        /// <param name="childViewModel">Editable view model to be removed as a child</param>
        void RemoveChild(IEditableViewModel childViewModel);

        #endregion
    }
}
