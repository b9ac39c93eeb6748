namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Services;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

    #endregion Using Directives

    /// <summary>
    /// Represents the view model for the suggest route dialog
    /// </summary>
    public class SuggestRouteViewModel : BaseDialogViewModel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SuggestRouteViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="suggestRouteService">The suggest route service to be used to retrieve suggestions.</param>
        /// <param name="routeManipulationService">The route manipulation service.</param>
        /// <param name="routeDataService">The route data service.</param>
        /// <param name="routeRefreshService">The route refresh service.</param>
        /// <param name="statusService">The status service.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="routingSettings">The application routing settings.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logging service.</param>
        public SuggestRouteViewModel(
            IUnityContainer container,
            ISuggestRouteService suggestRouteService,
            IRouteManipulationService routeManipulationService,
            IEntityDataService<Route> routeDataService,
            IEntityRefreshDataService<Route> routeRefreshService,
            IApplicationStatusService statusService,
            IUserMessageService userMessageService,
            RoutingPersistableSettings routingSettings,
            IEventAggregator eventAggregator,
            ICustomLogger logger)
        {
            // Dialog for suggesting or auto-inserting a placement for serviceable stops or
            // unassigned order groups. Route updates arrive through the event aggregator
            // subscriptions below.
            _container = container;
            _suggestRouteService = suggestRouteService;
            _routeManipulationService = routeManipulationService;
            _routeDataService = routeDataService;
            _routeRefreshService = routeRefreshService;
            _statusService = statusService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            _customLogger = logger;

            this._viewSettings = routingSettings.SuggestRouteViewSettings;

            this.TitleInfo.Title = ProjectResources.SuggestRouteTitle;

            // These subscriptions stay active until FireRequestClose removes them. Until then,
            // every route update or property-option request raised anywhere reaches this dialog.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(this.HandleRoutesUpdatedEvent);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(this.HandleRequestPropertyOptions);

            // Order matters here. RestoreViewSettings indexes CannedViewConfigurations and sets
            // ActiveViewConfiguration, whose setter calls ResetFilteredRoutes and
            // IsDispatchViewConfigurationSelected. The list must therefore be built first.
            this.InitializeCannedViewConfigurations();
            this.RestoreViewSettings();
            this.InitializeCommands();

            // InsertionResults is assigned only after RestoreViewSettings has run. Nothing in the
            // restore path touches it.
            InsertionResults = new ObservableCollection<Stop>();
            SelectedFilteredRoutes = new List<Route>();

            // The cultures are captured on the thread that builds the dialog. The background
            // worker handlers copy them back onto whichever thread they run on.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _uiCultureInfo = Thread.CurrentThread.CurrentUICulture;
        }

        #endregion

        #region Properties and Fields

        /// <summary>
        /// Gets the view configurations.
        /// </summary>
        /// <value>The view configurations.</value>
        public List<EntityViewConfiguration<QueryRoute>> CannedViewConfigurations { get; private set; }

        /// <summary>
        /// Gets or sets the active view configuration.
        /// </summary>
        /// <value>The active view configuration.</value>
        public EntityViewConfiguration<QueryRoute> ActiveViewConfiguration
        {
            get
            {
                return _activeViewConfiguration;
            }

            set
            {
                // A new configuration invalidates both the manually fetched routes and the current
                // suggestions, because both depend on its expressions. The value must not be null,
                // because IsDispatchViewConfigurationSelected reads ActiveViewConfiguration.Key.
                if (this.ActiveViewConfiguration != value)
                {
                    _activeViewConfiguration = value;

                    this.ResetFilteredRoutes();
                    this.ClearSuggestionResults();

                    this.EnableDispatchOptions = this.IsDispatchViewConfigurationSelected();
                    this.OnPropertyChanged("ActiveViewConfiguration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the unassigned order groups collection
        /// </summary>
        public ObservableCollection<UnassignedOrderGroup> UnassignedOrderGroups { get; set; }

        /// <summary>
        /// Gets or sets the serviceable stop collection
        /// </summary>
        public ObservableCollection<ServiceableStop> Stops { get; set; }

        /// <summary>
        /// Gets or sets the flag to determine to manually select routes
        /// </summary>
        public bool ManuallySelectRoutes
        {
            get
            {
                return _manuallySelectRoutes;
            }

            set
            {
                if (this.ManuallySelectRoutes != value)
                {
                    // Filtered routes are reset only when manual selection is switched off.
                    // Switching it on keeps whatever list is already there.
                    if (!value)
                    {
                        this.ResetFilteredRoutes();
                    }

                    _manuallySelectRoutes = value;
                    this.OnPropertyChanged("ManuallySelectRoutes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the item used to generate suggestions
        /// </summary>
        public DomainEntity ItemForSuggestion
        {
            get
            {
                return _itemForSuggestion;
            }
            set
            {
                if (this.ItemForSuggestion != value)
                {
                    _itemForSuggestion = value;
                    this.OnPropertyChanged("ItemForSuggestion");
                    // RoutingSessionString, DisplayRoutingSession and
                    // SuggestRoutesWithSameRoutingSession are all computed from ItemForSuggestion,
                    // so bindings must be told to re-read them.
                    this.OnPropertyChanged("RoutingSessionString");
                    this.OnPropertyChanged("DisplayRoutingSession");
                    this.OnPropertyChanged("SuggestRoutesWithSameRoutingSession");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected suggestion
        /// </summary>
        public SuggestRouteResult.Suggestion SelectedSuggestion
        {
            get
            {
                return _selectedSuggestion;
            }
            set
            {
                if (this.SelectedSuggestion != value)
                {
                    _selectedSuggestion = value;
                    OnPropertyChanged("SelectedSuggestion");
                }
            }
        }

        /// <summary>
        /// Gets the filtered routes to select from.
        /// <remarks>Used only when user has the ability to manually select routes</remarks>
        /// </summary>
        public List<Route> SelectedFilteredRoutes { get; set; }

        /// <summary>
        /// Gets the filtered routes to select from.
        /// <remarks>Used only when user has the ability to manually select routes</remarks>
        /// </summary>
        public ObservableCollection<Route> FilteredRoutes { get; set; }

        /// <summary>
        /// Gets the list of suggestions from the server for the specified input.
        /// </summary>
        public ObservableCollection<SuggestRouteResult.Suggestion> SuggestionResults { get; set; }

        /// <summary>
        /// Gets the insertion results suggested.
        /// </summary>
        public ObservableCollection<Stop> InsertionResults { get; set; }

        /// <summary>
        /// Gets or sets the flags for which rules to ignore
        /// </summary>
        public SuggestRouteParameters.SuggestIgnoreFlags IgnoreFlags { get; set; }

        /// <summary>
        /// Gets or sets the goal when evaluating insertion locations.
        /// </summary>
        public SuggestRouteParameters.SuggestRouteGoal SuggestionGoal { get; set; }

        /// <summary>
        /// Gets or sets the maximum routes to return.
        /// </summary>
        public int MaxReturnedSuggestions
        {
            get
            {
                return _maxReturnedSuggestions;
            }

            set
            {
                if (this.MaxReturnedSuggestions != value)
                {
                    _maxReturnedSuggestions = value;
                    this.OnPropertyChanged("MaxReturnedSuggestions", false, true);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to consider travel time for dispatch stops.
        /// </summary>
        public bool ConsiderTravelTimeForDispatchStops
        {
            get
            {
                return _considerTravelTimeForDispatchStops;
            }

            set
            {
                if (this.ConsiderTravelTimeForDispatchStops != value)
                {
                    _considerTravelTimeForDispatchStops = value;
                    this.OnPropertyChanged("ConsiderTravelTimeForDispatchStops");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum travel time considered before next stop.
        /// </summary>
        public TimeSpan MinimumTravelTimeConsideredBeforeNextStop
        {
            get
            {
                return _minimumTravelTimeConsideredBeforeNextStop;
            }

            set
            {
                if (this.MinimumTravelTimeConsideredBeforeNextStop != value)
                {
                    _minimumTravelTimeConsideredBeforeNextStop = value;
                    this.OnPropertyChanged("MinimumTravelTimeConsideredBeforeNextStop");
                }
            }
        }

        /// <summary>
        /// Gets or sets the no suggestions information string.
        /// </summary>
        /// <value>The no suggestions info string.</value>
        public string NoSuggestionsInfoString
        {
            get
            {
                return _noSuggestionsInformationString;
            }

            set
            {
                if (this.NoSuggestionsInfoString != value)
                {
                    _noSuggestionsInformationString = value;
                    this.OnPropertyChanged("NoSuggestionsInfoString");
                }
            }
        }

        /// <summary>
        /// Gets or sets the no filtered routes information string.
        /// </summary>
        /// <value>The no filtered routes info string.</value>
        public string NoFilteredRoutesInfoString
        {
            get
            {
                return _noFilteredRoutesInformationString;
            }

            set
            {
                if (this.NoFilteredRoutesInfoString != value)
                {
                    _noFilteredRoutesInformationString = value;
                    this.OnPropertyChanged("NoFilteredRoutesInfoString");
                }
            }
        }

        /// <summary>
        /// Gets a string that represents the Routing Session (for display only)
        /// </summary>
        /// <value>Formats display for Routing Session</value>
        public string RoutingSessionString
        {
            get
            {
                // The checks run in this order: same session for every item, then no session for
                // any item, then a generic caption when there is more than one item. A mix of set
                // and unset sessions on a single item falls through to an empty string.
                if (ItemForSuggestion == null)
                {
                    DisplayRoutingSession = false;
                    return string.Empty;
                }

                // Both ItemsHave* properties dereference ItemForSuggestion, UnassignedOrderGroups
                // and Stops. Both collections must be assigned once an item is set, even if one of
                // them is empty.
                if (ItemsHaveSameRoutingSession)
                {
                    DisplayRoutingSession = true;
                    return this.GetItemForSuggestionSession().ToString();
                }

                if (ItemsHaveNullRoutingSession)
                {
                    return RoutingSessionContext.Current.Session.ToString();
                }

                // ApplyToAllItemsRoutingSession
                if (this.UnassignedOrderGroups.Count > 1 || this.Stops.Count > 1)
                {
                    if (ItemForSuggestion.GetType() == typeof(UnassignedOrderGroup))
                    {
                        return ProjectResources.OrdersCurrentRoutingSessionCaption;
                    }

                    if (ItemForSuggestion.GetType() == typeof(ServiceableStop))
                    {
                        return ProjectResources.StopsCurrentRoutingSessionCaption;
                    }
                }

                // default empty string
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if routing session should be displayed.
        /// </summary>
        public bool DisplayRoutingSession
        {
            get
            {
                return ItemForSuggestion != null;
            }

            set
            {
                if (this.DisplayRoutingSession != value)
                {
                    _displayRoutingSession = value;
                    this.OnPropertyChanged("DisplayRoutingSession");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to suggest routes with same routing session.
        /// </summary>
        /// <remarks>Depends on Item and UserSession</remarks>
        public bool SuggestRoutesWithSameRoutingSession
        {
            get
            {
                // we DO NOT want to allow filtering by routingsession unless we for a specific stop/unassignorder group
                if (this.ItemForSuggestion == null)
                {
                    return false;
                }

                return _suggestRoutesWithSameRoutingSession;
            }

            set
            {
                // The comparison uses the getter. With no item selected, setting true always
                // counts as a change, so it resets the filtered routes and stores the value.
                if (SuggestRoutesWithSameRoutingSession != value)
                {
                    ResetFilteredRoutes();
                    _suggestRoutesWithSameRoutingSession = value;
                    this.OnPropertyChanged("SuggestRoutesWithSameRoutingSession");
                }
            }
        }

        #endregion

        #region Commands
        /// <summary>
        /// Gets the suggest route command
        /// </summary>
        public ICommand SuggestRouteCommand { get; private set; }

        /// <summary>
        /// Gets the accept suggestion command
        /// </summary>
        public ICommand AcceptSuggestionCommand { get; private set; }

        /// <summary>
        /// Gets auto insert command
        /// </summary>
        public ICommand AutoInsertCommand { get; private set; }

        /// <summary>
        /// Gets the command to fetch the filtered routes
        /// </summary>
        public ICommand FetchRoutesToFilter { get; private set; }

        /// <summary>
        /// Gets the ignore all rules command
        /// </summary>
        public ICommand IgnoreAllRulesCommand { get; private set; }

        /// <summary>
        /// Gets the ignore none rules command
        /// </summary>
        public ICommand IgnoreNoneRulesCommand { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the user asks for any activation of a result to happen.
        /// </summary>
        public event EventHandler ActivateResults;

        /// <summary>
        /// Occurs when the filtered routes are fetched
        /// </summary>
        public event EventHandler FilteredRoutesFetched;

        #endregion

        public bool EnableDispatchOptions
        {
            get
            {
                return _enableDispatchOptions;
            }

            private set
            {
                if (this.EnableDispatchOptions != value)
                {
                    _enableDispatchOptions = value;
                    this.OnPropertyChanged("EnableDispatchOptions");
                }
            }
        }

        /// <summary>
        /// Gets whether the mass order date checkbox shold be enabled
        /// </summary>
        public bool IsOrderDateCheckboxEnabled
        {
            get { 
                // Under rolling horizon routing, the order begin and end date flags are always
                // cleared (see IgnoreAllRulesExecute and RestoreViewSettings), so the checkbox is
                // disabled.
                return !UserPermissions.HasRollingHorizonRouting;
            }
        }

        /// <summary>
        /// true if all items share the routing session of ItemForSuggestion otherwise false
        /// </summary>
        public bool ItemsHaveSameRoutingSession
        {
            get 
            {
                // Requires ItemForSuggestion to be non-null. The item's session is compared by
                // Equals against every item of the matching collection, so a null session on the
                // item can never count as shared.
                DailyRoutingSession routingSession = this.GetItemForSuggestionSession();

                if (ItemForSuggestion.GetType() == typeof(UnassignedOrderGroup))
                {
                    return UnassignedOrderGroups.All(u => u.Session != null && u.Session.Equals(routingSession));
                }

                // A stop whose route is null, or whose route has no session, makes the whole
                // answer false.
                return ItemForSuggestion.GetType() == typeof(ServiceableStop)
                       && this.Stops.All(
                            s => s.Route != null && s.Route.RoutingSession != null && s.Route.RoutingSession.Equals(routingSession));
            }
        }

        /// <summary>
        /// true if none of the items has a routing session otherwise false
        /// </summary>
        public bool ItemsHaveNullRoutingSession
        {
            get
            {
                this.GetItemForSuggestionSession();

                // Only exact types count, because GetType is compared. Any other item type reports
                // false.
                if (ItemForSuggestion.GetType() == typeof(UnassignedOrderGroup))
                {
                    return UnassignedOrderGroups.All(u => u.Session == null);
                }

                if (ItemForSuggestion.GetType() == typeof(ServiceableStop))
                {
                    // A stop without a route does not count as having a null session, so one such
                    // stop makes this false.
                    return this.Stops.All(s => s.Route != null && s.Route.RoutingSession == null);
                }

                return false;
            }
        }

        /// <summary>
        /// Get whether skuRestictions are enabled somewhere in the system
        /// </summary>
        public bool EnableSKURestrictions
        {
            get
            {
                return Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext.Current.BusinessUnit.UseLineItems;
            }
        }

        /// <summary>
        /// Clears the suggestion results
        /// </summary>
        public void ClearSuggestionResults()
        {
            if (SuggestionResults != null)
            {
                SuggestionResults.Clear();
            }
        }

        public override ValidationResult Validate()
        {
            // The validator's message is wrapped in the options-tab format, so the user is pointed
            // to the tab that holds the maximum count.
            ValidationResult r = SuggestRouteParameters.MaximumRoutesToReturnValidator.Validate(MaxReturnedSuggestions, CultureInfo.CurrentUICulture);
            if (!r.IsValid)
            {
                string errorMessage = string.Format(ProjectResources.OptionsTabValidationErrorStringFormat, r.ErrorContent);
                return new ValidationResult(false, errorMessage);
            }
            return base.Validate();
        }

        #region Private Methods

        #region View Configuration

        /// <summary>
        /// Initializes the canned view configurations.
        /// </summary>
        private void InitializeCannedViewConfigurations()
        {
            // The order of registration is the order shown, and index 0 is the fallback in
            // RestoreViewSettings. PlanAll comes first whenever it is registered. Dispatch and
            // Finished are offered only with the dispatch permission.
            this.CannedViewConfigurations = new List<EntityViewConfiguration<QueryRoute>>();

            // Planning Route Types
            AddRouteTypeViewConfiguration(RouteType.PlanAll, CannedViewConfigurations);

            // Dispatch Route Types
            if (UserPermissions.HasDispatch)
            {
                AddRouteTypeViewConfiguration(RouteType.Dispatch, CannedViewConfigurations);
            }

            AddRouteTypeViewConfiguration(RouteType.InProgress, CannedViewConfigurations);

            if (UserPermissions.HasDispatch)
            {
                AddRouteTypeViewConfiguration(RouteType.Finished, CannedViewConfigurations);
            }

            AddRouteTypeViewConfiguration(RouteType.Completed, this.CannedViewConfigurations);
        }

        /// <summary>
        /// Add route type view configuration.
        /// </summary>
        /// <param name="type">Route type.</param>
        /// <param name="viewConfigurations">List to be modified.</param>
        private void AddRouteTypeViewConfiguration(RouteType type, List<EntityViewConfiguration<QueryRoute>> viewConfigurations)
        {
            // Configurations are looked up by the route type's GUID key. A type with no
            // registration is skipped rather than failing, so the list can be shorter than the
            // number of calls.
            EntityViewConfiguration<QueryRoute> viewConfiguration = _container.TryResolve<EntityViewConfiguration<QueryRoute>>(type.ToGuidKey().ToString());

            if (viewConfiguration != null)
            {
                viewConfigurations.Add(viewConfiguration);
            }
        }

        #endregion

        /// <summary>
        /// Initializes the commands.
        /// </summary>
        private void InitializeCommands()
        {
            this.SuggestRouteCommand = new DelegateCommandEx(SuggestExecute, CanSuggestExecute, _customLogger);
            this.AcceptSuggestionCommand = new DelegateCommandEx(AcceptSuggestionExecute, CanAcceptSuggestionExecute, _customLogger);
            this.AutoInsertCommand = new DelegateCommandEx(AutoInsertExecute, CanAutoInsertExecute, _customLogger);

            this.FetchRoutesToFilter = new DelegateCommandEx(FetchRoutesExecute, CanFetchRoutesExecute, _customLogger);

            this.IgnoreAllRulesCommand = new DelegateCommandEx(IgnoreAllRulesExecute, IgnoreAllRulesCanExecute, _customLogger);
            this.IgnoreNoneRulesCommand = new DelegateCommandEx(IgnoreNoneRulesExecute, IgnoreNoneRulesCanExecute, _customLogger);
        }

        private void IgnoreAllRulesExecute()
        {
            // The method starts from All and then removes individual bits with XOR. That works
            // only because each of those bits is already set in All; XOR on a bit that is not in
            // All would set it instead.
            this.IgnoreFlags = SuggestRouteParameters.SuggestIgnoreFlags.All;
            var currentPermissions = UserPermissions.Current.PurchasedFeaturesEx;

            // removes the applicable flags according to current user permission
            if (!currentPermissions.HasFlag(PurchasableFeaturesEx.RouteCapacityByWeight)) { IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreCapacityByWeight; }
            if (!currentPermissions.HasFlag(PurchasableFeaturesEx.RouteCapacityByVolume)) { IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreCapacityByVolume; }
            if (!currentPermissions.HasFlag(PurchasableFeaturesEx.RouteCapacityByItemCount)) { IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreCapacityByItemCount; }
            if (!currentPermissions.HasFlag(PurchasableFeaturesEx.RouteCrewPayrollRule)) { IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreRouteCrewPayroll; }
            // Without the stop-count feature, all six count- and limit-related flags are removed
            // together.
            if (!currentPermissions.HasFlag(PurchasableFeaturesEx.RouteRuleNumberOfStops))
            {
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreStopCount;
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreValueCount;
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreCapacityByStops;
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreDeliveryStopLimit;
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreValueLimit;
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnorePickupStopLimit;
            }
            if (!currentPermissions.HasFlag(PurchasableFeaturesEx.RouteRuleDailyHours))
            {
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreDistanceOrTimeDayLimit;
                IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreRouteEndTime;
            }

            // should not be available for bulk route suggest
            IgnoreFlags ^= SuggestRouteParameters.SuggestIgnoreFlags.IgnoreOrderDate;

            // Under rolling horizon routing, order begin and end dates are never ignored. The same
            // rule is applied in RestoreViewSettings.
            if (Fenrario.Apex.Client.Common.Core.Models.UserPermissions.HasRollingHorizonRouting)
            {
                this.IgnoreFlags &= ~SuggestRouteParameters.SuggestIgnoreFlags.OrderBeginDate;
                this.IgnoreFlags &= ~SuggestRouteParameters.SuggestIgnoreFlags.OrderEndDate;
            }

            this.OnPropertyChanged("IgnoreFlags");
        }

        private bool IgnoreAllRulesCanExecute()
        {
            return true;
        }

        private void IgnoreNoneRulesExecute()
        {
            this.IgnoreFlags = SuggestRouteParameters.SuggestIgnoreFlags.None;
            this.OnPropertyChanged("IgnoreFlags");
        }

        private bool IgnoreNoneRulesCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Executed when the user wishes to fetch the list of routes to allow manual filtering
        /// </summary>
        private void FetchRoutesExecute()
        {
            // The previous "no routes" message is cleared before any fetch, so a stale message
            // never sits next to a new list.
            if (!string.IsNullOrEmpty(this.NoFilteredRoutesInfoString))
            {
                this.NoFilteredRoutesInfoString = string.Empty;
            }

            // Routes are fetched only in manual selection mode; otherwise the command does
            // nothing. The worker cannot be cancelled, and its result comes back through
            // ProgressChanged rather than through the completed event.
            if (this.ManuallySelectRoutes)
            {
                var caption=string.Format(ProjectResources.RetrievingFilteredRoutesCaption, ActiveViewConfiguration.Name);
                _statusService.ChangeStatusForView(this, caption);
                _statusService.StartProgressForView(this, true, 0, 0, false, null);
                var routeRetrieverWorker = new ApplicationBackgroundWorker();
                routeRetrieverWorker.DoWork += this.RouteRetrieverWork;
                routeRetrieverWorker.WorkerSupportsCancellation = false;
                routeRetrieverWorker.WorkerReportsProgress = true;
                routeRetrieverWorker.ProgressChanged += this.RouteRetrieverProgressChanged;
                routeRetrieverWorker.RunWorkerCompleted += this.RouteRetrieverWorkCompleted;
                routeRetrieverWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Determines if it is possible to fetch routes
        /// </summary>
        /// <returns>True if possible, otherwise false</returns>
        private bool CanFetchRoutesExecute()
        {
            return true;
        }

        private void RouteRetrieverProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only the final report, with 100 percent, carries the route list. A null list changes
            // nothing. An empty list shows a message naming the active configuration, and
            // FilteredRoutes keeps its previous contents.
            if (e.ProgressPercentage == 100)
            {
                // Required for DevEx to work properly since it does not support STA Threads
                Thread.CurrentThread.CurrentCulture = _cultureInfo;
                Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

                var result = e.UserState as List<Route>;
                if (result != null)
                {
                    if (result.Count > 0)
                    {
                        // A new collection instance is created, so the property change has to be
                        // raised explicitly for bindings to pick it up.
                        FilteredRoutes = new ObservableCollection<Route>(result);

                        OnPropertyChanged("FilteredRoutes");
                        if (FilteredRoutesFetched != null)
                        {
                            FilteredRoutesFetched(this, new EventArgs());
                        }

                        HasFilteredRoutes = true;
                    }
                    else
                    {
                        NoFilteredRoutesInfoString = string.Format(ProjectResources.NoFilteredRoutesInformationCaption, ActiveViewConfiguration.Name);
                    }
                }
            }
        }

        private void RouteRetrieverWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Required for DevEx to work properly since it does not support STA Threads
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            // Errors are only logged. No message is shown to the user, and the status and progress
            // are cleared either way.
            if (e.Error != null)
            {
                _customLogger.LogError("Error retrieving routes for suggest route", e.Error);
            }

            _statusService.EndProgressForView(this);
            _statusService.ChangeStatusForView(this, string.Empty);
        }

        private void RouteRetrieverWork(object sender, DoWorkEventArgs e)
        {
            // Required for DevEx to work properly since it does not support STA Threads
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            var worker = sender as ApplicationBackgroundWorker;

            var sortingOrder = new List<SortingDetail>()
            {
                new SortingDetail()
                {
                    Property = "Identifier",
                    Direction = SortingDetail.OrderType.Ascending,
                }
            };

            // The filter is the active configuration's expressions, joined by AND with exclusions
            // for routes created by either suggest-route new-route method.
            var filter = new List<SimpleExpressionBase>();
            filter.AddRange(ActiveViewConfiguration.Expressions);

            filter.Add(new AndExpression()
            {
                Expressions = new SimpleExpressionBase[]
                       {
                            NotExpression.GetNotExpression<EqualToExpression>(RouteCreationMethodExtensions.GetEqualToExpression(RouteCreationMethod.SuggestRouteNewRouteServer)),
                            NotExpression.GetNotExpression<EqualToExpression>(RouteCreationMethodExtensions.GetEqualToExpression(RouteCreationMethod.SuggestRouteNewRoute)),
                       }
            });

            // With no session on the item, no session filter is added. With a session, the filter
            // matches either that exact session key or just the session mode, depending on
            // SuggestRoutesWithSameRoutingSession.
            var routingSession = this.GetItemForSuggestionSession();

            if (routingSession != null)
            {
                if (SuggestRoutesWithSameRoutingSession)
                {
                    filter.Add(new EqualToExpression()
                    {
                        PropertyName = "RoutingSession.EntityKey",
                        Value = routingSession.EntityKey,
                    });
                }
                else
                {
                    filter.Add(new EqualToExpression()
                    {
                        PropertyName = "RoutingSession.Mode",
                        Value = routingSession.Mode,
                    });
                }
            }

            // Only the first page is requested: at most 500 routes, ordered by identifier
            // ascending. Any further routes are never listed for manual selection.
            var options = new RetrievalOptions()
                              {
                                  ReturnTotalItems = true,
                                  ReturnTotalPages = true,
                                  PageIndex = 0,
                                  Paged = true,
                                  PageSize = 500,
                                  Type = typeof(Route).Name,
                                  Order = sortingOrder.ToArray(),
                                  Expression = new AndExpression()
                                  {
                                      Expressions = filter.ConvertToServerExpressionList().ToArray(),
                                  },
                              };

            options.PropertyInclusionMode = PropertyInclusionMode.Include;
            options.PropertyOptions = ManifestPropertyOptionsTool.RoutesWithAllProperties;

            using (new ApplicationWaitService())
            {
                List<Route> result = null;
                result = _routeDataService.Retrieve(options);

                // Maximum values are computed only for a non-empty list. A null or empty result is
                // still reported so the UI thread can react.
                if (result != null && result.Count > 0)
                {
                    Route.SetMaximumValues(result);
                }

                worker.ReportProgress(100, result);
            }
        }

        #region Settings
        /// <summary>
        /// Restore the view settings from the view settings object
        /// </summary>
        private void RestoreViewSettings()
        {
            // A saved key that no longer matches a canned configuration falls back to the first
            // entry. The list must hold at least one configuration, otherwise indexing 0 throws
            // ArgumentOutOfRangeException.
            EntityViewConfiguration<QueryRoute> viewConfiguration = CannedViewConfigurations.FirstOrDefault(c => c.Key == _viewSettings.ActiveViewConfigurationKey);
            this.ActiveViewConfiguration = viewConfiguration ?? CannedViewConfigurations[0];

            this.IgnoreFlags = this._viewSettings.IgnoreFlags;

            // The begin date flag pulls in the end date flag, so the two are always restored as a
            // pair.
            if (IgnoreFlags.HasFlag(SuggestRouteParameters.SuggestIgnoreFlagsOrderBeginDate))
            {
                IgnoreFlags |= SuggestRouteParameters.SuggestIgnoreFlagsOrderBeginDate | SuggestRouteParameters.SuggestIgnoreFlagsOrderEndDate;
            }

            if (Fenrario.Apex.Client.Common.Core.Models.UserPermissions.HasRollingHorizonRouting)
            {
                this.IgnoreFlags &= ~SuggestRouteParameters.SuggestIgnoreFlags.OrderBeginDate;
                this.IgnoreFlags &= ~SuggestRouteParameters.SuggestIgnoreFlags.OrderEndDate;
            }

            this.SuggestionGoal = this._viewSettings.SuggestionGoal;
            this.MaxReturnedSuggestions = this._viewSettings.MaxReturnedSuggestions;
            this.ConsiderTravelTimeForDispatchStops = this._viewSettings.ConsiderTravelTimeForDispatchStops;
            this.MinimumTravelTimeConsideredBeforeNextStop = this._viewSettings.MinimumTravelTimeConsideredBeforeNextStop;

            // Always starts as true, whatever was last used. This setting is not among the
            // persisted view settings.
            this.SuggestRoutesWithSameRoutingSession = true;
        }

        /// <summary>
        /// Update the view settings object from the view model.
        /// </summary>
        private void UpdateViewSettings()
        {
            if (this._viewSettings != null)
            {
                if (this.ActiveViewConfiguration != null)
                {
                    this._viewSettings.ActiveViewConfigurationKey = this.ActiveViewConfiguration.Key;
                }

                // The order begin and end date bits are stripped before saving, so those flags are
                // never carried into the next session.
                this._viewSettings.IgnoreFlags = this.IgnoreFlags & ~SuggestRouteParameters.SuggestIgnoreFlags.OrderBeginEndDate;
                this._viewSettings.MaxReturnedSuggestions = this.MaxReturnedSuggestions;
                this._viewSettings.SuggestionGoal = this.SuggestionGoal;
                this._viewSettings.MinimumTravelTimeConsideredBeforeNextStop = this.MinimumTravelTimeConsideredBeforeNextStop;
                this._viewSettings.ConsiderTravelTimeForDispatchStops = this.ConsiderTravelTimeForDispatchStops;
            }
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Handles the request property options event
        /// </summary>
        /// <param name="payload">The request property options pay load</param>
        private void HandleRequestPropertyOptions(RequestPropertyOptionsPayLoad<Route> payload)
        {
            // Every route key in the payload is asked to include its stops, which the update
            // handlers below read through ServiceableStops.
            foreach (long entityKey in payload.EntityKeys)
            {
                payload.AddPropertyOptions(entityKey, ManifestPropertyOptionsTool.RoutesWithStops);
            }
        }

        /// <summary>
        /// Handles the routes updated event
        /// </summary>
        /// <param name="routes">The routes payload</param>
        private void HandleRoutesUpdatedEvent(List<Route> routes)
        {
            // The first route update after an auto insert is taken as its result. The flag is
            // cleared here, so any later update is handled as a normal move.
            if (AutoInsert)
            {
                AutoInsertResults(routes);
                AutoInsert = false;
                return;
            }

            // Serviceable stops are checked first; order groups are handled only when the item is
            // not a stop. With no current item, the update is ignored.
            var stop = ItemForSuggestion as ServiceableStop;
            if (stop != null && routes != null && Stops != null)
            {
                UpdateStops(routes);
            }
            else
            {
                var unassignedOrderGroup = ItemForSuggestion as UnassignedOrderGroup;
                if (unassignedOrderGroup != null && routes != null && UnassignedOrderGroups != null)
                {
                    UpdateUnassignedOrderGroups(routes);
                }
            }
        }
        
        private void UpdateStops(List<Route> routes)
        {
            ServiceableStop stopItem = this.ItemForSuggestion as ServiceableStop;
            List<Route> filteredRoutes = null;
            // A single updated route is always used, even if it is the stop's original route. With
            // several routes, the original one is left out.
            if (routes.Count == 1)
            {
                filteredRoutes = routes;
            }
            else
            {
                // We do not want to try to re-add the ServiceableStop back to the route it was originally derived from since it is not there anymore
                filteredRoutes = routes.FindAll(c => c.EntityKey != stopItem.Route.EntityKey);
            }

            // we need the updated routes for the following reasons:
            // 1. remove any stops returned on any routes from the stop list
            // 2. maintain a copy of the stops in its current route/position as reference
            if (filteredRoutes.Count > 0)
            {
                // loop through all the routes
                foreach (var iRoute in filteredRoutes)
                {
                    foreach (var iStop in iRoute.ServiceableStops)
                    {
                        // Stops are matched by service location key. One matching stop per route
                        // is enough to remove the dialog item and stop scanning that route.
                        if (stopItem.ServiceLocation != null && stopItem.ServiceLocation.EntityKey == iStop.ServiceLocationEntityKey)
                        {
                            if (InsertionResults != null)
                            {
                                // A deep copy is stored so that later drag and drop on the live
                                // stop does not change the entry shown here.
                                InsertionResults.Add(iStop.DeepCopy()); // add a copy of stop in current route, otherwise the copy would get updated if drag n' drop occurs
                            }

                            Stops.Remove(stopItem);
                            break;
                        }
                    }

                    // Runs for every filtered route, including routes with no matching stop.
                    // InsertionResults must be non-null at this point.
                    RefreshInsertionResults(iRoute);
                }
            }

            if (!Stops.Any())
            {
                return;
            }

            // The first remaining stop's route decides which updated route is used to refresh the
            // list. Stops[0].Route must be non-null.
            var route = routes.Find(c => c.EntityKey == Stops[0].Route.EntityKey);

            // refresh the remaining stops added to the suggest dialog with new properties changed by server suggestion
            if (route != null)
            {
                // The dialog list is rebuilt in the route's stop order. Stops that are no longer
                // on that route are dropped.
                List<ServiceableStop> refreshedStops = RefreshStops(route, Stops.ToList());
                Stops.Clear();
                foreach (ServiceableStop refreshStop in refreshedStops)
                {
                    Stops.Add(refreshStop);
                }
            }
        }

        private void UpdateUnassignedOrderGroups(List<Route> routes)
        {
            UnassignedOrderGroup orderGroup = this.ItemForSuggestion as UnassignedOrderGroup;

            // verify we have order headers for this group
            if (!orderGroup.OrderHeaders.Any())
            {
                return;
            }

            // verify we have routes to parse
            if (routes == null || !routes.Any())
            {
                return;
            }

            // determine whether we drop or need more investigating
            bool needDrop = false;
            // The type of the first order header stands for the whole group.
            var orderType = orderGroup.OrderHeaders[0].Type; // orders in a group have similar order type
            foreach (var iRoute in routes)
            {
                // check the serviceable stops on the node
                foreach (var iServiceableStop in iRoute.ServiceableStops)
                {
                    // check all the order headers in the group
                    foreach (var iOrder in orderGroup.OrderHeaders)
                    {
                        // verify we have tasks, otherwise skip to the next order
                        if (iOrder.TaskHeaders.Any())
                        {
                            // compare the appropriate task to see if this group exists in the returned results
                            foreach (var iTask in iOrder.TaskHeaders)
                            {
                                // if they match, we place them into InsertionResults
                                if (iTask.LocationIdentifier == iServiceableStop.ServiceLocationIdentifier)
                                {
                                    if (InsertionResults != null)
                                    {
                                        InsertionResults.Add(iServiceableStop.DeepCopy());
                                    }

                                    // if they match it needs to dropped
                                    needDrop = true;

                                    // This break leaves only the task loop for the current order.
                                    // The other orders in the group are still compared against the
                                    // same stop.
                                    break;
                                }
                            }
                        }
                    }

                    // we only need to match one delivery match to see if we should drop; so break from looking for other deliveries if we found a match
                    if (orderType != OrderType.Pickup && needDrop)
                    {
                        // For non-pickup groups, one matching stop per route is enough. Pickup
                        // groups keep scanning every stop on the route, so each matching pickup
                        // stop is added to the results.
                        break;
                    }
                }

                // a match means we should drop from the group
                if (needDrop)
                {
                    // remove it from the master group list
                    this.UnassignedOrderGroups.Remove(orderGroup);
                }

                // Runs for every route, matched or not.
                RefreshInsertionResults(iRoute);
            }
        }

        /// <summary>
        /// Refresh the stops for the route specified.
        /// </summary>
        /// <param name="sourceRoute">The route to refresh.</param>
        /// <param name="stops">Current stops being displayed in the suggest route view.</param>
        private List<ServiceableStop> RefreshStops(Route sourceRoute, List<ServiceableStop> stops)
        {
            List<ServiceableStop> routeStops = new List<ServiceableStop>();
            foreach (var stop in sourceRoute.ServiceableStops)
            {
                // Stops are matched on the wrapped stop value's entity key. The result keeps the
                // route's order and returns the route's instances, not the ones passed in.
                var queryStop = stops.Find(c => c.ServiceableStopValue.EntityKey == stop.EntityKey);
                if (queryStop != null)
                {
                    routeStops.Add(stop);
                }
            }

            return routeStops;
        }

        private void RefreshInsertionResults(Route route)
        {
            // Entries are swapped by position. The snapshot is taken before any replacement, so
            // indexes in the snapshot match InsertionResults. Only stops found on this route are
            // replaced.
            var refreshStops = InsertionResults.ToList();
            foreach (var stop in route.ServiceableStops)
            {
                var refreshStop = refreshStops.Find(c => c.EntityKey == stop.EntityKey) as ServiceableStop;
                if (refreshStop != null)
                {
                    var index = refreshStops.IndexOf(refreshStop);
                    if (index > -1)
                    {
                        InsertionResults[index] = stop;
                    }
                }
            }
        }

        /// <summary>
        /// Depending on whether the user chose to auto insert an inbox stop or 
        /// unassigned order, populate insertion results from the returned auto insert result information
        /// </summary>
        /// <param name="routes">Auto inserted routes returned to the handler</param>
        private void AutoInsertResults(List<Route> routes)
        {
            var insertionResultStops = new List<Stop>();
            if (ItemForSuggestion is Stop)
            {
                foreach (var stopItem in this.Stops)
                {
                    foreach (var route in routes)
                    {
                        // Loop through all the route stops and retrieve the new stops
                        foreach (var stopResult in route.ServiceableStops)
                        {
                            if (stopItem.ServiceLocation != null && stopItem.ServiceLocation.EntityKey == stopResult.ServiceLocationEntityKey)
                            {
                                // Duplicates are detected by reference equality on the wrapped
                                // stop value. The same stop reached through two dialog items is
                                // therefore listed once.
                                var existingStop = insertionResultStops.Exists(c => c.ServiceableStopValue == stopResult);
                                if (!existingStop)
                                {
                                    // We want to include the stop
                                    insertionResultStops.Add(stopResult);
                                }
                            }
                        }
                    }
                }

                // The list is replaced rather than appended to, so results from an earlier
                // suggestion are dropped.
                this.InsertionResults = new ObservableCollection<Stop>(insertionResultStops);

                OnPropertyChanged("InsertionResults");

                // ToList takes a snapshot first, so Stops can be changed inside the loop. Any stop
                // whose service location now appears on a returned route counts as inserted.
                foreach (var insertedStop in this.Stops.Where(s => s.ServiceLocation != null && routes.Any(r => r.ServiceableStops.Any(x => x.ServiceLocationEntityKey == s.ServiceLocation.EntityKey))).ToList())
                {
                    this.Stops.Remove(insertedStop);
                }

                // Clearing the item when every stop has been inserted is what makes
                // FireActivateResults run at the end of this method.
                if (this.Stops.Count == 0)
                {
                    this.ItemForSuggestion = null;
                }
            }
            else if (ItemForSuggestion is UnassignedOrderGroup)
            {
                var orderGroupsToRemove = new List<UnassignedOrderGroup>();
                foreach (var orderGroup in this.UnassignedOrderGroups)
                {
                    foreach (var route in routes)
                    {
                        // Loop through all the route stops and retrieve the new stops
                        foreach (var stopResult in route.ServiceableStops)
                        {
                            // Groups are matched to stops by location identifier. A group matching
                            // several stops is added to the removal list more than once, and
                            // Remove on an already removed group has no effect.
                            if (orderGroup.LocationIdentifier == stopResult.ServiceLocationIdentifier)
                            {
                                var existingStop = insertionResultStops.Exists(c => c.ServiceableStopValue == stopResult);
                                if (!existingStop)
                                {
                                    // We want to include the stop
                                    insertionResultStops.Add(stopResult);
                                }

                                orderGroupsToRemove.Add(orderGroup);
                            }
                        }
                    }
                }

                this.InsertionResults = new ObservableCollection<Stop>(insertionResultStops);

                OnPropertyChanged("InsertionResults");

                foreach (var orderGroup in orderGroupsToRemove)
                {
                    this.UnassignedOrderGroups.Remove(orderGroup);
                }

                if (this.UnassignedOrderGroups.Count == 0)
                {
                    this.ItemForSuggestion = null;
                }
                else
                {
                    // When some groups remain, the message shows that they could not be placed.
                    this.NoSuggestionsInfoString = ProjectResources.NoSuggestionsInformationCaption;
                }

                // The event is published even when no group was removed.
                _eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Publish(orderGroupsToRemove);
            }

            // Only activate the results if we just finished calling the auto insert method
            if (ItemForSuggestion == null)
            {
                FireActivateResults();
            }
        }
        #endregion

        protected override bool CanClose(object o)
        {
            // The dialog cannot close while a suggest or auto insert worker is running.
            return !IsBusy;
        }

        protected override void FireRequestClose(object o)
        {
            // save settings
            if (IsValid)
            {
                UpdateViewSettings();
            }

            // Cleanup !
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(this.HandleRoutesUpdatedEvent);
            // After this, route updates raised elsewhere no longer reach the closed dialog.
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(this.HandleRequestPropertyOptions);
            
            base.FireRequestClose(o);
        }

        #region Suggest Route, Auto Insert

        /// <summary>
        /// Executes a suggest route request
        /// </summary>
        private void SuggestExecute()
        {
            // The previous message and results are cleared before the request, so they never mix
            // with the new outcome.
            if (!string.IsNullOrEmpty(this.NoSuggestionsInfoString))
            {
                this.NoSuggestionsInfoString = string.Empty;
            }

            this.ClearSuggestionResults();

            this.SuggestRoute(false);
        }

        /// <summary>
        /// Determines if it is possible to suggest a route
        /// </summary>
        /// <returns>True if possible, otherwise false</returns>
        private bool CanSuggestExecute()
        {
            if (ManuallySelectRoutes)
            {
                // In manual mode, at least one route must be selected in addition to the common
                // conditions.
                return ItemForSuggestion != null && ActiveViewConfiguration != null && !IsBusy && SelectedFilteredRoutes.Count > 0 && IsValid;
            }

            return ItemForSuggestion != null && ActiveViewConfiguration != null && !IsBusy && IsValid;
        }

        /// <summary>
        /// Starts a suggest route or auto insert request in the background
        /// </summary>
        /// <param name="autoInsert">True to auto insert the items, otherwise only suggestions are retrieved</param>
        private void SuggestRoute(bool autoInsert)
        {
            // Without an item, nothing starts and the busy state is not touched.
            if (this.ItemForSuggestion != null)
            {
                _statusService.ChangeStatusForView(this, ProjectResources.SuggestingRoutesOnServerCaption);
                _statusService.StartProgressForView(this, true, 0, 0, false, null);

                // IsBusy stays set until SuggestRouteWorkCompleted. It blocks the suggest, accept,
                // auto insert and close actions while the worker runs.
                this.IsBusy = true;

                this.ClearSuggestionResults();

                this.SelectedSuggestion = null;

                var suggestWorker = new ApplicationBackgroundWorker();
                suggestWorker.WorkerReportsProgress = true;

                if (autoInsert)
                {
                    suggestWorker.DoWork += this.AutoInsertWork;
                    suggestWorker.ProgressChanged += this.AutoInsertProgressChanged;
                }
                else
                {
                    suggestWorker.DoWork += this.SuggestRouteWork;
                    suggestWorker.ProgressChanged += this.SuggestRouteProgressChanged;
                }

                // Both modes share the completion handler. It clears the status and busy state and
                // decides whether to activate the results.
                suggestWorker.RunWorkerCompleted += this.SuggestRouteWorkCompleted;
                suggestWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Handles the suggest route progress changed event
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">The progress change event arguments</param>
        private void SuggestRouteProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 100)
            {
                var suggestionResults = e.UserState as List<SuggestRouteResult.Suggestion>;
                if (suggestionResults != null && suggestionResults.Count > 0)
                {
                    // Do not place errors in list of suggestion results
                    var suggestions = suggestionResults.Where(c => c.Placement != null).ToList();

                    this.SuggestionResults = new ObservableCollection<SuggestRouteResult.Suggestion>(suggestions);
                    this.OnPropertyChanged("SuggestionResults");

                    if (suggestions.Count > 0)
                    {
                        SelectedSuggestion = suggestions[0];
                    }
                }
            }
        }

        /// <summary>
        /// Handles the autoinsert progress changed event
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">The event arguments for the progress changed event</param>
        private void AutoInsertProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 100)
            {
                var suggestionResults = e.UserState as List<SuggestRouteResult.Suggestion>;

                if (suggestionResults != null && suggestionResults.Count > 0)
                {
                    if (InsertionResults == null)
                    {
                        InsertionResults = new ObservableCollection<Stop>();
                    }

                    var keys = new List<long>();
                    // For stops, the route they started on is refreshed as well, so their removal
                    // from it is picked up. Because of this, keys is never empty for stops, and
                    // the else branch below is reached only for order groups.
                    if (ItemForSuggestion is Stop)
                    {
                        // Retrieve the stop route
                        keys.Add(_stopRouteEntityKey);
                    }

                    foreach (var suggestion in suggestionResults)
                    {
                        // Each route key is collected once, even if several suggestions place
                        // items on the same route.
                        if (suggestion.Placement != null && suggestion.Placement.RouteInstance != null && !keys.Contains(suggestion.Placement.RouteInstance.EntityKey))
                        {
                            keys.Add(suggestion.Placement.RouteInstance.EntityKey);
                        }
                    }

                    if (keys.Count > 0)
                    {
                        _routeRefreshService.Refresh(keys);
                    }
                    else
                    {
                        // No refresh is requested in this case, so AutoInsert is cleared here to
                        // keep the next route update from being treated as an auto insert result.
                        this.AutoInsert = false;
                        this.NoSuggestionsInfoString = ProjectResources.NoSuggestionsInformationCaption;
                    }
                }
                else
                {
                    this.AutoInsert = false;
                    this.NoSuggestionsInfoString = ProjectResources.NoSuggestionsInformationCaption;
                }
            }
        }

        /// <summary>
        /// Performs the work for the autoinsert action
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">The original do work event arguments</param>
        private void AutoInsertWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as ApplicationBackgroundWorker;

            // Get suggest params
            SuggestRouteParameters parameters = GetSuggestParameters();
            // Parameters are built once and reused for every item, so all items share the same
            // rules, goal and route filter.
            parameters.AutoInsert = true;

            var suggestionResult = new List<SuggestRouteResult.Suggestion>();
            // Set on the worker thread before any request is sent. The route update that follows
            // is then routed to AutoInsertResults.
            AutoInsert = true;
            using (new ApplicationWaitService())
            {
                if (Stops != null && Stops.Count > 0)
                {
                    // All stops are taken to share the first stop's route. Only that route is
                    // reloaded between insertions.
                    _stopRouteEntityKey = Stops[0].Route.EntityKey;

                    // Retrieve stop with route
                    var expressions = new List<SimpleExpressionBase>();
                    expressions.Add(new EqualToExpression()
                    {
                        PropertyName = "EntityKey",
                        Value = _stopRouteEntityKey,
                    });

                    RetrievalOptions options = new RetrievalOptions()
                    {
                        ReturnTotalItems = true,
                        Type = typeof(Route).Name,
                        PropertyInclusionMode = PropertyInclusionMode.Exclude,
                        Expression = new AndExpression()
                        {
                            Expressions = expressions.ToArray(),
                        },
                    };

                    List<long> serviceLocationEntityKeys = new List<long>();
                    foreach (ServiceableStop stop in Stops)
                    {
                        serviceLocationEntityKeys.Add(stop.ServiceLocationEntityKey);
                    }

                    // Stops are inserted one at a time. After each insertion, the route is
                    // reloaded and the remaining stops are taken from it, so the next request uses
                    // current stop data. Stops no longer on that route are skipped because Find
                    // returns null.
                    List<ServiceableStop> stops = Stops.ToList();
                    foreach (long serviceLocationEntityKey in serviceLocationEntityKeys)
                    {
                        ServiceableStop stop = stops.Find(s => s.ServiceLocationEntityKey == serviceLocationEntityKey);
                        if (stop != null)
                        {
                            suggestionResult.AddRange(_suggestRouteService.SuggestRouteForServiceableStop(stop.ServiceableStopValue, parameters));

                            // Find the updated route data
                            var routeData = _routeDataService.Retrieve(options);
                            stops.Remove(stop);
                            // The reloaded route must exist; an empty result makes indexing 0
                            // throw, and the worker then reports the error through the completed
                            // event.
                            stops = RefreshStops(routeData[0], stops);
                        }
                    }
                }
                else if (UnassignedOrderGroups != null && UnassignedOrderGroups.Count > 0)
                {
                    // Order groups are submitted one after another, with no refresh in between.
                    foreach (UnassignedOrderGroup orderGroup in UnassignedOrderGroups)
                    {
                        suggestionResult.AddRange(_suggestRouteService.SuggestRouteForUnassignedOrderGroup(orderGroup, parameters));
                    }
                }

                worker.ReportProgress(100, suggestionResult);
            }
        }

        /// <summary>
        /// Handles the suggest route work completed event
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">The run worker completed event arguments</param>
        private void SuggestRouteWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _customLogger.LogError("Error retrieving suggest route", e.Error);
                // Cleared after an error, so a later route update is not mistaken for an auto
                // insert result.
                this.AutoInsert = false;
            }

            _statusService.EndProgressForView(this);
            _statusService.ChangeStatusForView(this, string.Empty);
            this.IsBusy = false;

            // The "no suggestions" message is set here only for a plain suggest. Auto insert sets
            // its own message in the progress and update handlers.
            if (!this.AutoInsert)
            {
                if (this.SuggestionResults == null || this.SuggestionResults.Count < 1)
                {
                    this.NoSuggestionsInfoString = ProjectResources.NoSuggestionsInformationCaption;
                }
            }

            // A null item means every item was placed. The remaining lists are cleared and the
            // results are activated.
            if (this.ItemForSuggestion == null)
            {
                if (this.Stops != null)
                {
                    this.Stops.Clear();
                }

                if (this.UnassignedOrderGroups != null)
                {
                    this.UnassignedOrderGroups.Clear();
                }

                this.FireActivateResults();
            }
        }

        /// <summary>
        /// The acutal work when performing a suggest route action
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">The do work event arguments</param>
        private void SuggestRouteWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as ApplicationBackgroundWorker;

            var suggestionResult = new List<SuggestRouteResult.Suggestion>();
            // Cleared so that a route update arriving during or after a plain suggest is handled
            // as a normal move.
            AutoInsert = false;

            using (new ApplicationWaitService())
            {
                SuggestRouteParameters parameters = GetSuggestParameters();
                // An item of any other type produces an empty list, and the "no suggestions"
                // message follows.
                if (ItemForSuggestion is ServiceableStop)
                {
                    suggestionResult = this._suggestRouteService.SuggestRouteForServiceableStop(ItemForSuggestion as ServiceableStop, parameters);
                }
                else if (ItemForSuggestion is UnassignedOrderGroup)
                {
                    var orderGroup = ItemForSuggestion as UnassignedOrderGroup;
                    suggestionResult = this._suggestRouteService.SuggestRouteForUnassignedOrderGroup(orderGroup, parameters);
                }

                // One route lookup is made per placed suggestion, so that start times are shown in
                // the route's origin time zone. Impact must be non-null whenever Placement is set.
                suggestionResult.ForEach(delegate(SuggestRouteResult.Suggestion suggestion)
                {
                    if (suggestion.Placement != null)
                    {
                        Route routeData = this._routeDataService.RetrieveEntityByKey(suggestion.Placement.RouteInstance.EntityKey);
                        if (routeData != null)
                        {
                            suggestion.Impact.StartTimeDisplayGroup = new DateTimeDisplayGroup(suggestion.Impact.StartTime, routeData.OriginTimeZone);
                            suggestion.Impact.PlannedStartTimeDisplayGroup = new DateTimeDisplayGroup(suggestion.Impact.PlannedStartTime, routeData.OriginTimeZone);
                        }
                    }
                });

                worker.ReportProgress(100, suggestionResult);
            }
        }

        /// <summary>
        /// Accepts the currently selected suggestion
        /// </summary>
        private void AcceptSuggestionExecute()
        {
            if (this.SelectedSuggestion != null)
            {
                if (this.ItemForSuggestion is ServiceableStop)
                {
                    var stopItem = this.ItemForSuggestion as ServiceableStop;

                    // The position is taken before the move. Afterwards, the item at that position
                    // is the next one in the list, or the last one if the list has become shorter
                    // than the index.
                    var index = Stops.IndexOf(stopItem);

                    var stops = new List<Stop>() { stopItem };
                    _routeManipulationService.MoveStops(stops, this.SelectedSuggestion.Placement);

                    this.ClearSuggestionResults();

                    if (Stops.Count > 0)
                    {
                        if (index < Stops.Count)
                        {
                            ItemForSuggestion = Stops[index];
                        }
                        else
                        {
                            ItemForSuggestion = Stops[Stops.Count - 1];
                        }
                    }
                    else
                    {
                        FireActivateResults();
                    }
                }
                else if (this.ItemForSuggestion is UnassignedOrderGroup)
                {
                    var orderItem = this.ItemForSuggestion as UnassignedOrderGroup;

                    var index = UnassignedOrderGroups.IndexOf(orderItem);

                    var orders = new List<UnassignedOrderGroup>() { orderItem };

                    // The target route is reloaded before the move. If it cannot be found, nothing
                    // is moved and the current suggestions stay on screen.
                    var refreshRoute = this._routeDataService.RetrieveEntityByKey(this.SelectedSuggestion.Placement.RouteInstance.EntityKey);

                    if (refreshRoute != null)
                    {
                        _routeManipulationService.MoveUnassignedOrderGroups(orders, refreshRoute, this.SelectedSuggestion.Placement, false);

                        this.ClearSuggestionResults();

                        if (UnassignedOrderGroups.Count > 0)
                        {
                            if (index < UnassignedOrderGroups.Count)
                            {
                                ItemForSuggestion = UnassignedOrderGroups[index];
                            }
                            else
                            {
                                ItemForSuggestion = UnassignedOrderGroups[UnassignedOrderGroups.Count - 1];
                            }
                        }
                        else
                        {
                            FireActivateResults();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determine if it is possible to accept a suggestion
        /// </summary>
        /// <returns>True if it is possible, otherwise false</returns>
        private bool CanAcceptSuggestionExecute()
        {
            return IsBusy == false && SelectedSuggestion != null;
        }

        /// <summary>
        /// Executes a autoinsert request
        /// </summary>
        private void AutoInsertExecute()
        {
            // Auto insert acts on every item in the dialog, not just the current one, so it asks
            // for confirmation first.
            if (this._userMessageService.AskQuestion(ProjectResources.DoYouWishToAutoInsertAllOfTheItemsMessage, string.Empty, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                if (!string.IsNullOrEmpty(this.NoSuggestionsInfoString))
                {
                    this.NoSuggestionsInfoString = string.Empty;
                }

                this.SuggestRoute(true);
            }
        }

        /// <summary>
        /// Determines if it is possible to autoinsert
        /// </summary>
        /// <returns>True if possible, otherwise false</returns>
        private bool CanAutoInsertExecute()
        {
            return IsBusy == false && ItemForSuggestion != null && ActiveViewConfiguration != null && IsValid;
        }
        #endregion

        /// <summary>
        /// Gets the suggest parameters.
        /// </summary>
        /// <returns>The suggest route parameters.</returns>
        private SuggestRouteParameters GetSuggestParameters()
        {
            var suggestParameters = new SuggestRouteParameters()
            {
                Goal = this.SuggestionGoal,
                IgnoreFlags = this.IgnoreFlags,
                MaxReturnedSuggestions = MaxReturnedSuggestions,
                SuggestRoutesWithSameRoutingSession = SuggestRoutesWithSameRoutingSession,
                DefaultRoutingSessionEntityKey = RoutingSessionContext.GetCurrentSessionKey()
            };

            // Explicit route keys are used only when manual selection is on and at least one route
            // is selected. Otherwise only the first server expression of the active configuration
            // is sent.
            if (!ManuallySelectRoutes || SelectedFilteredRoutes == null || SelectedFilteredRoutes.Count == 0)
            {
                suggestParameters.RouteExpression = this.ActiveViewConfiguration.Expressions.ConvertToServerExpressionList().FirstOrDefault();
            }
            else
            {
                var keys = new List<long>();
                foreach (var iRoute in SelectedFilteredRoutes)
                {
                    keys.Add(iRoute.EntityKey);
                }

                suggestParameters.RouteEntityKeys = keys.ToArray();
            }

            // Outside dispatch configurations, the travel time field is left at the parameters'
            // default and is not set to null.
            if (EnableDispatchOptions)
            {
                if (ConsiderTravelTimeForDispatchStops)
                {
                    suggestParameters.MinimumTravelTimeToConsiderBeforeNextStop = MinimumTravelTimeConsideredBeforeNextStop;
                }
                else
                {
                    suggestParameters.MinimumTravelTimeToConsiderBeforeNextStop = null;
                }
            }

            return suggestParameters;
        }

        /// <summary>
        /// Resets the filtered routes.
        /// </summary>
        private void ResetFilteredRoutes()
        {
            // HasFilteredRoutes is reset even when FilteredRoutes was never created.
            HasFilteredRoutes = false;

            if (!string.IsNullOrEmpty(NoFilteredRoutesInfoString))
            {
                NoFilteredRoutesInfoString = string.Empty;
            }

            if (FilteredRoutes != null)
            {
                FilteredRoutes.Clear();
            }
        }

        /// <summary>
        /// Fires the <see cref="ActivateResults"/> event.
        /// </summary>
        private void FireActivateResults()
        {
            if (this.ActivateResults != null)
            {
                this.ActivateResults(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Special handling to determine whether the option to consider travel time
        /// should be displayed
        /// </summary>
        /// <returns>True if condition is met, otherwise false</returns>
        private bool IsDispatchViewConfigurationSelected()
        {
            // The Dispatch, Finished and Completed configurations all count as dispatch views.
            // Planning and in-progress views do not enable the dispatch options. Each
            // configuration is matched by key, and one that is not registered is skipped.
            var dispatchView = _container.TryResolve<EntityViewConfiguration<QueryRoute>>(RouteType.Dispatch.ToGuidKey().ToString());
            if (dispatchView != null && dispatchView.Key == ActiveViewConfiguration.Key)
            {
                return true;
            }

            var dispatchFinishedView = _container.TryResolve<EntityViewConfiguration<QueryRoute>>(RouteType.Finished.ToGuidKey().ToString());
            if (dispatchFinishedView != null && dispatchFinishedView.Key == ActiveViewConfiguration.Key)
            {
                return true;
            }

            var dispatchCompletedView = _container.TryResolve<EntityViewConfiguration<QueryRoute>>(RouteType.Completed.ToGuidKey().ToString());
            if (dispatchCompletedView != null && dispatchCompletedView.Key == ActiveViewConfiguration.Key)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns DailyRoutingSession of current user using our SuggestRouteViewModel
        /// returns null if current user is routingSession is empty
        /// </summary>
        /// <returns>DailyRoutingSession if one exists, otherwise null</returns>
        private DailyRoutingSession GetItemForSuggestionSession()
        {
            // Requires ItemForSuggestion to be non-null. Only exact types are matched, so a
            // subclass of either type returns null, as does a stop without a route.
            if (this.ItemForSuggestion.GetType() == typeof(UnassignedOrderGroup))
            {
                return ((UnassignedOrderGroup)this.ItemForSuggestion).Session;
            }

            if (this.ItemForSuggestion.GetType() == typeof(ServiceableStop) && ((ServiceableStop)this.ItemForSuggestion).Route != null)
            {
                return (DailyRoutingSession)((ServiceableStop)this.ItemForSuggestion).Route.RoutingSession;
            }

            return null;
        }

        /// <summary>
        /// Gets the router expression which will be used to filter routes to suggest too when a user is in router mode.
        /// </summary>
        private AndExpression RouterExpression
        {
            get
            {
                var user = _container.Resolve<UserSession>();

                return new AndExpression()
                {
                    Expressions = new SimpleExpressionBase[]
                    {
                        RoutePhaseExtensions.GetEqualToExpression(RoutePhase.Planning),
                        RouteStatusExtensions.GetEqualToExpression(RouteStatus.Unlocked),
                        new EqualToExpression()
                        {
                            PropertyName = "Router.EntityKey",
                            Value = user.User.EntityKey,
                        },
                    },
                };
            }
        }

        /// <summary>
        /// Gets the dispatcher expression which will be used to filter routes to suggest too when a user is in dispatcher mode.
        /// </summary>
        private AndExpression DispatcherExpression
        {
            get
            {
                var user = _container.Resolve<UserSession>();

                return new AndExpression()
                {
                    Expressions = new SimpleExpressionBase[]
                    {
                        RoutePhaseExtensions.GetEqualToExpression(RoutePhase.Dispatch),
                        new EqualToExpression()
                        {
                            PropertyName = "Dispatcher.EntityKey",
                            Value = user.User.EntityKey,
                        },
                    },
                };
            }
        }
        #endregion

        #region Private Fields
        private DomainEntity _itemForSuggestion;
        private int _maxReturnedSuggestions;
        private long _stopRouteEntityKey;
        private SuggestRouteResult.Suggestion _selectedSuggestion;
        private bool _manuallySelectRoutes;
        private EntityViewConfiguration<QueryRoute> _activeViewConfiguration;
        private SuggestRouteViewSettings _viewSettings;
        private bool _considerTravelTimeForDispatchStops;
        private TimeSpan _minimumTravelTimeConsideredBeforeNextStop;
        private bool _enableDispatchOptions;
        private bool _suggestRoutesWithSameRoutingSession;
        private bool _displayRoutingSession;
        private readonly ISuggestRouteService _suggestRouteService;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        private readonly IApplicationStatusService _statusService;
        private readonly IUserMessageService _userMessageService;
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IEntityDataService<Route> _routeDataService;
        private readonly IEntityRefreshDataService<Route> _routeRefreshService;
        private string _noSuggestionsInformationString;
        private string _noFilteredRoutesInformationString;
        private CultureInfo _cultureInfo;
        private CultureInfo _uiCultureInfo;

        private bool AutoInsert { get; set; }

        private bool HasFilteredRoutes { get; set; }
        #endregion
    }
}
