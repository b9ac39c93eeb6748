using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Models;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Defines an interface for a view model that serves as the parent
    /// view model for all entity editor view models.
    /// </summary>
    /// <typeparam name="T">An instance of an Entity held by the viewmodel</typeparam>
    public interface IEntityViewModel<T> : IEditableViewModel
    {
        /// <summary>
        /// Settable here and also passed to Populate, so the state can change after the entity is
        /// loaded.
        /// </summary>
        EntityEditState EditState { get; set; }
        bool EntitySaved { get; set; }
        /// <summary>
        /// EntityKey is a long, the same key type that GetAssignedEntitiesKeys returns and
        /// IManifestComponentViewModel stores.
        /// </summary>
        long EntityKey { get; set; }
        bool HasModifiedInfo { get; }
        /// <summary>
        /// Populate the viewmodel with an entity.
        /// </summary>
        /// <param name="item"></param>
        void Populate(T item, EntityEditState editState, System.Collections.ObjectModel.Collection<T> existingEntities = null);
        

        /// <summary>
        /// Prepare the entity for removal from local storage.
        /// </summary>
        /// <param name="item"></param>
        void PrepareItem(ref T item);

        #region Properties

        string ModifiedBy { get; set; }
        /// <summary>
        /// ModifiedOn is a string, not a date, so it cannot be compared or sorted as a date without
        /// parsing.
        /// </summary>
        string ModifiedOn { get; set; }
        IEntityCustomPropertiesViewModel EntityCustomPropertiesViewModel { get; set; }
        /// <summary>
        /// Provides access to our view model object that drives whether an item is visible
        /// in a region or not.  
        /// </summary>
        VisibleInRegionsViewModel VisibleInRegionsViewModel { get; set; }
        bool VisibleInAllRegions { get; set; }
        /// <summary>
        /// Sets whether the item's identifier can be edited or not.
        /// </summary>
        bool CanEditIdentifier { get; set; }

        /// <summary>
        /// Allow the user to alter the visiblity of the standard
        /// entity properties tab in the UI.
        /// </summary>
        bool ShowStandardPropertiesTab { get; set; }
        /// <summary>
        /// Allows implmentors to indicate whether they are capable of and should 
        /// implement ManageRegions functionality
        /// </summary>
        bool IsManageRegionVisibilityEnabled { get; }

        /// <summary>
        /// Allows implmentors to indicate whether they should should implement RegionHierarchy functionality.
        /// </summary>
        bool IsRegionHierarchyEnabled { get; }


        /// <summary>
        /// Get-only rule for the identifier. CanEditIdentifier separately decides whether the
        /// identifier can be changed at all.
        /// </summary>
        IdentifierValidationRule IdentifierValidator { get; }
        #endregion
    }
}
