namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Input;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;

    /// <summary>
    /// Defines the interface that a LayoutPerspectiveManager ViewModel must expose.
    /// </summary>
    public interface ILayoutPerspectiveManagerViewModel : IBaseViewModel, IDisposable, INotifyPropertyChanged
    {
        #region Commands

        /// <summary>
        /// Gets or sets the command that represents the action of create a new NewLayoutPerspective.
        /// </summary>
        ICommand NewLayoutPerspectiveCommand { get; set; }

        /// <summary>
        /// Gets or sets the command that represents the action of save a LayoutPerspective.
        /// </summary>
        ICommand SaveLayoutPerspectiveCommand { get; set; }

        /// <summary>
        /// Gets or sets the command that represents the action of delete a LayoutPerspective.
        /// </summary>
        ICommand DeleteLayoutPerspectiveCommand { get; set; }

        /// <summary>
        /// Gets or sets the command that represents the action of cancel editing in a hot LayoutPerspective.
        /// </summary>
        ICommand CancelLayoutPerspectiveCommand { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the CurrentLayoutPerspectiveIdentifier.
        /// </summary>
        LayoutPerspective CurrentLayoutPerspective { get; set; }

        /// <summary>
        /// Gets the list of all associated LayoutPerspectives.
        /// </summary>
        IEnumerable<LayoutPerspective> LayoutPerspectives { get; }

        /// <summary>
        /// Gets or sets the AppStatusService.
        /// </summary>
        IApplicationStatusService AppStatusService { get; set; }

        /// <summary>
        /// Gets or sets the DisplayIdentifier
        /// </summary>
        string DisplayIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the DisplayIdentifier is editable
        /// </summary>
        bool IsDisplayIdentifierEditable { get; set; }

        /// <summary>
        /// With the list of valid LayoutSetUps for a given workspace from the application status service, will refresh 
        /// the LayoutPerspectives.  This allows for changes to the LayoutPerspectives of a given workspace to be postponed
        /// is need be, while ensuring changes to the workspace in question will always be properly reflected.
        /// </summary>
        void InitializeLayoutPerspectives();

        /// <summary>
        /// Returns the Display Text that represents a new LayoutPerspective to the user.
        /// </summary>
        string NewLayoutPerspectiveDisplayText { get; }

        /// <summary>
        /// Returns the DisplayText that represents the default LayoutPerspective to the user.
        /// </summary>
        string DefaultLayoutPerspectiveDisplayText { get; }

        /// <summary>
        /// Reloads the current LayoutPerspective.
        /// </summary>
        void ReloadCurrentLayoutPerspective();

        /// <summary>
        /// Generate validation errors
        /// </summary>
        List<ErrorDescriber> Errors { get; }
    }
}
