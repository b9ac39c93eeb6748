using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Describes the methods, properties and commands exposed by the interface to support primary enterprise view creation.
    /// </summary>
    public interface IPrimaryEnterpriseViewManagerViewModel : IBaseViewModel
    {
        #region Properties        
        /// <summary>
        /// Gets and sets the <see cref="System.Windows.Input.ICommand"/> instance representing the command to edit the current primary view.
        /// </summary>
        System.Windows.Input.ICommand EditPrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets and sets the <see cref="System.Windows.Input.ICommand"/> instance representing the command to create a new primary view.
        /// </summary>
        System.Windows.Input.ICommand NewPrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets and sets the <see cref="System.Windows.Input.ICommand"/> instance representing the command to save the primary view.
        /// </summary>
        System.Windows.Input.ICommand SavePrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets and sets the <see cref="System.Windows.Input.ICommand"/> instance representing the command to delete the current primary view.
        /// </summary>
        System.Windows.Input.ICommand DeletePrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets and sets the <see cref="System.Windows.Input.ICommand"/> instance representing the command to cancel creating a new primary view.
        /// </summary>
        System.Windows.Input.ICommand CancelPrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="System.Windows.Input.ICommand"/> instance representing the command to Show
        /// <see cref="IEnterpriseViewConfigurationView"/> Dialog to
        /// Design a View.
        /// </summary>
        System.Windows.Input.ICommand ShowEnterpriseViewConfigurationViewDialogCommand { get; set; }

        /// <summary>
        /// Gets and sets the primary view that is currently set - this could be new, existing or modified.
        /// </summary>
        Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews.PrimaryEnterpriseView CurrentPrimaryEnterpriseView { get; set; }

        /// <summary>
        /// An enumerable collection containing the <see cref="PrimaryEnterpriseView"/> instances present in the system.
        /// </summary>
        IEnumerable<PrimaryEnterpriseView> PrimaryEnterpriseViews { get; }

        /// <summary>
        /// Gets and sets the name of the Primary view that this instance is currently displaying as a string value.
        /// </summary>
        string DisplayIdentifier { get; set; }        

        /// <summary>
        /// Gets and sets whether DisplayIdentifier may be edited. It is declared apart from
        /// DisplayIdentifier, so its value is not tied to whether DisplayIdentifier is set.
        /// </summary>
        bool IsDisplayIdentifierEditable { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Initializes the <see cref="PrimaryEnterpriseView"/> instances.
        /// </summary>
        void InitializePrimaryEnterpriseViews();

        /// <summary>
        /// Refreshes the primary enterprise views to reflect changes.
        /// </summary>
        void RefreshPrimaryEnterpriseViews();
        #endregion

        /// <summary>
        /// Gets the display text for a new primary view. It is get-only, unlike DisplayIdentifier,
        /// so callers can compare DisplayIdentifier against it but cannot change it through this
        /// interface.
        /// </summary>
        string NewPrimaryEnterpriseViewDisplayText { get; }

        /// <summary>
        /// Gets the display text for the default primary view. Like the new-view text, it is
        /// read-only here and is set by the implementation.
        /// </summary>
        string DefaultPrimaryEnterpriseViewDisplayText { get; }
    }    
}
