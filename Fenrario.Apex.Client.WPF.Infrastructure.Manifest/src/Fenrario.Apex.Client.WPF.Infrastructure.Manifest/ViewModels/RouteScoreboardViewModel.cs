using DevExpress.Xpf.Grid.Printing;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using CoreResources = Fenrario.Apex.Client.Common.Core.Resources;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;
using DayOfWeekFlags = Fenrario.Base.Temporal.DayOfWeekFlags;
using BusinessWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;
using RouteScoreboardView = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.RouteScoreboardView;
using ScoreboardConfigurationView = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.ScoreboardConfigurationView;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Each item view model it creates receives this instance in its constructor. As
    /// ISynchronizedSelectionAware it registers with the selection manager of whichever DataStore
    /// is assigned, and unregisters when the store is replaced or cleared.
    /// </summary>
    public class RouteScoreboardViewModel : BaseViewModel, ISynchronizedSelectionAware
    {
        /// <summary>
        /// Chooses which statistic the Strategic update methods copy into each item's Value:
        /// totals, averages, minimums, maximums or variance. The Daily path does not read it.
        /// </summary>
        private RouteSummaryAggregationType _aggregationType;
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Business days offered by the day-of-week filter, rebuilt by InitializeDaysAndWeekFilters
        /// in Monday-to-Sunday order. The Daily business-day count loop in Calculate also uses it
        /// to skip dates that are not business days.
        /// </summary>
        private ObservableCollection<DayOfWeek> _daysOfTheWeekList = new ObservableCollection<DayOfWeek>();
        private bool _enableDayAndWeekFilters;
        /// <summary>
        /// Days the user has picked. Calculate keeps only routes starting on these days and
        /// produces per-day values for each of them. The property setter compares old and new lists
        /// as a set of day flags.
        /// </summary>
        private ObservableCollection<DayOfWeek> _selectedDaysOfTheWeekList = new ObservableCollection<DayOfWeek>();
        private bool _showDayOfWeekFilter;
        /// <summary>
        /// Display captions for the weeks filter, one per cycle week. SelectedWeeksList holds the
        /// chosen week numbers, starting at 1.
        /// </summary>
        private ObservableCollection<string> _weeksList = new ObservableCollection<string>();
        private ObservableCollection<int> _selectedWeeksList = new ObservableCollection<int>();
        private bool _showWeeksFilter;
        /// <summary>
        /// Dirty flag, set by every change handler and cleared at the start of Calculate. Calculate
        /// does no work while it is false.
        /// </summary>
        private bool _calculateRoutesNeeded;
        /// <summary>
        /// Routes from the latest selection, either selected directly or gathered from selected
        /// territories. Calculate uses them as the route source only when the configuration asks
        /// for selected routes only and this list is not empty.
        /// </summary>
        private List<Route> _selectedRoutes;
        /// <summary>
        /// Selection captured by the previous deferred recalculation. It lets the idle callback in
        /// SetSelectedItems skip work when both that earlier selection and the current one are
        /// empty.
        /// </summary>
        private List<Route> _priorSelectedRoutes;
        /// <summary>
        /// Toggled by ToggleAnnualizeTotalsCommand and passed to ManifestCalculator only on the
        /// Strategic paths of Calculate.
        /// </summary>
        private bool _annualizeTotals;
        /// <summary>
        /// When not null, this list replaces both the selection and the data store as the route
        /// source in Calculate.
        /// </summary>
        private ObservableCollectionEx<Route> _createdOrModifiedRoutes;
        /// <summary>
        /// Timer restarted after each calculation. Its tick stops it again and turns the items'
        /// percent display off, so it acts as a one-shot delay.
        /// </summary>
        private DispatcherTimer _percentDiffTimer;
        /// <summary>
        /// Every metric item in construction order. This order is the default display order, and
        /// this list is what configuration identifiers are matched against.
        /// </summary>
        private List<RouteScoreboardItemViewModel> _itemViewModels;
        /// <summary>
        /// Named references to the same items held in _itemViewModels, so the update methods can
        /// set each metric directly without a lookup.
        /// </summary>
        private RouteScoreboardItemViewModel _totalCost;
        private RouteScoreboardItemViewModel _costPerStop;
        private RouteScoreboardItemViewModel _numRoutes;
        private RouteScoreboardItemViewModel _numStops;
        private RouteScoreboardItemViewModel _numOrders;
        private RouteScoreboardItemViewModel _totalDeliverySize1;
        private RouteScoreboardItemViewModel _totalDeliverySize2;
        private RouteScoreboardItemViewModel _totalDeliverySize3;
        private RouteScoreboardItemViewModel _totalPickupSize1;
        private RouteScoreboardItemViewModel _totalPickupSize2;
        private RouteScoreboardItemViewModel _totalPickupSize3;
        private RouteScoreboardItemViewModel _totalRunTime;
        private RouteScoreboardItemViewModel _totalServiceTime;
        private RouteScoreboardItemViewModel _totalTravelTime;
        private RouteScoreboardItemViewModel _totalBreakTime;
        private RouteScoreboardItemViewModel _totalLayoverTime;
        private RouteScoreboardItemViewModel _totalWaitTime;
        private RouteScoreboardItemViewModel _totalDistance;
        private RouteScoreboardItemViewModel _totalMissedTimeWindows;
        private RouteScoreboardItemViewModel _totalMissedTimeWindowMinutes;
        private RouteScoreboardItemViewModel _totalCapacitySize1;
        private RouteScoreboardItemViewModel _totalCapacitySize2;
        private RouteScoreboardItemViewModel _totalCapacitySize3;
        /// <summary>
        /// Backing field for DataStore. It is only replaced through the property so that event
        /// subscriptions and the selection registration move with it.
        /// </summary>
        private IRouteDataStore _dataStore;
        /// <summary>
        /// Cleared while InitializeDaysAndWeekFilters rebuilds the filters. Any call to the
        /// SelectedDaysOfTheWeekList, SelectedWeeksList or AggregationType setters made during that
        /// window then does not start a recalculation.
        /// </summary>
        private bool _recalculateRoutesOnFilterChanged = true;

        /// <summary>
        /// Keys matched against ColumnAttributes.Identifier in Populate and
        /// ReconcileScoreboardConfiguration. Populate skips any configuration entry whose key no
        /// item carries, so changing one of these strings drops that column from any configuration
        /// that still holds the old key.
        /// </summary>
        private readonly string _totalCostIdentifier = "scoreboard_total_cost";
        private readonly string _costPerStopIdentifier = "scoreboard_cost_per_stop";
        private readonly string _numRoutesIdentifier = "scoreboard_num_routes";
        private readonly string _numStopsIdentifier = "scoreboard_num_stops";
        private readonly string _numOrdersIdentifier = "scoreboard_num_orders";
        private readonly string _totalDeliverySize1Identifier = "scoreboard_total_delivery_size1";
        private readonly string _totalDeliverySize2Identifier = "scoreboard_total_delivery_size2";
        private readonly string _totalDeliverySize3Identifier = "scoreboard_total_delivery_size3";
        private readonly string _totalPickupSize1Identifier = "scoreboard_total_pickup_size1";
        private readonly string _totalPickupSize2Identifier = "scoreboard_total_pickup_size2";
        private readonly string _totalPickupSize3Identifier = "scoreboard_total_pickup_size3";
        private readonly string _totalRunTimeIdentifier = "scoreboard_total_run_time";
        private readonly string _totalServiceTimeIdentifier = "scoreboard_total_service_time";
        private readonly string _totalTravelTimeIdentifier = "scoreboard_total_travel_time";
        private readonly string _totalBreakTimeIdentifier = "scoreboard_total_break_time";
        private readonly string _totalLayoverTimeIdentifier = "scoreboard_total_layover_time";
        private readonly string _totalWaitTimeIdentifier = "scoreboard_total_wait_time";
        private readonly string _totalDistanceIdentifier = "scoreboard_total_distance";
        private readonly string _totalMissedTimeWindowsIdentifier = "scoreboard_total_time_windows";
        private readonly string _totalMissedTimeWindowMinutesIdentifier = "scoreboard_total_time_windows_minutes";
        private readonly string _totalCapacitySize1Identifier = "scoreboard_total_capacity_size1";
        private readonly string _totalCapacitySize2Identifier = "scoreboard_total_capacity_size2";
        private readonly string _totalCapacitySize3Identifier = "scoreboard_total_capacity_size3";

        /// <summary>
        /// Needs the container to supply IEventAggregator and ManifestPersistableSettings, and
        /// later the configuration dialog's view model and view. The four route events subscribed
        /// here only mark the summary dirty; nothing is computed until Calculate runs.
        /// </summary>
        public RouteScoreboardViewModel(IUnityContainer container)
        {
            this._container = container;
            this._eventAggregator = _container.Resolve<IEventAggregator>();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(HandleRoutesChanged);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Subscribe(HandleRoutesChanged);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(HandleRoutesChanged);
            _eventAggregator.GetEvent<RoutesCreatedEvent>().Subscribe(HandleRoutesChanged);

            // ManifestViewSettings holds the persisted day-of-week filter and the business days
            // saved with it. InitializeDaysAndWeekFilters compares those business days before
            // restoring the filter.
            var manifestPersistableSettings = container.Resolve<ManifestPersistableSettings>();
            ManifestViewSettings = manifestPersistableSettings.ManifestViewSettings;

            _selectedRoutes = new List<Route>();
            _priorSelectedRoutes = new List<Route>();
            _calculateRoutesNeeded = true;

            // Starts empty here. Whatever header items are placed in it receive day labels,
            // aggregate captions and filter titles during Calculate, and statistic captions when
            // ScoreboardType changes.
            HeaderViewModels = new List<RouteScoreboardItemViewModel>();
            // Building the metric items reads SingleRegionContext.Current.BusinessUnit without a
            // null check, so a region context has to exist before this view model is constructed.
            InitializeItemViewModels();

            ConfigureScoreboardCommand = new DelegateCommandEx(ConfigureScoreboardExecute);
            ToggleSelectedRoutesOnlyCommand = new DelegateCommandEx(ToggleSelectedRoutesOnly);
            ToggleAnnualizeTotalsCommand = new DelegateCommandEx(ToggleAnnualizeTotals);

            // Created stopped; Calculate starts it after each computation.
            _percentDiffTimer = new DispatcherTimer { Interval = TimeSpan.FromMinutes(1) };
            _percentDiffTimer.Tick += _percentDiffTimer_Tick;

            // Sets the private backing property directly. The ScoreboardType setter's
            // notification, alias refresh and header caption update therefore do not run for this
            // initial value.
            _scoreboardType = RouteScoreboardType.Daily;

            // Both the field and this new collection are empty, so the setter's guard returns
            // without replacing the field or raising a notification.
            DaysOfTheWeekList = new ObservableCollection<DayOfWeek>();
            // Null previous sessions mark the next InitializeDaysAndWeekFilters call as the first
            // one. That is the only case in which the persisted day filter is restored or, for
            // Strategic, every business day is preselected.
            PrevDailySession = null;
            PrevStrategicSession = null;
        }

        /// <summary>
        /// Forwards a reset to each metric item. The scoreboard's own dirty flag, filters and
        /// configuration are left as they are.
        /// </summary>
        public void Reset()
        {
            _itemViewModels.ForEach(v =>
            {
                v.Reset();
            });
        }

        /// <summary>
        /// Asks each item to refresh its title. The size-based quantity titles are also rewritten
        /// by RefreshAliases whenever ScoreboardType is read or changed.
        /// </summary>
        public void RefreshTitles()
        {
            _itemViewModels.ForEach(v =>
            {
                v.RefreshTitle();
            });
        }

        /// <summary>
        /// Sets the dirty flag before calling Calculate, whose guard would otherwise skip the work.
        /// Clearing ShowPercentDiffOnValueChange marks the new values as caused by a selection
        /// rather than a route data change; HandleRoutesChanged is the only place that sets it to
        /// true.
        /// </summary>
        public void RecalculateSummaryOnSelectionChange()
        {
            _calculateRoutesNeeded = true;
            ShowPercentDiffOnValueChange = false;
            Calculate(null);
        }
        
        /// <summary>
        /// Same steps as the selection variant. Called by the day, week and aggregation setters
        /// when filter recalculation is not suspended.
        /// </summary>
        public void RecalculateSummaryOnFilterSelectionChange()
        {
            _calculateRoutesNeeded = true;
            ShowPercentDiffOnValueChange = false;
            Calculate(null);
        }

        /// <summary>
        /// Rebuilds both item lists from a configuration. A null configuration, or one with no
        /// displayed items, is not stored. In that case every item is displayed and a fresh default
        /// configuration replaces ScoreboardConfiguration, so any hidden list the passed
        /// configuration had is ignored.
        /// </summary>
        public void Populate(ScoreboardConfiguration configuration)
        {
            DisplayedItemViewModels.Clear();
            HiddenItemViewModels.Clear();

            if (configuration != null && configuration.ItemsToDisplay.Any())
            {
                this.ScoreboardConfiguration = configuration;

                // Displayed items follow the configuration's order, and identifiers that match no
                // item are skipped. Each matched attribute's title is overwritten with the item's
                // current title, so the configuration carries the titles the items show now.
                foreach (ColumnAttributes attribute in configuration.ItemsToDisplay)
                {
                    var scoreboardItemViewModel = _itemViewModels.Find(item => item.Identifier == attribute.Identifier);
                    if (scoreboardItemViewModel != null)
                    {
                        attribute.Title = scoreboardItemViewModel.Title;
                        DisplayedItemViewModels.Add(scoreboardItemViewModel);
                    }
                }

                // Hidden items are resolved the same way. Items named in neither list are neither
                // displayed nor hidden here; ReconcileScoreboardConfiguration appends them to the
                // hide list before the configuration dialog opens.
                foreach (ColumnAttributes attribute in configuration.ItemsToHide)
                {
                    var scoreboardItemViewModel = _itemViewModels.Find(item => item.Identifier == attribute.Identifier);
                    if (scoreboardItemViewModel != null)
                    {
                        attribute.Title = scoreboardItemViewModel.Title;
                        HiddenItemViewModels.Add(scoreboardItemViewModel);
                    }
                }
            }
            else
            {
                // Displays every item in construction order.
                DisplayedItemViewModels.AddRange(_itemViewModels, false);

                // Creates a configuration that lists every item as displayed, so the configuration
                // dialog has entries to edit.
                GenerateDefaultScoreboardConfiguration(_itemViewModels);
            }
        }

        /// <summary>
        /// Rebuilds the day-of-week and week filter options for the current ScoreboardType and
        /// session, and chooses the initial selection. At the end it reads the Daily or Strategic
        /// session context without null checks, so the matching context must be set. Recalculation
        /// from setters is suspended until the lists are rebuilt, and the method does not call
        /// Calculate itself.
        /// </summary>
        public void InitializeDaysAndWeekFilters()
        {
            _recalculateRoutesOnFilterChanged = false;

            // Options are cleared in place. The selected days are not cleared, so the restoring
            // branches below append to whatever selection is already present.
            DaysOfTheWeekList.Clear();
            WeeksList.Clear();

            // The day filter is shown for Strategic scoreboards. For Daily it is shown only when
            // filters are enabled and the routing session spans more than one time unit; for
            // example, a Daily session with NumberOfTimeUnits 1 hides it.
            ShowDayOfWeekFilter = ((ScoreboardType == RouteScoreboardType.Daily && EnableDayAndWeekFilters && RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null && ((RoutingSession)RoutingSessionContext.Current.Session).NumberOfTimeUnits > 1) ||
                ScoreboardType == RouteScoreboardType.Strategic);

            // Starts as all seven days and is replaced by the region's or routing session's
            // business week when the day filter is shown. It is later compared with the persisted
            // business days to decide whether the saved filter still applies.
            BusinessWeekFlags businessWeekValue = BusinessWeekFlags.Monday | BusinessWeekFlags.Tuesday | BusinessWeekFlags.Wednesday |
                BusinessWeekFlags.Thursday | BusinessWeekFlags.Friday | BusinessWeekFlags.Saturday | BusinessWeekFlags.Sunday;
            List<DayOfWeek> businessDaysList = new List<DayOfWeek>();

            if (ShowDayOfWeekFilter &&
                (RoutingSessionContext.Current != null || PlanningSessionContext.Current != null))
            {
                // Strategic scoreboards take the business week from the current region, Daily ones
                // from the routing session. Both are converted to the base flag type so their days
                // can be listed.
                if (this.ScoreboardType == RouteScoreboardType.Strategic)
                {
                    businessWeekValue = SingleRegionContext.Current.Region.BusinessWeek;
                    businessDaysList = businessWeekValue.ToBaseDayOfWeekFlags().GetDays().ToList();
                }
                else
                {
                    businessWeekValue = RoutingSessionContext.Current.Session.BusinessWeekValue;
                    businessDaysList = businessWeekValue.ToBaseDayOfWeekFlags().GetDays().ToList();
                }

                // Options are added in fixed Monday-to-Sunday order, whatever order GetDays
                // returns. For a business week of Monday, Wednesday and Friday the list becomes
                // Monday, Wednesday, Friday.
                if (businessDaysList.Contains(DayOfWeek.Monday))
                    DaysOfTheWeekList.Add(DayOfWeek.Monday);
                if (businessDaysList.Contains(DayOfWeek.Tuesday))
                    DaysOfTheWeekList.Add(DayOfWeek.Tuesday);
                if (businessDaysList.Contains(DayOfWeek.Wednesday))
                    DaysOfTheWeekList.Add(DayOfWeek.Wednesday);
                if (businessDaysList.Contains(DayOfWeek.Thursday))
                    DaysOfTheWeekList.Add(DayOfWeek.Thursday);
                if (businessDaysList.Contains(DayOfWeek.Friday))
                    DaysOfTheWeekList.Add(DayOfWeek.Friday);
                if (businessDaysList.Contains(DayOfWeek.Saturday))
                    DaysOfTheWeekList.Add(DayOfWeek.Saturday);
                if (businessDaysList.Contains(DayOfWeek.Sunday))
                    DaysOfTheWeekList.Add(DayOfWeek.Sunday);
            }

            // The weeks filter is shown only for Strategic sessions whose cycle has more than one
            // week. A null CycleWeeks hides it.
            if (this.ScoreboardType == RouteScoreboardType.Strategic &&
                PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null &&
                PlanningSessionContext.Current.Session.CycleWeeks != null)
            {
                ShowWeeksFilter = PlanningSessionContext.Current.Session.CycleWeeks > 1;
            }
            else
            {
                ShowWeeksFilter = false;
            }

            // Builds one caption per cycle week and selects every week. With CycleWeeks 4 this
            // gives four captions and a selection of 1, 2, 3 and 4. The collections are edited in
            // place, bypassing the setters, so no recalculation starts.
            if (this.ScoreboardType == RouteScoreboardType.Strategic  &&
                PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null)
            {
                if (PlanningSessionContext.Current.Session.CycleWeeks != null)
                {
                    for (int i = 1; i <= PlanningSessionContext.Current.Session.CycleWeeks; i++)
                    {
                        WeeksList.Add(string.Format(RouteScoreboardView.CycleWeekCaption, i));
                    }
                    SelectedWeeksList.Clear();
                    for (int i = 1; i <= PlanningSessionContext.Current.Session.CycleWeeks; i++)
                    {
                        SelectedWeeksList.Add(i);
                    }
                }
            }

            // Restores the persisted Daily day filter only on the first initialization, and only
            // when the business days saved with it equal the current ones. A saved selection is
            // therefore not applied to a session with a different business week. An empty or null
            // saved filter leaves the selection as it is.
            if (this.ScoreboardType == RouteScoreboardType.Daily && EnableDayAndWeekFilters && ShowDayOfWeekFilter &&
                this.PrevDailySession == null &&
                ManifestViewSettings.LastSessionBusinessDays == businessWeekValue)
            {
                if (ManifestViewSettings.ScoreboardDayOfWeekFilter != null && ManifestViewSettings.ScoreboardDayOfWeekFilter.Any())
                {
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Monday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Monday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Tuesday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Tuesday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Wednesday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Wednesday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Thursday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Thursday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Friday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Friday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Saturday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Saturday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Sunday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Sunday);
                }
            }
            else if (this.ScoreboardType == RouteScoreboardType.Strategic && EnableDayAndWeekFilters && ShowDayOfWeekFilter &&
                this.PrevStrategicSession == null)
            {
                if (ManifestViewSettings.LastSessionBusinessDays == businessWeekValue &&
                    ManifestViewSettings.ScoreboardDayOfWeekFilter != null &&
                    ManifestViewSettings.ScoreboardDayOfWeekFilter.Any())
                {
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Monday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Monday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Tuesday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Tuesday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Wednesday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Wednesday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Thursday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Thursday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Friday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Friday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Saturday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Saturday);
                    if (ManifestViewSettings.ScoreboardDayOfWeekFilter.Contains(DayOfWeek.Sunday))
                        SelectedDaysOfTheWeekList.Add(DayOfWeek.Sunday);
                }
                else
                {
                    // For example, with a region business week of Monday to Friday and no matching
                    // saved filter, all five days are appended to the selection.
                    SelectedDaysOfTheWeekList.AddRange(businessDaysList);
                }
            }

            // Remembering the session makes later calls skip the restore branches above.
            if (this.ScoreboardType == RouteScoreboardType.Daily)
            {
                this.PrevDailySession = RoutingSessionContext.Current.Session;
            }
            else if (this.ScoreboardType == RouteScoreboardType.Strategic)
            {
                this.PrevStrategicSession = PlanningSessionContext.Current.Session;
            }

            // The lists were edited in place rather than through their setters, so their
            // property-change notifications are raised explicitly here.
            OnPropertyChanged("DaysOfTheWeekList");
            OnPropertyChanged("SelectedDaysOfTheWeekList");
            OnPropertyChanged("WeeksList");
            OnPropertyChanged("SelectedWeeksList");

            // From here on the filter setters may trigger recalculation again.
            _recalculateRoutesOnFilterChanged = true;

            // Marks the next computed values as not coming from a route data change.
            ShowPercentDiffOnValueChange = false;
        }

        /// <summary>
        /// Persisted manifest view settings. InitializeDaysAndWeekFilters reads
        /// ScoreboardDayOfWeekFilter and LastSessionBusinessDays from it.
        /// </summary>
        public ManifestViewSettings ManifestViewSettings { get; set; }

        /// <summary>
        /// Set by each Daily run of InitializeDaysAndWeekFilters. While it is null, the next Daily
        /// run may restore the persisted day filter.
        /// </summary>
        public DailyRoutingSession PrevDailySession { get; set; }

        /// <summary>
        /// Strategic counterpart of PrevDailySession. While it is null, the next Strategic
        /// initialization restores the saved filter or selects every business day.
        /// </summary>
        public StrategicRoutingSession PrevStrategicSession { get; set; }

        /// <summary>
        /// The setter moves the data-tree and refresh subscriptions and the selection-manager
        /// registration from the old store to the new one before storing it. Assigning null only
        /// detaches, which OnDispose relies on. Calculate reads AllRoutes from this store when no
        /// other route source applies.
        /// </summary>
        public IRouteDataStore DataStore
        {
            get { return _dataStore; }
            set
            {
                HandleDataStoreChanged(_dataStore, value);
                _dataStore = value;
            }
        }

        /// <summary>
        /// Assigning this property recalculates immediately, even when the new value is null. A
        /// non-null list becomes the route source and takes precedence over the selection and the
        /// data store.
        /// </summary>
        public ObservableCollectionEx<Route> CreatedOrModifiedRoutes
        {
            get { return _createdOrModifiedRoutes; }
            set
            {
                _createdOrModifiedRoutes = value;
                HandleCreatedOrModifiedRoutesChanged(this, null);
            }
        }

        /// <summary>
        /// Passed on to the configuration dialog's view model when it opens.
        /// </summary>
        public bool HideSelectedRoutesOnlyOption { get; set;}

        /// <summary>
        /// Set by Populate or by the default generator. While it is null, the configure and
        /// selected-routes-only commands do nothing, and Calculate uses all data-store routes
        /// unless CreatedOrModifiedRoutes is set.
        /// </summary>
        public ScoreboardConfiguration ScoreboardConfiguration { get; private set; }

        /// <summary>
        /// Items shown as scoreboard columns, filled by Populate.
        /// </summary>
        public ObservableCollectionEx<RouteScoreboardItemViewModel> DisplayedItemViewModels { get; private set; }

        public ObservableCollectionEx<RouteScoreboardItemViewModel> HiddenItemViewModels { get; private set; }

        /// <summary>
        /// Header items receive per-day labels, aggregate captions and the filter title during
        /// Calculate. They receive minimum, maximum and average captions when ScoreboardType
        /// changes.
        /// </summary>
        public List<RouteScoreboardItemViewModel> HeaderViewModels { get; set; }

        public ICommand ConfigureScoreboardCommand { get; private set; }

        public ICommand ToggleSelectedRoutesOnlyCommand { get; private set; }

        public ICommand ToggleAnnualizeTotalsCommand { get; private set; }

        /// <summary>
        /// True only between a route event handled by HandleRoutesChanged and the next selection
        /// change, filter change, created-or-modified assignment or filter initialization, each of
        /// which resets it. A data-tree update recalculates without resetting it.
        /// </summary>
        public bool ShowPercentDiffOnValueChange { get; private set; }

        /// <summary>
        /// Exposes the dirty flag. Setting it true only schedules work for the next Calculate call
        /// and computes nothing by itself.
        /// </summary>
        public bool CalculateRoutesNeeded
        {
            get
            {
                return _calculateRoutesNeeded;
            }
            set
            {
                _calculateRoutesNeeded = value;
            }
        }

        /// <summary>
        /// The setter ignores an empty-for-empty replacement. Any other value replaces the
        /// collection and notifies, without recalculating.
        /// </summary>
        public ObservableCollection<DayOfWeek> DaysOfTheWeekList
        {
            get
            {
                return _daysOfTheWeekList;
            }
            set
            {
                if (_daysOfTheWeekList.Count == 0 && value.Count == 0) return;
                _daysOfTheWeekList = value;
                OnPropertyChanged("DaysOfTheWeekList");
            }
        }

        /// <summary>
        /// Returns the live collection. In-place edits made from outside bypass the setter's change
        /// check and recalculation.
        /// </summary>
        public ObservableCollection<DayOfWeek> SelectedDaysOfTheWeekList
        {
            get
            {
                return _selectedDaysOfTheWeekList;
            }
            // The setter compares old and new selections as day flags, so order and duplicates do
            // not count: replacing Monday, Friday with Friday, Monday is ignored. A null value is
            // ignored. A real change notifies and recalculates unless filter recalculation is
            // suspended.
            set
            {
                if (value == null) return;

                var currentDayOfWeekFlags = DayOfWeekFlags.None;
                _selectedDaysOfTheWeekList.ForEach(dw => currentDayOfWeekFlags |= dw.ToDayOfWeekFlags());
                var updatedDayOfWeekFlags = DayOfWeekFlags.None;
                value.ForEach(dw => updatedDayOfWeekFlags |= dw.ToDayOfWeekFlags());

                if (currentDayOfWeekFlags == updatedDayOfWeekFlags) return;

                _selectedDaysOfTheWeekList = value;
                OnPropertyChanged("SelectedDaysOfTheWeekList");
                if (_recalculateRoutesOnFilterChanged)
                {
                    RecalculateSummaryOnFilterSelectionChange();
                }
            }
        }

        /// <summary>
        /// Lists the selected days in Monday-to-Sunday order using the enum names, such as
        /// "Monday". With nothing selected it returns the generic filter caption instead.
        /// </summary>
        public List<string> SelectedDaysOfTheWeekTooltip
        {
            get
            {
                if (_selectedDaysOfTheWeekList.Count > 0)
                {
                    List<string> tooltipTexts = new List<string>();
                    if (_selectedDaysOfTheWeekList.Contains(DayOfWeek.Monday))
                        tooltipTexts.Add(DayOfWeek.Monday.ToString());
                    if (_selectedDaysOfTheWeekList.Contains(DayOfWeek.Tuesday))
                        tooltipTexts.Add(DayOfWeek.Tuesday.ToString());
                    if (_selectedDaysOfTheWeekList.Contains(DayOfWeek.Wednesday))
                        tooltipTexts.Add(DayOfWeek.Wednesday.ToString());
                    if (_selectedDaysOfTheWeekList.Contains(DayOfWeek.Thursday))
                        tooltipTexts.Add(DayOfWeek.Thursday.ToString());
                    if (_selectedDaysOfTheWeekList.Contains(DayOfWeek.Friday))
                        tooltipTexts.Add(DayOfWeek.Friday.ToString());
                    if (_selectedDaysOfTheWeekList.Contains(DayOfWeek.Saturday))
                        tooltipTexts.Add(DayOfWeek.Saturday.ToString());
                    if (_selectedDaysOfTheWeekList.Contains(DayOfWeek.Sunday))
                        tooltipTexts.Add(DayOfWeek.Sunday.ToString());
                    return tooltipTexts;
                }

                return new List<string>() { ProjectResources.DaysOfTheWeekFilterCaption };
            }
        }

        /// <summary>
        /// Same empty-for-empty guard as DaysOfTheWeekList; replacing the list does not
        /// recalculate.
        /// </summary>
        public ObservableCollection<string> WeeksList
        {
            get { return _weeksList; }
            set
            {
                if (_weeksList.Count == 0 && value.Count == 0) return;
                _weeksList = value;
                OnPropertyChanged("WeeksList");
            }
        }

        /// <summary>
        /// Selected cycle weeks, numbered from 1 to match TerritoryTimeUnitIndex plus one in
        /// Calculate.
        /// </summary>
        public ObservableCollection<int> SelectedWeeksList
        {
            get
            {
                return _selectedWeeksList;
            }
            // The setter compares membership of the numbers 0 to 23 only, so order and duplicates
            // are ignored: old 1, 2, 3 and new 3, 2, 1 count as equal and nothing happens. Week
            // numbers of 24 or more do not affect the comparison, and a null value throws when
            // Contains is called on it.
            set
            {
                bool areListsEqual = true;
                for (int i=0; i<24; i++)
                {
                    var set1Contains = _selectedWeeksList.Contains(i);
                    var set2Contains = value.Contains(i);
                    if (set1Contains != set2Contains)
                    {
                        areListsEqual = false;
                        break;
                    }
                }
                if (!areListsEqual)
                {
                    _selectedWeeksList = value;
                    OnPropertyChanged("SelectedWeeksList");
                    if (_recalculateRoutesOnFilterChanged)
                    {
                        RecalculateSummaryOnFilterSelectionChange();
                    }
                }
            }
        }

        /// <summary>
        /// Captions for the selected weeks in ascending order; a selection of 3 and 1 yields the
        /// captions for week 1, then week 3. With nothing selected it returns the generic weeks
        /// caption.
        /// </summary>
        public List<string> SelectedWeeksTooltip
        {
            get
            {
                if (_selectedWeeksList.Count > 0)
                {
                    var sortedWeeks = _selectedWeeksList.ToList();
                    sortedWeeks.Sort();
                    return sortedWeeks.Select(w => string.Format(RouteScoreboardView.CycleWeekCaption, w)).ToList();
                }

                return new List<string>() { ProjectResources.WeeksFilterCaption };
            }
        }

        /// <summary>
        /// Notifies only on a real change. InitializeDaysAndWeekFilters sets it from the scoreboard
        /// type and session.
        /// </summary>
        public bool ShowDayOfWeekFilter
        {
            get { return _showDayOfWeekFilter; }
            set
            {
                if (_showDayOfWeekFilter != value)
                {
                    _showDayOfWeekFilter = value;
                    OnPropertyChanged("ShowDayOfWeekFilter");
                }
            }
        }

        /// <summary>
        /// Set by InitializeDaysAndWeekFilters; it is true only for Strategic sessions with more
        /// than one cycle week.
        /// </summary>
        public bool ShowWeeksFilter
        {
            get { return _showWeeksFilter; }
            set
            {
                if (_showWeeksFilter != value)
                {
                    _showWeeksFilter = value;
                    OnPropertyChanged("ShowWeeksFilter");
                }
            }
        }

        /// <summary>
        /// Read by InitializeDaysAndWeekFilters. For Strategic scoreboards it gates only the
        /// initial selection, since the Strategic day filter is shown regardless. Changing it
        /// neither rebuilds the filters nor recalculates by itself.
        /// </summary>
        public bool EnableDayAndWeekFilters
        {
            get { return _enableDayAndWeekFilters; }
            set
            {
                if (_enableDayAndWeekFilters != value)
                {
                    _enableDayAndWeekFilters = value;
                    OnPropertyChanged("EnableDayAndWeekFilters");
                }
            }
        }

        /// <summary>
        /// Builds the header title from the filters. For Strategic, more than one week uses the
        /// multi-week caption with the count and aggregation type, exactly one uses the single-week
        /// caption with that week's number, and none gives an empty string. Otherwise the day
        /// caption is used when any day is selected. For example, weeks 2 and 4 with Averages
        /// format the multi-week caption with 2 and Averages.
        /// </summary>
        public string GetHeaderViewModelFilterTitle()
        {
            var headerTitle = string.Empty;
            if (this.ScoreboardType == RouteScoreboardType.Strategic)
            {
                if (SelectedWeeksList.Count > 1)
                    headerTitle = string.Format(RouteScoreboardView.MultiWeekTotalsCaption, SelectedWeeksList.Count, AggregationType);
                else if (SelectedWeeksList.Count == 1)
                    headerTitle = string.Format(RouteScoreboardView.SingleWeekTotalsCaption, SelectedWeeksList[0], AggregationType);
            }
            else if (SelectedDaysOfTheWeekList.Any())
            {
                headerTitle = CreateDayOfWeekFilterCaption();
            }
            return headerTitle;
        }

        /// <summary>
        /// Changing the aggregation recalculates unless filter recalculation is suspended. Setting
        /// the same value does nothing.
        /// </summary>
        public RouteSummaryAggregationType AggregationType
        {
            get
            {
                return _aggregationType;
            }
            set
            {
                if (value != _aggregationType)
                {
                    _aggregationType = value;

                    OnPropertyChanged("AggregationType");

                    if (_recalculateRoutesOnFilterChanged)
                    {
                        RecalculateSummaryOnFilterSelectionChange();
                    }
                }
            }
        }

        /// <summary>
        /// Every read of this property re-applies the size aliases to the nine quantity titles, as
        /// a side effect of the getter.
        /// </summary>
        public RouteScoreboardType ScoreboardType
        {
            get
            {
                RefreshAliases();

                return _scoreboardType;
            }
            // A real change notifies, re-applies the aliases and resets the header statistic
            // captions. Strategic headers get none, Daily headers get the minimum, maximum and
            // average captions. The setter neither rebuilds the filters nor recalculates.
            set
            {
                if (value != _scoreboardType)
                {
                    _scoreboardType = value;
                    OnPropertyChanged("ScoreboardType");

                    RefreshAliases();

                    this.HeaderViewModels.ForEach(hvm =>
                    {
                        if (_scoreboardType == RouteScoreboardType.Strategic)
                        {
                            hvm.Minimum = null;
                            hvm.Maximum = null;
                            hvm.Average = null;
                        }
                        else
                        {
                            hvm.Minimum = ProjectResources.MinimumCaption;
                            hvm.Maximum = ProjectResources.MaximumCaption;
                            hvm.Average = ProjectResources.AverageCaption;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Clearing DataStore first removes the local event subscriptions and the selection-manager
        /// registration through the property setter. Then the timer and the four global route
        /// subscriptions are released before the base disposal.
        /// </summary>
        protected override void OnDispose()
        {
            this.DataStore = null;

            _percentDiffTimer.Stop();
            _percentDiffTimer = null;

            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(HandleRoutesChanged);
                _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Unsubscribe(HandleRoutesChanged);
                _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(HandleRoutesChanged);
                _eventAggregator.GetEvent<RoutesCreatedEvent>().Unsubscribe(HandleRoutesChanged);
            }

            base.OnDispose();
        }

        /// <summary>
        /// Strategic scoreboards use the strategic size aliases, others use the regular ones. Each
        /// size's alias feeds its delivery, capacity and pickup titles.
        /// </summary>
        private void RefreshAliases()
        {
            var size1 = string.Empty;
            var size2 = string.Empty;
            var size3 = string.Empty;

            if (_scoreboardType == RouteScoreboardType.Strategic)
            {
                size1 = BusinessUnitAliasTool.StrategicSize1Alias;
                size2 = BusinessUnitAliasTool.StrategicSize2Alias;
                size3 = BusinessUnitAliasTool.StrategicSize3Alias;
            }
            else
            {
                size1 = BusinessUnitAliasTool.Size1;
                size2 = BusinessUnitAliasTool.Size2;
                size3 = BusinessUnitAliasTool.Size3;
            }

            _totalDeliverySize1.Title = string.Format(ProjectResources.DeliveryQuantityFormat, size1);
            _totalCapacitySize1.Title = string.Format(ProjectResources.CapacitySizeFormat, size1);
            _totalPickupSize1.Title = string.Format(ProjectResources.PickupQuantityFormat, size1);
            _totalDeliverySize2.Title = string.Format(ProjectResources.DeliveryQuantityFormat, size2);
            _totalCapacitySize2.Title = string.Format(ProjectResources.CapacitySizeFormat, size2);
            _totalPickupSize2.Title = string.Format(ProjectResources.PickupQuantityFormat, size2);
            _totalDeliverySize3.Title = string.Format(ProjectResources.DeliveryQuantityFormat, size3);
            _totalCapacitySize3.Title = string.Format(ProjectResources.CapacitySizeFormat, size3);
            _totalPickupSize3.Title = string.Format(ProjectResources.PickupQuantityFormat, size3);
        }

        /// <summary>
        /// Lists every given item as displayed, with its current identifier and title; nothing is
        /// hidden. A null list leaves ScoreboardConfiguration unchanged.
        /// </summary>
        private void GenerateDefaultScoreboardConfiguration(List<RouteScoreboardItemViewModel> itemViewModels)
        {
            if (itemViewModels != null)
            {
                ScoreboardConfiguration = new ScoreboardConfiguration();

                foreach (RouteScoreboardItemViewModel scoreboardItemViewModel in itemViewModels)
                {
                    ColumnAttributes attribute = CreateColumnAttributeItem(scoreboardItemViewModel);

                    ScoreboardConfiguration.ItemsToDisplay.Add(attribute);
                }
            }
        }

        /// <summary>
        /// Creates the twenty-three metric items, each with its identifier and title. The order of
        /// the Add calls is the default column order. The delivery, pickup and capacity items also
        /// take the business unit's quantity precision.
        /// </summary>
        private void InitializeItemViewModels()
        {
            DisplayedItemViewModels = new ObservableCollectionEx<RouteScoreboardItemViewModel>();
            HiddenItemViewModels = new ObservableCollectionEx<RouteScoreboardItemViewModel>();

            _itemViewModels = new List<RouteScoreboardItemViewModel>();

            _totalCost = new RouteScoreboardItemViewModel(this)
                             {
                                 Identifier = _totalCostIdentifier,
                                 Title = ProjectResources.TotalCostTitle,
                             };
            _itemViewModels.Add(_totalCost);

            _costPerStop = new RouteScoreboardItemViewModel(this)
                               {
                                   Identifier = _costPerStopIdentifier,
                                   Title = ProjectResources.CostPerStop,
                               };
            _itemViewModels.Add(_costPerStop);

            _numRoutes = new RouteScoreboardItemViewModel(this)
                             {
                                 Identifier = _numRoutesIdentifier,
                                 Title = ProjectResources.RoutesTitle,
                             };
            _itemViewModels.Add(_numRoutes);

            _numStops = new RouteScoreboardItemViewModel(this)
                            {
                                Identifier = _numStopsIdentifier,
                                Title = ProjectResources.StopsTitle,
                            };
            _itemViewModels.Add(_numStops);

            _numOrders = new RouteScoreboardItemViewModel(this)
                             {
                                 Identifier = _numOrdersIdentifier,
                                 Title = ProjectResources.OrdersTitle,
                             };
            _itemViewModels.Add(_numOrders);

            // Size titles start with the regular aliases; RefreshAliases replaces them when the
            // scoreboard is Strategic.
            _totalDeliverySize1 = new RouteScoreboardItemViewModel(this)
                                       {
                                           Identifier = _totalDeliverySize1Identifier,
                                           Title = string.Format(ProjectResources.DeliveryQuantityFormat,
                                                                 BusinessUnitAliasTool.Size1),
                                           Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                       };
            _itemViewModels.Add(_totalDeliverySize1);

            _totalDeliverySize2 = new RouteScoreboardItemViewModel(this)
                                       {
                                           Identifier = _totalDeliverySize2Identifier,
                                           Title = string.Format(ProjectResources.DeliveryQuantityFormat,
                                                                 BusinessUnitAliasTool.Size2),
                                           Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                       };
            _itemViewModels.Add(_totalDeliverySize2);

            _totalDeliverySize3 = new RouteScoreboardItemViewModel(this)
                                       {
                                           Identifier = _totalDeliverySize3Identifier,
                                           Title = string.Format(ProjectResources.DeliveryQuantityFormat,
                                                                 BusinessUnitAliasTool.Size3),
                                           Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                       };
            _itemViewModels.Add(_totalDeliverySize3);

            _totalPickupSize1 = new RouteScoreboardItemViewModel(this)
                                     {
                                         Identifier = _totalPickupSize1Identifier,
                                         Title = string.Format(ProjectResources.PickupQuantityFormat,
                                                               BusinessUnitAliasTool.Size1),
                                         Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                     };
            _itemViewModels.Add(_totalPickupSize1);

            _totalPickupSize2 = new RouteScoreboardItemViewModel(this)
                                     {
                                         Identifier = _totalPickupSize2Identifier,
                                         Title = string.Format(ProjectResources.PickupQuantityFormat,
                                                               BusinessUnitAliasTool.Size2),
                                         Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                     };
            _itemViewModels.Add(_totalPickupSize2);

            _totalPickupSize3 = new RouteScoreboardItemViewModel(this)
                                     {
                                         Identifier = _totalPickupSize3Identifier,
                                         Title = string.Format(ProjectResources.PickupQuantityFormat,
                                                               BusinessUnitAliasTool.Size3),
                                         Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                     };
            _itemViewModels.Add(_totalPickupSize3);

            // Time and count items set no Precision here, so they keep the item type's default.
            _totalRunTime = new RouteScoreboardItemViewModel(this)
                                {
                                    Identifier = _totalRunTimeIdentifier,
                                    Title = ProjectResources.TotalRuntimeTitle,
                                };
            _itemViewModels.Add(_totalRunTime);

            _totalServiceTime = new RouteScoreboardItemViewModel(this)
                                    {
                                        Identifier = _totalServiceTimeIdentifier,
                                        Title = ProjectResources.ServiceTimeTitle,
                                    };
            _itemViewModels.Add(_totalServiceTime);

            _totalTravelTime = new RouteScoreboardItemViewModel(this)
                                   {
                                       Identifier = _totalTravelTimeIdentifier,
                                       Title = ProjectResources.TravelTimeTitle,
                                   };
            _itemViewModels.Add(_totalTravelTime);

            _totalBreakTime = new RouteScoreboardItemViewModel(this)
                                  {
                                      Identifier = _totalBreakTimeIdentifier,
                                      Title = ProjectResources.BreakTimeTitle,
                                  };
            _itemViewModels.Add(_totalBreakTime);

            _totalLayoverTime = new RouteScoreboardItemViewModel(this)
                                    {
                                        Identifier = _totalLayoverTimeIdentifier,
                                        Title = ProjectResources.LayoverTimeTitle,
                                    };
            _itemViewModels.Add(_totalLayoverTime);

            _totalWaitTime = new RouteScoreboardItemViewModel(this)
                                 {
                                     Identifier = _totalWaitTimeIdentifier,
                                     Title = ProjectResources.WaitTimeTitle,
                                 };
            _itemViewModels.Add(_totalWaitTime);

            // Distance unit precedence: the user's own measurement options, then the business
            // unit's, then the region's current defaults.
            var measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
            var userSettings = ServiceLocator.Current.GetInstance<UserSession>().User.Settings;
            if (userSettings.MeasurementOptions != null)
            {
                measurementOptions = userSettings.MeasurementOptions;
            }
            else if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
                measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }

            // The distance title embeds the chosen unit's localized name. It is fixed at
            // construction and is not rewritten by RefreshAliases.
            _totalDistance = new RouteScoreboardItemViewModel(this)
                                 {
                                     Identifier = _totalDistanceIdentifier,
                                     Title =
                                         string.Format(
                                             ProjectResources.DistanceTitleFormat,
                                             measurementOptions.DistanceUnit.ToLocalizedString()),
                                 };
            _itemViewModels.Add(_totalDistance);

            _totalMissedTimeWindows = new RouteScoreboardItemViewModel(this)
                                          {
                                              Identifier = _totalMissedTimeWindowsIdentifier,
                                              Title = ProjectResources.MissedTimeWindowsTitle,
                                          };
            _itemViewModels.Add(_totalMissedTimeWindows);

            _totalMissedTimeWindowMinutes = new RouteScoreboardItemViewModel(this)
                                                {
                                                    Identifier = _totalMissedTimeWindowMinutesIdentifier,
                                                    Title = ProjectResources.MissedTimeWindowMinutesTitle,
                                                };
            _itemViewModels.Add(_totalMissedTimeWindowMinutes);

            _totalCapacitySize1 = new RouteScoreboardItemViewModel(this)
                                      {
                                          Identifier =
                                              _totalCapacitySize1Identifier,
                                          Title = string.Format(
                                              ProjectResources.CapacitySizeFormat,
                                              BusinessUnitAliasTool.Size1),
                                          Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                      };
            _itemViewModels.Add(_totalCapacitySize1);

            _totalCapacitySize2 = new RouteScoreboardItemViewModel(this)
                                      {
                                          Identifier =
                                              _totalCapacitySize2Identifier,
                                          Title = string.Format(
                                              ProjectResources.CapacitySizeFormat,
                                              BusinessUnitAliasTool.Size2),
                                          Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                      };
            _itemViewModels.Add(_totalCapacitySize2);

            _totalCapacitySize3 = new RouteScoreboardItemViewModel(this)
                                      {
                                          Identifier =
                                              _totalCapacitySize3Identifier,
                                          Title = string.Format(
                                              ProjectResources.CapacitySizeFormat,
                                              BusinessUnitAliasTool.Size3),
                                          Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                                      };
            _itemViewModels.Add(_totalCapacitySize3);
        }

        /// <summary>
        /// Runs one minute after the latest calculation and stops itself, so percent indicators
        /// stay visible for that minute. It then hides them on every item and publishes
        /// ScoreboardContentChangedEvent again.
        /// </summary>
        private void _percentDiffTimer_Tick(object sender, EventArgs e)
        {
            _percentDiffTimer.Stop();

            _itemViewModels.ForEach(v =>
            {
                v.ShowPercent = false;
            });

            _eventAggregator.GetEvent<ScoreboardContentChangedEvent>().Publish(null);
        }

        /// <summary>
        /// Moves the data-tree and refresh subscriptions and the selection-manager registration
        /// from one store to the other. Either store may be null.
        /// </summary>
        private void HandleDataStoreChanged(IRouteDataStore oldValue, IRouteDataStore newValue)
        {
            if (oldValue != null)
            {
                oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(HandleDataTreeUpdated);
                // A manifest refresh on the store is handled like a route event, so it only marks
                // the summary dirty.
                oldValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(HandleRoutesChanged);

                oldValue.SelectionManager.Unregister(this);
            }

            if (newValue != null)
            {
                newValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(HandleDataTreeUpdated);
                newValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Subscribe(HandleRoutesChanged);

                newValue.SelectionManager.Register(this);
            }
        }

        /// <summary>
        /// Only sets the dirty flag and the percent-difference flag. The recalculation waits for
        /// the next trigger; a data-tree update keeps the percent flag set, while the selection,
        /// filter and created-or-modified triggers clear it first.
        /// </summary>
        private void HandleRoutesChanged(object o)
        {
            ShowPercentDiffOnValueChange = true;
            _calculateRoutesNeeded = true;
        }

        /// <summary>
        /// Reached from the CreatedOrModifiedRoutes setter. It forces a recalculation whose values
        /// are not marked as driven by a route change.
        /// </summary>
        private void HandleCreatedOrModifiedRoutesChanged(object o, NotifyCollectionChangedEventArgs args)
        {
            ShowPercentDiffOnValueChange = false;
            _calculateRoutesNeeded = true;

            this.Calculate(o);
        }

        /// <summary>
        /// Every data-tree notification except one carrying a TerritoryDataStore forces a
        /// recalculation. It leaves ShowPercentDiffOnValueChange as it was.
        /// </summary>
        private void HandleDataTreeUpdated(object o)
        {
            // For now, we're just going to be saying "we need a revalidate" when we recieve any notification.
            if (o is TerritoryDataStore) return;
            _calculateRoutesNeeded = true;

            this.Calculate(null);
        }

        /// <summary>
        /// Does nothing unless the dirty flag is set. It clears the flag first, so a nested call
        /// during the computation is a no-op. The argument is not read.
        /// </summary>
        private void Calculate(object o)
        {
            if (_calculateRoutesNeeded)
            {
                _calculateRoutesNeeded = false;

                List<Route> routes;

                // Route source precedence: a non-null CreatedOrModifiedRoutes list comes first.
                // Next come all data-store routes when there is no configuration,
                // selected-routes-only is off, or nothing is selected; otherwise the current
                // selection is used. For example, selected-routes-only with an empty selection
                // still shows all routes. The data-store branch needs a non-null DataStore.
                if (this.CreatedOrModifiedRoutes != null)
                {
                    routes = this.CreatedOrModifiedRoutes.ToList();
                }
                else if (ScoreboardConfiguration == null || ScoreboardConfiguration.SelectedRoutesOnly == false ||
                    _selectedRoutes.Count == 0)
                {
                    routes = this.DataStore.AllRoutes.ToList();
                }
                else
                {
                    // Uses the shared selection list itself, not a copy. The filters below produce
                    // new lists rather than editing it.
                    routes = _selectedRoutes;
                }

                ManifestCalculation calc = null;
                bool daysOfWeekFilterSelected = false;

                // Apply week filter if needed
                if (ScoreboardType == RouteScoreboardType.Strategic &&
                    PlanningSessionContext.Current.Session != null &&
                    PlanningSessionContext.Current.Session.CycleWeeks != null  &&
                    SelectedWeeksList.Count < PlanningSessionContext.Current.Session.CycleWeeks)
                {
                    // Week numbers start at 1 while TerritoryTimeUnitIndex starts at 0, so index 0
                    // matches week 1, and routes without an index are dropped. The filter runs
                    // only when fewer weeks are selected than the cycle has; with every week
                    // selected, routes without an index are kept as well.
                    // PlanningSessionContext.Current is dereferenced without a null check on this
                    // path.
                    routes = routes.Where(r => r.TerritoryTimeUnitIndex != null && SelectedWeeksList.Contains(r.TerritoryTimeUnitIndex.Value + 1)).ToList();
                }

                // Apply day filter if needed
                if (SelectedDaysOfTheWeekList.Count > 0)
                {
                    // The day filter applies under the same session conditions that show it,
                    // except that EnableDayAndWeekFilters is not checked. When it does not apply,
                    // the unfiltered calculation below is used even if days are selected.
                    if ((this.ScoreboardType == RouteScoreboardType.Daily &&
                        RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null && ((RoutingSession)RoutingSessionContext.Current.Session).NumberOfTimeUnits > 1) ||
                        this.ScoreboardType == RouteScoreboardType.Strategic)
                    {
                        // Routes are kept by the weekday of DisplayedRegionStartTime. For Daily
                        // scoreboards this flag also turns on the route-count statistics in
                        // UpdateDailyRouteWeeklyValues.
                        daysOfWeekFilterSelected = true;

                        // need to filter routes to include only days of week that are selected
                        routes = routes.Where(r => SelectedDaysOfTheWeekList.Contains(r.DisplayedRegionStartTime.DayOfWeek)).ToList();

                        if (this.ScoreboardType == RouteScoreboardType.Strategic)
                        {
                            // The Strategic business-day count is selected days times selected
                            // weeks; three days over two weeks gives 6.
                            var businessDayCount = SelectedDaysOfTheWeekList.Count * SelectedWeeksList.Count;
                            calc = ManifestCalculator.Calculate(routes, SelectedDaysOfTheWeekList.ToList(), businessDayCount, _annualizeTotals);
                        }
                        else
                        {
                            // Counts the selected business days within the session. It walks
                            // NumberOfTimeUnits business days from StartDate, skipping dates whose
                            // weekday is not in DaysOfTheWeekList, and counts those whose weekday
                            // is selected. For example, a Monday start, 10 units, a
                            // Monday-to-Friday week and Monday plus Wednesday selected walk two
                            // working weeks and count 4. With an empty DaysOfTheWeekList no dates
                            // are skipped.
                            var businessDayCount = 0;
                            var date = Convert.ToDateTime(RoutingSessionContext.Current.Session.StartDate);
                            var i = 0;
                            while (i < RoutingSessionContext.Current.Session.NumberOfTimeUnits)
                            {
                                while (DaysOfTheWeekList.Count > 0 && !DaysOfTheWeekList.Contains(date.DayOfWeek))
                                {
                                    date = date.AddDays(1);
                                }
                                if (SelectedDaysOfTheWeekList.Contains(date.DayOfWeek))
                                {
                                    businessDayCount++;
                                }
                                date = date.AddDays(1);
                                i++;
                            }
                            calc = ManifestCalculator.Calculate(routes, SelectedDaysOfTheWeekList.ToList(), businessDayCount);
                        }
                    }
                }

                // With no applicable day filter, totals cover every route left after the week
                // filter.
                if (!daysOfWeekFilterSelected)
                {
                    calc = ManifestCalculator.Calculate(routes);
                }

                // Daily writes totals plus minimum, maximum and average for each item. Strategic
                // writes one statistic per item, chosen by AggregationType.
                if (ScoreboardType == RouteScoreboardType.Daily)
                {
                    UpdateDailyRouteWeeklyValues(calc, daysOfWeekFilterSelected);
                }
                else
                {
                    UpdateStrategicRouteWeeklyValues(calc);
                }

                // Per-day values are cleared before refilling, so days no longer selected do not
                // keep old figures.
                this._itemViewModels.ForEach(ivm => ivm.ResetDayOfWeekValues());
                this.HeaderViewModels.ForEach(hvm => hvm.ResetDayOfWeekValues());

                // Per-day breakdown, run under the same conditions as the day filter. The routes
                // here are already limited to the selected days, and each selected day is
                // recalculated on its own routes.
                if ((this.ScoreboardType == RouteScoreboardType.Daily &&
                    RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null && ((RoutingSession)RoutingSessionContext.Current.Session).NumberOfTimeUnits > 1) ||
                    this.ScoreboardType == RouteScoreboardType.Strategic)
                {
                    this.SelectedDaysOfTheWeekList.ToList().ForEach((dow) =>
                    {
                        var routesForDay = routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == dow).ToList();
                        // The index from ToMondayBasedIndex addresses both the items' and the
                        // headers' DayOfWeekValues, and the headers store the day itself as the
                        // label at that index.
                        var dowIndex = dow.ToMondayBasedIndex();

                        this.HeaderViewModels.ForEach(hvm => hvm.DayOfWeekValues[dowIndex] = dow);

                        if (this.ScoreboardType == RouteScoreboardType.Daily)
                        {
                            // Daily per-day values are plain totals for that day's routes.
                            calc = ManifestCalculator.Calculate(routesForDay);
                            UpdateDailyRouteSingleDayValues(dowIndex, calc);
                        }
                        else
                        {
                            // The Strategic per-day calculation passes the single day, the number
                            // of selected weeks as its business-day count, the annualize flag and
                            // the aggregation type.
                            calc = ManifestCalculator.Calculate(routesForDay, new List<DayOfWeek> { dow },
                                SelectedWeeksList.Count, _annualizeTotals, AggregationType);
                            UpdateStrategicRouteSingleDayValues(dowIndex, calc);
                        }
                    });
                    // Header titles are refreshed from the current filters after the per-day pass.
                    this.HeaderViewModels.ForEach(hvm => hvm.Title = GetHeaderViewModelFilterTitle());
                }
                
                // Stopping before starting restarts the one-minute countdown, so the percent
                // display lasts a full minute after the most recent calculation rather than the
                // first.
                _percentDiffTimer.Stop();
                _percentDiffTimer.Start();

                // Notifies subscribers that the scoreboard values were recomputed.
                _eventAggregator.GetEvent<ScoreboardContentChangedEvent>().Publish(null);
            }
        }

        /// <summary>
        /// Copies the calculation into each item's Value, Minimum, Maximum and Average. Cost per
        /// stop gets no Average here, so it keeps whatever it held before. Route-count statistics
        /// are filled only when the day filter applied, and are set to null otherwise.
        /// </summary>
        private void UpdateDailyRouteWeeklyValues(ManifestCalculation calc, bool calculateRouteMinMaxAvg)
        {
            _totalCost.Value = calc.TotalCost;
            _totalCost.Minimum = calc.MinCost;
            _totalCost.Maximum = calc.MaxCost;
            _totalCost.Average = calc.AverageCost;

            _costPerStop.Value = calc.CostPerStop;
            _costPerStop.Minimum = calc.MinCostPerStop;
            _costPerStop.Maximum = calc.MaxCostPerStop;

            _numRoutes.Value = calc.NumRoutes;
            if (calculateRouteMinMaxAvg)
            {
                _numRoutes.Minimum = calc.MinNumRoutes;
                _numRoutes.Maximum = calc.MaxNumRoutes;
                _numRoutes.Average = calc.AvgNumRoutes;
            }
            else
            {
                _numRoutes.Minimum = null;
                _numRoutes.Maximum = null;
                _numRoutes.Average = null;
            }

            _numStops.Value = calc.NumStops;
            _numStops.Minimum = calc.MinNumStops;
            _numStops.Maximum = calc.MaxNumStops;
            _numStops.Average = calc.AverageNumStops;

            _numOrders.Value = calc.NumOrders;
            _numOrders.Minimum = calc.MinNumOrders;
            _numOrders.Maximum = calc.MaxNumOrders;
            _numOrders.Average = calc.AverageNumOrders;

            _totalDeliverySize1.Value = calc.TotalDeliverySize1;
            _totalDeliverySize1.Minimum = calc.MinDeliverySize1;
            _totalDeliverySize1.Maximum = calc.MaxDeliverySize1;
            _totalDeliverySize1.Average = calc.AverageDeliverySize1;

            _totalDeliverySize2.Value = calc.TotalDeliverySize2;
            _totalDeliverySize2.Minimum = calc.MinDeliverySize2;
            _totalDeliverySize2.Maximum = calc.MaxDeliverySize2;
            _totalDeliverySize2.Average = calc.AverageDeliverySize2;

            _totalDeliverySize3.Value = calc.TotalDeliverySize3;
            _totalDeliverySize3.Minimum = calc.MinDeliverySize3;
            _totalDeliverySize3.Maximum = calc.MaxDeliverySize3;
            _totalDeliverySize3.Average = calc.AverageDeliverySize3;

            _totalPickupSize1.Value = calc.TotalPickupSize1;
            _totalPickupSize1.Minimum = calc.MinPickupSize1;
            _totalPickupSize1.Maximum = calc.MaxPickupSize1;
            _totalPickupSize1.Average = calc.AveragePickupSize1;

            _totalPickupSize2.Value = calc.TotalPickupSize2;
            _totalPickupSize2.Minimum = calc.MinPickupSize2;
            _totalPickupSize2.Maximum = calc.MaxPickupSize2;
            _totalPickupSize2.Average = calc.AveragePickupSize2;

            _totalPickupSize3.Value = calc.TotalPickupSize3;
            _totalPickupSize3.Minimum = calc.MinPickupSize3;
            _totalPickupSize3.Maximum = calc.MaxPickupSize3;
            _totalPickupSize3.Average = calc.AveragePickupSize3;

            _totalRunTime.Value = calc.TotalRunTime;
            _totalRunTime.Minimum = calc.MinRunTime;
            _totalRunTime.Maximum = calc.MaxRunTime;
            _totalRunTime.Average = calc.AverageRunTime;

            _totalServiceTime.Value = calc.TotalServiceTime;
            _totalServiceTime.Minimum = calc.MinServiceTime;
            _totalServiceTime.Maximum = calc.MaxServiceTime;
            _totalServiceTime.Average = calc.AverageServiceTime;

            _totalTravelTime.Value = calc.TotalTravelTime;
            _totalTravelTime.Minimum = calc.MinTravelTime;
            _totalTravelTime.Maximum = calc.MaxTravelTime;
            _totalTravelTime.Average = calc.AverageTravelTime;

            _totalBreakTime.Value = calc.TotalBreakTime;
            _totalBreakTime.Minimum = calc.MinBreakTime;
            _totalBreakTime.Maximum = calc.MaxBreakTime;
            _totalBreakTime.Average = calc.AverageBreakTime;

            _totalLayoverTime.Value = calc.TotalLayoverTime;
            _totalLayoverTime.Minimum = calc.MinLayoverTime;
            _totalLayoverTime.Maximum = calc.MaxLayoverTime;
            _totalLayoverTime.Average = calc.AverageLayoverTime;

            _totalWaitTime.Value = calc.TotalWaitTime;
            _totalWaitTime.Minimum = calc.MinWaitTime;
            _totalWaitTime.Maximum = calc.MaxWaitTime;
            _totalWaitTime.Average = calc.AverageWaitTime;

            _totalDistance.Value = calc.TotalDistance;
            _totalDistance.Minimum = calc.MinDistance;
            _totalDistance.Maximum = calc.MaxDistance;
            _totalDistance.Average = calc.AverageDistance;

            _totalMissedTimeWindows.Value = calc.TotalMissedTimeWindows;
            _totalMissedTimeWindows.Minimum = calc.MinMissedTimeWindows;
            _totalMissedTimeWindows.Maximum = calc.MaxMissedTimeWindows;
            _totalMissedTimeWindows.Average = calc.AverageMissedTimeWindows;

            _totalMissedTimeWindowMinutes.Value = calc.TotalMissedTimeWindowTime;
            _totalMissedTimeWindowMinutes.Minimum = calc.MinMissedTimeWindowTime;
            _totalMissedTimeWindowMinutes.Maximum = calc.MaxMissedTimeWindowTime;
            _totalMissedTimeWindowMinutes.Average = calc.AverageMissedTimeWindowTime;

            _totalCapacitySize1.Value = calc.TotalCapacitySize1;
            _totalCapacitySize1.Minimum = calc.MinCapacitySize1;
            _totalCapacitySize1.Maximum = calc.MaxCapacitySize1;
            _totalCapacitySize1.Average = calc.AverageCapacitySize1;

            _totalCapacitySize2.Value = calc.TotalCapacitySize2;
            _totalCapacitySize2.Minimum = calc.MinCapacitySize2;
            _totalCapacitySize2.Maximum = calc.MaxCapacitySize2;
            _totalCapacitySize2.Average = calc.AverageCapacitySize2;

            _totalCapacitySize3.Value = calc.TotalCapacitySize3;
            _totalCapacitySize3.Minimum = calc.MinCapacitySize3;
            _totalCapacitySize3.Maximum = calc.MaxCapacitySize3;
            _totalCapacitySize3.Average = calc.AverageCapacitySize3;
        }

        /// <summary>
        /// Strategic scoreboards show one statistic per item in Value, chosen by AggregationType;
        /// Minimum, Maximum and Average are not touched. Header items get a caption naming the
        /// statistic, prefixed with the day count when more than one day is selected. For example,
        /// with three days and Totals, the day-totals caption is formatted with 3 and the total
        /// caption.
        /// </summary>
        private void UpdateStrategicRouteWeeklyValues(ManifestCalculation calc)
        {
            if (AggregationType == RouteSummaryAggregationType.Totals)
            {
                _totalCost.Value = calc.TotalCost;
                _costPerStop.Value = calc.CostPerStop;
                _numRoutes.Value = calc.NumRoutes;
                _numStops.Value = calc.NumStops;
                _numOrders.Value = calc.NumOrders;
                _totalDeliverySize1.Value = calc.TotalDeliverySize1;
                _totalDeliverySize2.Value = calc.TotalDeliverySize2;
                _totalDeliverySize3.Value = calc.TotalDeliverySize3;
                _totalPickupSize1.Value = calc.TotalPickupSize1;
                _totalPickupSize2.Value = calc.TotalPickupSize2;
                _totalPickupSize3.Value = calc.TotalPickupSize3;
                _totalRunTime.Value = calc.TotalRunTime;
                _totalServiceTime.Value = calc.TotalServiceTime;
                _totalTravelTime.Value = calc.TotalTravelTime;
                _totalBreakTime.Value = calc.TotalBreakTime;
                _totalLayoverTime.Value = calc.TotalLayoverTime;
                _totalWaitTime.Value = calc.TotalWaitTime;
                _totalDistance.Value = calc.TotalDistance;
                _totalMissedTimeWindows.Value = calc.TotalMissedTimeWindows;
                _totalMissedTimeWindowMinutes.Value = calc.TotalMissedTimeWindowTime;
                _totalCapacitySize1.Value = calc.TotalCapacitySize1;
                _totalCapacitySize2.Value = calc.TotalCapacitySize2;
                _totalCapacitySize3.Value = calc.TotalCapacitySize3;

                string weeklyAggregateCaption = SelectedDaysOfTheWeekList.Count <= 1 ? ProjectResources.TotalCaption :
                    string.Format(RouteScoreboardView.DayTotalsCaption, SelectedDaysOfTheWeekList.Count, ProjectResources.TotalCaption);
                this.HeaderViewModels.ForEach(hvm => hvm.Value = weeklyAggregateCaption);
            }
            else if (AggregationType == RouteSummaryAggregationType.Averages)
            {
                // The averages branch writes no cost-per-stop value, so that item keeps the value
                // from the previous calculation.
                _totalCost.Value = calc.AverageCost;
                _numRoutes.Value = calc.AvgNumRoutes;
                _numStops.Value = calc.AverageNumStops;
                _numOrders.Value = calc.AverageNumOrders;
                _totalDeliverySize1.Value = calc.AverageDeliverySize1;
                _totalDeliverySize2.Value = calc.AverageDeliverySize2;
                _totalDeliverySize3.Value = calc.AverageDeliverySize3;
                _totalPickupSize1.Value = calc.AveragePickupSize1;
                _totalPickupSize2.Value = calc.AveragePickupSize2;
                _totalPickupSize3.Value = calc.AveragePickupSize3;
                _totalRunTime.Value = calc.AverageRunTime;
                _totalServiceTime.Value = calc.AverageServiceTime;
                _totalTravelTime.Value = calc.AverageTravelTime;
                _totalBreakTime.Value = calc.AverageBreakTime;
                _totalLayoverTime.Value = calc.AverageLayoverTime;
                _totalWaitTime.Value = calc.AverageWaitTime;
                _totalDistance.Value = calc.AverageDistance;
                _totalMissedTimeWindows.Value = calc.AverageMissedTimeWindows;
                _totalMissedTimeWindowMinutes.Value = calc.AverageMissedTimeWindowTime;
                _totalCapacitySize1.Value = calc.AverageCapacitySize1;
                _totalCapacitySize2.Value = calc.AverageCapacitySize2;
                _totalCapacitySize3.Value = calc.AverageCapacitySize3;

                string weeklyAggregateCaption = SelectedDaysOfTheWeekList.Count <= 1 ? ProjectResources.AverageCaption :
                    string.Format(RouteScoreboardView.DayTotalsCaption, SelectedDaysOfTheWeekList.Count, ProjectResources.AverageCaption);
                this.HeaderViewModels.ForEach(hvm => hvm.Value = weeklyAggregateCaption);
            }
            else if (AggregationType == RouteSummaryAggregationType.Minimums)
            {
                _totalCost.Value = calc.MinCost;
                _costPerStop.Value = calc.MinCostPerStop;
                _numRoutes.Value = calc.MinNumRoutes;
                _numStops.Value = calc.MinNumStops;
                _numOrders.Value = calc.MinNumOrders;
                _totalDeliverySize1.Value = calc.MinDeliverySize1;
                _totalDeliverySize2.Value = calc.MinDeliverySize2;
                _totalDeliverySize3.Value = calc.MinDeliverySize3;
                _totalPickupSize1.Value = calc.MinPickupSize1;
                _totalPickupSize2.Value = calc.MinPickupSize2;
                _totalPickupSize3.Value = calc.MinPickupSize3;
                _totalRunTime.Value = calc.MinRunTime;
                _totalServiceTime.Value = calc.MinServiceTime;
                _totalTravelTime.Value = calc.MinTravelTime;
                _totalBreakTime.Value = calc.MinBreakTime;
                _totalLayoverTime.Value = calc.MinLayoverTime;
                _totalWaitTime.Value = calc.MinWaitTime;
                _totalDistance.Value = calc.MinDistance;
                _totalMissedTimeWindows.Value = calc.MinMissedTimeWindows;
                _totalMissedTimeWindowMinutes.Value = calc.MinMissedTimeWindowTime;
                _totalCapacitySize1.Value = calc.MinCapacitySize1;
                _totalCapacitySize2.Value = calc.MinCapacitySize2;
                _totalCapacitySize3.Value = calc.MinCapacitySize3;

                string weeklyAggregateCaption = SelectedDaysOfTheWeekList.Count <= 1 ? ProjectResources.MinimumCaption :
                    string.Format(RouteScoreboardView.DayTotalsCaption, SelectedDaysOfTheWeekList.Count, ProjectResources.MinimumCaption);
                this.HeaderViewModels.ForEach(hvm => hvm.Value = weeklyAggregateCaption);
            }
            else if (AggregationType == RouteSummaryAggregationType.Maximums)
            {
                _totalCost.Value = calc.MaxCost;
                _costPerStop.Value = calc.MaxCostPerStop;
                _numRoutes.Value = calc.MaxNumRoutes;
                _numStops.Value = calc.MaxNumStops;
                _numOrders.Value = calc.MaxNumOrders;
                _totalDeliverySize1.Value = calc.MaxDeliverySize1;
                _totalDeliverySize2.Value = calc.MaxDeliverySize2;
                _totalDeliverySize3.Value = calc.MaxDeliverySize3;
                _totalPickupSize1.Value = calc.MaxPickupSize1;
                _totalPickupSize2.Value = calc.MaxPickupSize2;
                _totalPickupSize3.Value = calc.MaxPickupSize3;
                _totalRunTime.Value = calc.MaxRunTime;
                _totalServiceTime.Value = calc.MaxServiceTime;
                _totalTravelTime.Value = calc.MaxTravelTime;
                _totalBreakTime.Value = calc.MaxBreakTime;
                _totalLayoverTime.Value = calc.MaxLayoverTime;
                _totalWaitTime.Value = calc.MaxWaitTime;
                _totalDistance.Value = calc.MaxDistance;
                _totalMissedTimeWindows.Value = calc.MaxMissedTimeWindows;
                _totalMissedTimeWindowMinutes.Value = calc.MaxMissedTimeWindowTime;
                _totalCapacitySize1.Value = calc.MaxCapacitySize1;
                _totalCapacitySize2.Value = calc.MaxCapacitySize2;
                _totalCapacitySize3.Value = calc.MaxCapacitySize3;

                string weeklyAggregateCaption = SelectedDaysOfTheWeekList.Count <= 1 ? ProjectResources.MaximumCaption :
                    string.Format(RouteScoreboardView.DayTotalsCaption, SelectedDaysOfTheWeekList.Count, ProjectResources.MaximumCaption);
                this.HeaderViewModels.ForEach(hvm => hvm.Value = weeklyAggregateCaption);
            }
            else if (AggregationType == RouteSummaryAggregationType.Variance)
            {
                // Variance is the spread relative to the maximum, (max - min) / max, formatted as
                // a percentage with the invariant culture. For example, max 200 and min 150 give
                // 0.25, shown as "25.00 %". A zero maximum yields the zero-percent text instead of
                // dividing by zero.
                string zeroPercent = 0.ToString("P", CultureInfo.InvariantCulture);

                _totalCost.Value = calc.MaxCost == 0 ? zeroPercent : ((calc.MaxCost - calc.MinCost) / calc.MaxCost).ToString("P", CultureInfo.InvariantCulture);
                _costPerStop.Value = calc.MaxCostPerStop == 0 ? zeroPercent : ((calc.MaxCostPerStop - calc.MinCostPerStop) / calc.MaxCostPerStop).ToString("P", CultureInfo.InvariantCulture);
                _numRoutes.Value = calc.MaxNumRoutes == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxNumRoutes - calc.MinNumRoutes)) / Convert.ToDouble(calc.MaxNumRoutes)).ToString("P", CultureInfo.InvariantCulture);
                _numStops.Value = calc.MaxNumStops == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxNumStops - calc.MinNumStops)) / Convert.ToDouble(calc.MaxNumStops)).ToString("P", CultureInfo.InvariantCulture);
                _numOrders.Value = calc.MaxNumOrders == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxNumOrders - calc.MinNumOrders)) / Convert.ToDouble(calc.MaxNumOrders)).ToString("P", CultureInfo.InvariantCulture);
                // Quantities are rounded to two decimals before the ratio, so max 10.004 and min
                // 9.996 both become 10.00 and give zero percent.
                _totalDeliverySize1.Value = calc.MaxDeliverySize1 == 0 ? zeroPercent : ((Math.Round(calc.MaxDeliverySize1, 2) - Math.Round(calc.MinDeliverySize1, 2)) / Math.Round(calc.MaxDeliverySize1, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalDeliverySize2.Value = calc.MaxDeliverySize2 == 0 ? zeroPercent : ((Math.Round(calc.MaxDeliverySize2, 2) - Math.Round(calc.MinDeliverySize2, 2)) / Math.Round(calc.MaxDeliverySize2, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalDeliverySize3.Value = calc.MaxDeliverySize3 == 0 ? zeroPercent : ((Math.Round(calc.MaxDeliverySize3, 2) - Math.Round(calc.MinDeliverySize3, 2)) / Math.Round(calc.MaxDeliverySize3, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalPickupSize1.Value = calc.MaxPickupSize1 == 0 ? zeroPercent : ((Math.Round(calc.MaxPickupSize1, 2) - Math.Round(calc.MinPickupSize1, 2)) / Math.Round(calc.MaxPickupSize1, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalPickupSize2.Value = calc.MaxPickupSize2 == 0 ? zeroPercent : ((Math.Round(calc.MaxPickupSize2, 2) - Math.Round(calc.MinPickupSize2, 2)) / Math.Round(calc.MaxPickupSize2, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalPickupSize3.Value = calc.MaxPickupSize3 == 0 ? zeroPercent : ((Math.Round(calc.MaxPickupSize3, 2) - Math.Round(calc.MinPickupSize3, 2)) / Math.Round(calc.MaxPickupSize3, 2)).ToString("P", CultureInfo.InvariantCulture);
                // Durations are compared by their tick counts converted to double, so the ratio
                // does not depend on the time unit.
                _totalRunTime.Value = calc.MaxRunTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxRunTime.Ticks - calc.MinRunTime.Ticks)) / Convert.ToDouble(calc.MaxRunTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalServiceTime.Value = calc.MaxServiceTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxServiceTime.Ticks - calc.MinServiceTime.Ticks)) / Convert.ToDouble(calc.MaxServiceTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalTravelTime.Value = calc.MaxTravelTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxTravelTime.Ticks - calc.MinTravelTime.Ticks)) / Convert.ToDouble(calc.MaxTravelTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalBreakTime.Value = calc.MaxBreakTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxBreakTime.Ticks - calc.MinBreakTime.Ticks)) / Convert.ToDouble(calc.MaxBreakTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalLayoverTime.Value = calc.MaxLayoverTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxLayoverTime.Ticks - calc.MinLayoverTime.Ticks)) / Convert.ToDouble(calc.MaxLayoverTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalWaitTime.Value = calc.MaxWaitTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxWaitTime.Ticks - calc.MinWaitTime.Ticks)) / Convert.ToDouble(calc.MaxWaitTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalDistance.Value = calc.MaxDistance == 0 ? zeroPercent : ((calc.MaxDistance - calc.MinDistance) / calc.MaxDistance).ToString("P", CultureInfo.InvariantCulture);
                _totalMissedTimeWindows.Value = calc.MaxMissedTimeWindows == 0 ? zeroPercent : ((Convert.ToDouble(calc.MaxMissedTimeWindows - calc.MinMissedTimeWindows)) / Convert.ToDouble(calc.MaxMissedTimeWindows)).ToString("P", CultureInfo.InvariantCulture);
                _totalMissedTimeWindowMinutes.Value = calc.MaxMissedTimeWindowTime.Ticks == 0 ? zeroPercent : (((Convert.ToDouble((calc.MaxMissedTimeWindowTime.Ticks) - Convert.ToDouble(calc.MinMissedTimeWindowTime.Ticks))) / calc.MaxMissedTimeWindowTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalCapacitySize1.Value = calc.MaxCapacitySize1 == 0 ? zeroPercent : ((Math.Round(calc.MaxCapacitySize1, 2) - Math.Round(calc.MinCapacitySize1, 2)) / Math.Round(calc.MaxCapacitySize1, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalCapacitySize2.Value = calc.MaxCapacitySize2 == 0 ? zeroPercent : ((Math.Round(calc.MaxCapacitySize2, 2) - Math.Round(calc.MinCapacitySize2, 2)) / Math.Round(calc.MaxCapacitySize2, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalCapacitySize3.Value = calc.MaxCapacitySize3 == 0 ? zeroPercent : ((Math.Round(calc.MaxCapacitySize3, 2) - Math.Round(calc.MinCapacitySize3, 2)) / Math.Round(calc.MaxCapacitySize3, 2)).ToString("P", CultureInfo.InvariantCulture);

                string weeklyAggregateCaption = SelectedDaysOfTheWeekList.Count <= 1 ? CoreResources.ProjectResources.VarianceCaption :
                    string.Format(RouteScoreboardView.DayTotalsCaption, SelectedDaysOfTheWeekList.Count, CoreResources.ProjectResources.VarianceCaption);
                this.HeaderViewModels.ForEach(hvm => hvm.Value = weeklyAggregateCaption);
            }
        }

        /// <summary>
        /// Per-day Daily values are the day's totals, whatever AggregationType holds.
        /// </summary>
        private void UpdateDailyRouteSingleDayValues(int dowIndex, ManifestCalculation dayOfWeekCalc)
        {
            _totalCost.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCost;
            _costPerStop.DayOfWeekValues[dowIndex] = dayOfWeekCalc.CostPerStop;
            _numRoutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.NumRoutes;
            _numStops.DayOfWeekValues[dowIndex] = dayOfWeekCalc.NumStops;
            _numOrders.DayOfWeekValues[dowIndex] = dayOfWeekCalc.NumOrders;
            _totalDeliverySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDeliverySize1;
            _totalDeliverySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDeliverySize2;
            _totalDeliverySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDeliverySize3;
            _totalPickupSize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalPickupSize1;
            _totalPickupSize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalPickupSize2;
            _totalPickupSize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalPickupSize3;
            _totalRunTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalRunTime;
            _totalServiceTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalServiceTime;
            _totalTravelTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalTravelTime;
            _totalBreakTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalBreakTime;
            _totalLayoverTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalLayoverTime;
            _totalWaitTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalWaitTime;
            _totalDistance.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDistance;
            _totalMissedTimeWindows.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalMissedTimeWindows;
            _totalMissedTimeWindowMinutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalMissedTimeWindowTime;
            _totalCapacitySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCapacitySize1;
            _totalCapacitySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCapacitySize2;
            _totalCapacitySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCapacitySize3;
        }

        /// <summary>
        /// Per-day Strategic values follow AggregationType in the same way as the weekly values,
        /// and are stored at the day's index in each item's DayOfWeekValues.
        /// </summary>
        private void UpdateStrategicRouteSingleDayValues(int dowIndex, ManifestCalculation dayOfWeekCalc)
        {
            if (AggregationType == RouteSummaryAggregationType.Totals)
            {
                _totalCost.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCost;
                _costPerStop.DayOfWeekValues[dowIndex] = dayOfWeekCalc.CostPerStop;
                _numRoutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.NumRoutes;
                _numStops.DayOfWeekValues[dowIndex] = dayOfWeekCalc.NumStops;
                _numOrders.DayOfWeekValues[dowIndex] = dayOfWeekCalc.NumOrders;
                _totalDeliverySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDeliverySize1;
                _totalDeliverySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDeliverySize2;
                _totalDeliverySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDeliverySize3;
                _totalPickupSize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalPickupSize1;
                _totalPickupSize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalPickupSize2;
                _totalPickupSize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalPickupSize3;
                _totalRunTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalRunTime;
                _totalServiceTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalServiceTime;
                _totalTravelTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalTravelTime;
                _totalBreakTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalBreakTime;
                _totalLayoverTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalLayoverTime;
                _totalWaitTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalWaitTime;
                _totalDistance.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalDistance;
                _totalMissedTimeWindows.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalMissedTimeWindows;
                _totalMissedTimeWindowMinutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalMissedTimeWindowTime;
                _totalCapacitySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCapacitySize1;
                _totalCapacitySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCapacitySize2;
                _totalCapacitySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.TotalCapacitySize3;
            }
            else if (AggregationType == RouteSummaryAggregationType.Averages)
            {
                // As in the weekly averages branch, cost per stop is not written for this day.
                _totalCost.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageCost;
                _numRoutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AvgNumRoutes;
                _numStops.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageNumStops;
                _numOrders.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageNumOrders;
                _totalDeliverySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageDeliverySize1;
                _totalDeliverySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageDeliverySize2;
                _totalDeliverySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageDeliverySize3;
                _totalPickupSize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AveragePickupSize1;
                _totalPickupSize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AveragePickupSize2;
                _totalPickupSize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AveragePickupSize3;
                _totalRunTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageRunTime;
                _totalServiceTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageServiceTime;
                _totalTravelTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageTravelTime;
                _totalBreakTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageBreakTime;
                _totalLayoverTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageLayoverTime;
                _totalWaitTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageWaitTime;
                _totalDistance.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageDistance;
                _totalMissedTimeWindows.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageMissedTimeWindows;
                _totalMissedTimeWindowMinutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageMissedTimeWindowTime;
                _totalCapacitySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageCapacitySize1;
                _totalCapacitySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageCapacitySize2;
                _totalCapacitySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.AverageCapacitySize3;
            }
            else if (AggregationType == RouteSummaryAggregationType.Minimums)
            {
                _totalCost.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinCost;
                _costPerStop.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinCostPerStop;
                _numRoutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinNumRoutes;
                _numStops.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinNumStops;
                _numOrders.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinNumOrders;
                _totalDeliverySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinDeliverySize1;
                _totalDeliverySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinDeliverySize2;
                _totalDeliverySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinDeliverySize3;
                _totalPickupSize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinPickupSize1;
                _totalPickupSize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinPickupSize2;
                _totalPickupSize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinPickupSize3;
                _totalRunTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinRunTime;
                _totalServiceTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinServiceTime;
                _totalTravelTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinTravelTime;
                _totalBreakTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinBreakTime;
                _totalLayoverTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinLayoverTime;
                _totalWaitTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinWaitTime;
                _totalDistance.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinDistance;
                _totalMissedTimeWindows.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinMissedTimeWindows;
                _totalMissedTimeWindowMinutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinMissedTimeWindowTime;
                _totalCapacitySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinCapacitySize1;
                _totalCapacitySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinCapacitySize2;
                _totalCapacitySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MinCapacitySize3;
            }
            else if (AggregationType == RouteSummaryAggregationType.Maximums)
            {
                _totalCost.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxCost;
                _costPerStop.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxCostPerStop;
                _numRoutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxNumRoutes;
                _numStops.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxNumStops;
                _numOrders.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxNumOrders;
                _totalDeliverySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxDeliverySize1;
                _totalDeliverySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxDeliverySize2;
                _totalDeliverySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxDeliverySize3;
                _totalPickupSize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxPickupSize1;
                _totalPickupSize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxPickupSize2;
                _totalPickupSize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxPickupSize3;
                _totalRunTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxRunTime;
                _totalServiceTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxServiceTime;
                _totalTravelTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxTravelTime;
                _totalBreakTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxBreakTime;
                _totalLayoverTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxLayoverTime;
                _totalWaitTime.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxWaitTime;
                _totalDistance.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxDistance;
                _totalMissedTimeWindows.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxMissedTimeWindows;
                _totalMissedTimeWindowMinutes.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxMissedTimeWindowTime;
                _totalCapacitySize1.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxCapacitySize1;
                _totalCapacitySize2.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxCapacitySize2;
                _totalCapacitySize3.DayOfWeekValues[dowIndex] = dayOfWeekCalc.MaxCapacitySize3;
            }
            else if (AggregationType == RouteSummaryAggregationType.Variance)
            {
                // Per-day variance uses the same (max - min) / max formula, two-decimal rounding
                // of quantities and zero-maximum guard as the weekly version.
                string zeroPercent = 0.ToString("P", CultureInfo.InvariantCulture);

                _totalCost.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxCost == 0 ? zeroPercent : ((dayOfWeekCalc.MaxCost - dayOfWeekCalc.MinCost) / dayOfWeekCalc.MaxCost).ToString(
                            "P", CultureInfo.InvariantCulture);
                _costPerStop.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxCostPerStop == 0 ? zeroPercent : ((dayOfWeekCalc.MaxCostPerStop -
                            dayOfWeekCalc.MinCostPerStop) / dayOfWeekCalc.MaxCostPerStop).ToString(
                            "P", CultureInfo.InvariantCulture);
                _numRoutes.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxNumRoutes == 0 ? zeroPercent : ((Convert.ToDouble(dayOfWeekCalc.MaxNumRoutes -
                            dayOfWeekCalc.MinNumRoutes)) / Convert.ToDouble(dayOfWeekCalc.MaxNumRoutes)).ToString("P",
                                                                                              CultureInfo.
                                                                                                  InvariantCulture);
                _numStops.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxNumStops == 0 ? zeroPercent : ((Convert.ToDouble(dayOfWeekCalc.MaxNumStops -
                            dayOfWeekCalc.MinNumStops)) / Convert.ToDouble(dayOfWeekCalc.MaxNumStops)).ToString("P",
                                                                                              CultureInfo.
                                                                                                  InvariantCulture);
                _numOrders.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxNumOrders == 0 ? zeroPercent : ((Convert.ToDouble(dayOfWeekCalc.MaxNumOrders -
                            dayOfWeekCalc.MinNumOrders)) / Convert.ToDouble(dayOfWeekCalc.MaxNumOrders)).ToString("P",
                                                                                              CultureInfo.
                                                                                                  InvariantCulture);
                _totalDeliverySize1.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxDeliverySize1 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxDeliverySize1, 2) - Math.Round(dayOfWeekCalc.MinDeliverySize1, 2)) / Math.Round(
                            dayOfWeekCalc.MaxDeliverySize1, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalDeliverySize2.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxDeliverySize2 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxDeliverySize2, 2) - Math.Round(dayOfWeekCalc.MinDeliverySize2, 2)) / Math.Round(
                            dayOfWeekCalc.MaxDeliverySize2, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalDeliverySize3.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxDeliverySize3 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxDeliverySize3, 2) - Math.Round(dayOfWeekCalc.MinDeliverySize3, 2)) / Math.Round(
                            dayOfWeekCalc.MaxDeliverySize3, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalPickupSize1.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxPickupSize1 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxPickupSize1, 2) - Math.Round(dayOfWeekCalc.MinPickupSize1, 2)) / Math.Round(
                            dayOfWeekCalc.MaxPickupSize1, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalPickupSize2.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxPickupSize2 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxPickupSize2, 2) - Math.Round(dayOfWeekCalc.MinPickupSize2, 2)) / Math.Round(
                            dayOfWeekCalc.MaxPickupSize2, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalPickupSize3.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxPickupSize3 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxPickupSize3, 2) - Math.Round(dayOfWeekCalc.MinPickupSize3, 2)) / Math.Round(
                            dayOfWeekCalc.MaxPickupSize3, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalRunTime.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxRunTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxRunTime.Ticks - dayOfWeekCalc.MinRunTime.Ticks)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxRunTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalServiceTime.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxServiceTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxServiceTime.Ticks - dayOfWeekCalc.MinServiceTime.Ticks)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxServiceTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalTravelTime.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxTravelTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxTravelTime.Ticks - dayOfWeekCalc.MinTravelTime.Ticks)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxTravelTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalBreakTime.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxBreakTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxBreakTime.Ticks - dayOfWeekCalc.MinBreakTime.Ticks)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxBreakTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalLayoverTime.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxLayoverTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxLayoverTime.Ticks - dayOfWeekCalc.MinLayoverTime.Ticks)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxLayoverTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalWaitTime.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxWaitTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxWaitTime.Ticks - dayOfWeekCalc.MinWaitTime.Ticks)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxWaitTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalDistance.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxDistance == 0 ? zeroPercent : ((dayOfWeekCalc.MaxDistance -
                            dayOfWeekCalc.MinDistance) / dayOfWeekCalc.MaxDistance).ToString("P", CultureInfo.InvariantCulture);
                _totalMissedTimeWindows.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxMissedTimeWindows == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxMissedTimeWindows - dayOfWeekCalc.MinMissedTimeWindows)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxMissedTimeWindows)).ToString("P", CultureInfo.InvariantCulture);
                _totalMissedTimeWindowMinutes.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxMissedTimeWindowTime.Ticks == 0 ? zeroPercent : ((Convert.ToDouble(
                            dayOfWeekCalc.MaxMissedTimeWindowTime.Ticks - dayOfWeekCalc.MinMissedTimeWindowTime.Ticks)) / Convert.ToDouble(
                            dayOfWeekCalc.MaxMissedTimeWindowTime.Ticks)).ToString("P", CultureInfo.InvariantCulture);
                _totalCapacitySize1.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxCapacitySize1 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxCapacitySize1, 2) - Math.Round(dayOfWeekCalc.MinCapacitySize1, 2)) / Math.Round(
                            dayOfWeekCalc.MaxCapacitySize1, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalCapacitySize2.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxCapacitySize2 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxCapacitySize2, 2) - Math.Round(dayOfWeekCalc.MinCapacitySize2, 2)) / Math.Round(
                            dayOfWeekCalc.MaxCapacitySize2, 2)).ToString("P", CultureInfo.InvariantCulture);
                _totalCapacitySize3.DayOfWeekValues[dowIndex] =
                    dayOfWeekCalc.MaxCapacitySize3 == 0 ? zeroPercent : ((Math.Round(
                            dayOfWeekCalc.MaxCapacitySize3, 2) - Math.Round(dayOfWeekCalc.MinCapacitySize3, 2)) / Math.Round(
                            dayOfWeekCalc.MaxCapacitySize3, 2)).ToString("P", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Folds the selected days into one flag value, so order and duplicates do not matter.
        /// ToShortRangeString then formats that value into the filtered-totals title.
        /// </summary>
        private string CreateDayOfWeekFilterCaption()
        {
            DayOfWeekFlags dwFlags = DayOfWeekFlags.None;
            SelectedDaysOfTheWeekList.ToList().ForEach((dow) => dwFlags |= dow.ToDayOfWeekFlags());

            return string.Format(ProjectResources.ScoreboardFilteredTotalsTitle, dwFlags.ToShortRangeString());
        }

        /// <summary>
        /// Reconciles first, so every item appears in either the displayed or the hidden list of
        /// the dialog. It then resolves a fresh dialog view model and view from the container,
        /// passes them the current configuration, hides the selected-territories option, and adds
        /// the view through RegionTool. It does nothing without a configuration.
        /// </summary>
        private void ConfigureScoreboardExecute()
        {
            if (ScoreboardConfiguration != null)
            {
                ReconcileScoreboardConfiguration();

                var viewModel = _container.Resolve<ScoreboardConfigurationViewModel>();
                viewModel.Populate(ScoreboardConfiguration);
                viewModel.HideSelectedRoutesOnlyOption = HideSelectedRoutesOnlyOption;
                viewModel.HideSelectedTerritoriesOnlyOption = true;

                var view = _container.Resolve<ScoreboardConfigurationView>();
                view.ViewModel = viewModel;

                RegionTool.AddView(view);
            }
        }

        /// <summary>
        /// Flips selected-routes-only on the current configuration and recalculates at once, so the
        /// route source switches between the selection and all routes.
        /// </summary>
        private void ToggleSelectedRoutesOnly()
        {
            if (ScoreboardConfiguration != null)
            {
                ScoreboardConfiguration.SelectedRoutesOnly = !ScoreboardConfiguration.SelectedRoutesOnly;

                RecalculateSummaryOnSelectionChange();
            }
        }

        /// <summary>
        /// Flips annualization and recalculates. The flag reaches only the Strategic calculations.
        /// </summary>
        private void ToggleAnnualizeTotals()
        {
            _annualizeTotals = !_annualizeTotals;

            RecalculateSummaryOnSelectionChange();
        }

        /// <summary>
        /// Every item absent from both lists is appended to the hide list with its current title,
        /// so items a stored configuration does not name appear as hidden. The identifier query is
        /// deferred and is re-evaluated on each Contains call.
        /// </summary>
        private void ReconcileScoreboardConfiguration()
        {
            if (ScoreboardConfiguration != null)
            {
                // Search for items not in the ScoreboardConfiguration hide/show lists, and append them
                // to the hide list
                var itemsInConfig = from ci in ScoreboardConfiguration.ItemsToDisplay.Concat(ScoreboardConfiguration.ItemsToHide) select ci.Identifier;

                foreach (var scoreboardItemViewModel in _itemViewModels.Where(x => !itemsInConfig.Contains(x.Identifier)))
                {
                    var attribute = CreateColumnAttributeItem(scoreboardItemViewModel);
                    ScoreboardConfiguration.ItemsToHide.Add(attribute);
                }
            }
        }

        /// <summary>
        /// Copies only the identifier and the title; matching against items relies on the
        /// identifier alone.
        /// </summary>
        private ColumnAttributes CreateColumnAttributeItem(RouteScoreboardItemViewModel scoreboardItemViewModel)
        {
            return new ColumnAttributes()
                       {
                           Identifier = scoreboardItemViewModel.Identifier,
                           Title = scoreboardItemViewModel.Title,

                       };
        }

        /// <summary>
        /// Private backing property for ScoreboardType. RefreshAliases reads it directly; the
        /// public getter calls RefreshAliases, so reading the public property there would recurse.
        /// </summary>
        private RouteScoreboardType _scoreboardType { get; set; }

        /// <summary>
        /// Takes the Route objects from the selection; when there are none, it uses the routes of
        /// any selected territories instead. If the selection was empty and stays empty, it returns
        /// early. The stored selection is updated even when selected-routes-only is off, so a later
        /// toggle uses it. A recalculation is queued only when that option is on.
        /// </summary>
        public void SetSelectedItems(IEnumerable<object> items)
        {
            var selectedRoutes = items.OfType<Route>().ToList();

            if (!selectedRoutes.Any())
            {
                var selectedTerritories = items.OfType<Territory>().ToList();

                if (selectedTerritories.Any())
                {
                    selectedRoutes.AddRange(selectedTerritories.SelectMany(t => t.Routes));
                }
            }

            if (_selectedRoutes.Count == 0 && selectedRoutes.Count == 0) return;

            _selectedRoutes.Clear();
            _selectedRoutes.AddRange(selectedRoutes);

            if (ScoreboardConfiguration != null &&
                ScoreboardConfiguration.SelectedRoutesOnly)
            {
                // The recalculation is deferred to application-idle priority on the UI thread. It
                // is skipped if both the previously recalculated selection and the current one are
                // empty.
                ThreadHelper.RunOnUI(DispatcherPriority.ApplicationIdle, () =>
                {
                    if (_priorSelectedRoutes.Count == 0 && _selectedRoutes.Count == 0) return;
                    RecalculateSummaryOnSelectionChange();

                    // Clone the filtered selection to not disrupt the selected UI
                    _priorSelectedRoutes.Clear();
                    // Records the list captured by this call rather than _selectedRoutes, which a
                    // later selection may have changed before this callback runs.
                    _priorSelectedRoutes.AddRange(selectedRoutes);
                });
            }
        }

        public event SelectedItemsChangedEventHandler SelectedItemsChanged;
    }
}
