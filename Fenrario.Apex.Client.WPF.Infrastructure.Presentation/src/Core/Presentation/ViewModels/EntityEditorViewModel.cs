using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// ViewModel for an entity editor control.  Controls the editing/creation of domain entities.
    /// </summary>
    public class EntityEditorViewModel<T> : BaseDialogViewModel, IEntityEditorViewModel<T>
        where T : DomainEntity, new()
    {
        /// <summary>
        /// The 'dirty keeper' -- keeps track of items that are not currently one of the child views.
        /// We need to do this so that Hasunsavedchanges reflects everything.
        /// </summary>
        protected List<IEntityViewModel<T>> _unsavedItemViewModels;

        /// <summary>
        /// Index of the current item in the items collection.
        /// </summary>
        protected int _currentItemIndex;

        /// <summary>
        /// Cache of most the current entity view model.
        /// </summary>
        protected IEntityViewModel<T> _currentItemViewModel;

        /// <summary>
        /// The items that have been saved and whether they succeeded or not
        /// </summary>
        protected Dictionary<int, bool> _savedSucceeded;

        /// <summary>
        /// The number of items that were saved successfully
        /// </summary>
        protected int _numItemsSaved;

        /// <summary>
        /// Flag to indicate whether the current item should be removed or not
        /// </summary>
        protected bool _currentItemWaitingRemoving;

        private IEventAggregator _eventAggregator;

        /// <summary>
        /// DI Container.
        /// </summary>
        private IUnityContainer _container;

        private ICustomLogger _customLogger;

        private List<T> _refreshedItems = new List<T>();

        /// <summary>
        /// Constructor
        /// </summary>
        public EntityEditorViewModel(IUnityContainer container, IEntityDataService<T> dataService, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base()
        {
            _container = container;
            EntityDataService = dataService;
            UserMessageService = userMessageService;

            _customLogger = customLogger;
            _customLogger.SetLoggerName(this.GetType());

            // The item view model is resolved first because TitleInfo is copied from it.
            _currentItemViewModel = _container.Resolve<IEntityViewModel<T>>();

            _savedSucceeded = new Dictionary<int, bool>();

            TitleInfo = _currentItemViewModel.TitleInfo;

            // The commands take _customLogger, so it must be assigned before this call.
            InitializeCommands();
            _unsavedItemViewModels = new List<IEntityViewModel<T>>();

            _eventAggregator = _container.Resolve<IEventAggregator>();
            // Updates published elsewhere, including by RefreshEntity, replace matching items.
            // OnDispose unsubscribes.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().Subscribe(HandleUpdatedEntities);

            // Unless the caller sets another mode, the editor starts in CreateMultiple.
            EditorMode = EntityEditorMode.CreateMultiple;
            _numItemsSaved = 0;
        }

        protected virtual T CurrentItem
        {
            get { return Items[_currentItemIndex]; }
        }

        /// <summary>
        /// Save the current item.
        /// </summary>
        protected virtual void SaveCurrentEntity(object view)
        {
            // Define which action to perform
            T newItem = new T();
            if (EditorMode == EntityEditorMode.Edit)
                newItem.Action = ActionType.Update;
            else
                newItem.Action = ActionType.Add;

            // Get the updated item
            _currentItemViewModel.PrepareItem(ref newItem);
            List<T> newItems = new List<T>() { newItem };

            // Create a data service if we don't have one.
            if (EntityDataService == null)
                EntityDataService = _container.Resolve<IEntityDataService<T>>();

            // Call the appropriate method to update
            if (EditorMode == EntityEditorMode.Edit)
                EntityDataService.UpdateAsync(newItems, () => GoToNextEntity(view));
            else
                EntityDataService.CreateAsync(newItems, () => GoToNextEntity(view));
        }

        /// <summary>
        /// Goes to the next entity in the list
        /// </summary>
        protected virtual void GoToNextEntity(object view)
        {
            // Remove the unsaved changes regardless of what else happens
            _unsavedItemViewModels.Remove(_currentItemViewModel);

            // Record each good entity only once
            bool successfullySaved;
            // Each item index is counted once, so saving the same item twice does not reach
            // Items.Count early. Clone mode skips this check and counts every save, so one cloned
            // item can be saved repeatedly.
            if (!_savedSucceeded.TryGetValue(_currentItemIndex, out successfullySaved) || EditorMode == EntityEditorMode.Clone)
            {
                _numItemsSaved++;
                _savedSucceeded[_currentItemIndex] = true;
            }

            // Mark the current entity as saved
            _currentItemViewModel.EntitySaved = true;

            // If no errors or invalid items remain to be saved, stop the view
            if (_numItemsSaved == Items.Count)
            {
                // Once every item is counted, the editor either resets or closes. CreateMultiple
                // swaps the saved item for a blank T and repopulates with that single blank item,
                // so the user can enter another. The counters are reset for the next round.
                if (EditorMode == EntityEditorMode.CreateMultiple)
                {
                    Items[_currentItemIndex] = new T();
                    Populate(new ObservableCollection<T> { CurrentItem });
                    _numItemsSaved = 0;
                    _savedSucceeded.Clear();
                }
                else if (EditorMode == EntityEditorMode.Clone && Items.Count == 1)
                {
                    Populate(Items);
                    _numItemsSaved = 0;
                }
                else
                {
                    FireRequestClose(view);
                }
                return;
            }

            if (CanNavigateNext())
            {
                // Navigate to the next item
                NavigateNext();
            }
        }

        protected void FireCurrentItemDeleted()
        {
            if (CurrentItemDeleted != null)
                CurrentItemDeleted();
        }

        /// <summary>
        /// Delete the current entity.
        /// </summary>
        protected virtual void DeleteCurrentEntity()
        {
            // Ask the user if they are sure they want to delete the item.
            MessageBoxResult result;
            if (CurrentItem.GetType() == typeof(TransferTemplateSet))
            {
                // The default answer is No, so accepting the prompt without choosing does not
                // delete.
                result = UserMessageService.AskQuestion(ProjectResources.DeleteTransferSetPrompt, string.Empty, MessageBoxButton.YesNo, null, MessageBoxResult.No, MessageBoxImage.Question);
            }
            else
            {
                result = UserMessageService.AskQuestion(ProjectResources.DeleteEntityPrompt, string.Empty, MessageBoxButton.YesNo, null, MessageBoxResult.No, MessageBoxImage.Question);
            }
            if (result == MessageBoxResult.No)
                return;

            CurrentItem.Action = ActionType.Delete;
            List<T> selectedItems = new List<T>() { CurrentItem };

            bool deleted = false;
            // A hack to delete planning sessions which uses a separate dataservice.
            if (CurrentItem.GetType() == typeof(StrategicRoutingSession))
            {
                List<StrategicRoutingSession> castList = selectedItems.Cast<StrategicRoutingSession>().ToList();
                deleted = _container.Resolve<IPlanningSessionDataService>().Delete(castList);
            }
            else
            {
                deleted = EntityDataService.Delete(selectedItems);
            }

            // CurrentItemDeleted fires only when the data service reports success.
            if (deleted)
            {
                FireCurrentItemDeleted();
            }

        }

        protected virtual bool GetSavePermission()
        {
            return UserPermissions.Current.CanSave(typeof(T));
        }

        protected virtual bool GetDeletePermission()
        {
            return UserPermissions.Current.CanDelete(typeof(T));
        }

        #region Overrides
        /// <summary>
        /// Release any resources.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            // Cleanup current view model.
            _currentItemViewModel.Dispose();

            // The aggregator is resolved in the constructor. Unsubscribing stops updates from
            // reaching a disposed editor.
            if (_eventAggregator != null)
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().Unsubscribe(HandleUpdatedEntities);
        }

        /// <summary>
        /// Query method used to determine whether the DeleteCurrentItem command can execute or not.
        /// </summary>
        /// <returns></returns>
        protected virtual bool CanDeleteCurrentEntity()
        {
            return HasDeletePermission;
        }

        protected virtual void UpdateItemsCollection(T item, bool addToRefreshItems = false)
        {
            // Replace item in items collection
            int itemIndex = Items.IndexOf(item);

            if (itemIndex > -1)
            {
                if (addToRefreshItems)
                {
                    _refreshedItems.Add(item);
                }
                Items[itemIndex] = item;
            }

        }

        /// <summary>
        /// Initializes the navigation, save and delete commands.
        /// </summary>
        private void InitializeCommands()
        {
            // Initialize commands.
            NavigateFirstItem = new DelegateCommandEx(NavigateFirst, CanNavigateFirst, _customLogger, true);
            NavigateNextItem = new DelegateCommandEx(NavigateNext, CanNavigateNext, _customLogger, true);
            NavigatePreviousItem = new DelegateCommandEx(NavigatePrevious, CanNavigatePrevious, _customLogger, true);
            NavigateLastItem = new DelegateCommandEx(NavigateLast, CanNavigateLast, _customLogger, true);
            NavigateTo = new DelegateCommandEx<string>(NavigateToExecute, NavigateToCanExecute, _customLogger, true);

            SaveCurrentItem = new DelegateCommandEx<object>(SaveCurrentEntity, CanSaveCurrentEntity, _customLogger, true);
            DeleteCurrentItem = new DelegateCommandEx(DeleteCurrentEntity, CanDeleteCurrentEntity, _customLogger, true);
        }

        /// <summary>
        /// Initailizes the window Title based off of PermissionMode
        /// </summary>
        private void InitializeTitle()
        {
            if (!HasSavePermission && !HasDeletePermission)
                TitleInfo.Title = string.Format(ProjectResources.ReadOnlyTitleFormat, TitleInfo.Title);

            TitleInfo.Title = string.Format(IsEditing ? ProjectResources.EntityEditorTitleEditX0 : ProjectResources.EntityEditorTitleAddX0,
                _currentItemViewModel.TitleInfo.Title);
        }

        /// <summary>
        /// Check the current entity view to determine if it still has unsaved changes that will be lost
        /// if the user continues navigation.
        /// </summary>
        /// <returns></returns>
        private bool CanNavigateWithoutSaving()
        {
            // Check if the current view has unsaved changes.
            if (_currentItemViewModel.HasUnsavedChanges && HasSavePermission)
            {
                if (UserMessageService.AskQuestion(ProjectResources.YouHaveUnsavedChangesNavigateMessage,
                                string.Empty, MessageBoxButton.YesNo) == MessageBoxResult.No)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the edit state based off of the current editor mode.
        /// </summary>
        /// <returns></returns>
        private EntityEditState GetEntityEditState()
        {
            EntityEditState state;
            // Both create modes map to New and Clone maps to Cloned. Every other mode is treated
            // as Existing.
            switch (EditorMode)
            {
                case EntityEditorMode.CreateMultiple:
                case EntityEditorMode.CreateSingle:
                    state = EntityEditState.New;
                    break;
                case EntityEditorMode.Clone:
                    state = EntityEditState.Cloned;
                    break;
                default:
                    state = EntityEditState.Existing;
                    break;
            }
            return state;
        }

        protected void HandleUpdatedEntities(List<T> entities)
        {
            foreach (T entity in entities)
            {
                this.UpdateItemsCollection(entity);
                // ExistingEntities may be null. Matching entries are replaced in place, just like
                // Items.
                if (this.ExistingEntities != null && this.ExistingEntities.Contains(entity))
                {
                    this.ExistingEntities[ExistingEntities.IndexOf(entity)] = entity;
                }
            }
        }

        #region Navigation Properties

        protected virtual void NavigateFirst()
        {
            if (CanNavigateWithoutSaving())
            {
                _currentItemIndex = 0;
                NavigateToNextItem(false);
            }
        }

        protected virtual void HandleNoEntityRetrievedOnRefresh(T item)
        {
            _currentItemWaitingRemoving = true;
        }

        protected virtual string ItemRemovedMessage => ProjectResources.EditItemDeletedMessage;

        private bool CanNavigateFirst()
        {
            // Disabled when already on the first item.
            return ((Items != null) && (_currentItemIndex > 0));
        }

        protected void NavigateNext()
        {
            if (CanNavigateWithoutSaving())
            {
                // Moving past the last item wraps to the first.
                ++_currentItemIndex;
                if (_currentItemIndex >= Items.Count)
                {
                    _currentItemIndex = 0;
                }
                NavigateToNextItem(true);
            }
        }

        protected bool CanNavigateNext()
        {
            // Wrapping navigation needs at least two items.
            return (Items != null && Items.Count > 1);
        }

        private void NavigatePrevious()
        {
            if (CanNavigateWithoutSaving())
            {
                // Moving before the first item wraps to the last.
                --_currentItemIndex;
                if (_currentItemIndex < 0)
                {
                    _currentItemIndex = Items.Count - 1;
                }
                NavigateToNextItem(false);
            }
        }

        private bool CanNavigatePrevious()
        {
            return (Items != null && Items.Count > 1);
        }

        private void NavigateLast()
        {
            if (CanNavigateWithoutSaving())
            {
                _currentItemIndex = Items.Count - 1;
                NavigateToNextItem(true);
            }
        }

        private bool CanNavigateLast()
        {
            // Disabled when already on the last item.
            return (Items != null && _currentItemIndex < Items.Count - 1);
        }

        private void NavigateToExecute(string itemNumber)
        {
            int value;
            if (int.TryParse(itemNumber, out value))
            {
                CurrentItemNumber = value;
            }
            else
            {
                // Revert back to current value
                CurrentItemNumber = CurrentItemNumber;
            }
        }

        private bool NavigateToCanExecute(string itemNumber)
        {
            return (Items != null && Items.Count > 1);
        }
        #endregion

        protected override void FireRequestClose(object o)
        {
            bool hasEntityViewsUnsavedChanges = _unsavedItemViewModels.Count > 0;

            // Check if the current view has unsaved changes.
            if ((_currentItemViewModel.HasUnsavedChanges || hasEntityViewsUnsavedChanges) && HasSavePermission && Items.Count > 0)
            {
                if (UserMessageService.AskQuestion(
                    ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage, string.Empty,
                    MessageBoxButton.YesNo) == MessageBoxResult.No)
                    return;

                _currentItemViewModel.HasUnsavedChanges = false;

                // Reset the unsaved changed property for all the other entities
                foreach (IEntityViewModel<T> unsavedViewModel in _unsavedItemViewModels)
                {
                    unsavedViewModel.HasUnsavedChanges = false;
                }
                _unsavedItemViewModels.Clear();
                _savedSucceeded.Clear();
            }
            base.FireRequestClose(o);
        }

        /// <summary>
        /// Fires the OnNextItemRequested so the current NextItemViewModel can be cleaned up.
        /// </summary>
        private void NavigateToNextItem(bool forward)
        {
            // NextItemRequested lets the view clean up the current item view. Position text is
            // re-read afterwards because the index has changed.
            if (NextItemRequested != null)
            {
                NextItemRequested(forward);
            }
            OnPropertyChanged("CurrentItemNumber");
            OnPropertyChanged("CurrentItemPositionText");
        }
        #endregion

        #region Command Handlers
        /// <summary>
        /// Determines whether the current item can be saved.
        /// </summary>
        private bool CanSaveCurrentEntity(object o)
        {
            // Saving needs a valid item, actual changes and save permission.
            return _currentItemViewModel.IsValid && _currentItemViewModel.HasUnsavedChanges && HasSavePermission;
        }
        #endregion

        private bool RefreshEntity(T item, out T refreshedItem)
        {
            // reassign the item in the current items collection with a fresh copy
            AggregateRootEntity existingItemVersion = item as AggregateRootEntity;

            //Is the item brand new or have been previously refreshed in client? Then we don't need to retrieve it.
            if (IsEntityNew(item) || IsEntityRefreshed(item) || EntityDataService == null || existingItemVersion == null)
            {
                refreshedItem = item;
                return true;
            }

            var retrievalInformation = new RetrievalInformation
            {
                UseSessionCache = item is Route && (item as Route).Phase == RoutePhase.Unassigned
            };

            refreshedItem = EntityDataService.RetrieveEntityByKey(item.EntityKey, null, false,
                retrievalInformation);

            // Only a failed retrieval returns false, which makes UpdateCurrentItemViewModel leave
            // the view unchanged.
            if (retrievalInformation.ErrorOccurred)
            {
                refreshedItem = default(T);
                return false;
            }

            // if the retrieved entity is null, it presumably means somebody has deleted this particular entity
            if (refreshedItem == null)
            {
                HandleNoEntityRetrievedOnRefresh(item);
                refreshedItem = item;
                return true;
            }

            // The update event is published only when the server copy has a higher Version. This
            // instance subscribes to that event, so HandleUpdatedEntities will also replace the
            // item in Items and ExistingEntities.
            if ((refreshedItem as AggregateRootEntity).Version > existingItemVersion.Version)
            {
                // send a notification about the updated item
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().Publish(new List<T>() { refreshedItem });
            }

            // update in-memory collection of entities
            UpdateItemsCollection(refreshedItem, true);

            return true;
        }

        private bool IsEntityNew(T item)
        {
            // A negative key is treated as not yet stored, so such items are never retrieved.
            return item.EntityKey < 0;
        }

        private bool IsEntityRefreshed(T item)
        {
            return _refreshedItems.IndexOf(item) > -1;
        }



        #region IEntityEditorViewModel

        public void Populate(ObservableCollection<T> items)
        {
            Populate(items, null);
        }
        public virtual void Populate(ObservableCollection<T> items, T focusedItem)
        {
            Items = items;
            InitializeTitle();

            // A focused item that is not in the collection falls back to the first item.
            if (focusedItem != null && items.Contains(focusedItem))
            {
                _currentItemIndex = items.IndexOf(focusedItem);
                NavigateToNextItem(true);
            }
            else
            {
                NavigateFirst();
            }
        }

        public virtual void HandleRemoveComplete(object view)
        {
            // Only publish the event after the remove has completed.
            if (_currentItemWaitingRemoving)
            {
                _eventAggregator.GetEvent<EntitiesDeletedEvent<T>>().Publish(new List<T>() { CurrentItem });
                _currentItemWaitingRemoving = false;
            }

            // Remove the current item from the collection
            if (Items.Count >= _currentItemIndex + 1)
                Items.RemoveAt(_currentItemIndex);

            if (Items.Count == 0)
            {
                FireRequestClose(view);
                return;
            }

            // If the last item was removed, the index wraps to the first item. For example, 3
            // items with index 2 removed leaves 2 items, so the index becomes 0.
            if (_currentItemIndex >= Items.Count)
            {
                _currentItemIndex = 0;
            }
            NavigateToNextItem(true);
        }

        public void HandleNextItemRequestedComplete()
        {
            // This is set by HandleNoEntityRetrievedOnRefresh when the refresh found no entity. It
            // is cleared only in HandleRemoveComplete, after the deleted event is published.
            if (_currentItemWaitingRemoving)
            {
                UserMessageService.ShowMessage(ItemRemovedMessage, null, null);
                // Only fire the CurrentItemDeleted event after the current entity has been fully deleted.
                FireCurrentItemDeleted();
            }
        }

        /// <summary>
        /// Updates the current item view model with the next item.
        /// If refreshing is on, the entity retrieved from the DB will be used in the edit.
        /// Returns true if the current item view can be updated, false otherwise.
        /// </summary>
        public bool UpdateCurrentItemViewModel()
        {
            T retrievedEntity;
            if (RefreshEntity(CurrentItem, out retrievedEntity))
            {
                // The refreshed entity is shown, with an edit state derived from EditorMode.
                _currentItemViewModel.Populate(retrievedEntity, this.GetEntityEditState(), this.ExistingEntities);
                // The new item starts unsaved, so GoToNextEntity must mark it saved again.
                _currentItemViewModel.EntitySaved = false;
                return true;
            }
            return false;
        }

        #region Properties

        public ObservableCollection<T> Items { get; private set; }

        public IEntityViewModel<T> CurrentItemViewModel
        {
            get { return _currentItemViewModel; }
            set
            {
                _currentItemViewModel = value;
                OnPropertyChanged("CurrentItemViewModel");
            }
        }

        public int CurrentItemNumber
        {
            get { return _currentItemIndex + 1; }
            set
            {
                if (CanNavigateWithoutSaving())
                {
                    // value is 1-based while _currentItemIndex is 0-based, so entering the current
                    // number counts as forward. For example, index 2 with value 3 gives forward =
                    // true.
                    bool forward = value > _currentItemIndex;

                    // Out-of-range input is clamped. Below 1 goes to the first item, and above
                    // Items.Count goes to the last.
                    if (value < 1)
                    {
                        _currentItemIndex = 0;
                    }
                    else if (value > Items.Count)
                    {
                        _currentItemIndex = Items.Count - 1;
                    }
                    else
                    {
                        _currentItemIndex = value - 1;
                    }
                    this.NavigateToNextItem(forward);
                }
                else
                {
                    // Navigation was refused, so the notifications are raised again and the bound
                    // controls revert to the unchanged position.
                    OnPropertyChanged("CurrentItemNumber");
                    OnPropertyChanged("CurrentItemPositionText");
                }
            }
        }

        #endregion

        #region Commands
        public ICommand NavigateFirstItem { get; private set; }

        public ICommand NavigateNextItem { get; private set; }

        public ICommand NavigatePreviousItem { get; private set; }

        public ICommand NavigateLastItem { get; private set; }

        public ICommand NavigateTo { get; private set; }

        public ICommand SaveCurrentItem { get; private set; }

        public ICommand DeleteCurrentItem { get; private set; }
        #endregion

        public Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.EntityEditorMode EditorMode { get; set; }

        public bool IsEditing
        {
            get { return EditorMode == EntityEditorMode.Edit; }
        }

        public bool HasMultipleItems
        {
            get { return Items.Count > 1; }
        }

        public Action<bool> NextItemRequested { get; set; }

        public Action CurrentItemDeleted { get; set; }

        public Collection<T> ExistingEntities { get; set; }

        public virtual bool HasSavePermission
        {
            get { return GetSavePermission(); }
        }

        public virtual bool HasDeletePermission
        {
            get { return GetDeletePermission(); }
        }

        public string CurrentItemPositionText
        {
            // This uses the 1-based CurrentItemNumber and the total item count.
            get { return string.Format(ProjectResources.EntityEditorCurrentPositionText, CurrentItemNumber, Items.Count); }
        }

        public bool ShowDeleteButton
        {
            get { return IsEditing && HasDeletePermission; }
        }

        #endregion

        protected IUserMessageService UserMessageService { get; set; }

        public Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IEntityDataService<T> EntityDataService { get; set; }

    }
}
