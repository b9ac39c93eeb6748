/*
 * Runs a text search off the UI thread and shows the results as one flat list, then lets the user
 * open or edit the entity behind any row. SearchExecute starts the single background worker. Its
 * DoWork handler calls ISearchService.Search with SearchString and HistoryMaxAgeDayCount. The
 * completion handler stores the returned list in _results on the UI thread. It then either raises
 * AsynSearchCompleted or, if no handler is attached, calls ProcessSearchResults, which rebuilds
 * SearchItems from _results. Show and edit requests resolve views, services and commands from the
 * Unity container at call time, and Dispose detaches the worker's handlers.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Search.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Search.ViewModels
{
    /// <summary>
    /// Provides logic and information to the search service.
    /// </summary>
    public class SearchViewModel : BaseViewModel
    {
        #region Private Members

        /// <summary>
        /// The logger is named after the runtime type in the constructor, so a subclass logs under
        /// its own name.
        /// </summary>
        private ICustomLogger _customLogger;
        /// <summary>
        /// Views, data services and commands are resolved from this container on each request
        /// rather than held as fields.
        /// </summary>
        private IUnityContainer _container;
        private IUserMessageService _userMessageService;
        private ISearchService _searchService;
        /// <summary>
        /// The object comes from the injected core settings, and the HistoryMaxAgeDayCount setter
        /// writes into it, so changes to the day count reach those settings.
        /// </summary>
        private SearchSettings _searchSettings;

        private string _searchString;
        private string _searchCountLabel;
        private int _historyMaxAgeDayCount;
        /// <summary>
        /// One worker serves every search; SearchExecute refuses to start another while it is busy.
        /// </summary>
        private ApplicationBackgroundWorker _bgRetriever;
        /// <summary>
        /// Captured on the constructing thread so the worker and completion handlers can apply the
        /// same culture to whatever thread they run on.
        /// </summary>
        private CultureInfo _cultureInfo;
        private CultureInfo _uiCultureInfo;
        /// <summary>
        /// The last list delivered by a search, assigned on the UI thread; it stays null until a
        /// search returns a List&lt;CompositeSearchResult&gt;, and ProcessSearchResults does
        /// nothing while it is null.
        /// </summary>
        List<CompositeSearchResult> _results;
        #endregion Private Members

        #region Constructor

        public SearchViewModel(
            ICustomLogger logger
            , IUnityContainer container
            , IUserMessageService userMessageService
            , ISearchService searchService
            , CorePersistableSettings coreSettings)
        {
            // Replaced by a title containing the search text each time ProcessSearchResults runs.
            TitleInfo.Title = ProjectResources.SearchTitle;

            _container = container;
            _customLogger = logger;
            _customLogger.SetLoggerName(GetType());
            _userMessageService = userMessageService;
            _searchService = searchService;

            // View/Edit command initialization
            SearchCommand = new DelegateCommandEx(
                            SearchExecute,
                            SearchCanExecute, true);
            // Show and Edit receive the clicked SearchResult as the command parameter.
            ShowCommand = new DelegateCommandEx<SearchResult>(
                              ShowCommandExecute, false);
            EditCommand = new DelegateCommandEx<SearchResult>(
                              EditCommandExecute, false);

            SearchItems = new ObservableCollectionEx<SearchResult>();
            // Bounds the day count to 1..999 for input validation; the HistoryMaxAgeDayCount
            // setter itself applies no range.
            HistoryMaxAgeDayCountValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.SearchTitle, MinValue = 1, MaxValue = 999 };

            // Use a thread so that we do not block the UI
            _searchSettings = coreSettings.SearchSettings;
            // Goes through the setter, so the same value is written back to the settings and
            // PropertyChanged is raised once at construction.
            HistoryMaxAgeDayCount = _searchSettings.HistoryMaxAgeDayCount;
            // A worker thread does not take this thread's culture by itself, so both cultures are
            // stored here and set again in DoWork and RunWorkerCompleted.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _uiCultureInfo = Thread.CurrentThread.CurrentUICulture;

            _bgRetriever = new ApplicationBackgroundWorker();
            _bgRetriever.WorkerSupportsCancellation = true;
            // Handlers are attached once here and detached in Dispose, or in the completion
            // handler for a cancelled worker that is no longer the current one.
            _bgRetriever.DoWork += new DoWorkEventHandler(bgRetriever_DoWork);
            _bgRetriever.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgRetriever_RunWorkerCompleted);
        }
        #endregion Constructor

        #region Protected Properties

        protected ICustomLogger CustomLogger
        {
            get { return _customLogger; }
        }
        #endregion Protected Properties

        #region Public Properties

        /// <summary>
        /// Holds a root header row first, then each composite result's top row followed by its
        /// related rows, in the order the service returned them.
        /// </summary>
        public ObservableCollectionEx<SearchResult> SearchItems { get; private set; }

        public string SearchString
        {
            get { return _searchString; }
            set
            {
                _searchString = value;
                OnPropertyChanged("SearchString");
            }
        }

        public ICommand SearchCommand { get; set; }
        public ICommand ShowCommand { get; set; }
        public ICommand EditCommand { get; set; }

        public string SearchCountLabel
        {
            get { return _searchCountLabel; }
            set
            {
                _searchCountLabel = value;
                OnPropertyChanged("SearchCountLabel");
            }
        }

        /// <summary>
        /// Passed to the search service as the history age limit on every search.
        /// </summary>
        public int HistoryMaxAgeDayCount
        {
            get { return _historyMaxAgeDayCount; }
            set
            {
                _historyMaxAgeDayCount = value;
                _searchSettings.HistoryMaxAgeDayCount = value;
                OnPropertyChanged("HistoryMaxAgeDayCount");
            }
        }

        public IntegerValidationRule HistoryMaxAgeDayCountValidator { get; set; }

        /// <summary>
        /// When any handler is attached, search completion raises this with null event arguments
        /// instead of calling ProcessSearchResults, so the list is only rebuilt when
        /// ProcessSearchResults is called afterwards.
        /// </summary>
        public event EventHandler AsynSearchCompleted;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Removes search results that are no longer valid.
        /// </summary>
        /// <param name="entities"></param>
        public void DeleteSearchResultEntities<T>(List<T> entities)
            where T : DomainEntity
        {
            // Iterates over a snapshot array, because rows are removed from SearchItems inside the
            // loop.
            foreach (SearchResult sr in SearchItems.ToArray())
            {
                // Matches rows whose entity is exactly T or a subclass of it; membership uses the
                // equality of the entities themselves, so with T as Route, a row holding a Route
                // found in the list is removed.
                if (sr.Entity != null && (sr.Entity.GetType() == typeof(T) || sr.Entity.GetType().IsSubclassOf(typeof(T))) && entities.Contains(sr.Entity))
                {
                    SearchItems.Remove(sr);
                }
                else if (sr is ServiceableStopSearchResult)
                {
                    // Stop rows are tested against their parent route: a new Route carrying only
                    // RouteEntityKey is built, so the Contains check finds it only if entity
                    // equality compares by key.
                    ServiceableStopSearchResult srSearchResult = sr as ServiceableStopSearchResult;
                    DomainEntity entity = new Route { EntityKey = srSearchResult.RouteEntityKey };
                    if (entities.Contains(entity))
                    {
                        SearchItems.Remove(srSearchResult);
                    }
                }
                else if (sr is ServiceableStopTemplateSearchResult)
                {
                    // Same test as for stops, with a RouteTemplate built from the template stop's
                    // RouteEntityKey.
                    ServiceableStopTemplateSearchResult srSearchResult = sr as ServiceableStopTemplateSearchResult;
                    DomainEntity entity = new RouteTemplate { EntityKey = srSearchResult.RouteEntityKey };
                    if (entities.Contains(entity))
                    {
                        SearchItems.Remove(srSearchResult);
                    }
                }
            }
        }

        /// <summary>
        /// Gives search results the updated copies of their entities.
        /// </summary>
        /// <param name="entities"></param>
        public void UpdateSearchResultEntities<T>(List<T> entities)
            where T : DomainEntity
        {
            // No snapshot is needed here because rows only get a new Entity; the collection itself
            // is not changed.
            foreach (SearchResult sr in SearchItems)
            {
                // Rows whose entity is not a T, or is null, get null and are left alone; for a T,
                // the replacement is the first entity in the list with the same EntityKey, so a
                // row with key 42 takes the list's entity with key 42.
                T updated = sr.Entity is T ? entities.Find(e => e.EntityKey == sr.Entity.EntityKey) : null;
                if (updated != null)
                {
                    sr.Entity = updated;
                }
            }
        }

        /// <summary>
        /// Gets a search result for go to operation.
        /// </summary>
        /// <param name="result"></param>
        public void ShowSearchResult(SearchResult result)
        {
            // Figure out which type of entity the search result is based on and open the
            // appropriate view.

            // NOTE:  This is debt that needs to be addressed.  The most correct method of
            // solving this issue is to implement a show method on the entity search results;
            // however, this will tightly couple the search results to the 
            // various other module view models.

            if (result is DepotSearchResult)
            {
                // The first matching type test wins, because is also matches subclasses; a result
                // type not listed falls through every branch and nothing opens.
                OpenEntityListView<Depot>(result.Entity.EntityKey);
            }
            else if (result is EquipmentSearchResult)
            {
                OpenEntityListView<Equipment>(result.Entity.EntityKey);
            }
            else if (result is OrderSearchResult)
            {
                OpenEntityListView<Order>(result.Entity.EntityKey);
            }
            else if (result is ServiceLocationSearchResult)
            {
                OpenEntityListView<ServiceLocation>(result.Entity.EntityKey);
            }
            else if (result is LayoverLocationSearchResult)
            {
                OpenEntityListView<LayoverLocation>(result.Entity.EntityKey);
            }
            else if (result is UnassignedOrderGroupSearchResult)
            {
                OpenEntityListView<UnassignedOrderGroup>(result.Entity.EntityKey);
            }
            else if (result is WorkerSearchResult)
            {
                OpenEntityListView<Worker>(result.Entity.EntityKey);
            }
            else if (result is RouteSearchResult)
            {
                // Routes go through a phase check, since routes still in planning open through
                // their planning session instead.
                OpenManifestExplorerForRouteSearchResult(result.Entity.EntityKey,
                    result.Entity as Route);
            }
            else if (result is RouteTemplateSearchResult)
            {
                OpenManifestTemplateExplorer(result.Entity.EntityKey, result.Entity as RouteTemplate);
            }
            else if (result is ServiceableStopSearchResult)
            {
                // The stop is handed over as the entity to select; OpenManifestExplorer does not
                // use the route key it receives.
                OpenManifestExplorer((result as ServiceableStopSearchResult).RouteEntityKey,
                    result.Entity as ServiceableStop);
            }
            else if (result is ServiceableStopTemplateSearchResult)
            {
                // The template stop's own EntityKey is passed, which OpenManifestTemplateExplorer
                // does not use either.
                OpenManifestTemplateExplorer(result.Entity.EntityKey, result.Entity as ServiceableStopTemplate);
            }
            else if (result is PackageTypeSearchResult)
            {
                OpenEntityListView<PackageType>(result.Entity.EntityKey);
            }
            else if (result is UserSearchResult)
            {
                OpenEntityListView<User>(result.Entity.EntityKey);
            }
            else if (result is SkuSearchResult)
            {
                OpenEntityListView<SKU>(result.Entity.EntityKey);
            }
            else if (result is MaintenanceLocationSearchResult)
            {
                OpenEntityListView<MaintenanceLocation>(result.Entity.EntityKey);
            }
        }
        /// <summary>
        /// Handles the execution of the retrieve items within the background worker thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void bgRetriever_DoWork(object sender, DoWorkEventArgs args)
        {
            // The argument passed to RunWorkerAsync; SearchExecute always passes true, so the wait
            // cursor branch is the one taken from the command.
            bool showWaitCursor = (bool)args.Argument;

            // Set the culture of the thread - this is critical so that translations
            // are appropriate. The thread has to explicitly get this as it's the main
            // reason why we're using this thread so that the UI thread isn't being 
            // held up by it.
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            if (showWaitCursor)
            {
                // The wait indicator lasts exactly as long as the search call, because disposal at
                // the end of the using block ends it.
                using (new ApplicationWaitService())
                {
                    // The search text is checked again on the worker; if it is empty, args.Result
                    // stays null and the completion handler changes nothing.
                    if (SearchCanExecute())
                    {
                        args.Result = _searchService.Search(SearchString, HistoryMaxAgeDayCount, true);
                    }
                }
            }
            else if (SearchCanExecute())
            {
                args.Result = _searchService.Search(SearchString, HistoryMaxAgeDayCount, true);
            }

            // Cancellation is only looked at after the search returns, so a cancelled run still
            // performs the whole search and then has its result discarded.
            if ((sender as ApplicationBackgroundWorker).CancellationPending)
            {
                args.Cancel = true;
            }
        }

        /// <summary>
        /// Handles the execution of the retrieve items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void bgRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // The culture is set again on the thread that runs the completion handler, so resource
            // strings formatted afterwards follow the captured culture.
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            if (args.Error != null)
            {
                // Failures are only logged; SearchItems keeps whatever the previous search
                // produced.
                CustomLogger.LogError("Error retrieving entities", args.Error, false);
            }
            else if (args.Cancelled)
            {
                CustomLogger.LogWarning("Worker thread for GetItems in view model cancelled.");
                ApplicationBackgroundWorker worker = sender as ApplicationBackgroundWorker;

                // Only a worker other than the current _bgRetriever is unhooked and disposed, so
                // the field's worker keeps its handlers for the next search.
                if (worker != null && _bgRetriever != worker)
                {
                    worker.DoWork -= new DoWorkEventHandler(bgRetriever_DoWork);
                    worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgRetriever_RunWorkerCompleted);
                    worker.Dispose();
                }
            }
            else
            {
                // A null result or any other type leaves the view and _results unchanged.
                if (args.Result is List<CompositeSearchResult>)
                {
                    // _results is assigned inside the UI callback, so ProcessSearchResults and any
                    // AsynSearchCompleted handler read it on the UI thread.
                    ThreadHelper.RunOnUI(() =>
                    {
                        _results = args.Result as List<CompositeSearchResult>;

                        if (AsynSearchCompleted != null)
                        {
                            AsynSearchCompleted(this, null);
                        }
                        else
                        {
                            ProcessSearchResults();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Verifies whether a search can execute.
        /// </summary>
        /// <returns></returns>
        private bool SearchCanExecute()
        {
            // Null or empty text blocks the search both in the command and again inside DoWork.
            return !String.IsNullOrEmpty(SearchString);
        }

        /// <summary>
        /// Executes the search.
        /// </summary>
        private void SearchExecute()
        {
            // Only one search runs at a time; a request made during a search shows a message and
            // is dropped instead of being queued.
            if (_bgRetriever.IsBusy)
            {
                _userMessageService.ShowMessage(ProjectResources.SearchInProgressMessage, ProjectResources.SearchInProgressMessageBoxTitle);
                return;
            }

            _bgRetriever.RunWorkerAsync(true);
        }

        public void Dispose()
        {
            // Handlers are removed before the worker is disposed so the worker no longer
            // references this view model; base.Dispose runs either way.
            if (_bgRetriever != null)
            {
                _bgRetriever.DoWork -= new DoWorkEventHandler(bgRetriever_DoWork);
                _bgRetriever.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgRetriever_RunWorkerCompleted);
                _bgRetriever.Dispose();
            }
            base.Dispose();
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Method to process after async search results 
        /// are received
        /// </summary>
        public void ProcessSearchResults()
        {
            // Before any successful search there is nothing to show, and the current list and
            // title are left as they are.
            if (_results == null)
            {
                return;
            }

            TitleInfo.Title = String.Format(ProjectResources.SearchTitleFormat, SearchString);

            // The list is rebuilt from scratch on each search, so rows from the previous search
            // are gone.
            SearchItems.Clear();

            string searchMessage;

            // The empty check counts composite results, not individual rows.
            if ((_results.Count == 0))
                searchMessage = String.Format(ProjectResources.NoSearchResultsFormat, SearchString);
            else
                searchMessage = String.Format(ProjectResources.SearchResultsFormat, SearchString);

            // The header row carries no entity, so ShowCommandExecute and EditCommandExecute
            // ignore it.
            SearchItems.Add(new SearchResult { Key = "Root", Title = searchMessage });

            int totalResults = 0;
            for (Int32 i = 0; i < _results.Count; i++)
            {
                CompositeSearchResult result = _results[i];
                // Parity alternates per composite group, not per row: i = 0, 1, 2 gives true,
                // false, true, and a group's related rows share its flag.
                Boolean isEven = i == 0 || i % 2 == 0;

                PopulateSearchResult(result, isEven);

                if (result.RelatedResults != null)
                {
                    // Counts related results as delivered, leaving out
                    // UnassignedOrderGroupSearchResult as PopulateSearchResult does; it is counted
                    // before the duplicate checks there, and top results are not counted.
                    totalResults += result.RelatedResults.Count(rr => rr.GetType() != typeof(UnassignedOrderGroupSearchResult));
                }
            }

            // With three composite results holding 2, 0 and 4 counted related results, the label
            // is formatted with 3 and 6.
            SearchCountLabel = String.Format(ProjectResources.SearchCountFormat, _results.Count, totalResults);
            // TitleInfo was changed in place, so the change is announced explicitly for bindings
            // on it.
            OnPropertyChanged("TitleInfo");
        }

        /// <summary>
        /// Shows the selected search result.
        /// </summary>
        /// <param name="searchResult"></param>
        private void ShowCommandExecute(SearchResult searchResult)
        {
            // Rows without an entity, such as the root header, do nothing when shown.
            if (searchResult != null && searchResult.Entity != null)
            {
                ShowSearchResult(searchResult);
            }
        }
        /// <summary>
        /// Opens the editor for the entity of the search result.
        /// </summary>
        /// <param name="searchResult"></param>
        private void EditCommandExecute(SearchResult searchResult)
        {
            if (searchResult != null && searchResult.Entity != null)
            {
                // Calls ShowEditor<T> by reflection with the entity's runtime type, so the editor
                // registered for the concrete type is resolved; the method name string must match
                // ShowEditor.
                GenericsHelper.InvokeGenericMethod(GetType(), "ShowEditor", this, searchResult.Entity.GetType(),
                    new object[] { searchResult.Entity });
            }
        }

        /// <summary>
        /// Loads and sequences the search result and its related results.
        /// </summary>
        /// <param name="searchResult"></param>
        /// <param name="isEven"></param>
        private void PopulateSearchResult(CompositeSearchResult searchResult, Boolean isEven)
        {
            // Add main search result
            SearchResult topResult = searchResult.Result;
            // A null or already listed top result is skipped together with all of its related
            // results.
            if (topResult != null && !SearchItems.Contains(topResult))
            {
                // Prepared before it is added, and its parity is set before it enters the list.
                topResult.PopulateSearchResult();
                topResult.IsEven = isEven;
                SearchItems.Add(topResult);

                if (searchResult.RelatedResults != null)
                {
                    foreach (SearchResult relatedResult in searchResult.RelatedResults)
                    {
                        // Unassigned Orders are related to UnassignedGroup result types,
                        // but should not be retrieved if a unassigned grouped result is found.
                        if (relatedResult.GetType() != typeof(UnassignedOrderGroupSearchResult))
                        {
                            // Related results are linked to this group's top result and take its
                            // parity even when they are already listed, because the Contains check
                            // comes after these two calls.
                            relatedResult.PopulateRelatedSearchResult(topResult);
                            relatedResult.IsEven = isEven;
                            if (!SearchItems.Contains(relatedResult))
                            {
                                SearchItems.Add(relatedResult);
                            }
                        }
                    }
                }
            }
        }

        protected void ShowEditor<T>(T entity)
            where T : DomainEntity
        {
            // Resolved per edit, so each call gets whatever instance the container registration
            // provides.
            IEntityEditorView<T> view = _container.Resolve<IEntityEditorView<T>>();
            view.ViewModel.EditorMode = EntityEditorMode.Edit;
            // The editor gets a one-item collection with that same entity as the current item, in
            // edit mode.
            view.ViewModel.Populate(new System.Collections.ObjectModel.ObservableCollection<T> { entity }, entity);
            RegionTool.AddView(view);
        }

        private void OpenManifestExplorerForRouteSearchResult(Int64 routeEntityKey, Route routeToSelect)
        {
            // Routes past planning open in the query manifest; planned routes are loaded to find
            // their strategic routing session.
            if (routeToSelect.Phase != RoutePhase.Plan)
            {
                OpenManifestExplorer(routeEntityKey, routeToSelect);
            }
            else
            {
                // Handle opening manifest for route that is still being planned.

                IEntityDataService<Route> routeService =
                    _container.Resolve<IEntityDataService<Route>>();

                // Fetches the route by EntityKey alone to reach its routing session; an empty
                // result opens nothing.
                RetrievalOptions options = new RetrievalOptions
                {
                    Expression = new EqualToExpression { PropertyName = "EntityKey", Value = routeEntityKey },
                    ReturnTotalItems = true,
                    Type = typeof(Route).Name,
                    PropertyInclusionMode = PropertyInclusionMode.Exclude
                };

                List<Route> routes = routeService.Retrieve(options);

                if (routes.Any())
                {
                    // Single requires exactly one matching route; the session is taken as a
                    // StrategicRoutingSession.
                    StrategicRoutingSession session = routes.Single().RoutingSession as StrategicRoutingSession;

                    // Archived sessions are not opened; the user gets a message naming the
                    // session.
                    if (session.IsArchived)
                    {
                        _userMessageService.ShowMessage(string.Format(ProjectResources.TheSelectedItemBelongsToAnArchivedSessionMessageFormat,
                            session));
                        return;
                    }

                    // The unsaved changes prompt only appears for users with save-on-demand
                    // permission when the current session has unsaved changes; Cancel stops before
                    // the session is switched.
                    if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.HasUnsavedChanges)
                    {
                        MessageBoxResult result = _userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false);
                        if (result == MessageBoxResult.Cancel)
                        {
                            return;
                        }
                    }

                    // The session is switched before the view opens, and the view receives the
                    // same session as its parameter.
                    _container.Resolve<IPlanningSessionContextService>().ChangeSession(session, null);

                    IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
                    openViewCommand.ViewType = typeof(PlanningManifestView);
                    openViewCommand.OpenViewParameter = session;
                    openViewCommand.TargetRegionName = "WorkspaceRegion";
                    openViewCommand.Execute(null);
                }
            }
        }

        private void OpenManifestExplorer(Int64 routeEntityKey, DomainEntity entityToSelect)
        {
            // The route key is not used; the view gets only the entity to select, shown in the
            // workspace region.
            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(RouteQueryManifestView);
            openViewCommand.OpenViewParameter = entityToSelect;
            openViewCommand.Execute(null);
        }

        /// <summary>
        /// Same flow as OpenManifestExplorer, but opens the route template manifest view.
        /// </summary>
        private void OpenManifestTemplateExplorer(Int64 routeTemplateEntityKey, DomainEntity entityToSelect)
        {
            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(RouteTemplateManifestView);
            openViewCommand.OpenViewParameter = entityToSelect;
            openViewCommand.Execute(null);
        }

        private void OpenEntityListView<T>(Int64 entityKey) where T : DomainEntity
        {
            IEntityListView<T> entityView = _container.Resolve<IEntityListView<T>>();

            // Set up the configuration for an entity filtered by entity key
            var configuration = new Presentation.Models.EntityViewConfiguration<T>();
            // Defaults are set before Initialize, and the key filter is added afterwards so it is
            // not replaced by them.
            configuration.SetDefaults();
            configuration.Initialize();

            // Create a filter expression that only returns data where the entityKey matches.
            configuration.Expressions.Add(new AndExpression
            {
                Expressions = new SimpleExpressionBase[] { new EqualToExpression { PropertyName = "EntityKey", Value = entityKey } }
            });

            // Since this is the same as a filter, and filtering could occur on any column, we need to move those to be displayed.
            foreach (Presentation.Models.ColumnAttributes column in configuration.ColumnsToHide)
            {
                // The view is filtered by key like a user filter, so every hidden column is moved
                // to the displayed set.
                configuration.ColumnsToDisplay.Add(column);
            }
            // Unfortunately this means that all of the hidden columns must be removed.
            configuration.ColumnsToHide.Clear();

            // The configuration is applied before the view is added, so the view opens already
            // filtered.
            entityView.ViewModel.ActiveViewConfiguration = configuration;

            // Add the resulting view
            IRegionView regionView = entityView as IRegionView;
            // Only views that implement IRegionView are added; any other resolved view is
            // configured but not shown.
            if (regionView != null)
            {
                RegionTool.AddView(regionView);
            }
        }
        #endregion Private Methods
    }
}
