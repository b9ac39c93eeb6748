/*
 * Shows Stop entities that a route query returns through the entity data service, and keeps the
 * list in step with route events and with the chosen view configuration. Initialize clears the
 * list and turns the active configuration into two expression arrays, then calls Refresh. Refresh
 * runs Retrieve on a background worker, and the completion handler passes the result to
 * UpdateModel, which rebuilds Entities and keeps the selection and focus. Route created, updated
 * and deleted events either patch Entities in place through DeleteEntities, UpdateEntities and
 * CreateEntities, or fall back to a full Refresh. The view-configuration overrides limit saving,
 * editing, deleting and defaults to configurations that carry the StopQueryPropertyDescriptorList
 * mapping name, stored under StopQueryDefaultViewIdentifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.SystemExtensions;
using DevExpress.Xpf.CodeView;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using GridControl = DevExpress.Xpf.Grid.GridControl;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class StopQueryListViewModel : ConfigurableListViewModel<Stop>, IEntityListViewModel<Stop>, IPagingAware<Stop>, IDropViewModel
    {
        #region Fields

        /// <summary>
        /// Compared in GetDefaultCannedViewConfiguration against both the CannedOverrideKey of
        /// shared defaults and the Key of persisted configurations, and checked in
        /// UpdateRestoredViewConfigurationPriorToSaving to stamp the canned view with the default
        /// identifier.
        /// </summary>
        public static readonly Guid StopQueryViewConfigurationKey = new Guid("95BB261C-1D83-4A58-8703-B7ABE940ECCF");
        /// <summary>
        /// Used as the key for the user's persisted configuration collection on retrieve and
        /// reload, and stamped onto canned configurations and onto edited copies of configurations
        /// that already carried it.
        /// </summary>
        public static readonly string StopQueryDefaultViewIdentifier = "StopQueryDefaultView";

        private bool _allowSearch;

        /// <summary>
        /// Starts as Paged, but Initialize calls ResetListData, which sets PagingMode.None, so
        /// InPagedMode reads false after initialization unless PageMode is set again.
        /// </summary>
        private PagingMode _pageMode = PagingMode.Paged;
        /// <summary>
        /// Set only at the end of Initialize; until then Refresh returns at once, so region
        /// overrides, route events and context changes load nothing.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Replaced with a fresh worker by Refresh whenever the current one is busy; the completion
        /// handler compares the sender with this field to decide whether a finished worker is stale
        /// and should be disposed.
        /// </summary>
        private ApplicationBackgroundWorker _bgRetriever;
        /// <summary>
        /// Retrieve switches to the smaller page size as soon as any route in DataStore.AllRoutes
        /// has more stops than this value.
        /// </summary>
        private int _timeExpensiveRouteStopThreshold;
        /// <summary>
        /// Handed to EntityDataService only while Retrieve runs, and reset to null on the service
        /// after filtering.
        /// </summary>
        private SingleRegionContext _regionContextOverride;
        private int _defaultPageSize;
        private int _longRunningRequestPageSize;
        /// <summary>
        /// Both cultures are captured on the constructing thread and reapplied at the start of each
        /// worker callback, so retrieval, filtering and model updates run under the same culture as
        /// the view.
        /// </summary>
        private CultureInfo _cultureInfo;
        private CultureInfo _uiCultureInfo;
        /// <summary>
        /// Holds the persisted flag for non-serviceable stops; it is read once in the constructor
        /// and written back after each rebuild in UpdateModel.
        /// </summary>
        private StopQueryListViewSettings _settings;
        private RouteDataStore _dataStore;
        /// <summary>
        /// Filled by SetViewConfiguration with the active configuration's expressions as rewritten
        /// by ConvertToServerExpressionListWithQualifier; set to null when the configuration has no
        /// expression list.
        /// </summary>
        private SimpleExpressionBase[] _expressions;
        /// <summary>
        /// The configuration's expressions rewritten for in-memory filtering; Retrieve ANDs them
        /// over the stops that come back from the service.
        /// </summary>
        private SimpleExpressionBase[] _viewConfigExpressions;
        #endregion

        #region Constructor

        public StopQueryListViewModel(
            IEntityDataService<Stop> entityDataService,
            ServerPersistableDataService serverPersistableDataService,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence.CorePersistableSettings coreSettings,
            ManifestPersistableSettings manifestSettings,
            IUserMessageService userMessageService,
            Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger customLogger)
            : base(serverPersistableDataService, eventAggregator, container,
                   new TitleViewModel { Title = EntityTypeAttributes.GetEntityTypeAttributes(typeof(Stop)).TitlePlural },
                   coreSettings, userMessageService, customLogger)
        {
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _uiCultureInfo = Thread.CurrentThread.CurrentUICulture;
            // Example: if any route in the data store has 150 stops (more than 100), Retrieve asks
            // for pages of 500; if every route has 100 or fewer, it asks for 2000.
            _defaultPageSize = 2000;
            _longRunningRequestPageSize = 500;
            _timeExpensiveRouteStopThreshold = 100;
            _settings = manifestSettings.StopQueryListViewSettings;
            // Restores the user's last choice, so the first load already includes or excludes
            // non-serviceable stops as before.
            IncludeNonServiceableStops = _settings.IncludeNonServiceableStops;

            // Entities must exist before the context-changed subscription, because that handler
            // refreshes and later rebuilds this collection.
            Entities = new ObservableCollectionEx<Stop>();
            EntityDataService = entityDataService;
            EntityDataService.EntityDataServiceContextChanged += HandleEntityDataServiceContextChanged;

            // Cancellation support is needed because Refresh calls CancelAsync on a busy worker
            // before replacing it.
            _bgRetriever = new ApplicationBackgroundWorker { WorkerSupportsCancellation = true };
            _bgRetriever.DoWork += bgRetriever_DoWork;
            _bgRetriever.RunWorkerCompleted += bgRetriever_RunWorkerCompleted;

            RefreshItemsCommand = new DelegateCommand(RefreshItemsExecute, RefreshItemsCanExecute);

            // Each of these five subscriptions, along with the context-changed handler and the
            // DataStore's refresh event, is removed again in OnDispose.
            EventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(HandleRoutesUpdated);
            EventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(HandleRoutesDeleted);
            EventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Subscribe(HandleRoutesCreated);
            EventAggregator.GetEvent<RoutesCreatedEvent>().Subscribe(HandleCreateRoutesCompleted);
            EventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptions);

            // A configuration change turns off sorting setup on the new active configuration and
            // reloads the list.
            ActiveViewConfigurationChanged += OnActiveViewConfigurationChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Always the live count of Entities, unlike ItemCount, which is tracked separately.
        /// </summary>
        public int TotalItemCount => Entities.Count;

        /// <summary>
        /// Kept as a running count: UpdateModel sets it to Entities.Count, Insert adds the number
        /// of inserted items, and DeleteEntities subtracts the size of the list passed in.
        /// </summary>
        public int ItemCount { get; private set; }

        public int FirstItemOnPageNum { get; private set; }

        public int LastItemOnPageNum { get; private set; }

        public int PageSize { get; set; }

        public void SetPageSize(int pageSize)
        {
            PageSize = pageSize;
        }

        /// <summary>
        /// Refresh copies PageNumber into this before starting the worker, and GetPage compares
        /// against it to skip redundant reloads.
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// Changed only by GetPage; Refresh reads it into CurrentPage.
        /// </summary>
        public int PageNumber { get; private set; }

        public long TotalPages { get; set; }

        public long TotalPageCount { get; private set; }

        public bool ShowEntityActionButtons { get; set; }

        public bool AllowExport { get; set; }

        public bool AllowOpenSelectedItems { get; set; }

        public bool ShowViewConfigurationSelector { get; set; }

        public bool ScrollLock { get; set; }

        public bool ShowProgress { get; set; }

        public bool IncludeNonServiceableStops { get; set; }

        /// <summary>
        /// Mirrors InPagedMode, which is derived from PageMode.
        /// </summary>
        public bool IsPaged()
        {
            return InPagedMode;
        }

        /// <summary>
        /// Gets or sets whether the search box should appear and be available for search
        /// </summary>
        public bool AllowSearch
        {
            get { return _allowSearch; }
            set
            {
                // Notification is raised only on a real change, so bindings don't refresh when the
                // same value is assigned again.
                if (value != _allowSearch)
                {
                    _allowSearch = value;
                    this.OnPropertyChanged(nameof(AllowSearch));
                }
            }
        }
        /// <summary>
        /// True if we want to display Show Deleted option on UI.
        /// </summary>
        public bool IsShowDeletedEnabled { get; set; }

        /// <summary>
        /// Show_Deleted flag as selected on UI. 
        /// </summary>
        public bool IsShowDeletedToggled { get; set; }

        /// <summary>
        /// True if we want to display Show For Session Only option on UI.
        /// </summary>
        public bool IsShowForSessionOnlyEnabled { get; set; }

        /// <summary>
        /// Show For Session Only flag as selected on UI. 
        /// </summary>
        public bool IsShowForSessionOnlyToggled { get; set; }

        /// <summary>
        /// Gets or sets the parent register view model. This can store the view model that created
        /// this list view model.
        /// </summary>
        public IBaseViewModel ParentViewModel { get; set; }

        /// <summary>
        /// Gets the refresh items command.
        /// </summary>
        /// <value>The refresh items command.</value>
        public ICommand RefreshItemsCommand { get; private set; }

        /// <summary>
        /// Gets the DelegateCommand for clicking on the new items command.
        /// </summary>
        public ICommand NewItemCommand { get; private set; }

        /// <summary>
        /// Gets the DelegateCommand for clicking on the open selected item command.
        /// </summary>
        public ICommand OpenSelectedItemCommand { get; private set; }

        /// <summary>
        /// Gets the DelegateCommand for clicking on the edit selected items command.
        /// </summary>
        public ICommand EditSelectedItemsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the DelegateCommand for clicking on the replace selected items command.
        /// </summary>
        public ICommand ReplaceSelectedItemsCommand { get; private set; }

        /// <summary>
        /// Gets the DelegateCommand for clicking on the delete selected items command.
        /// </summary>
        public ICommand DeleteSelectedItemsCommand { get; private set; }

        /// <summary>
        /// Gets the DelegateCommand for clicking on the clone selected items command.
        /// </summary>
        public ICommand CloneSelectedItemsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the entities.
        /// </summary>
        /// <value>The entities.</value>
        public ObservableCollectionEx<Stop> Entities { get; set; }

        /// <summary>
        /// Gets or sets the local context expression that goes with this query.
        /// </summary>
        /// <value>The local context expression.</value>
        public SimpleExpressionBase LocalContextExpression { get; set; }

        /// <summary>
        /// Occurs when [page changed].
        /// </summary>
        public event EventHandler PageChanged;

        /// <summary>
        /// Occurs when [entities changed].
        /// </summary>
        public event EventHandler<CollectionChangedEventArgs<Stop>> EntitiesChanged;

        /// <summary>
        /// Gets the page mode in which the collection is operating.
        /// </summary>
        /// <value>A Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.PagingMode value that specifies how the collection is being paged.</value>
        public PagingMode PageMode
        {
            get { return _pageMode; }
            set
            {
                // No equality check here, so every assignment raises both notifications;
                // InPagedMode has no setter of its own and depends on this.
                _pageMode = value;

                this.OnPropertyChanged(nameof(PageMode));
                this.OnPropertyChanged(nameof(InPagedMode));
            }
        }

        public bool InPagedMode => PageMode == PagingMode.Paged;

        /// <summary>
        /// Set the region context for this query viewmodel
        /// </summary>
        /// <remarks>
        /// This does not persist beyond the life of the view and won't be reflected in the context dropdown
        /// </remarks>
        public SingleRegionContext RegionContextOverride
        {
            get { return _regionContextOverride; }
            set
            {
                // Reference comparison; on a new value the list reloads with the wait cursor,
                // though this does nothing before Initialize.
                if (_regionContextOverride != value)
                {
                    _regionContextOverride = value;
                    Refresh(updateCache: false, useWaitCursor: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the entity view configuration.
        /// </summary>
        /// <value>The entity view configuration.</value>
        public sealed override EntityViewConfiguration<Stop> ActiveViewConfiguration
        {
            get { return base.ActiveViewConfiguration; }
            set
            {
                // Null and the current instance are ignored; otherwise the expression arrays are
                // rebuilt from the new configuration before it is handed to the base property.
                if ((value != null) && !ReferenceEquals(base.ActiveViewConfiguration, value))
                {
                    SetViewConfiguration(value);
                    base.ActiveViewConfiguration = value;
                }
            }
        }

        public Func<RetrievalOptions, RetrievalInformation, RetrievalResults> DataRetrievalFunction { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public void Refresh(bool updateCache, bool useWaitCursor)
        {
            // Guards against loading before Initialize has bound ItemsSource and set up the view
            // configuration.
            if (!_isInitialized)
            {
                return;
            }

            // A busy worker is not stopped; it is flagged for cancellation and replaced. The old
            // worker finishes Retrieve, reports itself as cancelled, and its completion handler
            // discards the result and disposes it because it is no longer the current worker.
            if (_bgRetriever.IsBusy)
            {
                CustomLogger.LogInfo("Worker is busy, cancelling current request. and creating a new worker thread.");
                _bgRetriever.CancelAsync();
                _bgRetriever = new ApplicationBackgroundWorker { WorkerSupportsCancellation = true };

                _bgRetriever.DoWork += bgRetriever_DoWork;
                _bgRetriever.RunWorkerCompleted += bgRetriever_RunWorkerCompleted;
            }
            // Records the page being loaded, so GetPage can tell when a later request asks for the
            // same page.
            CurrentPage = PageNumber;
            // The boxed bool is read back in bgRetriever_DoWork to decide whether to wrap
            // retrieval in ApplicationWaitService.
            _bgRetriever.RunWorkerAsync(useWaitCursor);
        }

        /// <summary>
        /// Pages the to the specifed page number.  Uses the page number specified in the minimum paging control object.
        /// </summary>
        /// <param name="pageNumber">Page number to go to.</param>
        public void GetPage(int pageNumber)
        {
            // Skips a reload only when the page is unchanged and the list already has data.
            // Example: GetPage(0) while CurrentPage is 0 but Entities is empty still reloads.
            if (CurrentPage == pageNumber && Entities.Count > 0)
            {
                return;
            }

            PageNumber = pageNumber;
            Refresh(updateCache: false, useWaitCursor: true);
        }

        public override void Initialize()
        {
            // Order matters: the list is cleared and the expression arrays are built from the
            // current configuration before _isInitialized lets the first Refresh through.
            ResetListData();

            SetViewConfiguration(ActiveViewConfiguration);

            // When no parent was assigned, this view model acts as its own parent.
            ParentViewModel = ParentViewModel ?? this;
            // The grid is bound to the same collection that UpdateModel and the event handlers
            // edit in place, so those edits show without rebinding.
            ItemsSource = Entities;

            _isInitialized = true;
            RefreshItemsExecute();
        }

        private void HandleManifestRefreshEvent(object o)
        {
            // Subscribed on the DataStore's local event aggregator by HandleDataStoreChanged, so a
            // manifest refresh on the current store reloads the list.
            Refresh(false, true);
        }

        public void ApplySortDetailsToWorkingView(GridSortInfoCollection sortInfo)
        {
        }

        #endregion

        #region Public IDropViewModel Methods

        /// <summary>
        /// Places the given entities after the item in the ItemList that is referred to by the dropItemIndex. This should be used for dragging and dropping the manifest entities.
        /// </summary>
        /// <param name="dropObject">The dropObject being dropped</param>
        public void ExecuteDrop(DropObject dropObject)
        {
            // Dropping is handled entirely by the shared entity-actions helper for Stop.
            EntityActionsHelper.ExecuteDropUsingEntityActions<Stop>(dropObject);
        }

        /// <summary>
        /// Ensures that the given entities can be placed after the item in the ItemList that is referred to by the dropItemIndex. This should be used for dragging and dropping the manifest entities.
        /// </summary>
        /// <param name="dropObject">The dropObject being dropped</param>
        /// <returns>True if the items can be placed after the given location. False if the items should be placed before the given location.</returns>
        public bool DropAllowed(DropObject dropObject)
        {
            return false;
        }

        /// <summary>
        /// Determines whether [is placement allowed] [the specified dropped entities].
        /// </summary>
        /// <param name="dropObject">The dropObject being dropped</param>
        /// <returns><c>true</c> if [is placement allowed] [the specified dropped entities]; otherwise, <c>false</c>.</returns>
        public bool PlacementAllowed(DropObject dropObject)
        {
            // Placement rules come from the shared entity-actions helper for Stop.
            return EntityActionsHelper.PlacementAllowed<Stop>(dropObject);
        }

        #endregion

        #region Public IEntityListViewModel methods

        /// <summary>
        /// The IEntityDataService to be used by the viewmodel for retrieval
        /// </summary>
        public IEntityDataService<Stop> EntityDataService { get; set; }

        /// <summary>
        /// Updates stops in the list.
        /// </summary>
        /// <param name="entities">List of updated entities.</param>
        public void UpdateEntities(List<Stop> entities)
        {
            if (entities.Count == 0)
            {
                return;
            }

            var updatedEntities = new List<Stop>();
            // Update replaces each matching item in place and returns true only when it was found.
            // Example: given three stops of which two are listed, the Changed event carries those
            // two.
            updatedEntities.AddRange(entities.Where(Update));
            if (updatedEntities.Count > 0)
            {
                FireEntitiesChanged(new CollectionChangedEventArgs<Stop>(CollectionChangedType.Changed, updatedEntities));
            }
        }

        /// <summary>
        /// Deletes the specified entities from the list.
        /// </summary>
        /// <param name="entitiesToDelete">List of deleted entities.</param>
        public void DeleteEntities(List<Stop> entitiesToDelete)
        {
            // The debug scope records how many deletions were requested, around the whole
            // selection and removal sequence.
            using (CustomLogger.CreateDebugScope($@"{nameof(DeleteEntities)} with {entitiesToDelete.Count} entities to delete"))
            {
                // The selection is copied without the deleted stops and cleared before removal,
                // then the survivors are selected again, so the selection never refers to a stop
                // that has been removed.
                var tempSelectedItems = base.SelectedItems.ToList();
                entitiesToDelete.ForEach(e => tempSelectedItems.Remove(e));
                base.SelectedItems.Clear();

                ItemCount -= entitiesToDelete.Count;

                // RemoveRange returns the stops actually removed, and only those are reported in
                // the Deleted event; an empty result raises no event.
                var deletedEntities = Entities.RemoveRange(entitiesToDelete);

                base.SelectedItems.AddRange(tempSelectedItems);

                if (deletedEntities.Count > 0)
                {
                    FireEntitiesChanged(new CollectionChangedEventArgs<Stop>(CollectionChangedType.Deleted, deletedEntities));
                }
            }
        }
        /// <summary>
        /// Creates the specified entities in the list.
        /// </summary>
        /// <param name="entities">List of entities to insert.</param>
        public void CreateEntities(List<Stop> entities)
        {
            if (entities.Count == 0)
            {
                return;
            }
            // New stops are appended in the order given, and the Added event carries the same
            // list.
            Insert(entities);
            FireEntitiesChanged(new CollectionChangedEventArgs<Stop>(CollectionChangedType.Added, entities));
        }

        /// <summary>
        /// Searches the entities.
        /// </summary>
        public void SearchEntities(string searchText)
        {

        }

        public bool SearchIsActive => false;

        /// <summary>
        /// Returns the entity collection
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Stop> GetEntities()
        {
            return Entities;
        }

        /// <summary>
        /// Gets the count of entities.
        /// </summary>
        /// <value>The count of entities.</value>
        public int EntityCount => Entities.Count;

        public bool EntitiesContains(Stop entity)
        {
            return Entities.Contains(entity);
        }

        public int EntitiesIndex(Stop entity)
        {
            return Entities.IndexOf(entity);
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Raises the <see cref="PageChanged" /> event.
        /// </summary>
        protected virtual void OnPageChanged()
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation.
            var handler = PageChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void OnEntitiesChanged(CollectionChangedEventArgs<Stop> e)
        {
            var handler = EntitiesChanged;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Opens the given viewConfiguration into a new editable view.
        /// </summary>
        /// <param name="newViewConfiguration">Name of the view configuration.</param>
        /// <param name="allowFilterSetup">If set to <c>true</c> [allow filter setup].</param>
        /// <param name="allowColumnSetup">If set to <c>true</c> [allow column setup].</param>
        /// <param name="allowSortingSetup">If set to <c>true</c> [allow sorting setup].</param>
        protected override void OpenNewViewConfigurationView(EntityViewConfiguration<Stop> newViewConfiguration,
            bool allowFilterSetup = true, bool allowColumnSetup = true, bool allowSortingSetup = true)
        {
            // Sorting setup is always passed as false whatever the caller requests, matching
            // OnActiveViewConfigurationChanged, which turns off AllowSortingSetup.
            base.OpenNewViewConfigurationView(newViewConfiguration, allowFilterSetup, allowColumnSetup, false);
        }

        protected bool IsEntityEditorViewActive { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resets the list of items.
        /// </summary>
        private void ResetListData()
        {
            // Shared by Initialize and UpdateModel: clears the list, zeroes ItemCount and
            // CurrentPage, and sets PageMode to None, which also raises InPagedMode.
            Entities.Clear();
            ItemCount = 0;
            PageMode = PagingMode.None;
            CurrentPage = 0;
        }

        private void SetViewConfiguration(EntityViewConfiguration<Stop> viewConfiguration)
        {
            // A null configuration leaves both arrays as they were.
            if (viewConfiguration != null)
            {
                // A configuration with no expression list clears both arrays, so Retrieve applies
                // no client-side filter.
                if (viewConfiguration.Expressions == null)
                {
                    _expressions = null;
                    _viewConfigExpressions = null;
                    return;
                }

                // The mapping name is set on the passed configuration itself, not a copy, so
                // FilterViewConfigurations and ServerPersistableDataUpdatedHandler recognise it as
                // a StopQuery configuration.
                viewConfiguration.ContainerMappingName = "StopQueryPropertyDescriptorList";
                var expressionList = viewConfiguration.DeepCopy();
                _expressions = ConvertToServerExpressionListWithQualifier(expressionList.Expressions).ToArray();

                expressionList = viewConfiguration.DeepCopy();
                _viewConfigExpressions = ConvertToServerExpressionListForClientSideFiltering(expressionList.Expressions).ToArray();
            }
        }

        private void FireEntitiesChanged(CollectionChangedEventArgs<Stop> args)
        {
            if (EntitiesChanged != null)
            {
                EntitiesChanged(this, args);
            }
        }

        /// <summary>
        /// Builds a route query whose expression ANDs the data store's retrieval expressions with
        /// the local context expression, asks the service for stops, then filters them in memory
        /// with _viewConfigExpressions.
        /// </summary>
        private List<Stop> Retrieve()
        {
            var stopPropertyOptions = new StopPropertyOptions();
            stopPropertyOptions.EnableAllProperties(
                "Actions",
                "InternalScoring",
                "Signature");

            var expressionList = new List<SimpleExpressionBase>();
            expressionList.AddRange(DataStore.RetrievalExpressions);
            expressionList.AddRange(GetQueryExpressions());

            // The query is typed as Route and requests the stops along with route timing and
            // destination fields; the result is cast to List<Stop>, which gives null if the
            // service returns any other type.
            var retrievalOptions = new RetrievalOptions
            {
                Type = "Route",
                PropertyInclusionMode = PropertyInclusionMode.IncludeExcludeUnspecified,
                PropertyOptions = new RoutePropertyOptions
                {
                    Identifier = true,
                    Phase = true,
                    Stops = true,
                    StopsOptions = stopPropertyOptions,
                    DestinationDepotEntityKey = true,
                    DepartureTime = true,
                    StartTime = true,
                    ArrivalTime = true,
                    DistanceToDestination = true,
                    TravelTimeToDestination = true,
                    CompleteTime = true
                },
                Expression = new AndExpression { Expressions = expressionList.ToArray() },
                FilterChildren = true,
                ReturnTotalItems = true,
                Paged = true,
                PageIndex = 0,
                PageSize = DataStore.AllRoutes.ToList().Any(x => x.NumberOfStops > _timeExpensiveRouteStopThreshold)
                    ? _longRunningRequestPageSize
                    : _defaultPageSize
            };

            // The override applies only to this call and is cleared on the service after
            // filtering.
            EntityDataService.RegionContextOverride = _regionContextOverride;
            var stops = EntityDataService.Retrieve(retrievalOptions) as List<Stop>;

            //View configuration need to be applied on client side because server route_stop data model doesn't have
            //arrival_time, departure_time columns, which are required for filtering.
            try
            {
                // The in-memory filter runs only when the active configuration produced
                // expressions. A filter failure is logged and the stops list is left as the
                // service returned it.
                if ((_viewConfigExpressions != null) && _viewConfigExpressions.Any())
                {
                    stops = stops.AsQueryable().Where(
                        new AndExpression { Expressions = _viewConfigExpressions }).ToList();
                }
            }
            catch (Exception ex)
            {
                CustomLogger.LogError("Error filtering stops", ex);
            }

            EntityDataService.RegionContextOverride = null;

            return stops;
        }

        /// <summary>
        /// Returns an empty array when no local context expression is set, otherwise an array
        /// holding only that expression.
        /// </summary>
        private SimpleExpressionBase[] GetQueryExpressions()
        {
            var expressionList = new List<SimpleExpressionBase>();
            if (LocalContextExpression != null)
            {
                expressionList.Add(LocalContextExpression);
            }

            return expressionList.ToArray();
        }

        private void UpdateModel(List<Stop> stops)
        {
            // Rebuilds Entities from a fresh result while keeping the user's selection and focused
            // stop where the new list still contains them; ScrollLock is held true for the
            // duration.
            using (CustomLogger.CreateDebugScope(MethodBase.GetCurrentMethod().Name))
            {
                ScrollLock = true;

                // The selection and focus are captured before ResetListData clears the list,
                // because clearing drops them.
                var currentSelections = SelectedItems.ToList();
                if (SelectedItems.Any())
                {
                    SelectedItems.Clear();
                }

                var focus = FocusedItem;

                ResetListData();

                try
                {
                    // When non-serviceable stops are excluded, only items that are ServiceableStop
                    // instances are kept.
                    if (IncludeNonServiceableStops)
                        Entities.AddRange(stops);
                    else
                        Entities.AddRange(stops.OfType<ServiceableStop>());
                    // The current choice is written back, so the next construction starts with the
                    // same setting.
                    _settings.IncludeNonServiceableStops = IncludeNonServiceableStops;
                }
                catch (ArgumentException)
                {
                }
                ItemCount = Entities.Count;
                // A loaded result always counts as one page, whatever page size the request used.
                TotalPages = 1;

                // Each old selection is located by IndexOf (equality), and the instance found in
                // the new list, not the old object, is selected.
                foreach (var item in currentSelections)
                {
                    var index = Entities.IndexOf(item);
                    if (index >= 0)
                    {
                        SelectedItems.Add(Entities[index]);
                    }
                }

                // Focus is restored to the equal item in the new list; if the focused stop is
                // gone, FocusedItem keeps whatever value it had.
                var focusIndex = Entities.IndexOf(focus);
                if (focusIndex >= 0)
                {
                    FocusedItem = Entities[focusIndex];
                }
                // Listeners get a Reset event with a snapshot copy, so later edits to Entities
                // don't change the list they were handed.
                FireEntitiesChanged(new CollectionChangedEventArgs<Stop>(CollectionChangedType.Reset, Entities.ToList()));
                ScrollLock = false;
            }
        }

        /// <summary>
        /// Appends the items in order to the end of Entities and adds their count to ItemCount.
        /// </summary>
        private void Insert(List<Stop> items)
        {
            foreach (var item in items)
            {
                Entities.Add(item);
            }

            ItemCount += items.Count;
        }

        /// <summary>
        /// Uses IndexOf equality to find the listed item and swaps in the new instance at the same
        /// index; returns false when the item is absent.
        /// </summary>
        private bool Update(Stop item)
        {
            var updated = false;
            var index = Entities.IndexOf(item);
            if (index >= 0)
            {
                Entities[index] = item;
                updated = true;
            }

            return updated;
        }

        /// <summary>
        /// Caches of entities related to Stop are reset before the configuration-changed
        /// notification and the refresh, so the reload does not read entries cached under the old
        /// context.
        /// </summary>
        private void HandleEntityDataServiceContextChanged()
        {
            EntityCacheTool.ResetEntityCachesOfRelatedEntities<Stop>();

            FireActiveViewConfigurationChanged();
            Refresh(true, true);
        }

        private void OnActiveViewConfigurationChanged(object sender, EventArgs eventArgs)
        {
            // Sorting setup is disabled on every configuration that becomes active.
            ActiveViewConfiguration.AllowSortingSetup = false;

            RefreshItemsExecute();
        }

        private void RefreshItemsExecute()
        {
            Refresh(false, true);
        }

        /// <summary>
        /// The refresh command can always execute.
        /// </summary>
        private bool RefreshItemsCanExecute()
        {
            return true;
        }

        private List<SimpleExpressionBase> ConvertToServerExpressionListWithQualifier(
            List<SimpleExpressionBase> expressionsToConvert)
        {
            var serverRecognizableExpressionList = new List<SimpleExpressionBase>();

            foreach (var expression in expressionsToConvert)
            {
                if (expression is ComparisonExpressionBase)
                {
                    var left = (expression as ComparisonExpressionBase).Left as PropertyExpression;
                    // The Contains check keeps the prefix from being added twice when a name
                    // already has it.
                    if ((left != null) && !left.Name.Contains(@"Stops@ServiceableStop."))
                    {
                        left.Name = @"Stops@ServiceableStop." + left.Name;
                    }

                    // The property name has already been changed on the original comparison before
                    // any ServerExpression is taken from it.
                    var extendedServerExpression = expression as IExtendedServerExpression;
                    if (extendedServerExpression != null)
                    {
                        serverRecognizableExpressionList.Add(extendedServerExpression.ServerExpression);
                    }
                    else
                    {
                        serverRecognizableExpressionList.Add(expression);
                    }
                }
                else if (expression is CompositeExpressionBase)
                {
                    var compositeExpressions = expression as CompositeExpressionBase;
                    var expressionArray =
                        ConvertToServerExpressionListWithQualifier(
                            new List<SimpleExpressionBase>(compositeExpressions.Expressions)).ToArray();

                    if (expressionArray.Length > 0)
                    {
                        if (compositeExpressions is AndExpression)
                        {
                            serverRecognizableExpressionList.Add(new AndExpression { Expressions = expressionArray });
                        }
                        else if (compositeExpressions is OrExpression)
                        {
                            serverRecognizableExpressionList.Add(new OrExpression { Expressions = expressionArray });
                        }
                    }
                }
            }

            return serverRecognizableExpressionList;
        }

        /// <summary>
        /// Recursively rewrites expressions for in-memory filtering of Stop objects. BeginDate and
        /// EndDate become BeginDateValue and EndDateValue, and a name whose first segment is not a
        /// Stop property but is a ServiceableStop property gets the ServiceableStopValue. prefix.
        /// Composite handling matches ConvertToServerExpressionListWithQualifier.
        /// </summary>
        private List<SimpleExpressionBase> ConvertToServerExpressionListForClientSideFiltering(List<SimpleExpressionBase> expressionsToConvert)
        {
            var serverRecognizableExpressionList = new List<SimpleExpressionBase>();

            foreach (var expression in expressionsToConvert)
            {
                if (expression is ComparisonExpressionBase)
                {
                    var left = (expression as ComparisonExpressionBase).Left as PropertyExpression;
                    if (left != null)
                    {
                        // This rename happens before the property lookup below, so the lookup
                        // checks BeginDateValue or EndDateValue, not the original name.
                        if (left.Name.Equals("BeginDate") || left.Name.Equals("EndDate"))
                        {
                            left.Name = left.Name + "Value";
                        }
                    }

                    if (left != null)
                    {
                        // Only the segment before the first dot is looked up. Example: a name X.Y
                        // is checked as X on Stop, then on ServiceableStop.
                        string propertyName = left.Name.Split('.')[0];

                        //See if it is a Stop property
                        if (typeof(Stop).GetProperty(propertyName) == null)
                        {
                            //See if it is a ServiceableStop property. 
                            if (typeof(ServiceableStop).GetProperty(propertyName) != null)
                                left.Name = "ServiceableStopValue." + left.Name;
                        }
                    }

                    var extendedServerExpression = expression as IExtendedServerExpression;
                    if (extendedServerExpression != null)
                    {
                        serverRecognizableExpressionList.Add(extendedServerExpression.ServerExpression);
                    }
                    else
                    {
                        serverRecognizableExpressionList.Add(expression);
                    }
                }
                else if (expression is CompositeExpressionBase)
                {
                    var compositeExpressions = expression as CompositeExpressionBase;
                    var expressionArray =
                        ConvertToServerExpressionListForClientSideFiltering(
                            new List<SimpleExpressionBase>(compositeExpressions.Expressions)).ToArray();

                    if (expressionArray.Length > 0)
                    {
                        if (compositeExpressions is AndExpression)
                        {
                            serverRecognizableExpressionList.Add(new AndExpression { Expressions = expressionArray });
                        }
                        else if (compositeExpressions is OrExpression)
                        {
                            serverRecognizableExpressionList.Add(new OrExpression { Expressions = expressionArray });
                        }
                    }
                }
            }

            return serverRecognizableExpressionList;
        }

        /// <summary>
        /// Called when [dispose].
        /// </summary>
        protected override void OnDispose()
        {
            // Reverses every subscription made in the constructor and through the DataStore
            // setter, then disposes the current worker if there is one.
            base.OnDispose();
            if (EntityDataService != null)
            {
                EntityDataService.EntityDataServiceContextChanged -= HandleEntityDataServiceContextChanged;
            }

            DataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(HandleManifestRefreshEvent);

            EventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>()
                .Unsubscribe(HandleRoutesUpdated);

            EventAggregator.GetEvent<EntitiesDeletedEvent<Route>>()
                .Unsubscribe(HandleRoutesDeleted);

            EventAggregator.GetEvent<EntitiesCreatedEvent<Route>>()
                .Unsubscribe(HandleRoutesCreated);

            EventAggregator.GetEvent<RoutesCreatedEvent>()
                .Unsubscribe(HandleCreateRoutesCompleted);

            EventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>()
                .Unsubscribe(HandleRequestPropertyOptions);

            _bgRetriever?.Dispose();
        }

        #endregion

        #region ConfigurableListViewModel Overrides

        /// <summary>
        /// Gets the default view configuration unique key.
        /// </summary>
        protected override Guid DefaultViewConfigurationKey =>
            EntityViewConfiguration.DefaultCannedViewConfigurationGuid;

        /// <summary>
        /// Setting the store moves the ManifestRefreshEvent subscription from the old store's local
        /// aggregator to the new one before the field changes.
        /// </summary>
        public RouteDataStore DataStore
        {
            get
            {
                return _dataStore;
            }
            set
            {
                HandleDataStoreChanged(_dataStore, value);
                _dataStore = value;
            }
        }

        /// <summary>
        /// Defines the preparations needed.
        /// </summary>
        /// <param name="viewConfiguration">
        /// The view configuration.
        /// </param>
        protected override void PrepareViewConfigurationForEditing(EntityViewConfiguration<Stop> viewConfiguration)
        {
            //do nothing
        }

        /// <summary>
        /// Gets the filtered list of any EntityViewConfiguration that may exist on the server
        /// for the user, already removing any that would have been removed by
        /// a call to FilterViewConfigurations.
        /// </summary>
        /// <param name="entityViewConfigurationCollection">
        /// The entity View Configuration Collection.
        /// </param>
        /// <param name="serverPersistableDataService">
        /// The server Persistable Data Service.
        /// </param>
        /// <returns>
        /// The Entity View Config Collection after retrieve and filter
        /// </returns>
        protected override EntityViewConfigurationCollection<Stop> RetrieveAndFilterViewConfigurations(
            EntityViewConfigurationCollection<Stop> entityViewConfigurationCollection,
            ServerPersistableDataService serverPersistableDataService)
        {
            // The passed collection is not consulted; the user's configurations are read fresh
            // from the server under the StopQuery default identifier.
            return serverPersistableDataService.RetrieveUserPersistableData<EntityViewConfigurationCollection<Stop>>(
                StopQueryDefaultViewIdentifier);
        }

        private EntityViewConfiguration<Stop> ConvertServiceableStopViewConfigurationToStopViewConfiguration(EntityViewConfiguration<ServiceableStop> serviceableStopViewConfiguration)
        {
            var viewConfiguration = new EntityViewConfiguration<Stop>();
            viewConfiguration.SetDefaults();

            viewConfiguration.ContainerMappingName = "StopQueryPropertyDescriptorList";
            viewConfiguration.Key = serviceableStopViewConfiguration.Key;
            viewConfiguration.Name = serviceableStopViewConfiguration.Name;
            viewConfiguration.Identifier = serviceableStopViewConfiguration.Identifier;
            viewConfiguration.IsDefault = serviceableStopViewConfiguration.IsDefault;
            viewConfiguration.IsShared = serviceableStopViewConfiguration.IsShared;
            viewConfiguration.SortingDetails = serviceableStopViewConfiguration.SortingDetails;
            viewConfiguration.Expressions = serviceableStopViewConfiguration.Expressions;
            viewConfiguration.Initialize();

            viewConfiguration.ColumnsToDisplay.Clear();
            viewConfiguration.ColumnsToDisplay.AddRange(serviceableStopViewConfiguration.ColumnsToDisplay);
            viewConfiguration.ColumnsToHide.Clear();
            viewConfiguration.ColumnsToHide.AddRange(serviceableStopViewConfiguration.ColumnsToHide);

            viewConfiguration.SyncWithPropertyDescriptorList();

            return viewConfiguration;
        }

        protected override IEnumerable<EntityViewConfiguration<Stop>> FilterViewConfigurations(
            IEnumerable<EntityViewConfiguration<Stop>> entityViewConfigurations)
        {
            // Only configurations whose mapping name is StopQueryPropertyDescriptorList are kept,
            // which hides Stop configurations that belong to other lists.
            return entityViewConfigurations.Where(vc => vc.ContainerMappingName == "StopQueryPropertyDescriptorList");
        }

        /// <summary>
        /// Gets the default canned view configuration.
        /// </summary>
        public override EntityViewConfiguration<Stop> GetDefaultCannedViewConfiguration()
        {
            // Fallback order: the configuration of the current primary enterprise view; then a
            // shared default overriding the canned key; then the configuration whose Key is the
            // canned key; then any persisted configuration marked IsDefault. Null results only
            // when none of these match.
            var defaultCannedViewConfiguration = GetViewConfigurationFromPrimaryView(CurrentPrimaryEnterpriseView);

            if (defaultCannedViewConfiguration == null)
            {
                defaultCannedViewConfiguration =
                    PersistedViewConfigurations.Items.FirstOrDefault(
                        v =>
                            v.IsSharedDefault &&
                            (v.CannedOverrideKey == StopQueryViewConfigurationKey));
            }

            if (defaultCannedViewConfiguration != null)
            {
                return defaultCannedViewConfiguration;
            }

            defaultCannedViewConfiguration =
                PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == StopQueryViewConfigurationKey);

            if (defaultCannedViewConfiguration != null)
            {
                return defaultCannedViewConfiguration;
            }

            return PersistedViewConfigurations.Items.FirstOrDefault(v => v.IsDefault);
        }

        /// <summary>
        /// Builds the canned view configuration.
        /// </summary>
        /// <param name="key">The Guid to associate with the Canned Configuration.</param>
        /// <param name="name">a display name.</param>
        /// <returns>
        /// An EntityViewConfiguration</returns>
        protected override EntityViewConfiguration<Stop> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            // The canned configuration is built with the default caption and the StopQuery mapping
            // name, so FilterViewConfigurations keeps it.
            return
                ViewConfigurationTool.BuildCannedViewConfigurationV2<Stop>(key,
                    ProjectResources.DefaultViewConfigurationCaption, null, "StopQueryPropertyDescriptorList");
        }

        /// <summary>
        /// Called when [edit view].
        /// </summary>
        /// <param name="obj">The object.</param>
        protected override void EditViewExecute(object obj)
        {
            var viewConfiguration = obj as EntityViewConfiguration<Stop>;
            if (viewConfiguration != null)
            {
                // An active configuration is synced before it is copied, so the editor starts from
                // what the grid currently shows.
                SyncViewConfigurationIfActive(viewConfiguration);

                // Editing works on a deep copy, so the persisted or active instance is untouched
                // unless the copy is saved.
                viewConfiguration = viewConfiguration.DeepCopy();

                PrepareViewConfigurationForEditing(viewConfiguration);

                // Editing is abandoned when a shared configuration is not the latest version.
                if (!SharedViewConfigurationIsLatest(viewConfiguration))
                {
                    return;
                }

                var view = Container.Resolve<IEntityViewConfigurationView<Stop>>();
                view.ViewModel.ViewConfiguration = viewConfiguration;
                // Temporary configurations may be left unnamed; every other configuration needs a
                // name that doesn't clash with the restricted names, its own name excepted.
                view.ViewModel.IsNameRequired = !viewConfiguration.IsTemporary; //Name not required for Temporary View Configs
                view.ViewModel.RestrictedNames = _restrictedConfigurationNames;
                view.ViewModel.RestrictedNames.Remove(viewConfiguration.Name);
                PrepareViewConfigurationViewModelForEditing(view.ViewModel);

                var editableVm = view.ViewModel as EditableViewModel;
                if (editableVm != null)
                {
                    // Cleared after preparation, so changes made while preparing the view model
                    // don't count as unsaved user edits.
                    editableVm.HasUnsavedChanges = false;
                }

                // Both flags are captured before the editor opens, so they can be compared with
                // the configuration's state once AddView returns.
                var wasTemporary = viewConfiguration.IsTemporary;
                var wasDefaultView = (viewConfiguration.Identifier == StopQueryDefaultViewIdentifier);

                RegionTool.AddView(view);

                //Give temp views a key if after save editing it is no longer temp
                if (wasTemporary && !viewConfiguration.IsTemporary)
                {
                    viewConfiguration.Key = Guid.NewGuid();
                }

                //Give *DefaultView identifiers to new configuration views with that identifier after editing
                //to keep them configurations with that identifier intact
                if (wasDefaultView)
                {
                    viewConfiguration.Identifier = StopQueryDefaultViewIdentifier;
                }

                // The configuration is persisted only when the editor reports that it was saved.
                if (view.ViewModel.IsConfigurationSaved)
                {
                    SaveViewConfiguration(viewConfiguration);
                }
            }
        }

        /// <summary>
        /// Saves the view configuration.
        /// </summary>
        /// <param name="viewConfiguration">The view configuration.</param>
        protected override void SaveViewConfiguration(EntityViewConfiguration<Stop> viewConfiguration)
        {
            // Three paths: a temporary configuration replaces the temporary list; a personal
            // configuration is stored in the user's collection; a shared one is stored on the
            // server and re-read.
            if (!viewConfiguration.IsTemporary)
            {
                // Saving stops for a shared configuration that is not the latest version.
                if (!SharedViewConfigurationIsLatest(viewConfiguration))
                {
                    return;
                }

                if (!viewConfiguration.IsShared)
                {
                    // A personal configuration may still exist on the server as shared. It is
                    // removed from primary enterprise views and deleted there, and the save is
                    // abandoned if the server still lists it afterwards; otherwise it is detached
                    // from its domain instance.
                    var sharedViewConfigurations = GetSharedViewConfigurations(true);

                    // if it's not shared and is already marked as shared
                    if (sharedViewConfigurations.Contains(viewConfiguration))
                    {
                        if (viewConfiguration.DomainInstance != null)
                        {
                            RemoveViewConfigurationReferencesFromPrimaryEnterpriseViews(viewConfiguration.DomainInstance.EntityKey);
                        }

                        ServerPersistableDataService.Delete(
                            sharedViewConfigurations.FirstOrDefault(
                                v => v.Key == viewConfiguration.Key));
                        // Check if delete successful
                        sharedViewConfigurations = GetSharedViewConfigurations(true);
                        if (sharedViewConfigurations.Contains(viewConfiguration))
                        {
                            // if the shared viewConfiguration doesn't exist on the server do not continue.
                            return;
                        }

                        viewConfiguration.DomainInstance = null;
                    }

                    // The configuration replaces its equal in the user's collection, or is
                    // appended, before the whole collection is saved.
                    if (PersistedViewConfigurations.Items.Contains(viewConfiguration))
                    {
                        var index = PersistedViewConfigurations.Items.IndexOf(viewConfiguration);
                        PersistedViewConfigurations.Items[index] = viewConfiguration;
                    }
                    else
                    {
                        PersistedViewConfigurations.Items.Add(viewConfiguration);
                    }

                    ServerPersistableDataService.Save(PersistedViewConfigurations);

                    // The collection is reloaded from the server and initialized, so later lookups
                    // use the instances the server now holds.
                    var newCollection =
                        ServerPersistableDataService.RetrieveUserPersistableDataFromServer<EntityViewConfigurationCollection<Stop>>(
                            StopQueryDefaultViewIdentifier);
                    if (newCollection != null)
                    {
                        newCollection.Initialize();
                        PersistedViewConfigurations = newCollection;
                    }

                    // The active configuration becomes the reloaded instance with the same
                    // Identifier; if none matches, the active configuration is left as it was.
                    var newConfigInstanceFromPersistedCollection =
                            PersistedViewConfigurations.Items.FirstOrDefault(
                                vc => vc.Identifier == viewConfiguration.Identifier);

                    if(newConfigInstanceFromPersistedCollection != null)
                        //Set our current config equal to the instance that the new persisted collection has
                        ActiveViewConfiguration = newConfigInstanceFromPersistedCollection;
                }
                else
                {
                    ServerPersistableDataService.Save(viewConfiguration);

                    // Read back, so the enterprise-view assignment below uses the server's copy,
                    // including its DomainInstance.
                    var serverViewConfiguration =
                        ServerPersistableDataService.RetrieveSharedPersistableData<EntityViewConfiguration<Stop>>(
                            viewConfiguration.Identifier);

                    //Save the view configuration into its assigned primary enterprise views
                    //if this configuration has an assigned enterprise views, is an enterprise default and has been initialized with all primary enterprise views list
                    if (viewConfiguration.AssignedPrimaryEnterpriseViews != null && viewConfiguration.UnassignedPrimaryEnterpriseViews != null && viewConfiguration.IsEnterpriseDefault == true)
                    {
                        // Assignment runs only when both the assigned and unassigned
                        // enterprise-view lists are present and the configuration is marked as an
                        // enterprise default.
                        SaveViewConfigurationIntoPrimaryEnterpriseView(serverViewConfiguration, viewConfiguration.AssignedPrimaryEnterpriseViews, viewConfiguration.UnassignedPrimaryEnterpriseViews);
                    }

                    //Remove this shared view configuration from any primary enterprise view
                    //if it is no longer marked as an enterprise default
                    if (serverViewConfiguration.IsEnterpriseDefault == false)
                    {
                        // A configuration that is no longer an enterprise default is removed from
                        // every primary enterprise view that references it.
                        RemoveViewConfigurationReferencesFromPrimaryEnterpriseViews(serverViewConfiguration.DomainInstance.EntityKey);
                    }

                    // Read again after the enterprise-view changes, then initialized. It replaces
                    // the equal entry in the local collection, or is appended, and becomes active;
                    // a null read leaves the list and the active configuration unchanged.
                    var editedViewConfiguration =
                        ServerPersistableDataService.RetrieveSharedPersistableData<EntityViewConfiguration<Stop>>(
                            viewConfiguration.Identifier);
                    if (editedViewConfiguration != null)
                    {
                        editedViewConfiguration.Initialize();
                        var index = PersistedViewConfigurations.Items.IndexOf(viewConfiguration);
                        if (index >= 0)
                        {
                            PersistedViewConfigurations.Items[index] = editedViewConfiguration;
                        }
                        else
                        {
                            PersistedViewConfigurations.Items.Add(editedViewConfiguration);
                        }
                        ActiveViewConfiguration = editedViewConfiguration;
                    }
                }
            }
            else
            {
                // Only one temporary configuration is kept at a time; saving another replaces it
                // and makes it active.
                TemporaryViewConfigurations.Clear();
                TemporaryViewConfigurations.Add(viewConfiguration);
                ActiveViewConfiguration = viewConfiguration;
            }

            // Both notifications are raised on every path that reaches here, so selectors re-read
            // the list and the active entry.
            this.OnPropertyChanged(nameof(ActiveViewConfigurations));
            this.OnPropertyChanged(nameof(ActiveViewConfiguration));
        }

        /// <summary>
        /// Allows a view model to reset/modify anything on the given view configuration object before it is submitted for a save
        /// </summary>
        protected override void UpdateRestoredViewConfigurationPriorToSaving(EntityViewConfiguration<Stop> entityViewConfiguration)
        {
            // Restoring the canned configuration gives it the default identifier, so it is stored
            // in the same slot as the StopQuery default view.
            if (entityViewConfiguration.Key == StopQueryViewConfigurationKey) //If this is the canned default view
                entityViewConfiguration.Identifier = StopQueryDefaultViewIdentifier;  //Let server know that this is *DefaultView
        }

        /// <summary>
        /// Handles the entity view configurations updated.
        /// </summary>
        /// <param name="o">The o.</param>
        protected override void HandleEntityViewConfigurationsUpdated(object o)
        {
            //Do Nothing for EntityViewConfigurationsUpdated because the Stop List has no corresponding layouts
            //and instead just uses the StopList layouts and stays more in-line with the scheduling objects
            return;
        }

        /// <summary>
        /// Actions to perform after server persistable data has been updated
        /// </summary>
        protected override void ServerPersistableDataUpdatedHandler(List<ServerPersistableData> updatedData)
        {
            //If this is not in fact a StopQuery view configuration, then don't wipe out this viewmodels
            //current layout collection.  This can happen if the StopList blade viewconfiguration layouts
            //get updated, since the StopQueryViewModel uses the same filtering as is used for the StopList layouts
            if (updatedData.Any(ud => ud is EntityViewConfiguration<Stop> vc && vc.ContainerMappingName != "StopQueryPropertyDescriptorList"))
                return;

            // The base handler runs only when no updated item is a Stop configuration belonging to
            // another list; otherwise the current collection is kept.
            base.ServerPersistableDataUpdatedHandler(updatedData);
        }

        public override void AddCannedViewConfiguration(Guid key, string name = null, EntityViewConfiguration<Stop> cannedView = null)
        {
            // With no configuration passed in, an existing persisted configuration with this key
            // is reused and renamed, or a new canned one is built. A name of null falls back to
            // the default caption only on this path.
            if (cannedView == null)
            {
                if (name == null)
                {
                    name = ProjectResources.DefaultViewConfigurationCaption;
                }

                cannedView = PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == key);

                if (cannedView != null)
                {
                    cannedView.Name = name;
                }
                else
                {
                    cannedView = BuildCannedViewConfiguration(key, name);
                }
            }
            else
            {
                // A configuration that is passed in takes the key and name as given, even if name
                // is null.
                cannedView.Key = key;
                cannedView.Name = name;
            }

            // The canned configuration replaces its equal in the persisted list, or is appended.
            var index = PersistedViewConfigurations.Items.IndexOf(cannedView);

            if (index >= 0)
            {
                PersistedViewConfigurations.Items[index] = cannedView;
            }
            else
            {
                PersistedViewConfigurations.Items.Add(cannedView);
            }

            // The key is recorded once among the active canned keys; repeated calls don't add
            // duplicates.
            if (!ActiveCannedViewConfigurationKeys.Contains(key))
            {
                ActiveCannedViewConfigurationKeys.Add(key);
            }

            // The identifier is set after the configuration is placed in the list, on the same
            // instance the list holds.
            cannedView.Identifier = StopQueryDefaultViewIdentifier;
            this.OnPropertyChanged(nameof(ActiveViewConfigurations));
        }

        /// <summary>
        /// Deletes the view.
        /// </summary>
        /// <param name="obj">The object.</param>
        protected override void DeleteViewExecute(object obj)
        {
            var viewConfiguration = obj as EntityViewConfiguration<Stop>;
            if (viewConfiguration != null)
            {
                // The prompt differs for shared configurations and ends with the configuration's
                // text form after a blank line.
                var messageText =
                    viewConfiguration.IsShared
                        ? ProjectResources.DeleteSharedEntityViewConfigurationMessage
                        : ProjectResources.DeleteEntityViewConfigurationMessage;

                if (UserMessageService.AskQuestion(
                        (messageText + "\r\n\r\n" + viewConfiguration), ProjectResources.DeleteEntityViewConfigurationCaption) ==
                    MessageBoxResult.Yes)
                {
                    // Deletion is abandoned for a shared configuration that is not the latest
                    // version.
                    if (!SharedViewConfigurationIsLatest(viewConfiguration))
                    {
                        return;
                    }

                    // A personal configuration is only removed from the local collection. A shared
                    // one is first removed from primary enterprise views and then deleted on the
                    // server.
                    if (!viewConfiguration.IsShared)
                    {
                        PersistedViewConfigurations.Items.Remove(viewConfiguration);
                    }
                    else
                    {
                        RemoveViewConfigurationReferencesFromPrimaryEnterpriseViews(viewConfiguration.DomainInstance.EntityKey);
                        ServerPersistableDataService.Delete(viewConfiguration);
                    }

                    // If the deleted configuration was active, the default canned configuration
                    // takes its place; a null default is ignored by the ActiveViewConfiguration
                    // setter.
                    if (ActiveViewConfiguration?.Key == viewConfiguration.Key)
                    {
                        var defaultCanned = GetDefaultCannedViewConfiguration();
                        ActiveViewConfiguration = defaultCanned;
                    }
                }
            }
        }

        #endregion

        #region Background Worker Methods

        protected struct DataLoadResult
        {
            public int totalItems;
            public List<Stop> entities;
        }

        private void bgRetriever_DoWork(object sender, DoWorkEventArgs args)
        {
            // Background threads don't inherit the view's culture, so the captured cultures are
            // applied before retrieval and the in-memory filtering.
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            // When the argument is true, retrieval runs inside an ApplicationWaitService scope,
            // which ends when Retrieve returns or throws.
            if ((bool)args.Argument)
            {
                using (new ApplicationWaitService())
                {
                    args.Result = Retrieve();
                }
            }
            else
            {
                args.Result = Retrieve();
            }

            // Cancellation is checked only after Retrieve has finished; a cancelled worker still
            // completes the full query, and its result is then discarded.
            if (((ApplicationBackgroundWorker)sender).CancellationPending)
            {
                args.Cancel = true;
            }
        }

        private void bgRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            // A retrieval exception is logged and the list is left as it was.
            if (args.Error != null)
            {
                CustomLogger.LogError("Error retrieving entities", args.Error);
            }
            else if (args.Cancelled)
            {
                CustomLogger.LogWarning("Worker thread for GetItems in view model cancelled.");

                // Only a worker that Refresh has since replaced is unhooked and disposed; the
                // current worker is kept for reuse.
                var bgw = sender as ApplicationBackgroundWorker;
                if (bgw != null && (_bgRetriever != bgw))
                {
                    bgw.DoWork -= bgRetriever_DoWork;
                    bgw.RunWorkerCompleted -= bgRetriever_RunWorkerCompleted;
                    bgw.Dispose();
                }

                return;
            }

            else
            {
                // Only a List<Stop> result rebuilds the model; a null from Retrieve leaves the
                // list untouched.
                if (args.Result is List<Stop>)
                    UpdateModel((List<Stop>)args.Result);
            }
        }

        #endregion

        #region Property Change Handlers

        /// <summary>
        /// Moves the manifest-refresh subscription, so only the current store's refresh events
        /// reload this list; either side may be null.
        /// </summary>
        private void HandleDataStoreChanged(DataStore oldValue, DataStore newValue)
        {
            if (oldValue != null)
            {
                oldValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(HandleManifestRefreshEvent);
            }
            if (newValue != null)
            {
                newValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Subscribe(HandleManifestRefreshEvent);
            }
        }

        private void HandleRequestPropertyOptions(RequestPropertyOptionsPayLoad<Route> payload)
        {
            // Requests the routes-with-stops property options only under the same condition
            // HandleRoutesUpdated uses for in-place patching: no configuration expressions and at
            // most two routes.
            if (!ActiveViewConfiguration.HasExpressions && payload.EntityKeys.Count <= 2)
            {
                foreach (var key in payload.EntityKeys)
                {
                    payload.AddPropertyOptions(key, ManifestPropertyOptionsTool.RoutesWithStops);
                }
            }
        }

        private void HandleRoutesUpdated(List<Route> updatedRoutes)
        {
            // Stops belonging to updated routes that are no longer Manifested are removed; the
            // cross join pairs each such route with every listed stop and keeps stops whose route
            // identifier matches.
            List<Stop> stopsToDelete = updatedRoutes.FindAll(r => r.Phase != RoutePhase.Manifested)
                                                    .SelectMany(
                                                        deletedRoute => Entities,
                                                        (deletedRoute, stop) => new { deletedRoute, stop })
                                                    .Where(a => a.stop.StopRouteIdentifier == a.deletedRoute.Identifier)
                                                    .Select(a => a.stop)
                                                    .ToList();
            DeleteEntities(stopsToDelete);
            // Only Manifested routes go on to be merged; with none left, the handler ends after
            // the removal above.
            updatedRoutes = updatedRoutes.FindAll(r => r.Phase == RoutePhase.Manifested);
            if (updatedRoutes.Count == 0)
                return;

            // Patching in place is used only with no configuration expressions and at most two
            // routes, since the route's stops are taken as they are and no filter would need to
            // run. Example: three updated routes, or any active filter, trigger a full Refresh
            // instead.
            if (!ActiveViewConfiguration.HasExpressions && updatedRoutes.Count <= 2)
            {
                //Gather List of Updated Stops
                var updatedStops = new List<Stop>();
                foreach (var updatedRoute in updatedRoutes)
                {
                    // When non-serviceable stops are shown, depot stops are added as well: a
                    // departure stop when the route has an origin depot, and an arrival stop
                    // unless the last stop is the destination.
                    if (IncludeNonServiceableStops)
                    {
                        updatedStops.AddRange(updatedRoute.Stops);
                        if (updatedRoute.OriginDepot != null)
                            updatedStops.Add(new DepartureDepotStop(updatedRoute));
                        if (!updatedRoute.LastStopIsDestination)
                            updatedStops.Add(new ArrivalDepotStop(updatedRoute));
                    }
                    else
                    {
                        updatedStops.AddRange(updatedRoute.Stops.OfType<ServiceableStop>());
                    }
                }

                //Synchronize fetching of Entities from Cache due to possibility of data changes
                //within Routing engine processing
                var existingStops =
                    updatedRoutes.SelectMany(updatedRoute => Entities,
                                        (updatedRoute, stop) => new { updatedRoute, stop })
                            .Where(a => a.stop.StopRouteIdentifier == a.updatedRoute.Identifier)
                            .Select(a => a.stop)
                            .ToList();

                var stopsToUpdate = new List<Stop>();
                var stopsToCreate = new List<Stop>();
                // Each incoming stop is matched to a listed stop by EntityKey: matched ones are
                // updated and unmatched ones are created.
                foreach (var stop in updatedStops)
                {
                    var existingStop = existingStops.FirstOrDefault(s => s.EntityKey == stop.EntityKey);
                    if (existingStop == null)
                    {
                        stopsToCreate.Add(stop);
                    }
                    else
                    {
                        stopsToUpdate.Add(stop);
                    }
                }

                // Listed stops whose EntityKey no longer appears among the route's stops are
                // removed.
                var stopsToDelete2 = existingStops.Where(existingStop => updatedStops.FirstOrDefault(s => s.EntityKey == existingStop.EntityKey) == null).ToList();

                // Removals run before updates and inserts, so the selection repair in
                // DeleteEntities works on the list before new stops arrive.
                DeleteEntities(stopsToDelete2);

                UpdateEntities(stopsToUpdate);

                CreateEntities(stopsToCreate);
            }
            else
            {
                Refresh(false, true);
            }
        }

        private void HandleRoutesDeleted(List<Route> deletedRoutes)
        {
            // Only stops of deleted routes in the Manifested phase are removed from the list.
            deletedRoutes = deletedRoutes.FindAll(r => r.Phase == RoutePhase.Manifested);
            List<Stop> stopsToDelete = deletedRoutes.SelectMany(
                                                        deletedRoute => Entities,
                                                        (deletedRoute, stop) => new { deletedRoute, stop })
                                                    .Where(a => a.stop.StopRouteIdentifier == a.deletedRoute.Identifier)
                                                    .Select(a => a.stop)
                                                    .ToList();

            DeleteEntities(stopsToDelete);
        }

        private void HandleRoutesCreated(List<Route> createdRoutes)
        {
            // A reload happens only when at least one created route is Manifested.
            createdRoutes = createdRoutes.FindAll(r => r.Phase == RoutePhase.Manifested);
            if (createdRoutes.Any())
            {
                Refresh(false, true);
            }
        }

        private void HandleCreateRoutesCompleted(object o)
        {
            // Route creation as a whole always triggers a reload, whatever the payload.
            Refresh(false, true);
        }

        #endregion
        #region IListView<Stop> Implementation

        public void OnActivate()
        {
            return;
        }

        #endregion
    }
}
