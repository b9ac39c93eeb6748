/*
 * Report parameter view model for choosing a daily routing session and the routes a report runs
 * on. Routes are picked either by criteria, as an expression on the session key plus an optional
 * derived-class condition, or manually from FilteredRoutes. FilteredRoutes is fetched on a
 * background thread and applied on the UI thread. After that it is kept in step by route create,
 * update and delete events from the event aggregator. The constructor subscribes to five events
 * and OnDispose unsubscribes the same five, so the view model must be disposed to drop those
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using Fenrario.Base.DynamicLinq;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class RouteIdViewModel : BaseReportViewModel
    {
        #region Fields

        private long _sessionEntityKey = 0;
        private string _sessionLookupText = string.Empty;
        private ICustomLogger _logger;
        private bool _manuallySelectRoutes;
        private string _noFilteredRoutesInformationString;
        private readonly IApplicationStatusService _statusService;
        private readonly IEntityDataService<Route> _routeDataService;
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Backing field for RoutingSession; its setter resets the route list and suggestions.
        /// </summary>
        private DailyRoutingSession _session;
        /// <summary>
        /// Same parameter name is written in both branches of GetReportParameters, holding either a
        /// key array or an expression.
        /// </summary>
        private readonly String _criteriaRouteEntityKeysParameterName = "Criteria_RouteEntityKeys";
        private bool _multiSelect;
        private Report _report;

        #endregion

        public RouteIdViewModel(IUnityContainer container, IEntityDataService<Route> routeDataService, IApplicationStatusService statusService,
            ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger, IEventAggregator eventAggregator)
            : base(parameterDefinitions, report)
        {
            _container = container;
            _statusService = statusService;
            _routeDataService = routeDataService;
            _report = report;
            _logger = logger;
            _eventAggregator = eventAggregator;
            // The collections and their CollectionChanged hook are created before RoutingSession
            // is assigned, because that setter clears FilteredRoutes.
            SelectedFilteredRoutes = new List<Route>();
            FilteredRoutes = new ObservableCollectionEx<Route>();
            FilteredRoutes.CollectionChanged += FilteredRoutes_CollectionChanged;

            AllowMultiSelect = true;
            InitializeCommands();

            // Assigning the session goes through the setter, which turns manual selection off and
            // empties the freshly created list.
            RoutingSession = RoutingSessionContext.Current.Session;

            // Each subscription here has a matching Unsubscribe in OnDispose; a new subscription
            // needs one there too.
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(HandleRoutingSessionContextChangedEvent);

            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Subscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<RoutesCreatedEvent>().Subscribe(CreateRoutesEventHandler);
        }

        /// <summary>
        /// Clears the suggestion results.
        /// </summary>
        public void ClearSuggestionResults()
        {
            // SuggestionResults is not assigned anywhere in this class, so it may still be null
            // here.
            if (SuggestionResults != null)
                SuggestionResults.Clear();
        }

        #region Overriden Methods

        /// <summary>
        /// Validates the user input
        /// </summary>
        /// <returns>Returns the ValidationResult</returns>
        public override System.Windows.Controls.ValidationResult Validate()
        {
            var result = new System.Windows.Controls.ValidationResult(true, null);
            var rules = new RequiredValidationRule()
            {
                ValidatedProperty = ProjectResources.RoutingSessionCaption,
                Required = true
            };

            // Text typed in the lookup without a resolved session gives an invalid-value message
            // instead of the required-field message. For example, typed text with no matching
            // session fails here, while empty text with no session fails the required rule below.
            if (RoutingSession == null && !string.IsNullOrEmpty(RoutingSessionLookupText))
                return new System.Windows.Controls.ValidationResult(false, string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.RoutingSessionTitle));

            result = rules.Validate(RoutingSession, System.Globalization.CultureInfo.CurrentCulture);

            if (!result.IsValid)
                return result;

            // Base validation runs only once a session is present.
            return base.Validate();
        }

        /// <summary>
        /// Gets the report parameters
        /// </summary>
        public override void GetReportParameters()
        {
            // Manual mode sends the entity keys of the selected routes, and an empty selection
            // sends an empty array. Otherwise the criteria expression is sent, so the report
            // resolves the routes itself.
            if (ManuallySelectRoutes)
            {
                List<long> selectedKeys = new List<long>(SelectedFilteredRoutes.Select(r => r.EntityKey));
                //add the option identifier to the GetSelectedParameterValues().
                UpdateReportParameter(_criteriaRouteEntityKeysParameterName, selectedKeys.ToArray(), true);
            }
            else
            {
                //add the option identifier to the GetSelectedParameterValues().
                UpdateReportParameter(_criteriaRouteEntityKeysParameterName, new AndExpression() { Expressions = ActiveExpression }, true);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the SessionEntityKey.
        /// </summary>
        public long SessionEntityKey
        {
            get
            {
                return _sessionEntityKey;
            }
            set
            {
                _sessionEntityKey = value;
                OnPropertyChanged("SessionEntityKey");
            }
        }

        /// <summary>
        /// Gets and sets the routing session.
        /// </summary>
        public DailyRoutingSession RoutingSession
        {
            get
            {
                return _session;
            }
            set
            {
                _session = value;
                // Turns manual selection off, clears the route list and allows the next fetch to
                // run.
                ResetFilteredRoutes();
                ClearSuggestionResults();
                OnPropertyChanged("RoutingSession");

                if (ManuallySelectRoutes)
                {
                    FetchRoutesExecute();
                }
                if (value != null)
                {
                    // Writes the field directly, so no change notification is raised for
                    // RoutingSessionLookupText; a null session leaves the previous text in place.
                    _sessionLookupText = value.ToString();
                }
            }
        }

        public ObservableCollection<SuggestRouteResult.Suggestion> SuggestionResults { get; set; }

        /// <summary>
        /// Gets or sets whether to select the routes manually
        /// </summary>
        public bool ManuallySelectRoutes
        {
            get
            {
                return _manuallySelectRoutes;
            }
            set
            {
                // Notifies only on an actual change.
                if (ManuallySelectRoutes != value)
                {
                    _manuallySelectRoutes = value;
                    OnPropertyChanged("ManuallySelectRoutes");
                }
            }
        }

        /// <summary>
        /// Gets or sets if there are routes to filter.
        /// </summary>
        private bool HasFilteredRoutes
        {
            // Set to true only after a non-empty retrieval. ResetFilteredRoutes and
            // CreateRoutesEventHandler set it back to false so that the next fetch runs again.
            get;
            set;
        }

        public string NoFilteredRoutesInfoString
        {
            get
            {
                return _noFilteredRoutesInformationString;
            }
            set
            {
                if (NoFilteredRoutesInfoString != value)
                {
                    _noFilteredRoutesInformationString = value;
                    OnPropertyChanged("NoFilteredRoutesInfoString");
                }
            }
        }

        /// <summary>
        /// Gets or sets the filtered list of routes
        /// </summary>
        public ObservableCollectionEx<Route> FilteredRoutes
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Fetch command.
        /// </summary>
        public ICommand FetchRoutesToFilter { get; private set; }

        /// <summary>
        /// Gets or sets the list of selected filtered routes
        /// </summary>
        public List<Route> SelectedFilteredRoutes { get; set; }

        /// <summary>
        /// Gets or sets whether multiple routes can be selected
        /// </summary>
        public bool AllowMultiSelect
        {
            get
            {
                return _multiSelect;
            }
            set
            {
                _multiSelect = value;
                OnPropertyChanged("AllowMultiSelect");
            }
        }

        public string RoutingSessionLookupText
        {
            get
            {
                return _sessionLookupText;
            }
            set
            {
                if (_sessionLookupText != value)
                {
                    _sessionLookupText = value;
                    OnPropertyChanged("RoutingSessionLookupText");
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Generates a FilteredRoutesFetched event when a route filtering operation has completed.
        /// </summary>
        public event EventHandler FilteredRoutesFetched;
        #endregion

        /// <summary>
        /// Removes the five subscriptions made in the constructor.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Unsubscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<RoutesCreatedEvent>().Unsubscribe(CreateRoutesEventHandler);
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(HandleRoutingSessionContextChangedEvent);
        }

        /// <summary>
        /// Derived view models can return a condition that is ANDed with the session filter; null
        /// keeps the session filter alone.
        /// </summary>
        protected virtual SimpleExpressionBase AdditionalExpression
        {
            get
            {
                return null;
            }
        }

        #region Private Methods

        private void ResetFilteredRoutes()
        {
            ManuallySelectRoutes = false;
            HasFilteredRoutes = false;

            if (FilteredRoutes != null)
            {
                FilteredRoutes.Clear();
            }
        }

        /// <summary>
        /// Defines the logic behind the FetchRoutesToFilter command.
        /// </summary>
        private void FetchRoutesExecute()
        {
            // Skips the fetch once routes are loaded. Status and progress are started on the
            // calling thread, and the retrieval itself runs in the background.
            if (!HasFilteredRoutes)
            {
                string statusString = ProjectResources.RetrievingFilteredRoutesCaption;
                _statusService.ChangeStatusForView(this, statusString);
                _statusService.StartProgressForView(this);

                ThreadHelper.RunInBackground(() =>
                {
                    RouteRetrieverWork();
                });
            }
        }

        /// <summary>
        /// Determines whether the FetchRoutesToFilter command can be executed.
        /// </summary>
        /// <returns>Returns true if command can be executed, false otherwise.</returns>
        private bool CanFetchRoutesExecute()
        {
            return RoutingSession != null;
        }

        /// <summary>
        /// Retrieves all matching routes in one request, without paging, sorted by Identifier in
        /// ascending order. A null or empty result leaves FilteredRoutes and HasFilteredRoutes
        /// unchanged, so a later fetch tries again. The finally block ends progress and clears the
        /// status on the UI thread even when the retrieval throws.
        /// </summary>
        private void RouteRetrieverWork()
        {
            try
            {
                RetrievalOptions options = new RetrievalOptions()
                {
                    Paged = false,
                    Type = typeof(Route).Name,
                    Order = new List<SortingDetail>() { new SortingDetail() { Property = "Identifier", Direction = SortingDetail.OrderType.Ascending } }.ToArray(),
                    Expression = new AndExpression() { Expressions = ActiveExpression },
                    PropertyInclusionMode = PropertyInclusionMode.Include,
                    PropertyOptions = ManifestPropertyOptionsTool.RoutesWithAllProperties
                };

                using (new ApplicationWaitService())
                {
                    var retrievedRoutes = _routeDataService.Retrieve(options);

                    if (retrievedRoutes != null)
                    {
                        // FilteredRoutes is bound to the view, so it is changed only on the UI
                        // thread.
                        ThreadHelper.RunOnUI(() =>
                        {
                            if (retrievedRoutes.Count > 0)
                            {
                                //refresh the maximum values per property using a reference list
                                Route.SetMaximumValues(retrievedRoutes);

                                // Clearing first drops any routes that event handlers added while
                                // the retrieval was running, so the list holds just this result.
                                FilteredRoutes.Clear();
                                //Since we only retrieve the active routes we don't need to invoke the refilter method
                                FilteredRoutes.AddRange(retrievedRoutes);

                                this.OnPropertyChanged("FilteredRoutes");

                                // Subscribers are notified only after a non-empty result.
                                if (FilteredRoutesFetched != null)
                                {
                                    FilteredRoutesFetched(this, new EventArgs());
                                }

                                // Set last, after the list is filled, which blocks further fetches
                                // until a reset.
                                HasFilteredRoutes = true;
                            }
                        });
                    }
                }
            }
            finally
            {
                ThreadHelper.RunOnUI(() =>
                {
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, string.Empty);
                });
            }
        }

        private void InitializeCommands()
        {
            // The command can execute only while a session is selected.
            FetchRoutesToFilter = new DelegateCommandEx(FetchRoutesExecute, CanFetchRoutesExecute, _logger);
        }

        /// <summary>
        /// Applies the same criteria in memory that the server query uses. Any exception yields an
        /// empty list, so all the incoming routes are treated as non-matching.
        /// </summary>
        private IEnumerable<Route> FilterRoutesByActiveExpression(IEnumerable<Route> items)
        {
            try
            {
                return items.AsQueryable().Where(new AndExpression() { Expressions = ActiveExpression }).ToList();
            }
            catch (Exception)
            {
                return new List<Route>();
            }
        }

        #endregion

        #region Routes Event Handlers

        /// <summary>
        /// Matching new routes are appended at the end, with no duplicate check and no re-sort by
        /// Identifier.
        /// </summary>
        private void RoutesCreatedEventHandler(List<Route> routes)
        {
            IEnumerable<Route> filteredRoutes = FilterRoutesByActiveExpression(routes);
            FilteredRoutes.AddRange(filteredRoutes);
            this.OnPropertyChanged("FilteredRoutes");
        }

        /// <summary>
        /// Remove relies on Route equality; a route that is not in the list is ignored.
        /// </summary>
        private void RoutesDeletedEventHandler(List<Route> routes)
        {
            foreach (Route route in routes)
            {
                //if the route exists, remove it
                FilteredRoutes.Remove(route);
            }

            this.OnPropertyChanged("FilteredRoutes");
        }

        /// <summary>
        /// Each updated route is handled in one of three ways. If it matches the criteria and is
        /// already listed, it is replaced at its index. If it matches but is not listed, it is
        /// appended. If it no longer matches but is listed, it is removed.
        /// </summary>
        private void RoutesUpdatedEventHandler(List<Route> routes)
        {
            IEnumerable<Route> filteredRoutes = FilterRoutesByActiveExpression(routes);

            foreach (Route route in routes)
            {
                if (filteredRoutes.Contains(route))
                {
                    //it exists?
                    int index = FilteredRoutes.IndexOf(route);

                    if (index >= 0)
                    {
                        //update it
                        FilteredRoutes[index] = route;
                    }
                    else
                    {
                        //add it
                        FilteredRoutes.Add(route);
                    }
                }
                else
                {
                    if (FilteredRoutes.Contains(route))
                    {
                        FilteredRoutes.Remove(route);
                    }
                }
            }

            this.OnPropertyChanged("FilteredRoutes");
        }

        /// <summary>
        /// After bulk route creation the list is discarded and HasFilteredRoutes is reset, so the
        /// next fetch reloads it from the server.
        /// </summary>
        private void CreateRoutesEventHandler(object o)
        {
            HasFilteredRoutes = false;

            if (FilteredRoutes != null)
            {
                FilteredRoutes.Clear();
            }

            ClearSuggestionResults();

            if (ManuallySelectRoutes)
            {
                FetchRoutesExecute();
            }
        }
        #endregion

        /// <summary>
        /// Keeps the info text in step with the list. An empty list shows the no-routes caption,
        /// and any content clears it. The emptiness checks avoid re-assigning the same value.
        /// </summary>
        private void FilteredRoutes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (FilteredRoutes.Count > 0)
            {
                if (!string.IsNullOrEmpty(NoFilteredRoutesInfoString))
                {
                    NoFilteredRoutesInfoString = string.Empty;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(NoFilteredRoutesInfoString))
                {
                    NoFilteredRoutesInfoString = ProjectResources.NoFilteredRoutesInfoCaption;
                }
            }
        }

        /// <summary>
        /// Gets the ActiveExpression to be used on the retrieveall
        /// </summary>
        private SimpleExpressionBase[] ActiveExpression
        {
            // Built fresh on each read from the current session, and a null session uses key 0.
            // For example, a session with EntityKey 42 gives one AND of RoutingSessionEntityKey ==
            // 42, followed by AdditionalExpression as a second element when it is non-null.
            get
            {
                //builds a default expression to be reused
                AndExpression expression = new AndExpression()
                {
                    Expressions = new SimpleExpressionBase[]
                {
                    new EqualToExpression() { PropertyName = "RoutingSessionEntityKey", Value = RoutingSession != null ? RoutingSession.EntityKey : 0 }
                }
                };

                //checks for any aditional rule to be included on the expression
                return AdditionalExpression != null ?
                    new SimpleExpressionBase[] { expression, AdditionalExpression }
                    : new SimpleExpressionBase[] { expression };
            }
        }

        #region Private Event Handlers

        /// <summary>
        /// Goes through the RoutingSession setter, so a context change also resets the route list
        /// and turns manual selection off.
        /// </summary>
        private void HandleRoutingSessionContextChangedEvent(RoutingSessionContextChangedEventPayload payload)
        {
            RoutingSession = payload.RoutingSessionContext.Session;
        }

        #endregion
    }
}
