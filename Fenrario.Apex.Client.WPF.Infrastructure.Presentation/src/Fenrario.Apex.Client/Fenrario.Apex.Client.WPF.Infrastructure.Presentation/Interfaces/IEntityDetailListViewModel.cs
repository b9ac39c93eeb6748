/*
 * Declares two contracts for detail list view models. The untyped one carries the item commands, a
 * parent save-permission flag, an item count and a multi-edit switch. The typed one, over
 * DomainEntity items, adds the item collections, the selection, the focused item, an add switch
 * and population with an edit state.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityDetailListViewModel : IEditableViewModel, IBaseListViewModel
    {
        #region Commands

        ICommand NewItemCommand { get; }
        ICommand EditSelectedItemsCommand { get; }
        ICommand ReplaceSelectedItemsCommand { get; }
        ICommand DeleteSelectedItemsCommand { get; }
        ICommand CloneSelectedItemsCommand { get; }

        #endregion

        #region Properties

        bool ParentHasSavePermission { get; set;  }
        int ItemsCount { get; }
        bool AllowMultiEdit {get;set;}

        #endregion
    }


    public interface IEntityDetailListViewModel<T> : IEntityDetailListViewModel, IEditableViewModel, IBaseListViewModel, IFocusAware<T>
        where T : Common.Core.Models.DomainEntity
    {
        #region Properties

        ObservableCollection<T> ItemsSource { get; set; }
        ObservableCollection<T> Items { get; }
        ObservableCollection<T> SelectedItems { get; set; }
        bool EnableAdd { get; set; }

        #endregion

        /// <summary>
        /// When the caller omits editState, EntityEditState.New is used, so items loaded as
        /// existing entities need a different state passed explicitly.
        /// </summary>
        void Populate(System.Collections.Generic.IEnumerable<T> items, EntityEditState editState = EntityEditState.New);
    }
}
