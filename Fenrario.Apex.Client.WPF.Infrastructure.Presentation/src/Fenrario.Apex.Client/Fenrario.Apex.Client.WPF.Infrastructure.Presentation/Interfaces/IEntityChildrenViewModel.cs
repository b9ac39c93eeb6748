using Fenrario.Apex.Client.WPF.Foundation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Keeps two lists of T, assigned and unassigned, each with its own selection collection. The
    /// properties and callbacks below govern moving entities between them.
    /// </summary>
    public interface IEntityChildrenViewModel<T> : IEditableViewModel
        where T : Common.Core.Models.DomainEntity
    {
        #region Commands
        ICommand AssignEntitiesCommand { get; }
        ICommand UnassignEntitiesCommand { get; }
        ICommand AssignNewEntitiesCommand { get; }
        ICommand CloneEntitiesCommand { get; }
        ICommand EditEntitiesCommand { get; }
        ICommand DeleteEntitiesCommand { get; }
        ICommand ReplaceSelectedItemsCommand { get; }
        #endregion

        #region Properties
        /// <summary>
        /// The entity lists are get-only, so through this interface callers can change their
        /// contents but never replace the list instances themselves.
        /// </summary>
        ObservableCollectionEx<T> AssignedEntities { get; }
        /// <summary>
        /// Selection collections are settable, unlike the entity lists, so a caller can replace the
        /// whole selection object rather than only its contents.
        /// </summary>
        ObservableCollection<T> SelectedAssignedItems { get; set; }
        ObservableCollectionEx<T> UnassignedEntities { get; }
        ObservableCollection<T> SelectedUnassignedItems { get; set; }
        #endregion

        #region Methods
        long[] GetAssignedEntitiesKeys();
        #endregion
        #region Properties

        /// <summary>
        /// Indicates that the Assigned List should be ordered by the sequence
        /// of selection.
        /// </summary>
        bool IsAssignedListOrdered { get; set; }

        /// <summary>
        /// Function to create an entity to be used in the AssignedNew command
        /// </summary>
        System.Func<T> EntityCreatorForAssignNew { get; set; }

        /// <summary>
        /// If set, the Assign New and Clone commands will not create a new entity
        /// beyond the value indicated.
        /// </summary>
        System.Func<bool> CanCreateForAssignNew { get; set; }

        /// <summary>
        /// If set, the AssignEntities command will not assign more
        /// than the value specified even if more than that number
        /// are selected.
        /// </summary>
        int MaxAssignments { get; set; }

        /// <summary>
        /// Populates the Unassigned and Assigned lists based on
        /// the specified entities.
        /// </summary>
        /// <param name="entities"></param>
        void UpdateEntities(List<T> entities);

        /// <summary>
        /// A function that takes an entity and determines whether 
        /// that entity can be unassigned. If the function is not set, 
        /// entities can always be unassigned.
        /// </summary>
        System.Func<T, bool> CanUnassignEntity { get; set; }

        /// <summary>
        /// If this flag is true, the Unassign command will remove entities from the 
        /// assigned list that cannot be unassigned.
        /// If false, all entities selected for unassign will remain in the
        /// assigned entities on unassign unless all entities are
        /// unassignable.
        /// </summary>
        bool RemoveIfCannnotUnassign { get; set; }

        /// <summary>
        /// A function that takes an entity and determines whether
        /// that entity can be assigned.  If the function is not set,
        /// entities can always be assigned.
        /// </summary>
        System.Func<T, bool> CanAssignEntity { get; set; }
        #endregion
    }
}
