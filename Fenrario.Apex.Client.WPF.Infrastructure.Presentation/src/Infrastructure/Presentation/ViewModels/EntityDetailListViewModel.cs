/*
 * Manages an editable master-detail grid of T through two parallel collections. ItemsSource is the
 * working set that is shared with editors, and Items holds the grid-bound copies. Populate must
 * run first, because it creates Items from deep copies and attaches Items_CollectionChanged, which
 * mirrors rows added or removed in the grid into ItemsSource. Commands open a detail editor (new,
 * edit, clone) or a mass editor (replace), or delete directly. Editor save and delete events flow
 * back into UpdateEntity, AddEntity and DeleteEntity. When code changes Items, the handler is
 * detached for that step so the change is not mirrored a second time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// This view model extends the base list view model used for use in master detail lists and grids.
    /// </summary>
    /// <typeparam name="T">The entity type</typeparam>
    public class EntityDetailListViewModel<T> : EditableViewModel, IEntityDetailListViewModel<T> where T : DomainEntity, new()
    {
        #region Private Members
        private readonly IUnityContainer _container;
        private bool _enableAdd = true;
        private IUserMessageService _userMessageService;
        private ICustomLogger _customLogger;


        /// <summary>
        /// Holds null until Populate runs, so Items and the CRUD methods depend on Populate having
        /// been called.
        /// </summary>
        private T _focusedItem;
        private ObservableCollection<T> _items;
        #endregion


        #region Constructors
        public EntityDetailListViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
        {
            _container = container;
            _userMessageService = userMessageService;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(this.GetType());

            this.SelectedItems = new ObservableCollection<T>();
            this.ItemsSource = new ObservableCollection<T>();

            this.NewItemCommand = new DelegateCommandEx<bool?>(NewItemExecute, NewItemCanExecute, _customLogger);
            this.EditSelectedItemsCommand = new DelegateCommandEx(EditSelectedItemsExecute, EditSelectedItemsCanExecute, _customLogger);
            this.DeleteSelectedItemsCommand = new DelegateCommandEx(DeleteSelectedItemsExecute, DeleteSelectedItemsCanExecute, _customLogger, true);
            this.ReplaceSelectedItemsCommand = new DelegateCommandEx(ReplaceSelectedItemsExecute, ReplaceSelectedItemsCanExecute, _customLogger);
            this.CloneSelectedItemsCommand = new DelegateCommandEx(CloneSelectedItemsExecute, CloneSelectedItemsCanExecute, _customLogger);
            this.AllowMultiEdit = true;
        }
        #endregion
        
        #region Implemented IBaseListViewModel Members
        public bool IsVisible { get; set; }
        #endregion


        #region Editor View Invocation

        /// <summary>
        /// Instantiates a new instance of the entity editor view and its view model.
        /// Handles the requests to save or delete from the editor.
        /// </summary>
        /// <param name="itemsToEdit">The items selected for edit.</param>
        /// <param name="focusedItem">The focused item.</param>
        /// <param name="editorMode">The mode to open the editor in.</param>
        protected virtual void InvokeEntityDetailEditor(ObservableCollection<T> itemsToEdit, T focusedItem, EntityEditorMode editorMode)
        {
            // An empty selection opens nothing. NewItemExecute always passes exactly one fresh
            // item.
            if (itemsToEdit.Count == 0)
                return;

            IEntityDetailEditorView<T> view = _container.Resolve<IEntityDetailEditorView<T>>();
            view.ViewModel.EditorMode = editorMode;
            // The editor receives the live ItemsSource, not a copy, so it sees adds and deletes
            // made while it is open.
            view.ViewModel.ExistingEntities = this.ItemsSource;
            // The editor's save and delete rights follow the parent's save permission. This also
            // applies to Edit, whose CanExecute does not check that permission.
            view.ViewModel.HasModifyPermission = this.ParentHasSavePermission;
             
             // A separate collection is used because UpdateEntity and AddEntity rewrite
             // SelectedItems, which is often the collection that was passed in.
             var newItemList = new ObservableCollection<T>(itemsToEdit.ToArray());
             //Make sure the view model is populated BEFORE listening for save/delete requests.
            view.ViewModel.Populate(newItemList, focusedItem);

            view.ViewModel.RequestSaveEntity += IEntityDetailEditorView_RequestSaveEntity;
            view.ViewModel.RequestDeleteEntity += IEntityDetailEditorView_RequestDeleteEntity;

            RegionTool.AddView(view as IRegionView);
        }
        #endregion

        #region New Command
        protected virtual void NewItemExecute(bool? remainOpen)
        {
            // Maps null to CreateMultiple, true to CreateSingle and false to Default.
            var editorMode = remainOpen == null ? EntityEditorMode.CreateMultiple : ((remainOpen.Value == true) ? EntityEditorMode.CreateSingle : EntityEditorMode.Default);
            var newItemList = new ObservableCollection<T>() { new T() };
            InvokeEntityDetailEditor(newItemList, default(T), editorMode);
        }

        protected bool NewItemCanExecute(bool? remainOpen)
        {
            return ParentHasSavePermission && EnableAdd;
        }
        #endregion

        #region Edit Command
        private void EditSelectedItemsExecute()
        {
            InvokeEntityDetailEditor(this.SelectedItems, this.FocusedItem, EntityEditorMode.Edit);
        }

        private bool EditSelectedItemsCanExecute()
        {
            // With AllowMultiEdit off, only exactly one selected row enables Edit. With it on, any
            // non-empty selection does. For example, three rows give false and then true.
            return (this.SelectedItems.Count > 0 && this.AllowMultiEdit) || this.SelectedItems.Count == 1;
        }
        #endregion

        #region Replace Command
        private void ReplaceSelectedItemsExecute()
        {
            // TryResolve returns null when no mass editor is registered for T, which leads to the
            // message branch.
            var view = _container.TryResolve<IEntityMassEditorView<T>>();
            if (view != null)
            {
                // If the view model refuses the selection, the resolved view is closed instead of
                // being shown.
                if (view.ViewModel.TryPopulate(this.SelectedItems))
                {
                    RegionTool.AddView(view as IRegionView);
                }
                else
                {
                    (view as ICloseableView)?.Close();
                }
            }
            else
            {
                _userMessageService.ShowMessage(ProjectResources.MultiEditIsNotAvailableForThisItemMessage);
                _customLogger.LogDebug("Could not execute replace because " + typeof(T).Name + " does not support multi-edit.");
            }
        }

        private bool ReplaceSelectedItemsCanExecute()
        {
            // Replace needs at least two selected rows and at least one descriptor with
            // AllowMassEdit. A missing descriptor list counts as none.
            if (this.SelectedItems.Count < 2 )
                return false;

            var descriptors = _container.TryResolve<EntityPropertyDescriptorList<T>>();
            if (descriptors != null)
            {
                foreach (var descriptor in descriptors)
                {
                    if (descriptor.AllowMassEdit)
                        return true;
                }
            }
            return false;
        }
        #endregion

        #region Clone Command
        private void CloneSelectedItemsExecute()
        {
            InvokeEntityDetailEditor(this.SelectedItems, this.FocusedItem, EntityEditorMode.Clone);
        }

        private bool CloneSelectedItemsCanExecute()
        {
            return ParentHasSavePermission && this.SelectedItems.Count > 0;
        }
        #endregion

        #region Delete Command
        private void DeleteSelectedItemsExecute()
        {
            // Prompt the user to delete the currently selected business entities
            if (_userMessageService.AskQuestion(ProjectResources.DeleteSelectedEntitiesPrompt) == System.Windows.MessageBoxResult.No)
                return;

            // Iterates over a copy, so changes to SelectedItems during the loop do not invalidate
            // the enumeration.
            foreach (T item in new System.Collections.Generic.List<T>(this.SelectedItems))
            {
                DeleteEntity(item);
            }
        }

        private bool DeleteSelectedItemsCanExecute()
        {
            return ParentHasSavePermission && this.SelectedItems.Count > 0;
        }
        #endregion

        #region Item CRUD Methods
        private void UpdateEntity(T entity)
        {
            // The editor sends a different instance, so finding the stored row relies on the
            // equality that IndexOf and Contains use for T.
            int ix = this.ItemsSource.IndexOf(entity);
            // Keeps the stored Action, so a row still marked Add stays Add after an edit instead
            // of taking the editor's value.
            entity.Action = this.ItemsSource[ix].Action;
            this.ItemsSource[ix] = entity;

            //update grid items
            ix = this.Items.IndexOf(entity); //needs to be called again since the ItemsSource.Add() may have added another dummy item in the lowest new index.
            // The handler is detached so that replacing a row in Items is not mirrored into
            // ItemsSource, which was already updated above.
            this.Items.CollectionChanged -= Items_CollectionChanged;
            this.Items[ix] = entity;
            this.Items.CollectionChanged += Items_CollectionChanged;

            // keep the selected items grid in sync. This will keep the items description view up to date with the item currently being redrawn.
            ix = this.SelectedItems.IndexOf(entity);
            // Replacing the entry in SelectedItems pushes the new instance to anything bound to
            // the selection.
            this.SelectedItems[ix] = entity;

            this.OnPropertyChanged("Items");
        }

        private void AddEntity(T entity)
        {
            // Marking the entity Add lets a later delete drop it outright instead of flagging it.
            entity.Action = ActionType.Add;

            //update the item source
            this.ItemsSource.Add(entity);

            //update the grid items
            this.Items.CollectionChanged -= Items_CollectionChanged;
            // Added with the handler detached, otherwise Items_CollectionChanged would add the
            // entity to ItemsSource a second time.
            this.Items.Add(entity);
            this.Items.CollectionChanged += Items_CollectionChanged;

            //set the selected item in the grid to the newly added entity
            this.SelectedItems.Clear();
            // The selection is narrowed to just the new entity, and it becomes the focused row.
            this.SelectedItems.Add(entity);
            this.FocusedItem = entity;

            this.OnPropertyChanged("Items");
        }

        private void DeleteEntity(T entity)
        {
            // A row that was never stored (Add) is removed from the grid entirely. An existing row
            // stays in Items flagged Delete, so its deletion can still be picked up from the grid
            // collection.
            if (entity.Action == ActionType.Add)
            {
                this.Items.CollectionChanged -= Items_CollectionChanged;
                this.Items.Remove(entity);
                this.Items.CollectionChanged += Items_CollectionChanged;
            }
            else
            {
                entity.Action = ActionType.Delete;
            }
            // Both branches drop the entity from ItemsSource, so ItemsCount no longer counts it.
            this.ItemsSource.Remove(entity);

            this.OnPropertyChanged("Items");
        }
        #endregion

        #region Event Handlers
        //used to track added items entered from the grid editor
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are mirrored. Replace, Move and Reset changes made directly on
            // Items are not copied to ItemsSource.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (T addedItem in e.NewItems)
                    this.ItemsSource.Add(addedItem);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (T removedItem in e.OldItems)
                    this.ItemsSource.Remove(removedItem);
            }
        }


        private void IEntityDetailEditorView_RequestSaveEntity(T entity)
        {
            // A null entity from the editor is ignored.
            if (entity != null)
            {
                // Contains decides whether this is an edit of a known row or a new row.
                if (this.ItemsSource.Contains(entity))
                    UpdateEntity(entity);
                else
                    AddEntity(entity);
            }
        }

        private void IEntityDetailEditorView_RequestDeleteEntity(T entity)
        {
            if (entity != null)
                DeleteEntity(entity);
        }

        #endregion
        
        #region Implemented IEntityListViewModel<T> Members
        //Create a private ObservableCollection Items to hold the items cloned from ItemsSource when Populate is called.
        //Unknown why this is necessary and it breaks functionality to have Items just be a reference to ItemsSource
        public virtual void Populate(IEnumerable<T> items, EntityEditState editState = EntityEditState.New)
        {
            _items = new ObservableCollection<T>();
            this.ItemsSource.Clear();

            if (items != null)
            {
                foreach (T item in items)
                {
                    // Deep copies keep edits away from the caller's objects until something reads
                    // them back.
                    T clonedItem = item.DeepCopy<T>();
                    // Every state except Existing and Read treats the copies as new records. Each
                    // copy is marked Add and given a fresh client key, so none of them matches its
                    // source entity.
                    if (editState != EntityEditState.Existing && editState != EntityEditState.Read)
                    {
                        clonedItem.Action = ActionType.Add;
                        clonedItem.EntityKey = Common.Core.Models.DomainEntity.GetUniqueClientKey();
                    }

                    _items.Add(clonedItem);
                    this.ItemsSource.Add(clonedItem);
                }

                // The handler is attached only when items were given. A null argument leaves Items
                // empty and unmirrored.
                _items.CollectionChanged += Items_CollectionChanged;
            }

            OnPropertyChanged("Items");
            // Reset after loading, so that filling the lists does not count as an unsaved change.
            HasUnsavedChanges = false;
        }

        public ObservableCollection<T> ItemsSource
        {
            get;
            set;
        }

        public ObservableCollection<T> Items
        {
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// Counts ItemsSource rather than Items, so rows flagged Delete that remain in the grid are
        /// excluded.
        /// </summary>
        public int ItemsCount { get { return this.ItemsSource.Count; } }

        public bool EnableAdd
        {
            get
            {
                return _enableAdd;
            }
            set
            {
                // Raises the change notification only when the value really changes.
                if (_enableAdd != value)
                {
                    _enableAdd = value;
                    OnPropertyChanged("EnableAdd");
                }
            }
        }

        #endregion

        #region Implemented IEntityDetailListViewModel<T> Members
        public ICommand NewItemCommand { get; protected set; }
        public ICommand DeleteSelectedItemsCommand { get; private set; }
        public ICommand EditSelectedItemsCommand { get; private set; }
        public ICommand ReplaceSelectedItemsCommand { get; private set; }
        public ICommand CloneSelectedItemsCommand { get; private set; }
        public bool ParentHasSavePermission { get; set; }
        /// <summary>
        /// This must be the same instances that are in Items and ItemsSource, because the CRUD
        /// methods look entries up with IndexOf.
        /// </summary>
        public ObservableCollection<T> SelectedItems { get; set; }
        public bool AllowMultiEdit { get; set; }
        #endregion

        #region IFocusAware<T>
        public T FocusedItem
        {
            get { return _focusedItem; }
            set 
            { 
                _focusedItem = value;
                this.OnPropertyChanged("FocusedItem", false, false);
            }
        }

        public bool AllowEditOfRelatedItems { get; set; }
        #endregion

    }
}
