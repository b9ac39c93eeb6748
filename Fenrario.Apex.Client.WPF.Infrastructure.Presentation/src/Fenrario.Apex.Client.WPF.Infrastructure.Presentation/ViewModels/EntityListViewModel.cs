#pragma warning disable 67
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.DynamicLinq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// List of aggregate roots of type T. Cacheable types are served from an IEntityCache and held
    /// whole on page 0; others are retrieved a page at a time from the server. Retrieval runs on a
    /// background worker, and notifications of created, updated and deleted entities are merged
    /// into the loaded list.
    /// </summary>
    public class EntityListViewModel<T> : ConfigurableListViewModel<T>,
                                          IEntityListViewModel<T>,
                                          IPagingAware<T>,
                                          IDropViewModel,
                                          IPageNavigatorViewModel
        where T : AggregateRootEntity, new()
    {
        #region Constructor

        /// <summary>
        /// Initializes a list of the entities of type T that its data service retrieves, shown through
        /// the view configurations of the user.
        /// </summary>
        public EntityListViewModel(
            IEntityDataService<T> entityDataService,
            Fenrario.Apex.Client.WPF.Infrastructure.Services.ServerPersistableDataService serverPersistableDataService,
            Microsoft.Practices.Prism.Events.IEventAggregator eventAggregator,
            IUnityContainer container,
            Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence.CorePersistableSettings coreSettings,
            IUserMessageService userMessageService,
            Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger customLogger)
            : base(serverPersistableDataService, eventAggregator, container,
                   new Fenrario.Apex.Client.WPF.Foundation.ViewModels.TitleViewModel { Title = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural },
                   coreSettings, userMessageService, customLogger)
        {
            // IsCacheable on these attributes decides between the cache and server paging
            // throughout the class.
            _entityTypeAttributes = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T));
            _statusService = container.Resolve<IApplicationStatusService>();
            _searchService = container.Resolve<ISearchService>();
            _sortingDetailsClone = new List<SortingDetail>();
            // Captured on the constructing thread and applied to the worker thread in
            // bgRetriever_DoWork, so formatting and resources there follow the user's culture.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _uiCultureInfo = Thread.CurrentThread.CurrentUICulture;
            // The default size also serves as the "cache is full" mark in SyncCacheWithMainThread.
            _pageSize = _defaultPageSize;

            Entities = new ObservableCollectionEx<T>();
            EntityActions = container.Resolve<IAggregateRootEntityActions<T>>();
            EntityDataService = entityDataService;
            // Detached in OnDispose.
            EntityDataService.EntityDataServiceContextChanged += HandleEntityDataServiceContextChanged;
            // Default retrieval; Retrieve calls whatever function is set here.
            DataRetrievalFunction = EntityDataService.RetrieveResults;

            // Cancellation support is needed because Refresh cancels a busy worker before starting
            // a new one.
            _bgRetriever = new ApplicationBackgroundWorker();
            _bgRetriever.WorkerSupportsCancellation = true;
            _bgRetriever.DoWork += bgRetriever_DoWork;
            _bgRetriever.RunWorkerCompleted += bgRetriever_RunWorkerCompleted;

            NewItemCommand = new DelegateCommand<bool?>(NewItemExecute, NewItemCanExecute);
            DeleteSelectedItemsCommand = new DelegateCommand(DeleteSelectedItemsExecute, DeleteSelectedItemsCanExecute);
            OpenSelectedItemCommand = new DelegateCommand(OpenSelectedItemExecute, OpenSelectedItemCanExecute);
            EditSelectedItemsCommand = new DelegateCommand(EditSelectedItemsExecute, EditSelectedItemsCanExecute);
            ReplaceSelectedItemsCommand = new DelegateCommand(ReplaceSelectedItemsExecute, ReplaceSelectedItemsCanExecute);
            CloneSelectedItemsCommand = new DelegateCommand(CloneSelectedItemsExecute, CloneSelectedItemsCanExecute);
            RefreshItemsCommand = new DelegateCommand<object>(RefreshItemsExecute, RefreshItemsCanExecute);
            UndeleteSelectedItemsCommand = new DelegateCommand(UndeleteSelectedItemsExecute, UndeleteSelectedItemsCanExecute);
            NextPageCommand = new DelegateCommand(NextPageExecute, NextPageCanExecute);
            PreviousPageCommand = new DelegateCommand(PreviousPageExecute, PreviousPageCanExecute);
            FirstPageCommand = new DelegateCommand(FirstPageExecute, FirstPageCanExecute);
            LastPageCommand = new DelegateCommand(LastPageExecute, LastPageCanExecute);
            GoToPageCommand = new DelegateCommand<object>(GoToPageExecute, GoToPageCanExecute);

            // Capability flags and their defaults
            ShowEntityActionButtons = true;
            AllowExport = true;
            AllowNew = true;
            AllowRefresh = true;
            AllowReplace = true;
            AllowSearch = true;
            ShowViewConfigurationSelector = true;
            AllowOpenSelectedItems = true;
            ShowProgress = true;
            // Show deleted is offered only for types implementing IDeletableInUseEntity.
            IsShowDeletedEnabled = typeof(IDeletableInUseEntity).IsAssignableFrom(typeof(T));
            ShowHideDeletedTooltip = EntityListContentView.ShowDeletedTooltip;
            ShowAllOrForSessionOnlyTooltip = EntityListContentView.ShowForSessionOnlyTooltip;

            ActiveViewConfigurationChanged += OnActiveViewConfigurationChanged;
            // Picks up a configuration already active at construction; later changes arrive
            // through OnActiveViewConfigurationChanged.
            if (ActiveViewConfiguration != null)
            {
                ActiveViewConfigurationHasExpressions = ActiveViewConfiguration.HasExpressions;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Handles entity changes
        /// <para>
        /// Explanation of Implementation:
        /// 1. A regular view is more complicated because we need to determine whether the updated items are 
        /// visible in the view based on the current view configuration.  
        /// 2. Also, after filtering when no items are left and need to redirty the list
        /// </para>
        /// </summary>
        /// <param name="entities">collection of entities</param>
        public virtual void UpdateEntities(List<T> entities)
        {
            // don't do anything if there aren't any updated items
            if (entities.Count == 0)
            {
                return;
            }

            // In an editor view, updates are applied in place and entities not in the list are
            // ignored; otherwise a mismatch with the view configuration triggers a reload.
            var updatedEntities = new List<T>();
            bool refreshItemList = false;

            // if entity editor view is active no need for view configuration matching
            if (IsEntityEditorViewActive)
            {
                foreach (var item in entities)
                {
                    if (Update(item))
                    {
                        updatedEntities.Add(item);
                    }
                }
            }
            else // view is non-entity editor view; view configuration must be applied.
            {
                // we know this is the active view; now check to see if the updated items match the current view config
                var filteredEntities = FilterItemsByViewConfiguration(entities);

                // Super hack to address the problem of being in the 'Not Geocoded' view and then updating a location to be geocoded with a zero lat zero lon
                if (ActiveViewConfiguration?.Name == NotGeocodedViewName)
                {
                    // Only applies when T derives from Location. Example: latitude 0 and longitude
                    // 5 drops the entity from the set, while 0 and 0 keeps it. Dropped entities
                    // are not updated in place, and if none are left the list is reloaded below.
                    var allowedEntities = new List<T>(filteredEntities);
                    foreach(var fe in filteredEntities)
                    {
                        // If the item is a subclass of 'Location', and has 0 or non-zero values for X/Lat and/or Y/Lon,
                        // it should be removed; only remove if values are both zero; in a non/zero scenario, location will be updated...
                        if (typeof(T).IsSubclassOf(typeof(Location)))
                        {
                            var loc = fe as Location;
                            if(loc.Coordinate.Latitude != 0 || loc.Coordinate.Longitude != 0)
                            {
                                // it is a subclass of Location, so leave it out in the initial "not geocosded" view
                                allowedEntities.Remove(fe);
                            }
                        }
                    }
                    filteredEntities = allowedEntities;
                }

                foreach (var item in filteredEntities)
                {
                    if (Update(item))
                    {
                        updatedEntities.Add(item);
                    }
                    else
                    {
                        // check to see if the updated items match this view config, which they don't, so do something
                        refreshItemList = true;
                        // Stops at the first entity not already in the list; entities before it
                        // have been replaced already, and the reload covers the rest.
                        break;
                    }
                }

                // Nothing passed the view configuration, so the list is reloaded to drop entries
                // that no longer match.
                if (filteredEntities.Count == 0)
                {
                    refreshItemList = true;
                }
            }
            // additional check if the refresh should skip the cache, because the item is now available in a different region context
            bool retrieveFresh = false;
            if (typeof(T).IsSubclassOf(typeof(VisibleInMultipleRegionsAggregateRootEntity)))
            {
                foreach (var updatedItem in entities)
                {
                    // An entity no longer visible in the current region forces a reload that also
                    // resets the caches, since cached data would still hold it.
                    if (!(updatedItem as VisibleInMultipleRegionsAggregateRootEntity).IsVisibleInRegion(SingleRegionContext.Current.Region))
                    {
                        refreshItemList = true;
                        retrieveFresh = true;
                        break;
                    }
                }
            }

            //If the item that was updated doesn't match our view criteria or filter then refresh the list
            if (refreshItemList)
            {
                // The reload raises its own Reset event, so no Changed event is fired for the
                // partial updates.
                Refresh(retrieveFresh, true);

                return;
            }

            // Changed is raised only for entities replaced in place.
            if (updatedEntities.Count > 0)
            {
                // Tell the world about the updates
                FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Changed, updatedEntities));
            }
        }

        public IEnumerable<T> GetEntities()
        {
            return Entities;
        }

        /// <summary>
        /// Handles items deleted elsewhere
        /// </summary>
        /// <param name="entitiesToDelete">collection of entities</param>
        public void DeleteEntities(List<T> entitiesToDelete)
        {
            using (var scope = CustomLogger.CreateDebugScope(string.Format("DeleteEntities with {0} entities to delete", entitiesToDelete.Count)))
            {
                // While deleted items are shown, entities deleted elsewhere are new rows for this
                // view; CreateEntities keeps them because its filter matches IsDeleted against the
                // toggle.
                if (IsShowDeletedToggled)
                {
                    CreateEntities(entitiesToDelete);
                    return;
                }

                // Make a note of the selected items that came in outside this view and charge on through
                List<T> tempSelectedItems = SelectedItems.ToList();
                // The selection is saved minus the deleted entities, cleared before removal and
                // restored after, so it never points at removed rows.
                entitiesToDelete.ForEach(d => tempSelectedItems.Remove(d));

                SelectedItems.Clear();
                // Decremented by the full count requested, whether or not each entity was on the
                // current page.
                ItemCount -= entitiesToDelete.Count;

                List<T> deletedItems = Entities.RemoveRange(entitiesToDelete, true);
                SelectedItems.AddRange(tempSelectedItems, true);

                //If in paging mode go to another page if the current page is empty.
                if (InPagedMode)
                {
                    if (Entities.Count == 0)
                    {
                        // The page was emptied: load the previous one, or reload page 0 when
                        // already on the first page.
                        if (CurrentPage > 0)
                        {
                            GetPage(CurrentPage - 1); //Go to the previous page
                        }
                        else if (CurrentPage == 0 && TotalPageCount > 0) //If on first page of many pages
                        {
                            GetPage(0);
                        }
                    }
                    else
                    {
                        // Example: 4001 remaining items at 2000 per page needs 3 pages; if more
                        // pages are currently counted, the current page is reloaded so it is
                        // refilled from the following one.
                        var pagesNeeded = CalcPagesNeeded(ItemCount);

                        if (TotalPageCount > pagesNeeded)
                        {
                            Refresh(false, true); // Don't update the cache because we already updated it.
                        }
                        else
                        {
                            if (deletedItems.Count > 0)
                            {
                                FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Deleted, deletedItems));
                            }
                        }
                    }
                }
                else //Not in paged mode so just remove from the collection and leave the rest as it is.
                {
                    if (deletedItems.Count > 0)
                    {
                        FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Deleted, deletedItems));
                    }
                }
            }
        }

        /// <summary>
        /// Handles items created elsewhere
        /// <para>
        /// Explanation of implementation:
        /// 1. OnEntitiesCreated performs the role as a analog of the "UpdateAllViews()" in the old SW. If the curr view
        ///    support paging, we will redirty the current page for performance consideration.
        /// 2. if curr view is an entity editor view(like map view & 2way editor view), we will fire the "Added" event 
        ///    so that all other views will have chance to got refreshed.
        /// 3. When the view manage its own list, new items are added at the begining
        /// 4. When view don't manage its own list, it will request for items that fall into data filterring set via
        ///    OnEntitiesCreated("OnFormActivation() in the old SW").
        /// </para>
        /// </summary>
        /// <param name="entities">collection of entities</param>
        public virtual void CreateEntities(List<T> entities)
        {
            #region filter items for region-based objects to only contain the same region as what's in the applicaiton context.
            // Entities from another region are removed from the caller's list; iterating over an
            // array copy allows the removal.
            if (typeof(T).IsSubclassOf(typeof(RegionBasedAggregateRootEntity)))
            {
                foreach (T e in entities.ToArray())
                {
                    var re = e as RegionBasedAggregateRootEntity;
                    if (re.RegionEntityKey != SingleRegionContext.Current.RegionEntityKey) { entities.Remove(e); }
                }
            }
            else if (typeof (T).IsSubclassOf(typeof(VisibleInMultipleRegionsAggregateRootEntity)))
            {
                foreach (T e in entities.ToArray())
                {
                    var re = e as VisibleInMultipleRegionsAggregateRootEntity;
                    if (!re.IsVisibleInRegion(SingleRegionContext.Current.Region)) { entities.Remove(e); }                    
                }                
            }
            #endregion
            // Ditch early if there are no new items
            if (entities.Count == 0)
            {
                return;
            }

            // if curr view is an entity editor view, we will fire the "Added" event so that 
            // all other views will have chance to got refreshed
            if (IsEntityEditorViewActive)
            {
                // Appends at the end, then selects the created entities that are present and
                // focuses the last one.
                Insert(entities);
                SelectedItems.Clear(); //Clear out the selected items
                //Select all of our original entities that are still in this list
                foreach (T entity in entities)
                {
                    //IndexOf is the magic that uses the IComparable interface to figure everything out.
                    if (Entities.IndexOf(entity) >= 0)
                    {
                        SelectedItems.Add(entity);
                    }
                }

                FocusedItem = entities[entities.Count - 1];

                // The Added event lets other views pick up entities created from this editor view.
                FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Added, entities));
                return;
            }

            // Explanation of Implementation:
            // 1. current SWV supports paging, we will redirty the current page for performance consideration  
            if (InPagedMode)
            {
                // In paged mode the page is reloaded instead of inserting, so sort order and page
                // boundaries come from the server.
                Refresh(false, true);
            }
            else
            {
                //Filter the entities coming in and see if they apply to the current view configuration.
                List<T> addedEntities = FilterItemsByViewConfiguration(entities);

                // entities already in the list that no longer match the current view configuration
                var deletedEntities = Entities.Intersect(entities.Except(addedEntities)).ToList();

                // Entities passed in that no longer match the configuration but are already listed
                // get removed below.
                if (addedEntities.Any())
                {
                    Insert(FilterItemsByViewConfiguration(addedEntities));
                    FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Added, addedEntities));
                }

                if (deletedEntities.Any())
                {
                    // The selection is trimmed first so it never refers to removed rows.
                    SelectedItems.RemoveRange(SelectedItems.Intersect(deletedEntities).ToList(), false);
                    ItemCount -= deletedEntities.Count;
                    Entities.RemoveRange(deletedEntities, true);

                    FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Deleted, deletedEntities));
                }
            }
        }

        /// <summary>
        /// Search entities
        /// </summary>
        /// <param name="searchText">text user is searching entities for</param>
        public void SearchEntities(string searchText)
        {
            // The trimmed text drives the query; ActiveSearchText keeps the text as entered.
            _searchText = searchText.Trim();

            if (SelectedItems.Any())
            {
                SelectedItems.Clear();
            }
            // Refresh runs asynchronously, so ActiveSearchText is set while the search is still
            // running.
            Refresh(false, true);

            ActiveSearchText = searchText;
        }

        public bool EntitiesContains(T entity)
        {
            return Entities.Contains(entity);
        }

        public int EntitiesIndex(T entity)
        {
            return Entities.IndexOf(entity);
        }

        /// <summary>
        /// Compared against ActiveViewConfiguration.Name in UpdateEntities.
        /// </summary>
        public static String NotGeocodedViewName
        {
            get => ProjectResources.NotGeocodedViewName;
        }
        #endregion

        #region protected to facilitate unit testing

        /// <summary>
        /// totalItems is the total reported by the source and can exceed entities.Count in paged
        /// mode; a null entities list leaves the list empty in UpdateModel.
        /// </summary>
        protected struct DataLoadResult
        {
            public int totalItems;
            public List<T> entities;
        }

        protected ObservableCollectionEx<T> Entities { get; set; }
        protected IAggregateRootEntityActions<T> EntityActions { get; set; }
        /// <summary>
        /// True only while an entity action command executes; create and update notifications
        /// arriving then skip view configuration matching.
        /// </summary>
        protected bool IsEntityEditorViewActive { get; set; }

        protected virtual bool EntityTypeIsCacheable
        {
            get
            {
                // A null IsCacheable counts as not cacheable.
                if (_entityTypeAttributes.IsCacheable != null)
                {
                    return (bool) _entityTypeAttributes.IsCacheable;
                }

                return false;
            }
        }

        protected string SearchText
        {
            get { return _searchText; }
        }

        /// <summary>
        /// Unlike the IsShowForSessionOnlyToggled setter, this neither raises change notification
        /// for the toggle nor reloads the list.
        /// </summary>
        protected new void InitializeIsShowForSessionOnlyToggled(bool value)
        {
            _isShowForSessionOnlyToggled = value;

            // just setting private variable, no OnPropertyChanged needed because property wont be changed.l. 
            ShowAllOrForSessionOnlyTooltip = value ? EntityListContentView.ShowAllItemsTooltip : EntityListContentView.ShowForSessionOnlyTooltip;
        }

        #endregion

        #region private variables

        private List<SortingDetail> _sortingDetailsClone;
        private IApplicationStatusService _statusService;
        private ISearchService _searchService;
        private int _itemCount;
        private int _currentPage;
        private int _pageSize;
        private int _pageNumber;
        private EntityTypeAttributes _entityTypeAttributes;
        private ApplicationBackgroundWorker _bgRetriever;
        private SortingDetail[] _sortingDetails;
        private SimpleExpressionBase[] _expressions;
        private PagingMode _pageMode;
        private bool _isInitialized;
        private SingleRegionContext _regionContextOverride;

        //Capability Flags
        private bool _showEntityActionButtons;
        private bool _allowExport;
        private bool _allowNewItem;
        private bool _allowRefresh;
        private bool _allowReplace;
        private bool _showViewConfigurationSelector;
        private bool _scrollLock;
        private bool _activeViewConfigurationHasExpressions;
        private bool _showMaxSearchResultsMessage;
        private bool _allowSearch = false;

        private bool _isShowDeletedEnabled;
        private bool _isShowDeletedToggled;

        private string _showHideDeletedTooltip;

        /// <summary>
        /// Added to the query while deleted items are shown.
        /// </summary>
        private static readonly SimpleExpressionBase _showDeletedExpression = new EqualToExpression
        {
            Left = new PropertyExpression
            {
                Name = "IsDeleted"
            },
            Right = new ValueExpression
            {
                Value = true
            }
        };

        /// <summary>
        /// Extra column shown while deleted items are shown; through QueryField it sorts on the
        /// server by ModifiedTime.
        /// </summary>
        private static readonly EntityPropertyDescriptor _deletedTimeDescriptor = new EntityPropertyDescriptor("deleted_time", "DeletedTime", typeof(T))
        {
            Title = ProjectResources.EntityListDeletedTimeTitle,
            AllowMassEdit = false,
            Type = typeof(DateTime),
            ListViewLockMode = FixedStyle.Left,
            QueryField = "ModifiedTime"
        };

        /// <summary>
        /// Also the cache size at which SyncCacheWithMainThread asks for more entities.
        /// </summary>
        private static readonly int _defaultPageSize = 2000;
        /// <summary>
        /// These types never trigger batch retrieval of additional cache entries.
        /// </summary>
        private static readonly List<Type> _typesExcludedFromBatchRetrieval = new List<Type> { typeof(StrategicRoutingSession), typeof(RoutingSession), typeof(Region) };

        protected bool _isShowForSessionOnlyEnabled;
        private bool _isShowForSessionOnlyToggled;

        private string _showAllOrForSessionOnlyTooltip;
        private bool _hideAddNewButton;
        private bool _hideCloneButton;

        private string _searchText;
        private string _activeSearchText;
        private string _maxSearchResultsMessage;

        /// <summary>
        /// have to pass this on to background worker thread to preserve user's locale
        /// </summary>
        private CultureInfo _cultureInfo;
        private CultureInfo _uiCultureInfo;

        #endregion

        #region IEntityCollectionViewModel<T> Members
        /// <summary>
        /// Accessor for the entity data service associated with view's type. 
        /// Entity data services provide an IDataServiceContext which TView2Model can use to 
        /// query and manipulate entity instances.
        /// </summary>
        public IEntityDataService<T> EntityDataService { get; set; }

        /// <summary>
        /// Attempts to initialize this EntityCollectionViewModel. Should only be called once.
        /// </summary>
        /// <remarks>
        /// For compatability with 2W Editor Services, config like setting FocusedItem and SelectedItems 
        /// is not valid at the time of construction, but rather should happen after this has been called 
        /// explicitly by its parent.
        /// </remarks>
        public override void Initialize()
        {
            // Clears any data and paging state before the configuration is applied.
            ResetListData();
          
            // Setup view configuration.
            SetViewConfiguration(ActiveViewConfiguration);

            // Get the data this model binds to
            ParentViewModel = ParentViewModel ?? this;
            // The grid binds to Entities itself, so later changes to Entities show without
            // reassigning.
            ItemsSource = Entities;
            // Set before GetPage because Refresh ignores calls until this flag is true.
            _isInitialized = true;
            GetPage(0);
        }

        /// <summary>
        /// apply sorting details stored in the GridControl SortInfo as 
        /// a sort order details file.  
        /// </summary>        
        public void ApplySortDetailsToWorkingView(GridSortInfoCollection sortInfos)
        {
            // Only paged lists copy grid sorting into the working view, since there the server
            // does the sorting.
            if (InPagedMode)
            {
                //remove all sorting details from the current working view 
                WorkingViewConfiguration.SortingDetails.Clear();

                //apply the details in GridControl SortInfo to the current working view. 
                foreach (var sortInfo in sortInfos)
                {
                    List<string> matchingSortFields = new List<string>();


                    var entityPropertyDescriptorList = Container.Resolve<EntityPropertyDescriptorList<T>>();

                    // list does not contain composite properties; those must be done
                    // separately; use a LINQ lambda to exclude composite props.
                    foreach (var entityPropertyDescriptor in
                        from entityPropertyDescriptor in entityPropertyDescriptorList
                        where !(entityPropertyDescriptor is RelatedEntityPropertyDescriptor)
                        select entityPropertyDescriptor)
                    {
                        // fix for the mass edit sort bug #18344. check to see if this property descriptor is NOT 
                        // readonly (allowsorting represents that) before returning the sort fields that match
                        if (entityPropertyDescriptor.Name == sortInfo.FieldName ||
                            (entityPropertyDescriptor.IsUnbound && sortInfo.FieldName.StartsWith(entityPropertyDescriptor.Name + "_")))
                        {
                            // Matches on exact name, or for unbound descriptors on a "Name_"
                            // prefix, e.g. descriptor "Cost" and grid field "Cost_1". A match that
                            // disallows sorting is skipped and the search continues.
                            if (entityPropertyDescriptor.AllowSorting)
                            {
                                matchingSortFields.AddRange(ExtractSortInfoFromPropertyDescriptor(entityPropertyDescriptor));

                                break;
                            }
                        }
                    }

                    //handle composite property descriptor for sorting
                    if (matchingSortFields.Count == 0)
                    {
                        foreach (var entityPropertyDescriptor in
                            from entityPropertyDescriptor in entityPropertyDescriptorList
                            where entityPropertyDescriptor is RelatedEntityPropertyDescriptor
                            select entityPropertyDescriptor)
                        {
                            // Related descriptors match on a "Name." prefix, e.g. descriptor
                            // "Depot" and grid field "Depot.Name".
                            if (sortInfo.FieldName.StartsWith(entityPropertyDescriptor.Name + ".") ||
                                    entityPropertyDescriptor.Name == sortInfo.FieldName)
                            {
                                matchingSortFields.AddRange(ExtractSortInfoFromPropertyDescriptor(entityPropertyDescriptor));

                                //found the match, no need to keep looking.
                                break;
                            }
                        }
                    }

                    // A grid column with no matching descriptor adds no sorting detail. Afterwards
                    // a reload runs only when the count differs or the intersection with the
                    // previous details is smaller; [A, B] against [B, A] counts as unchanged.
                    if (matchingSortFields.Count > 0)
                    {
                        matchingSortFields.ForEach(
                            sf => WorkingViewConfiguration.SortingDetails.Add(CreateSortingDetail(sf, sortInfo.SortOrder)));
                    }
                }

                //Check if the details are actually different (intersection of different lists is typically less then the given lists)
                if (_sortingDetailsClone.Count != WorkingViewConfiguration.SortingDetails.Count
                    || _sortingDetailsClone.Intersect(WorkingViewConfiguration.SortingDetails).Count() != _sortingDetailsClone.Count)
                {
                    //update our clone of the working view sorting details.
                    CloneWorkingViewSortingDetails();

                    //execute the sort entities action.
                    SortEntities(WorkingViewConfiguration);
                }
            }
        }
        #endregion

        #region public methods

        #region Commands
        /// <summary>
        /// Command for creating a new item. Defaults to ICommand when not present in control bindings.
        /// </summary>
        public ICommand NewItemCommand { get; protected set; }

        /// <summary>
        /// Command for deleting the currently selected item, set via Selectable == true in the XML.
        /// Defaults to ICommand when not present in the control bindings.
        /// </summary>
        public ICommand DeleteSelectedItemsCommand { get; private set; }

        /// <summary>
        /// Command for opening the currently selected item.
        /// </summary>
        public ICommand OpenSelectedItemCommand { get; private set; }

        /// <summary>
        /// Command for edting the currently selected item. Defaults to ICommand when not present in control bindings.
        /// </summary>
        public ICommand EditSelectedItemsCommand { get; private set; }

        /// <summary>
        /// Command for replacing the currently selected items. Defaults to ICommand when not present in control bindings.
        /// </summary>
        public ICommand ReplaceSelectedItemsCommand { get; protected set; }

        /// <summary>
        /// Command for cloning the currently selected items. Defaults to ICommand when not present in control bindings.
        /// </summary>
        public ICommand CloneSelectedItemsCommand { get; protected set; }

        /// <summary>
        /// Command for refreshing the list of items. Defaults to ICommand when not present in control bindings.
        /// </summary>
        public ICommand RefreshItemsCommand { get; private set; }

        /// <summary>
        /// Command to un-delete an item.
        /// </summary>
        public ICommand UndeleteSelectedItemsCommand { get; private set; }

        /// <summary>
        /// Command to go to the next page.
        /// </summary>
        public ICommand NextPageCommand { get; private set; }

        /// <summary>
        /// Command to go to the previous page.
        /// </summary>
        public ICommand PreviousPageCommand { get; private set; }

        /// <summary>
        /// Command to go to the first page.
        /// </summary>
        public ICommand FirstPageCommand { get; private set; }

        /// <summary>
        /// Command to go to the last page.
        /// </summary>
        public ICommand LastPageCommand { get; private set; }

        /// <summary>
        /// Command to go to a specific page.
        /// </summary>
        public ICommand GoToPageCommand { get; private set; }
        #endregion

        /// <summary>
        /// Attempt to drop the given objects on this view model.
        /// </summary>
        /// <param name="dropObject">the objects to drop on this view model</param>
        public void ExecuteDrop(DropObject dropObject)
        {
            EntityActionsHelper.ExecuteDropUsingEntityActions<T>(dropObject);
        }

        /// <summary>
        /// Determine if the given objects can be be dropped on this view model.
        /// </summary>
        /// <param name="dropObject">the objects to drop on this view model</param>
        public bool DropAllowed(DropObject dropObject)
        {
            return EntityActionsHelper.DropAllowed<T>(dropObject);
        }

        /// <summary>
        /// Determine if the given objects can be "placed" into this view model.
        /// </summary>
        /// <param name="dropObject">the drop object, used as a placement target</param>
        public bool PlacementAllowed(DropObject dropObject)
        {
            return EntityActionsHelper.PlacementAllowed<T>(dropObject);
        }

        #region Exceptions

        public int TotalItemCount
        {
            get { return Entities.Count; }
        }

        #endregion

        /// <summary>
        /// <para>Gets or Sets the parent form, window, control, panel or tabpage that this viewmodel belongs to.</para>
        /// <para>By default this is set to itself (this)</para>
        /// <para>This model will bubble events up to its parent and send messages directly to its parent</para>
        /// <para>Events will be fired on the parent so the presenter can handle the events</para>
        /// </summary>
        public IBaseViewModel ParentViewModel { get; set; }

        #region Capability Flags

        /// <summary>
        /// Flag indicating whether the model should show ActionButtons.
        /// Default value is True.
        /// </summary>
        public bool ShowEntityActionButtons
        {
            get { return _showEntityActionButtons; }
            set
            {
                if (value != _showEntityActionButtons)
                {
                    _showEntityActionButtons = value;
                    OnPropertyChanged("ShowEntityActionButtons");
                }
            }
        }

        /// <summary>
        /// Flag indicating whether the model is capable of being exported to another microsoft product; PowerPoint, Excel, CSV; etc.
        /// </summary>
        public bool AllowExport
        {
            get { return _allowExport; }
            set
            {
                if (value != _allowExport)
                {
                    _allowExport = value;
                    OnPropertyChanged("AllowExport");
                }
            }
        }

        /// <summary>
        /// Flag indicating whether the user may create new items from this component.
        /// </summary>
        public bool AllowNew
        {
            get { return _allowNewItem; }
            set
            {
                if (value != _allowNewItem)
                {
                    _allowNewItem = value;
                    OnPropertyChanged("AllowNew");
                }
            }
        }

        public bool ShowAddNewButton
        {
            get { return !HideAddNewButton && ShowEntityActionButtons;  }
        }

        /// <summary>
        /// Flag indicating whether the model supports Refresh.
        /// Default value is True.
        /// </summary>
        public bool AllowRefresh
        {
            get { return _allowRefresh; }
            set
            {
                if (value != _allowRefresh)
                {
                    _allowRefresh = value;
                    OnPropertyChanged("AllowRefresh");
                    OnPropertyChanged("ShowRefreshButton");
                }
            }
        }

        public bool ShowRefreshButton
        {
            get { return AllowRefresh && ShowEntityActionButtons; }
        }

        /// <summary>
        /// Flag indicating whether the model supports the replacement of items.
        /// </summary>
        public bool AllowReplace
        {
            get { return _allowReplace; }
            set
            {
                if (value != _allowReplace)
                {
                    _allowReplace = value;
                    OnPropertyChanged("AllowReplace");
                    OnPropertyChanged("ShowReplaceButton");
                }
            }
        }

        public bool ShowReplaceButton
        {
            get { return AllowReplace && ShowEntityActionButtons; }
        }

        public bool HideAddNewButton
        {
            get { return _hideAddNewButton; }
            set
            {
                if (value != _hideAddNewButton)
                {
                    _hideAddNewButton = value;
                    OnPropertyChanged("HideAddNewButton");
                }
            }
        }

        public bool HideCloneButton
        {
            get { return _hideCloneButton; }
            set
            {
                if (value != _hideCloneButton)
                {
                    _hideCloneButton = value;
                    OnPropertyChanged("HideCloneButton");
                }
            }
        }

        public bool ShowCloneButton
        {
            get { return !HideCloneButton && ShowEntityActionButtons; }
        }

        public bool ShowViewConfigurationSelector
        {
            get { return _showViewConfigurationSelector; }
            set
            {
                if (value != _showViewConfigurationSelector)
                {
                    _showViewConfigurationSelector = value;
                    OnPropertyChanged("ShowViewConfigurationSelector");
                }
            }
        }

        public bool IsShowDeletedEnabled
        {
            get => _isShowDeletedEnabled;
            set
            {
                if (value == _isShowDeletedEnabled) return;
                _isShowDeletedEnabled = value;
                OnPropertyChanged("IsShowDeletedEnabled");
            }
        }

        public string ShowHideDeletedTooltip
        {
            get => _showHideDeletedTooltip;
            set
            {
                if (value == _showHideDeletedTooltip) return;
                _showHideDeletedTooltip = value;
                OnPropertyChanged("ShowHideDeletedTooltip");
            }
        }

        public bool IsShowDeletedToggled
        {
            get => _isShowDeletedToggled;
            set
            {
                if (value == _isShowDeletedToggled) return;
                _isShowDeletedToggled = value;

                OnPropertyChanged("IsShowDeletedToggled");
                OnPropertyChanged("AllowSearch");

                ShowHideDeletedTooltip = value ? EntityListContentView.HideDeletedTooltip : EntityListContentView.ShowDeletedTooltip;

                // The search text is dropped while deleted items are shown and restored from
                // ActiveSearchText when leaving that mode.
                _searchText = value ? string.Empty : _activeSearchText;

                ActiveViewConfiguration = ApplyUndeleteCustomizations(ActiveViewConfiguration, value);
                SetViewConfiguration(ActiveViewConfiguration);

                // Reload with cache reset, since in show-deleted mode the data comes from the
                // server.
                Refresh(true, true);
            }
        }

        public bool IsShowForSessionOnlyEnabled
        {
            get => _isShowForSessionOnlyEnabled;
            set
            {
                if (value == _isShowForSessionOnlyEnabled) return;
                _isShowForSessionOnlyEnabled = value;
                OnPropertyChanged("IsShowForSessionOnlyEnabled");
            }
        }       

        public string ShowAllOrForSessionOnlyTooltip
        {
            get => _showAllOrForSessionOnlyTooltip;
            set
            {
                if (value == _showAllOrForSessionOnlyTooltip) return;
                _showAllOrForSessionOnlyTooltip = value;
                OnPropertyChanged("ShowAllOrForSessionOnlyTooltip");
            }
        }

        public bool IsShowForSessionOnlyToggled
        {
            get => _isShowForSessionOnlyToggled;
            set
            {
                if (value == _isShowForSessionOnlyToggled) return;
                _isShowForSessionOnlyToggled = value;

                OnPropertyChanged("IsShowForSessionOnlyToggled");

                ShowAllOrForSessionOnlyTooltip = value ? EntityListContentView.ShowAllItemsTooltip : EntityListContentView.ShowForSessionOnlyTooltip;
                OnShowAllOrForSessionOnlyToggled();
            }            
        }

        private EntityViewConfiguration<T> ApplyUndeleteCustomizations(EntityViewConfiguration<T> src, bool isUndeleteCustomizationEnabled)
        {
            // Check to see if the modifications are already applied
            var isChanged = !((from c in src.ColumnsToDisplay
                where _deletedTimeDescriptor.Identifier.Equals(c.Identifier)
                select c).Any() ||
            (from c in src.ColumnsToHide
                where _deletedTimeDescriptor.Identifier.Equals(c.Identifier)
                select c).Any() ||
            (from s in src.SortingDetails
                where _deletedTimeDescriptor.Identifier.Equals(s.ColumnIdentifier)
                select s).Any()
            ) == isUndeleteCustomizationEnabled;

            // isChanged is true when the toggle is on and no DeletedTime column or sort exists
            // yet, or the toggle is off and one does.
            if (!isChanged) return src;

            // Copied so the configuration passed in is left untouched.
            src = src.DeepCopy();

            if (isUndeleteCustomizationEnabled) //Add modifications
            {
                src.ColumnsToDisplay.Add(new ColumnAttributes(){PropertyDescriptor = _deletedTimeDescriptor, FixedColumnStyle = FixedStyle.Left});
                // Inserted first so the most recently deleted rows come first.
                src.SortingDetails.Insert(0, new SortingDetail() {ColumnIdentifier = _deletedTimeDescriptor.Identifier, Direction = SortingDetail.OrderType.Descending, Property = _deletedTimeDescriptor.QueryField});
            }
            else
            {
                src.ColumnsToDisplay = new ObservableCollectionEx<ColumnAttributes>(src.ColumnsToDisplay.Where(a => !_deletedTimeDescriptor.Identifier.Equals(a.Identifier)));
                src.ColumnsToHide = new ObservableCollectionEx<ColumnAttributes>(src.ColumnsToHide.Where(a => !_deletedTimeDescriptor.Identifier.Equals(a.Identifier)));
                var sortingDetails = src.SortingDetails.Where(s => !_deletedTimeDescriptor.Identifier.Equals(s.ColumnIdentifier)).ToList();
                src.SortingDetails.Clear();
                src.SortingDetails.AddRange(sortingDetails);
            }

            return src;
        }

        #endregion

       public event EventHandler<CollectionChangedEventArgs<T>> EntitiesChanged;

        /// <summary>
        /// Load the specified page.
        /// </summary>
        /// <param name="pageNumber">The zero-based page to load.</param>
        public void GetPage(int pageNumber)
        {
            // Cacheable types hold everything on page 0, so the requested page is ignored and data
            // is loaded only when the list is empty.
            if (EntityTypeIsCacheable)
            {
                CurrentPage = 0;
                if (Entities.Count == 0)
                {
                    Refresh(false, true);
                }
                return;
            }

            // Skips the reload when the requested page is already shown and not empty.
            if (CurrentPage == pageNumber && Entities.Count > 0)
            {
                return;
            }

            // Refresh copies PageNumber into CurrentPage.
            PageNumber = pageNumber;

            Refresh(false, true);
        }

        /// <summary>
        /// Refreshes the model by retrieving its data on a background worker.
        /// </summary>
        /// <remarks>This method will cancel any background operations currently running.</remarks>
        public virtual void Refresh(bool updateCache = false, bool useWaitCursor = true)
        {
            //Ditch early if this thing is not initialized yet, guard against the ugly multple loading
            //issue while showing dashboard.
            if (!_isInitialized)
            {
                // Calls before Initialize are ignored.
                return;
            }

            if (_bgRetriever.IsBusy)
            {
                // because one of the attributes that could be changed in the query is "TotalRecords"
                // terminate the current worker thread and spawn a new thread

                CustomLogger.LogInfo("Worker is busy, cancelling current request. and creating a new worker thread.");
                // CancelAsync only flags the old worker; its DoWork still finishes, then
                // RunWorkerCompleted sees it as cancelled and, since it is no longer _bgRetriever,
                // detaches and disposes it.
                _bgRetriever.CancelAsync();
                _bgRetriever = new ApplicationBackgroundWorker();
                _bgRetriever.WorkerSupportsCancellation = true;
                _bgRetriever.DoWork += bgRetriever_DoWork;
                _bgRetriever.RunWorkerCompleted += bgRetriever_RunWorkerCompleted;
            }

            if (updateCache)
            {
                // If this entity type is cacheable execute the loader then reload the cache
                if (EntityTypeIsCacheable)
                {
                    // Resets the cache of T itself; related caches are reset regardless of
                    // cacheability.
                    Container.Resolve<IEntityCache<T>>().ResetCache();
                }

                CustomLogger.LogDebug($"Refreshing related entities during refresh of {typeof(T).Name}.");
                EntityCacheTool.ResetEntityCachesOfRelatedEntities<T>();
            }

            // Set before the worker starts so page labels reflect the requested page.
            CurrentPage = PageNumber;
            if (ShowProgress)
            {
                _statusService.ChangeStatusForView(ParentViewModel, ProjectResources.RetrievingItemsCaption);
                // Ended in bgRetriever_RunWorkerCompleted for every outcome.
                _statusService.StartProgressForView(ParentViewModel, true, 0, 0);
            }
            //Launch our worker thread
            _bgRetriever.RunWorkerAsync(useWaitCursor);
        }

        /// <summary>
        /// To be called when this model is activated. Note it is not called immediately after construction.
        /// </summary>
        public virtual void OnActivate()
        {
            //This needs to be empty; Empty is full of grace.
        }

        /// <summary>
        /// Runs on the worker thread. Cacheable types read from the cache unless deleted items are
        /// shown or BypassCache is set; both of those need the server.
        /// </summary>
        protected virtual EntityListViewModel<T>.DataLoadResult GetData()
        {
            EntityListViewModel<T>.DataLoadResult loadResult;

            if (EntityTypeIsCacheable
                && !IsShowDeletedToggled
                && !BypassCache)
            {
                IEntityCache<T> cache;

                if (RegionContextOverride==null)
                {
                    cache = SyncCacheWithMainThread();
                    if (cache == null)
                    {
                        // The cache never matched the current region; an empty result clears the
                        // list.
                        return new EntityListViewModel<T>.DataLoadResult { entities = new List<T>(), totalItems = 0 };
                    }
                }
                else
                {
                    cache = Container.TryResolve<IEntityCache<T>>(RegionContextOverride.GetContainerRegistrationKey());
                    if (cache == null)
                    {
                        // A cache for the override region is registered under that region's key on
                        // first use, with the override injected.
                        Container.RegisterType<IEntityCache<T>, EntityCache<T>>(RegionContextOverride.GetContainerRegistrationKey(),
                            new InjectionProperty("RegionContextOverride", RegionContextOverride));
                        cache = Container.Resolve<IEntityCache<T>>(RegionContextOverride.GetContainerRegistrationKey());
                    }
                }

                // totalItems is the full cache count, while entities leaves out those whose
                // IsDeleted property is true; types without IsDeleted keep everything.
                loadResult = new EntityListViewModel<T>.DataLoadResult
                {
                    totalItems = cache.Count,
                    entities = cache.Cache.Where(e => typeof(T).GetProperty("IsDeleted") == null || !(bool)typeof(T).GetProperty("IsDeleted").GetValue(e, null)).ToList()
                };
            }
            else
            {
                // Otherwise get the data from the server
                loadResult = Retrieve();
            }

            return loadResult;
        }

        /// <summary>
        /// Called on the worker thread; it may block while the cache catches up with the current
        /// region context.
        /// </summary>
        private IEntityCache<T> SyncCacheWithMainThread()
        {
            var cache = Container.Resolve<IEntityCache<T>>();

            // This is hacky, but because we can't have PropertyLists cache regardless of region context
            // we essentially need to wait while the cache is getting refreshed to the proper region context
            if (typeof(T) == typeof(Region))
            {
                // Region entities are returned without waiting for a context match.
                return cache;
            }

            if (typeof(T) == typeof(BusinessUnit))
            {
                // A business unit cache that is partly loaded, or loaded without a business unit
                // key, is cleared and reloaded; if it has a key, it is reloaded under a copy of
                // the context with the key removed.
                if (cache.IsPartiallyLoaded || (cache.RegionContext.BusinessUnitEntityKey == null && cache.Count != 0))
                {
                    if (cache.RegionContext.BusinessUnitEntityKey != null)
                    {
                        var newContext = cache.RegionContext.Copy(cache.RegionContext);
                        newContext.BusinessUnitEntityKey = null;
                        cache.RegionContextOverride = newContext;
                    }

                    cache.Cache = null;
                    cache.IsPartiallyLoaded = false;
                    cache.RefreshCache();
                }

                return cache;
            }

            Func<IEntityCache<T>, bool> cacheNotSynced = delegate(IEntityCache<T> refCache)
            {
                // Not synced means the cache's region context differs from the current one; a null
                // cache counts as synced.
                return refCache != null && refCache.RegionContext != SingleRegionContext.Current;
            };

            // Polls up to 50 times at 75 ms, about 3.75 seconds, resolving the cache again each
            // time.
            for (var idx = 0; idx < 50 && cacheNotSynced(cache); idx++, cache = Container.Resolve<IEntityCache<T>>())
            {
                System.Threading.Thread.Sleep(75);
            }

            if (cacheNotSynced(cache))
            {
                CustomLogger.LogError($"Unable to refresh {typeof(T).Name} entity list", false);
                var errorMessage = string.Format(ProjectResources.EntityListRefreshErrorMessage,
                    EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitleSingular);
                Container.Resolve<IUserMessageService>().ShowErrorMessage(errorMessage,
                    EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural);

                // Null makes GetData return an empty result.
                return null;
            }

            // If the cache is full, go get more entities (batch them in)
            if (cache.Count == _defaultPageSize && !_typesExcludedFromBatchRetrieval.Contains(typeof(T)))
            {
                // A cache holding exactly the default page size is taken as full, and more
                // entities are fetched in batches.
                cache.RetrieveAdditionalEntities();
            }

            return cache;
        }

        protected virtual EntityListViewModel<T>.DataLoadResult SearchData()
        {
            EntityListViewModel<T>.DataLoadResult loadResult = new EntityListViewModel<T>.DataLoadResult
            {
                totalItems = 0,
                entities = null
            };

            SortingDetail sortingDetail = null;

            if (_sortingDetails.Any())
            {
                // Only the first sorting detail is passed to the search service.
                sortingDetail = _sortingDetails.First<SortingDetail>();
            }

            SimpleExpressionBase expression = null;

            SimpleExpressionBase[] expressions = GetQueryExpressions();
            if (expressions.Any<SimpleExpressionBase>())
            {
                // All query expressions are ANDed after conversion to server form.
                expression = new AndExpression { Expressions = ExpressionTool.ConvertToServerExpressionList(expressions).ToArray<SimpleExpressionBase>() };
            }

            // PageSize caps the results; bgRetriever_RunWorkerCompleted sets the max-results
            // message when that many come back.
            RetrievalResults results = _searchService.SearchByType<T>(_searchText, PageSize, sortingDetail, expression);
            if (results != null)
            {
                loadResult.totalItems = (int)results.TotalItems;
                loadResult.entities = new List<T>();
                foreach (DomainEntity entity in results.Items)
                {
                    T item = (T)entity;
                    loadResult.entities.Add(item);
                }
            }

            return loadResult;
        }

        /// <summary>
        /// Order: local context, view configuration, deleted filter, session filter. Callers AND
        /// them together, so each one narrows the result.
        /// </summary>
        protected virtual SimpleExpressionBase[] GetQueryExpressions()
        {
            bool haveLocalExpression = LocalContextExpression != null;
            bool haveViewConfigExpression = _expressions != null && _expressions.Any<SimpleExpressionBase>();

            List<SimpleExpressionBase> expressions = new List<SimpleExpressionBase>();

            if (haveLocalExpression) expressions.Add(LocalContextExpression);
            if (haveViewConfigExpression) expressions.AddRange(_expressions);
            if (IsShowDeletedToggled) expressions.Add(_showDeletedExpression);
            if (IsShowForSessionOnlyToggled) expressions.Add(GetOrdersForSessionExpression());

            return expressions.ToArray();
        }

        protected virtual void SetPagingMode()
        {
            var currPageMode = PageMode;

            // Example: 2500 items at 2000 per page is paged; cacheable types are never paged.
            if (!EntityTypeIsCacheable && ItemCount > PageSize)
            {
                PageMode = PagingMode.Paged;
            }
            else
            {
                PageMode = PagingMode.NonPaged;
            }

            // PageChanged fires only when the mode actually changes.
            if (currPageMode != PageMode)
                FirePageChanged();
        }
        #endregion

        #region view model members

        /// <summary>
        /// Launch the viewer for the currently focused/selected item.
        /// </summary>
        protected virtual void OpenSelectedItemExecute()
        {
            // Opening runs the edit command with a null parameter.
            EditSelectedItemsCommand.Execute(null);
        }
        #endregion

        #region private methods

        protected virtual void HandleEntityDataServiceContextChanged()
        {
            CustomLogger.LogDebug($"Refreshing related entities during refresh of {typeof(T).Name}.");
            EntityCacheTool.ResetEntityCachesOfRelatedEntities<T>();

            FireActiveViewConfigurationChanged();
            
            // The field is set directly, so PageChanged is not raised here.
            _pageNumber = 0;
            // The data service context changed, so the cache is reset too.
            Refresh(true, true);
        }

        #region Commands
        /// <summary>Executes an IEntityActions command using the current selected items and focused item.</summary>
        private void ExecuteEntityActionCommand(ICommand command, object commandParameter = null)
        {
            // Create and update notifications raised while the command runs take the editor branch
            // in CreateEntities and UpdateEntities.
            IsEntityEditorViewActive = true;
            // initialze the enity action class with the currently selected item
            this.EntityActions.InitializeCommands(SelectedItems.ToList(), FocusedItem);
            command.Execute(commandParameter);
            IsEntityEditorViewActive = false;
        }

        /// <summary>Checks if an entity action command can execute with the current selected items and focused item.</summary>
        private bool CanEntityActionCommandExecute(ICommand command, object commandParameter = null)
        {
            // initialze the entity action class with the currently selected item
            this.EntityActions.InitializeCommands(SelectedItems.ToList(), FocusedItem);
            // Each CanExecute query re-initializes the actions with the current selection.
            return command.CanExecute(commandParameter);
        }

        protected virtual void NewItemExecute(bool? remainOpen)
        {
            ExecuteEntityActionCommand(this.EntityActions.NewEntitiesCommand, remainOpen);
        }

        private bool NewItemCanExecute(bool? remainOpen)
        {
            // While deleted items are shown, only undelete is available; new, edit, replace, clone
            // and delete are disabled.
            return CanEntityActionCommandExecute(this.EntityActions.NewEntitiesCommand, remainOpen) && !IsShowDeletedToggled;
        }

        private void EditSelectedItemsExecute()
        {
            ExecuteEntityActionCommand(this.EntityActions.EditEntitiesCommand);
        }

        private bool EditSelectedItemsCanExecute()
        {
            return CanEntityActionCommandExecute(this.EntityActions.EditEntitiesCommand) && !IsShowDeletedToggled;
        }

        protected virtual bool OpenSelectedItemCanExecute()
        {
            // Opening needs both a selection and a focused item.
            return SelectedItems.Count > 0 && FocusedItem != null && CanEntityActionCommandExecute(this.EntityActions.EditEntitiesCommand) && !IsShowDeletedToggled && AllowOpenSelectedItems;
        }

        private void UndeleteSelectedItemsExecute()
        {
            ExecuteEntityActionCommand(this.EntityActions.UndeleteEntitiesCommand);
        }

        private bool UndeleteSelectedItemsCanExecute()
        {
            return CanEntityActionCommandExecute(this.EntityActions.UndeleteEntitiesCommand) && IsShowDeletedToggled;
        }

        protected virtual void FilterEntities(EntityViewConfiguration<T> viewConfiguration)
        {
            using (CustomLogger.CreateDebugScope("EntityListViewModel: FilterEntities"))
            {
                // do not execute the filtering operation against a null configuration or the configuration without expression defined.
                if (viewConfiguration != null && viewConfiguration.Expressions != null)
                {
                    // we need to set the view configuration before call GetQueryExpressions() as set view config will
                    // accumlate filter details into the class field "expressions", which will be used by GetQueryExpressions()
                    SetViewConfiguration(viewConfiguration);

                    // reset pagenumber to be 0, initial page number.
                    PageNumber = 0;

                    // before the actual filtering, try to find the data in cache
                    // put some initializing to guard against the cached entityList*
                    // entityList for RoutingSession EntityType derived
                    if (EntityTypeIsCacheable || ForceFilter)
                    {
                        // need to query the database if show deleted is toggled on or bypass cache enabled
                        if (!IsShowDeletedToggled && !BypassCache)
                        {
                            // Cacheable types, or ForceFilter, filter in memory against the cache
                            // instead of querying the server.
                            var loadResult = new EntityListViewModel<T>.DataLoadResult { totalItems = 0, entities = new List<T>() };
                            var qryExpressions = GetQueryExpressions();
                            if (qryExpressions != null && qryExpressions.Any())
                            {
                                // if cachable, then apply the filter criteria against the cached items.
                                CustomLogger.LogDebug("Filtering items list");

                                try
                                {
                                    // The combined expression is evaluated against the cached
                                    // list; deleted entities are then dropped for
                                    // IDeletableInUseEntity types.
                                    var queriedEntities = GetCache().AsQueryable().Where(new AndExpression {Expressions = qryExpressions });
                                    if (typeof(IDeletableInUseEntity).IsAssignableFrom(typeof(T)))
                                    {
                                        queriedEntities = queriedEntities.Cast<IDeletableInUseEntity>()
                                            .Where(item => !item.IsDeleted).Cast<T>();
                                    }

                                   loadResult.entities.AddRange(queriedEntities);
                                    loadResult.totalItems = loadResult.entities.Count;

                                    ResetListData();

                                    // set the value for CurrentPage to be 0 since we are going to see the first of filtered item after
                                    // applying the filter.
                                    CurrentPage = PageNumber;
                                    // Runs UpdateModel on the calling thread, not through the
                                    // worker.
                                    UpdateModel(loadResult);
                                }
                                catch (Exception ex)
                                {
                                    // An expression that fails to evaluate leaves the list as it
                                    // was and shows a message.
                                    UserMessageService.ShowErrorMessage(ProjectResources.ViewConfigurationContainsAnInvalidQueryMessage);
                                    CustomLogger.LogWarning(ex.Message);
                                }
                            }
                            else
                            {
                                // Reset the list-data to clear out the filter
                                ResetListData();
                                // With no expressions left, the list is cleared and page 0 loaded
                                // again, which for cacheable types refreshes because the list is
                                // empty.
                                GetPage(0);
                            }

                            // The cache path never falls through to the server Refresh below.
                            return;
                        }
                    }
                    // not cachable, call the server to get filtered item.
                    Refresh(false, true);
                }
            }
        }

        /// <summary>
        /// Return the cache instance from the container, or the sub-cache instance configured with the
        /// specified region context.
        /// </summary>
        /// <returns></returns>
        protected virtual List<T> GetCache()
        {
            // Unlike GetData, this resolves the override registration without creating it.
            var cache = RegionContextOverride == null
                ? Container.Resolve<IEntityCache<T>>()
                : Container.Resolve<IEntityCache<T>>(RegionContextOverride.GetContainerRegistrationKey());

            return cache.Cache;
        }

        protected virtual void SortEntities(EntityViewConfiguration<T> viewConfiguration)
        {
            // A new sort order always starts again from page 0.
            if (viewConfiguration != null && viewConfiguration.SortingDetails != null)
            {
                //Set the columns to sort by in the view configuration.
                SetViewConfiguration(viewConfiguration);

                //Reset to first page.
                PageNumber = 0;

                //Get the data.
                Refresh(false, true);
            }
        }

        private void ReplaceSelectedItemsExecute()
        {
            ExecuteEntityActionCommand(this.EntityActions.ReplaceEntitiesCommand);
        }

        private bool ReplaceSelectedItemsCanExecute()
        {
            return CanEntityActionCommandExecute(this.EntityActions.ReplaceEntitiesCommand) && !IsShowDeletedToggled;
        }

        private void CloneSelectedItemsExecute()
        {
            ExecuteEntityActionCommand(this.EntityActions.CloneEntitiesCommand);
        }

        private bool CloneSelectedItemsCanExecute()
        {
            return CanEntityActionCommandExecute(this.EntityActions.CloneEntitiesCommand) && !IsShowDeletedToggled;
        }

        protected virtual void DeleteSelectedItemsExecute()
        {
            ExecuteEntityActionCommand(this.EntityActions.DeleteEntitiesCommand);
        }

        private bool DeleteSelectedItemsCanExecute()
        {
            return CanEntityActionCommandExecute(this.EntityActions.DeleteEntitiesCommand) && !IsShowDeletedToggled;
        }

        /// <summary>Indicates whether GoToFirstPageExecute can be performed.</summary>
        private bool FirstPageCanExecute()
        {
            if (InPagedMode && PageNumber > 0)
                return true;
            else
                return false;
        }

        /// <summary>Method to go to the first page.</summary>
        private void FirstPageExecute()
        {
            GetPage(0);
        }

        /// <summary>Indicates whether GoToNextPageExecute can be performed.</summary>
        private bool NextPageCanExecute()
        {
            // Example: with 3 pages, page index 1 can go to 2, but 2 cannot go further.
            if (InPagedMode && TotalPageCount - 1 > PageNumber)
                return true;
            else
                return false;
        }

        /// <summary>Method to go to the next page.</summary>
        private void NextPageExecute()
        {
            // GetPage compares against CurrentPage, not PageNumber, so the increment does not
            // cause an early return.
            PageNumber++;
            GetPage(PageNumber);
        }

        /// <summary>Indicates whether GoToPreviousPageExecute can be performed.</summary>
        private bool PreviousPageCanExecute()
        {
            if (InPagedMode && PageNumber > 0)
                return true;
            else
                return false;
        }

        /// <summary>Method to go to the previous page.</summary>
        private void PreviousPageExecute()
        {
            PageNumber--;
            GetPage(PageNumber);
        }

        /// <summary>Indicates whether GoToLastPageExecute can be performed.</summary>
        private bool LastPageCanExecute()
        {
            if (InPagedMode && PageNumber < TotalPageCount - 1)
                return true;
            else
                return false;
        }

        /// <summary>Method to go to the last page.</summary>
        private void LastPageExecute()
        {
            // Page indices are zero-based, so the last is TotalPageCount - 1.
            GetPage((int)TotalPageCount - 1);
        }

        /// <summary>
        /// Go to the page specified - zero indexed
        /// </summary>
        /// <returns></returns>
        private void GoToPageExecute(object pageIndexParam)
        {
            if (pageIndexParam != null)
            {
                // The parameter has to be a boxed int holding a zero-based index.
                GetPage((int)pageIndexParam);
            }
        }

        private bool GoToPageCanExecute(object pageIndexParam)
        {
            if (pageIndexParam != null)
            {
                var pageIndex = (int)pageIndexParam;
                return pageIndex != PageNumber && pageIndex < TotalPageCount;
            }
            return false;
        }

        protected virtual void RefreshItemsExecute(object updateCacheParam)
        {
            // A null parameter means a full refresh that also resets the caches.
            bool updateCache = true;

            if (updateCacheParam != null)
            {
                updateCache = (bool)updateCacheParam;
            }

            // A refresh drops the search and shows the whole list again.
            _searchText = string.Empty;

            Refresh(updateCache, true);

            ActiveSearchText = string.Empty;
        }

        private bool RefreshItemsCanExecute(object updateCacheParam)
        {
            return true;
        }
        #endregion

        protected void FirePageChanged()
        {
            PageChanged?.Invoke(this, new EventArgs());
        }

        private SortingDetail CreateSortingDetail(string propertyName, ListSortDirection sortDirection)
        {
            SortingDetail detail = new SortingDetail { Property = propertyName };

            if (sortDirection == ListSortDirection.Ascending)
            {
                detail.Direction = SortingDetail.OrderType.Ascending;
            }
            else
            {
                detail.Direction = SortingDetail.OrderType.Descending;
            }

            return detail;
        }

        private void CloneWorkingViewSortingDetails()
        {
            _sortingDetailsClone.Clear();
            foreach (var sortingDetail in WorkingViewConfiguration.SortingDetails)
            {
                _sortingDetailsClone.Add(sortingDetail);
            }
        }

        #region EntitiesChanged

        protected void FireEntitiesChanged(CollectionChangedEventArgs<T> args)
        {
            EntitiesChanged?.Invoke(this, args);
        }

        #endregion

        private int CalcPagesNeeded(int numItems)
        {
            // Ceiling division: 4001 items at 2000 per page gives 2 remainder 1, so 3 pages; 0
            // items gives 0.
            int wkPageSz = numItems / _pageSize;
            int remItems = numItems % _pageSize;

            return wkPageSz + (remItems > 0 ? 1 : 0);
        }

        /// <summary>
        /// Event handler for handling a change in the active view config so that this list reacts accordingly
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="eventArgs">event args</param>
        private void OnActiveViewConfigurationChanged(object sender, EventArgs eventArgs)
        {
            ActiveViewConfigurationHasExpressions = ActiveViewConfiguration.HasExpressions;
        }
        #endregion

        #region public properties

        public int EntityCount
        {
            get { return Entities.Count; }
        }

        public SingleRegionContext RegionContextOverride
        {
            get { return _regionContextOverride; }
            set
            {
                // Compared by reference; any new instance passes the override to the entity
                // actions and reloads with cache reset.
                if (!ReferenceEquals(_regionContextOverride, value))
                {
                    _regionContextOverride = value;
                    this.EntityActions.RegionContextOverride = _regionContextOverride;
                    Refresh(true, true);
                }
            }
        }

        public SimpleExpressionBase LocalContextExpression { get; set; }

        public bool ScrollLock
        {
            get { return _scrollLock; }
            set
            {
                // Raises change notification on every set, even when the value is unchanged.
                _scrollLock = value;
                OnPropertyChanged("ScrollLock");
            }
        }

        public bool AllowSearch
        {
            // Search is unavailable while deleted items are shown; the IsShowDeletedToggled setter
            // raises AllowSearch for that reason.
            get { return _allowSearch && !_isShowDeletedToggled; }
            set
            {
                if (value != _allowSearch)
                {
                    _allowSearch = value;
                    OnPropertyChanged("AllowSearch");
                }
            }
        }

        public bool InPagedMode
        {
            get { return PageMode == PagingMode.Paged; }
        }

        public long TotalPageCount
        {
            get { return TotalPages; }
        }

        public int PageNumber
        {
            get { return _pageNumber; }
            set
            {
                // PageChanged fires on every assignment.
                _pageNumber = value;
                FirePageChanged();
            }
        }

        public event EventHandler PageChanged;

        public override EntityViewConfiguration<T> ActiveViewConfiguration
        {
            get { return base.ActiveViewConfiguration; }
            set
            {
                if (value != null)
                {
                    // The undelete column and sort are added or removed to match the toggle; the
                    // result is the same instance when nothing had to change and a deep copy
                    // otherwise.
                    value = ApplyUndeleteCustomizations(value, IsShowDeletedToggled);
                    if (!ReferenceEquals(base.ActiveViewConfiguration, value))
                    {
                        base.ActiveViewConfiguration = value;
                        // Before Initialize only the configuration is stored; Initialize applies
                        // it.
                        if (_isInitialized)
                        {
                            FilterEntities(ActiveViewConfiguration);
                        }
                    }
                }
            }
        }

        protected override Guid DefaultViewConfigurationKey
        {
            get { return EntityViewConfiguration.DefaultCannedViewConfigurationGuid; }
        }

        public override List<U> FilterItemsByViewConfiguration<U>(List<U> items)
        {
            items = base.FilterItemsByViewConfiguration(items);

            // only keep deleted items when showing deleted, and only non-deleted items otherwise
            if (typeof(IDeletableInUseEntity).IsAssignableFrom(typeof(U)))
            {
                // Keeps only items whose IsDeleted matches the toggle: deleted rows in
                // show-deleted mode, live rows otherwise.
                items = items.Where(item => ((IDeletableInUseEntity)item).IsDeleted == IsShowDeletedToggled).ToList();
            }

            return items;
        }

        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                if (value != _pageSize)
                {
                    _pageSize = value;
                    // Changing the size reloads from page 0; SetPageSize changes it without a
                    // reload.
                    GetPage(0);
                    OnPropertyChanged("FirstItemOnPageNum");
                    OnPropertyChanged("LastItemOnPageNum");
                    OnPropertyChanged("PageSize");
                }
            }
        }

        public void SetPageSize(int pageSize)
        {
            _pageSize = pageSize;
            OnPropertyChanged("FirstItemOnPageNum");
            OnPropertyChanged("LastItemOnPageNum");
            OnPropertyChanged("PageSize");
        }

        public PagingMode PageMode
        {
            get { return _pageMode; }
            set
            {
                _pageMode = value;
                OnPropertyChanged("PageMode");
                OnPropertyChanged("InPagedMode");
            }
        }

        public bool IsPaged()
        {
            return InPagedMode;
        }

        public int ItemCount
        {
            get { return _itemCount; }
            set
            {
                if (_itemCount != value)
                {
                    _itemCount = value;
                    OnPropertyChanged("FirstItemOnPageNum");
                    OnPropertyChanged("LastItemOnPageNum");
                    OnPropertyChanged("ItemCount");
                }
            }
        }

        public int FirstItemOnPageNum
        {
            get
            {
                if (ItemCount == 0)
                {
                    return 0;
                }

                // Example: page 1 at 2000 per page starts at item 2001; an empty list shows 0.
                return CurrentPage * PageSize + 1;
            }
        }

        public int LastItemOnPageNum
        {
            // Example: page 1 at 2000 per page with 350 rows ends at 2350.
            get { return CurrentPage * PageSize + Entities.Count; }
        }

        public long TotalPages { get; set; }

        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                if (value != _currentPage)
                {
                    _currentPage = value;
                    OnPropertyChanged("FirstItemOnPageNum");
                    OnPropertyChanged("LastItemOnPageNum");
                    OnPropertyChanged("CurrentPage");
                }
            }
        }

        public Func<RetrievalOptions, RetrievalInformation, RetrievalResults> DataRetrievalFunction { get; set; }

        public bool ForceFilter { get; set; }

        public bool BypassCache { get; set; }

        public bool AllowOpenSelectedItems { get; set; }

        public bool ShowProgress { get; set; }

        #endregion

        #region ISWVPagingAware Members

        public string ActiveSearchText
        {
            get => _activeSearchText;
            set
            {
                if (_activeSearchText != value)
                {
                    _activeSearchText = value;

                    OnPropertyChanged("ActiveSearchText");
                    OnPropertyChanged("SearchIsActive");
                }
            }
        }

        public bool SearchIsActive => !string.IsNullOrEmpty(_activeSearchText);

        public string MaxSearchResultsMessage
        {
            get => _maxSearchResultsMessage;
            set
            {
                if (_maxSearchResultsMessage != value)
                {
                    _maxSearchResultsMessage = value;

                    OnPropertyChanged("MaxSearchResultsMessage");
                }
            }
        }

        public bool ShowMaxSearchResultsMessage
        {
            get => _showMaxSearchResultsMessage;
            set
            {
                if (_showMaxSearchResultsMessage != value)
                {
                    _showMaxSearchResultsMessage = value;

                    OnPropertyChanged("ShowMaxSearchResultsMessage");
                }
            }
        }

        public bool ActiveViewConfigurationHasExpressions
        {
            get => _activeViewConfigurationHasExpressions;
            set
            {
                if (_activeViewConfigurationHasExpressions != value)
                {
                    _activeViewConfigurationHasExpressions = value;

                    OnPropertyChanged("ActiveViewConfigurationHasExpressions");
                }
            }
        }
        #endregion

        /// <summary>
        /// This method does the same thing the disposer implemented for BaseViewModel, add custom dispose
        /// operations by overriding it for specific ViewModel(s).
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            if (EntityDataService != null)
            {
                // Detached so context changes on the data service no longer reach this list.
                EntityDataService.EntityDataServiceContextChanged -= HandleEntityDataServiceContextChanged;
            }

            if (_bgRetriever != null)
                _bgRetriever.Dispose();
        }

        #region MVVM Integration

        /// <summary>
        /// Retrieves the current page of entities from the server.
        /// </summary>
        protected virtual EntityListViewModel<T>.DataLoadResult Retrieve()
        {
            var loadResult = new EntityListViewModel<T>.DataLoadResult { totalItems = 0, entities = null };

            var propertyDescriptors = Container.Resolve<EntityPropertyDescriptorList<T>>();
            // Custom inclusion is used when the descriptor list supplies property options.
            var inclusionMode = propertyDescriptors.RetrieveListPropertyOptions == null
                ? PropertyInclusionMode.Default
                : PropertyInclusionMode.Custom;

            // Paged only for non-cacheable types; cacheable types reach this only when deleted
            // items are shown or the cache is bypassed, and then come back whole.
            var options = new RetrievalOptions
            {
                PageIndex = PageNumber,
                PageSize = PageSize,
                Paged = !EntityTypeIsCacheable,
                ReturnTotalItems = true,
                ReturnTotalPages = true,
                Order = _sortingDetails,
                Expression = new AndExpression { Expressions = ExpressionTool.ConvertToServerExpressionList(GetQueryExpressions()).ToArray() },
                IncludeDeleted = IsShowDeletedToggled,
                Type = TypeName(),
                PropertyInclusionMode = inclusionMode,
                PropertyOptions = (PropertyOptions)propertyDescriptors.RetrieveListPropertyOptions
            };

            // The override is set on the data service only for the duration of this call and
            // cleared afterwards.
            EntityDataService.RegionContextOverride = _regionContextOverride;

            var stopwatch = Stopwatch.StartNew();
            RetrievalResults results = DataRetrievalFunction(options, null);
            stopwatch.Stop();
            CustomLogger.LogInfo(typeof(T).Name + " Retrieval Time: " + stopwatch.Elapsed);

            EntityDataService.RegionContextOverride = null;

            if (results != null)
            {
                // TotalItems is narrowed to int.
                loadResult.totalItems = (int)results.TotalItems;
                loadResult.entities = new List<T>();
                foreach (DomainEntity entity in results.Items)
                {
                    T item = (T)entity;
                    loadResult.entities.Add(item);
                }
            }

            return loadResult;
        }

        protected virtual string TypeName()
        {
            return typeof(T).Name;
        }

        protected virtual void OnShowAllOrForSessionOnlyToggled()
        {
           
                // The session filter changed the query, so the list is reloaded with cache reset.
                Refresh(true, true);
        }
        #endregion
        #region Pagination
        /// <summary>
        /// Clears the list and resets the paging state.
        /// </summary>
        protected virtual void ResetListData()
        {
            Entities.Clear();
            ItemCount = 0;
            // PagingMode.None until SetState decides between paged and non-paged.
            PageMode = PagingMode.None;
            CurrentPage = 0;
        }

        /// <summary>
        /// Sets the view configuration.
        /// <para>
        /// Iterates through the list of expressions in the view configuration, converts them to server expressions,
        /// then puts them in the _expressions class field.
        /// </para>
        /// </summary>
        /// <param name="viewConfiguration"></param>
        protected void SetViewConfiguration(EntityViewConfiguration<T> viewConfiguration)
        {
            // A null configuration leaves the previous expressions and sorting in place.
            if (viewConfiguration != null)
            {
                if (viewConfiguration.Expressions == null)
                {
                    _expressions = null;
                }
                else
                {
                    _expressions = ExpressionTool.ConvertToServerExpressionList(viewConfiguration.Expressions).ToArray();
                }

                if (viewConfiguration.SortingDetails == null)
                {
                    _sortingDetails = null;
                }
                else
                {
                    _sortingDetails = SortingDetailTool.ConvertToServerSortingDetails(viewConfiguration.SortingDetails).ToArray();
                }

            }
        }

        /// <summary>
        /// Updates the view model to the data load results specified after showing a wait indicator
        /// </summary>
        /// <remarks>This method should <b>not</b> be called on any thread other than the UI thread.</remarks>
        private void UpdateModel(DataLoadResult loadResults)
        {
            using (CustomLogger.CreateDebugScope(MethodBase.GetCurrentMethod().Name))
            {
                // ScrollLock is held while the rows are rebuilt.
                ScrollLock = true;

                // Record the selected items and focused item
                var tempSelectedItems = SelectedItems.ToList();
                // Selection and focus are saved before the list is cleared and restored onto the
                // new instances by equality.
                if (SelectedItems.Any()) SelectedItems.Clear();
                var oldFocusedItem = FocusedItem;
                //Set up some basic variables needed later.
                ResetListData();

                // A null result leaves the list empty and raises no Reset event. Below, a
                // totalItems of 0 falls back to the row count, and cacheable results are filtered
                // by the view configuration in memory while server results arrive already
                // filtered.
                if (loadResults.entities == null) return;

                // Set model state - note: paging mode may be changed in this call
                SetState(loadResults.totalItems > 0 ? loadResults.totalItems : loadResults.entities.Count);

                //Perform data operations and add the data to the collection.
                if (loadResults.entities != null)
                {
                    // If this is a once through retrieval the show deleted 
                    // entity rows may actually be requested
                    //
                    // This allows the result set to not be filtered
                    // strictly to the SHOW DELETED boolean attribute

                    //At this point the cacheable filtering is complete
                    Entities.AddRange(EntityTypeIsCacheable
                        ? FilterItemsByViewConfiguration(loadResults.entities)
                        : loadResults.entities, true);
                }
                
                // Maps each saved selected item to the equal instance in the new list; items no
                // longer present are dropped.
                var selectedItems = from itm in tempSelectedItems
                    where Entities.IndexOf(itm) >= 0
                    select Entities[Entities.IndexOf(itm)];
                SelectedItems.AddRange(selectedItems, false);
                var idx = Entities.IndexOf(oldFocusedItem);
                if (idx >= 0)
                {
                    FocusedItem = Entities[idx];
                }

                // The Reset event carries a copy of the list.
                FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Reset, Entities.ToList()));



                ScrollLock = false;

                // Re-filter if this is a data bound list, the paging was reset, but there are really more items in the list
                if (PageNumber > 0 && Entities.Count == 0 && ItemCount > 0)
                {
                    // The page lies beyond the end, for instance after deletions shrank the total;
                    // go back to page 0 without a wait cursor.
                    PageNumber = 0;
                    Refresh(false, false);
                }
            }
        }

        // in: ItemCount, PageSize
        // out: TotalPages, CurrentPage, InPagedMode, 
        private void SetState(int totalItems)
        {
            // Don't get the same information from the server each page request. Only update it once.
            if (ItemCount != totalItems)
            {
                ItemCount = totalItems;
            }

            // The total page count is based on the page size
            if (PageSize == 0)
            {
                TotalPages = 1;
            }
            else
            {
                // Example: 4001 items at 2000 per page gives 3 pages; a page size of 0 counts as
                // one page.
                TotalPages = (long)Math.Ceiling(totalItems/(decimal) PageSize);
            }

            // Set the current page number
            CurrentPage = PageNumber;

            // Set the paging model flag
            SetPagingMode();


        }

        private List<string> ExtractSortInfoFromPropertyDescriptor(EntityPropertyDescriptor entityPropertyDescriptor)
        {
            List<string> sortFields = new List<string>();

            // Composite descriptors sort on each describer property's server name; others on their
            // SortField.
            if (entityPropertyDescriptor is CompositePropertyDescriptor && ((CompositePropertyDescriptor)entityPropertyDescriptor).DescriberProperties != null)
            {
                ((CompositePropertyDescriptor)entityPropertyDescriptor).DescriberProperties.ForEach(dp => sortFields.Add(dp.ServerQualifiedName));
            }
            else
            {
                sortFields.Add(entityPropertyDescriptor.SortField);
            }

            return sortFields;
        }

        private EqualToExpression GetOrdersForSessionExpression()
        {
            EqualToExpression expression = new EqualToExpression();
            expression.PropertyName = "SessionEntityKey";
            // Limits the list to the current routing session.
            expression.Value = RoutingSessionContext.GetCurrentSessionKey();

            return expression;
        }

        private void Insert(List<T> items)
        {
            foreach (T item in items)
            {
                Entities.Add(item);
            }

            // ItemCount grows by the number appended so page labels stay consistent.
            ItemCount = ItemCount + items.Count;
        }

        protected virtual bool Update(T item)
        {
            bool result = false;
            // Replaced by equality; false tells UpdateEntities the entity is not in the loaded
            // list.
            int index = Entities.IndexOf(item);

            if (index >= 0)
            {
                Entities[index] = item;
                result = true;
            }

            return result;
        }

        #region bgRetriever methods
        /// <summary>
        /// Method to be executed on the worker thread to retrieve data via. the appropriate service.
        /// </summary>
        protected virtual void bgRetriever_DoWork(object sender, DoWorkEventArgs args)
        {
            // Get arguments
            bool useWaitCursor = (bool)args.Argument;
            // Ensure our culture info is preserved. We do this because we are spawning a background thread that is not persisting the user's UI culture.
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;
            
            if (useWaitCursor)
            {
                using (new ApplicationWaitService())
                {
                    // A non-empty search text routes retrieval through the search service instead
                    // of the normal data path.
                    if (string.IsNullOrEmpty(_searchText))
                    {
                        args.Result = GetData();
                    }
                    else
                    {
                        args.Result = SearchData();
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(_searchText))
                {
                    args.Result = GetData();
                }
                else
                {
                    args.Result = SearchData();
                }
            }

            //If cancel has been called on the Backgroundworker, set the result as cancelled.
            if ((sender as ApplicationBackgroundWorker).CancellationPending)
            {
                // Cancellation is only checked after the retrieval has finished, so a cancelled
                // worker still completes its call; its result is then discarded.
                args.Cancel = true;
            }
        }

        /// <summary>
        /// Method to be executed on the main thread once GetData has completed retrieving data.
        /// </summary>
        protected virtual void bgRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Restore our culture info. 
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            // We successfully retrieved our data, so now we do our post-processing
            if (args.Error != null)
            {
                // On error the list is left unchanged; progress is still ended below.
                CustomLogger.LogError("Error retrieving entities", args.Error, false);
            }
            else if (args.Cancelled)
            {
                CustomLogger.LogWarning("Worker thread for GetItems in view model cancelled.");
                var bgRetriever = sender as ApplicationBackgroundWorker;
                // Only a replaced worker is detached and disposed; the current one is reused.
                if (bgRetriever != null && _bgRetriever != bgRetriever)
                {
                    bgRetriever.DoWork -= bgRetriever_DoWork;
                    bgRetriever.RunWorkerCompleted -= bgRetriever_RunWorkerCompleted;
                    bgRetriever.Dispose();
                }
            }
            else if( args.Result is DataLoadResult )
            {
                // Good, go on
                UpdateModel((DataLoadResult) args.Result);

                // A full page of search results is taken as a capped search and the max-results
                // message is set; not in session-only mode.
                if(SearchIsActive
                    && args.Result is DataLoadResult 
                    && ((DataLoadResult)args.Result).entities != null 
                    && ((DataLoadResult) args.Result).entities.Count() >= this.PageSize
                    && !this.IsShowForSessionOnlyToggled)
                {
                    MaxSearchResultsMessage = string.Format(ProjectResources.MaxEntityListSearchResultsMessage, this.PageSize);
                    ShowMaxSearchResultsMessage = true;
                }
                else 
                {
                    MaxSearchResultsMessage = string.Empty;
                    ShowMaxSearchResultsMessage = false;
                }
            }

            if (ShowProgress)
            {
                _statusService.EndProgressForView(ParentViewModel);
                _statusService.ChangeStatusForView(ParentViewModel, ProjectResources.DoneCaption);
            }
        }

        #endregion
        #endregion
    }
}
