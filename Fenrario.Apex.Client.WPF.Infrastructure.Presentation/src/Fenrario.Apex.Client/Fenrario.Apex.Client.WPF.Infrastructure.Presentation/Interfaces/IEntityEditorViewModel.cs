using System.Collections.ObjectModel;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{

    public interface IEntityEditorViewModel<T> : IBaseViewModel
    
     
    {
        void Populate(ObservableCollection<T> items);
		/// <summary>
		/// Overload that also takes the item to open on, in addition to the item list.
		/// </summary>
		void Populate(ObservableCollection<T> items, T focusedItem);
		void HandleRemoveComplete(object o);
        void HandleNextItemRequestedComplete();


        /// <summary>
        /// Causes the view model for the current item to be updated
        /// based on the current item. This is necessary since the
        /// the entity editor may reuse the same view model for
        /// multiple items.
        /// </summary>
        bool UpdateCurrentItemViewModel();

        #region Properties
        ObservableCollection<T> Items { get;  }
        int CurrentItemNumber { get; set; }
        IEntityViewModel<T> CurrentItemViewModel { get; }

        #endregion


        #region Commands
        ICommand NavigateFirstItem { get; }
        ICommand NavigateNextItem { get; }
        ICommand NavigatePreviousItem { get; }
        ICommand NavigateLastItem { get; }
        ICommand NavigateTo { get; }
        ICommand SaveCurrentItem { get; }
        ICommand Close { get; }
        ICommand DeleteCurrentItem { get; } 
        #endregion


        EntityEditorMode EditorMode { get; set; }
        bool IsEditing { get;  }
        bool HasMultipleItems { get; }
        /// <summary>
        /// NextItemRequested and CurrentItemDeleted are delegate properties, not events. Assigning
        /// one replaces any earlier handler rather than adding another.
        /// </summary>
        System.Action<bool> NextItemRequested { get; set; }
        System.Action CurrentItemDeleted { get; set; }
        /// <summary>
        /// Same Collection&lt;T&gt; type that IEntityViewModel&lt;T&gt;.Populate accepts as
        /// existingEntities.
        /// </summary>
        System.Collections.ObjectModel.Collection<T> ExistingEntities { get; set;}


        /// <summary>
        /// Indicates whether user has permission to save the items
        /// </summary>
        bool HasSavePermission { get; }

        /// <summary>
        /// Indicates whether user has permission to delte the item
        /// </summary>
        bool HasDeletePermission { get; }

        IEntityDataService<T> EntityDataService 
        {
            get;
            set;
        }

    }
}
