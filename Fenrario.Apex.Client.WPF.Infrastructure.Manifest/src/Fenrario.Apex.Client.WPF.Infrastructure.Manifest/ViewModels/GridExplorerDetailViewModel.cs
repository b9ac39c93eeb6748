/*
 * Shows the child entities of whichever data-tree node is displayed in a configurable grid, and
 * keeps that grid's selection, focus and toolbar in step with each other. Setting DisplayedNode
 * reloads ChildItems from the node, fetching unretrieved children through DataStore, and then
 * restores any earlier selection that still applies. DataStore registers the view with the store's
 * selection manager, which pushes selections in through SetSelectedItems, while local selection
 * changes go out as one SelectedItemsChanged event per queued batch. View configurations mapped to
 * "StopQueryPropertyDescriptorList" are kept out of this grid, and the last active configuration
 * is remembered per child type between a dispose and the next canned-args assignment.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class GridExplorerDetailViewModel<TChild> : ConfigurableListViewModel<TChild>,
        IExplorerDetailViewModel, IDropViewModel, ISynchronizedSelectionAware where TChild : DomainEntity
    {
        private IEntityToolbarViewModel<TChild> _toolbarViewModel;
        /// <summary>
        /// Set while a SelectedItemsChanged notification is queued on the UI thread, so that a
        /// burst of collection changes produces only one queued event.
        /// </summary>
        private bool _selectedItemsChangedEventQueued;
        /// <summary>
        /// True only for the duration of SetSelectedItems, so that selection pushed in from the
        /// selection manager is not raised back out as SelectedItemsChanged.
        /// </summary>
        private bool _selectedChildItemsUpdateInProgress;
        private IDataTreeNode _displayedNode;
        private IDataStore _dataStore;
        private CannedViewConfigurationArgs _cannedViewConfigurationArgs;
        private ManifestViewSettings _manifestViewSettings;
        private bool _scrollLock;
        private bool _allowExport = true;
        private bool _allowPrint = true;
        private bool _allowRemove = true;

        public GridExplorerDetailViewModel(ServerPersistableDataService serverPersistableDataService,
                                           IEventAggregator eventAggregator,
                                           IUnityContainer container,
                                           ITitleViewModel titleInfo,
                                           CorePersistableSettings coreSettings,
                                           IUserMessageService userMessageService,
                                           ICustomLogger customLogger,
                                           ManifestPersistableSettings manifestSettings) :
            base(
                serverPersistableDataService,
                eventAggregator,
                container,
                titleInfo,
                coreSettings,
                userMessageService,
                customLogger)
        {
            // The collection-changed handler is attached before anything is added, so every later
            // selection change, including those made by HandleDisplayedNodeChanged, reaches the
            // toolbar.
            AllowEditOfRelatedItems = true;

            ChildItems = new ObservableCollectionEx<TChild>();
            SelectedChildItems = new ObservableCollectionEx<TChild>();
            SelectedChildItems.CollectionChanged += SelectedChildItems_CollectionChanged;
            AutomaticallySaveViewConfigurations = true;

            _manifestViewSettings = manifestSettings.ManifestViewSettings;

            // The field starts as true, so this assignment changes the value and raises a
            // property-changed notification for AllowRemove.
            AllowRemove = false;
        }

			public bool ScrollLock
			{
				get { return _scrollLock; }
				set
				{
					_scrollLock = value;
					// There is no equality check, so every assignment raises the notification,
					// including the true-then-false pair set around a reload in
					// HandleDisplayedNodeChanged.
					OnPropertyChanged("ScrollLock");
				}
			}

			public IEntityToolbarViewModel<TChild> ToolbarViewModel
			{
				get { return _toolbarViewModel; }
				set
				{
					_toolbarViewModel = value;
					// There is no equality check, so assigning the same toolbar again re-pushes
					// the store, parent entity, selection and focus into it.
					HandleToolbarViewModelChanged();
				}
			}

			public ObservableCollectionEx<TChild> ChildItems { get; set; }
			public ObservableCollectionEx<TChild> SelectedChildItems { get; set; }

			/// <summary>
			/// Holds the item that was selected when the selection last had exactly one element,
			/// and SetSelectedItems uses it to choose the focus when the selection grows.
			/// </summary>
			private TChild _firstSelectedElement;

        public bool AllowExport
        {
            get { return _allowExport; }
            set
            {
                if (value == _allowExport)
                    return;
                
                _allowExport = value;
                OnPropertyChanged("AllowExport");
            }
        }

        public bool AllowPrint
        {
            get { return _allowPrint; }
            set
            {
                if (value == _allowPrint)
                    return;

                _allowPrint = value;
                OnPropertyChanged("AllowPrint");
            }
        }

        public bool AllowRemove
        {
            get { return _allowRemove; }
            set
            {
                if (value == _allowRemove)
                    return;

                _allowRemove = value;
                OnPropertyChanged("AllowRemove");
            }
        }

        protected override void PrepareViewConfigurationForEditing(EntityViewConfiguration<TChild> viewConfiguration)
        {
            // Only Stop grids are changed: the container mapping name is cleared, and the column
            // descriptors are replaced with the list resolved from the container before being
            // synced into the configuration.
            if (typeof(TChild) == typeof(Stop))
            {
                viewConfiguration.ContainerMappingName = "";
                viewConfiguration.EntityPropertyDescriptorList = Container.Resolve<EntityPropertyDescriptorList<TChild>>();
                viewConfiguration.SyncWithPropertyDescriptorList();
            }   
        }

        protected override EntityViewConfigurationCollection<TChild> RetrieveAndFilterViewConfigurations(EntityViewConfigurationCollection<TChild> entityViewConfigurationCollection, ServerPersistableDataService serverPersistableDataService)
        {
            // Removes matching entries in place, so the collection passed in is itself changed as
            // well as returned.
            entityViewConfigurationCollection.Items.RemoveAll(vc => vc.ContainerMappingName ==
                "StopQueryPropertyDescriptorList");

            return entityViewConfigurationCollection;
        }

        protected override void ServerPersistableDataUpdatedHandler(List<ServerPersistableData> updatedData)
        {
            // If any single entry in the batch is a Stop view configuration with the excluded
            // mapping, the whole batch is dropped, including any other entries, and the base
            // handler is never called.
            if (updatedData.Any(ud =>
            {
                var vc = ud as EntityViewConfiguration<Stop>;
                return vc != null &&
                       vc.ContainerMappingName == "StopQueryPropertyDescriptorList";
            }))
            {
                return;
            }

            base.ServerPersistableDataUpdatedHandler(updatedData);
        }

        protected override IEnumerable<EntityViewConfiguration<TChild>> FilterViewConfigurations(IEnumerable<EntityViewConfiguration<TChild>> entityViewConfigurations)
        {
            // Applies the same exclusion as RetrieveAndFilterViewConfigurations, but lazily and
            // without changing the source sequence.
            return entityViewConfigurations.Where(vc => vc.ContainerMappingName !=
                "StopQueryPropertyDescriptorList");
        }

        /// <summary>
        /// The caller's three flags are ignored: filter setup is always off, column setup is always
        /// on, and sorting depends only on TChild.
        /// </summary>
        protected override void OpenNewViewConfigurationView(EntityViewConfiguration<TChild> newView, bool allowFilterSetup = true, bool allowColumnSetup=true, bool allowSortingSetup=true)
        {
            // Some grids do not support changing sorting
            if (typeof(TChild) == typeof(Stop) || typeof(TChild) == typeof(StopTemplate))
                base.OpenNewViewConfigurationView(newView, false, true, false);
            else
                base.OpenNewViewConfigurationView(newView, false, true, true);
        }

        public IDataTreeNode DisplayedNode
        {
            get { return _displayedNode; }
            set
            {
                if (_displayedNode == value)
                    return;

                // The handler runs before the field is updated, so while it runs DisplayedNode
                // still returns the previous node.
                HandleDisplayedNodeChanged(_displayedNode, value);
                _displayedNode = value;
            }
        }

        private void SelectedChildItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Notify the toolbar about the change.
            if (ToolbarViewModel != null)
            {
                ToolbarViewModel.SelectedItems.Clear();
                ToolbarViewModel.SelectedItems.AddRange(SelectedChildItems);
                ToolbarViewModel.FocusedItem = FocusedItem;
            }  
            
            // SelectedItemsChanged is raised only when no update is in progress, a subscriber
            // exists and no notification is already queued; toolbar mirroring above happens on
            // every change regardless.
            if (!_selectedChildItemsUpdateInProgress && SelectedItemsChanged != null && !_selectedItemsChangedEventQueued)
            {
                // Queue notification of change, this allows all the selected items to be updated before generating notification.
                _selectedItemsChangedEventQueued = true;
                ThreadHelper.RunOnUI(DispatcherPriority.Send, delegate
                {
                    _selectedItemsChangedEventQueued = false;
                    // The handler is checked again because subscribers may have detached between
                    // queuing and execution.
                    if (SelectedItemsChanged != null)
                    {
                        SelectedItemsChanged(this, new SelectedItemsChangedEventArgs(SelectedChildItems));
                    }
                });
            }
        }

        private void HandleDisplayedNodeChanged(IDataTreeNode oldValue, IDataTreeNode newValue)
        {
            // If something was selected and it was not removed from the list, preserve the selection.
            if (newValue != null && DataStore != null)
            {
                // Download the children if any were not retrieved
                var children = newValue.Children.ToList();

                // In the case of Territories and Territory Week, we want to ALWAYS retrieve everything.
                var item = newValue.Item;
                // For Territory and TerritoryWeek parents, every child that still has unretrieved
                // children of its own is fetched in one batch, one level deeper than for other
                // parents.
                if (item is Territory || item is TerritoryWeek)
                {
                    if (children.Any(c => c.HasUnretrievedChildren))
                    {
                        DataStore.RetrieveChildren(children.Where(c => c.HasUnretrievedChildren).ToList());
                    }
                }

                // Re-displaying a node whose item equals the current one sets ScrollLock for the
                // duration of the reload; it is released at the end of this branch.
                if (oldValue != null && oldValue.Item.Equals(newValue.Item))
                {
                    ScrollLock = true;
                }

                if (newValue.HasUnretrievedChildren)
                {
                    DataStore.RetrieveChildren(newValue);
                }

                // Selection and focus are captured before both collections are cleared. The Clear
                // calls raise CollectionChanged, which empties the toolbar selection and may queue
                // a SelectedItemsChanged event.
                var oldSelection = SelectedChildItems.ToList();
                var oldFocused = FocusedItem;
                SelectedChildItems.Clear();
                // Add new items
                ChildItems.Clear();

                var newItems = new List<TChild>(children.Select(c => c.Item).Cast<TChild>());
                ChildItems.AddRange(newItems, true);

                // Restore old selection
                var itemsToSelect = ChildItems.Where(c => oldSelection.Contains(c));
                SelectedChildItems.AddRange(itemsToSelect);

                // Restore old focus
                FocusedItem = oldFocused == null ? default(TChild) : ChildItems.FirstOrDefault(c => c.Equals(oldFocused));
                
                // Notify the toolbar about the change.
                if (ToolbarViewModel != null)
                {
                    // The toolbar is re-synced here because ParentEntity changes only in this
                    // method and in HandleToolbarViewModelChanged.
                    ToolbarViewModel.ParentEntity = newValue.Item;
                    ToolbarViewModel.SelectedItems.Clear();
                    ToolbarViewModel.SelectedItems.AddRange(SelectedChildItems);
                    ToolbarViewModel.FocusedItem = FocusedItem;
                }

                ScrollLock = false;
            }
            else
            {
                // This branch is also taken when a node is given but DataStore is null, so nothing
                // is shown until a store is set and the node is displayed again.
                if (ChildItems.Count > 0)
                    ChildItems.Clear();
                if (SelectedChildItems.Count > 0)
                    SelectedChildItems.Clear();
                FocusedItem = default(TChild);

                if (ToolbarViewModel != null)
                {
                    ToolbarViewModel.ParentEntity = null;
                    ToolbarViewModel.SelectedItems.Clear();
                    ToolbarViewModel.FocusedItem = default(TChild);

                }
            }

        }

        public IDataStore DataStore
        {
            get { return _dataStore; }
            set
            {
                // The old store is passed to the handler before the field is replaced, and there
                // is no equality check, so setting the same store unregisters it and then
                // registers it again.
                HandleDataStoreChanged(_dataStore, value);
                _dataStore = value;
            }
        }

        private void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
        {
            // Unregister from old selection manager
            if (oldValue != null)
            {
                oldValue.SelectionManager.Unregister(this);
            }

            if (newValue != null)
            {
                newValue.SelectionManager.Register(this);
            }

            if (ToolbarViewModel != null)
                ToolbarViewModel.DataStore = newValue;
        }

        private void HandleToolbarViewModelChanged()
        {
            // Set up the toolbar correctly.
            if (ToolbarViewModel != null)
            {
                ToolbarViewModel.DataStore = DataStore;
                if (DisplayedNode != null)
                {
                    ToolbarViewModel.ParentEntity = DisplayedNode.Item;
                    // Seeds a newly assigned toolbar with the current selection and focus, but
                    // only while a node is displayed.
                    ToolbarViewModel.SelectedItems.AddRange(SelectedChildItems);
                    ToolbarViewModel.FocusedItem = FocusedItem;
                }
            }
        }

        private void HandleCannedViewConfigArgsChanged()
        {
            // Exactly one canned configuration is active after this call: the one described by the
            // args, or the default key when the args are null.
            ClearActiveCannedViewConfigurations();
            if (CannedViewConfigurationArgs != null)
            {
                AddCannedViewConfiguration(CannedViewConfigurationArgs.Key, CannedViewConfigurationArgs.Name);
            }
            else
            {
                AddCannedViewConfiguration(DefaultViewConfigurationKey);
            }

            // First try to see if there is a persisted configuration with the same canned view config key.
            if (ViewConfigurationFromCurrentPrimaryView != null)
            {
                ActiveViewConfiguration = ViewConfigurationFromCurrentPrimaryView;
            }
            else
            {
                // The key is the child type's name followed by the text of
                // DefaultViewConfigurationKey. With null args that is the default canned GUID, for
                // example "Stop" followed by that GUID, which matches the key written in
                // OnDispose.
                var dictionaryKey = typeof(TChild).Name + DefaultViewConfigurationKey;

                // Check if the last used view configuration was stored for this view type.
                if (_manifestViewSettings.LastUsedViewConfigurationDictionary.ContainsKey(dictionaryKey))
                {
                    // See if it is still in our base list, if not revert to the default canned one.
                    var lastViewGuid = _manifestViewSettings.LastUsedViewConfigurationDictionary[dictionaryKey];
                    // A remembered key that no longer matches any persisted configuration falls
                    // back to the default canned configuration.
                    var matchedConfig = PersistedViewConfigurations.Items.FirstOrDefault(i => i.Key == lastViewGuid);
                    if (matchedConfig != null)
                    {
                        ActiveViewConfiguration = matchedConfig;
                    }
                    else
                    {
                        ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
                    }
                }
                else
                {
                    ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
                }
            }
        }

        public void ExecuteDrop(DropObject dropObject)
        {
            // Drop handling is delegated entirely to the entity-actions helper, typed by this
            // grid's child type.
            EntityActionsHelper.ExecuteDropUsingEntityActions<TChild>(dropObject);
        }

        public bool DropAllowed(DropObject dropObject)
        {
            bool retval = EntityActionsHelper.DropAllowed<TChild>(dropObject);
            return retval;
        }

        public bool PlacementAllowed(DropObject dropObject)
        {
            bool retval = EntityActionsHelper.PlacementAllowed<TChild>(dropObject);
            return retval;
        }

        public void SetSelectedItems(IEnumerable<object> items)
        {
            _selectedChildItemsUpdateInProgress = true;
            // Only objects of type TChild that are already in ChildItems are kept, so items from
            // other grids or other nodes are ignored.
            var correctTypeItems = items.Where(i => i is TChild).Cast<TChild>();
            SelectedChildItems.Clear();
            SelectedChildItems.AddRange(correctTypeItems.Where(i => ChildItems.Contains(i)));

            var firstSelected = SelectedChildItems.FirstOrDefault();

            // A single-item selection records that item as the anchor used for the next
            // multi-selection.
            if (SelectedChildItems.Count == 1)
            {
                _firstSelectedElement = SelectedChildItems.First();
            }

            if (SelectedChildItems.Count > 1)
            {
                // When the list still starts with the anchor (compared by EntityKey), focus moves
                // to the last item. For example, selecting A and then A, B, C focuses C, while
                // selecting B, C without A first focuses B.
                if (_firstSelectedElement != null && SelectedChildItems.First().EntityKey == _firstSelectedElement.EntityKey)
                {
                    firstSelected = SelectedChildItems.Last();
                }
                else
                {
                    firstSelected = SelectedChildItems.First();
                }
            }
            
            // An empty result focuses nothing, so FocusedItem becomes default.
            if (SelectedChildItems.Count > 0)
                FocusedItem = firstSelected;
            else
                FocusedItem = default(TChild);

            _selectedChildItemsUpdateInProgress = false;
        }

        public event SelectedItemsChangedEventHandler SelectedItemsChanged;

        protected override void OnDispose()
        {
            // Clearing the store unregisters this view from its selection manager and removes the
            // store from the toolbar before the base dispose runs.
            DataStore = null;

            if (ActiveViewConfiguration != null)
            {
                // This is how we store specific view types.
                var type = typeof(TChild).Name + DefaultViewConfigurationKey;
                _manifestViewSettings.LastUsedViewConfigurationDictionary[type] = ActiveViewConfiguration.Key;
            }           
            
            base.OnDispose();
        }

        protected override Guid DefaultViewConfigurationKey
        {
            // The args key takes precedence, and the default canned GUID is used only when no args
            // are set.
            get { return CannedViewConfigurationArgs != null ? CannedViewConfigurationArgs.Key : EntityViewConfiguration.DefaultCannedViewConfigurationGuid; }
        }

        public CannedViewConfigurationArgs CannedViewConfigurationArgs
        {
            get { return _cannedViewConfigurationArgs; }
            set
            {
                _cannedViewConfigurationArgs = value;
                // There is no equality check, so every assignment, including null, rebuilds the
                // canned configurations and chooses the active configuration again.
                HandleCannedViewConfigArgsChanged();
            }
        }

        private bool IsChildItemInChildItemsCollection(TChild childItem)
        {
            // Membership uses the collection's Contains, so it follows TChild's Equals rather than
            // reference identity.
            return ChildItems.Contains(childItem);
        }
    }
}
