/*
 * Runs a dialog that asks a server-side job to suggest a territory for a recurring order and then
 * moves the order there. It works either one order at a time, with the user picking a suggestion,
 * or automatically for every order in the list. Commands start a job through the suggest service,
 * and progress and results arrive later as aggregator events.
 * HandleSuggestTerritoryJobInfoUpdatedEvent turns each update into suggestion rows, state changes
 * and, in auto-insert mode, the next job. The private State setter maps each job phase to flags,
 * the progress bar and the application status, while _currentJobAndOrderInfo ties incoming job
 * updates to the order being processed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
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
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;
using DayOfWeek = System.DayOfWeek;
using DayOfWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels
{
    /// <summary>
    /// Keeps two working lists: RecurringOrders, which holds orders still waiting for a territory
    /// and is used from its head, and InsertionResults, which holds orders already moved, each
    /// reloaded from the data service.
    /// </summary>
    public class SuggestTerritoryViewModel : BaseDialogViewModel
    {
        /// <summary>
        /// The steps run in a fixed order: saved view settings are read before the commands exist,
        /// collections are created before anything reads them, and territories are loaded last so
        /// the filter list is filled before the dialog is shown.
        /// </summary>
        public SuggestTerritoryViewModel(IUnityContainer container,
                       ITerritoryDataStore territoryDataStore,
                       ITerritoryManipulationService territoryManipulationService,
                       IEntityDataService<Territory> territoryEntityDataService,
                       IEntityDataService<RecurringOrder> recurringOrderEntityDataService,
                       IEntityRefreshDataService<Territory> territoryEntityRefreshDataService,
                       ISuggestTerritoryService suggestTerritoryService,
                       IApplicationStatusService applicationStatusService,
                       IUserMessageService userMessageService,
                       IEventAggregator eventAggregator,
                       ICustomLogger logger,
                       Persistence.RoutingPersistableSettings routingPersistableSettings)
        {
            _container = container;
            _territoryDataStore = territoryDataStore;
            _territoryManipulationService = territoryManipulationService;
            _territoryEntityDataService = territoryEntityDataService;
            _recurringOrderEntityDataService = recurringOrderEntityDataService;
            _territoryEntityRefreshDataService = territoryEntityRefreshDataService;
            _suggestTerritoryService = suggestTerritoryService;
            _applicationStatusService = applicationStatusService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            _logger = logger;
            // The planning session comes from the service locator rather than from the container
            // parameter, and it may be null; TerritoryRetrieverWork adds its session filter only
            // when it is not.
            _currentPlanningSession = ServiceLocator.Current.GetInstance<StrategicRoutingSession>();

            TitleInfo.Title = ProjectResources.SuggestTerritoryTitle;

            // FireRequestClose removes exactly these three handlers, so any handler added here
            // must also be removed there.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Subscribe(HandleTerritoriesUpdatedEvent);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Territory>>().Subscribe(HandleRequestPropertyOptions);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SuggestTerritoryJobInfo>>().Subscribe(HandleSuggestTerritoryJobInfoUpdatedEvent);

            // When the container has no registration, an empty configuration is used, so
            // CannedViewConfiguration is not null after construction; its Name feeds the
            // no-territories message.
            CannedViewConfiguration = container.TryResolve<EntityViewConfiguration<Territory>>() ?? new EntityViewConfiguration<Territory>();

            _viewSettings = routingPersistableSettings.SuggestTerritoryViewSettings;

            // RestoreViewSettings reads _viewSettings without a null check, so
            // routingPersistableSettings must supply a SuggestTerritoryViewSettings object.
            RestoreViewSettings();
            InitializeCommands();

            InsertionResults = new ObservableCollection<RecurringOrder>();
            SelectedFilteredTerritories = new List<Territory>();
            SuggestionResults = new ObservableCollection<SuggestTerritorySuggestionInfo>();
            // JobsWithErrors starts out as the same instance as _jobsWithErrors, so clearing one
            // clears the other as long as the public setter is not used to replace it.
            JobsWithErrors = _jobsWithErrors;
            RecurringOrdersProcessed = 0;
            // These cultures are captured on the constructing thread and written back onto
            // whatever thread later runs the territory retriever callbacks.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _uiCultureInfo = Thread.CurrentThread.CurrentUICulture;

            // Marks the first territory load; only TerritoryRetrieverWorkCompleted clears it.
            _isLaunching = true;
            FetchTerritoriesExecute();
        }

        /// <summary>
        /// Does nothing while SuggestionResults is null, because its public setter can replace or
        /// null the collection.
        /// </summary>
        public void ClearSuggestionResults()
        {
            SuggestionResults?.Clear();
        }

        #region Public Commands

        public ICommand SuggestTerritoryCommand { get; private set; }

        public ICommand AcceptSuggestionCommand { get; private set; }

        public ICommand AutoInsertCommand { get; private set; }

        public ICommand CancelJobCommand { get; private set; }

        public ICommand FetchTerritoriesToFilter { get; private set; }

        public ICommand IgnoreAllRulesCommand { get; private set; }

        public ICommand IgnoreNoneRulesCommand { get; private set; }

        public ObservableCollection<SuggestTerritorySuggestionInfo> SuggestionResults { get; set; }

        public EntityViewConfiguration<Territory> CannedViewConfiguration { get; private set; }

        #endregion Public Commands

        #region Overridden Methods

        /// <summary>
        /// Closing is refused while IsBusy is true; SuggestTerritory sets it, and only the Complete
        /// and Error states clear it.
        /// </summary>
        protected override bool CanClose(object o)
        {
            return !IsBusy;
        }

        protected override void FireRequestClose(object o)
        {
            if (IsValid)
            {
                // Settings are saved only from a valid form, so invalid input never reaches the
                // persisted settings.
                UpdateViewSettings();
            }

            // Removing the subscriptions before the base close stops job and territory updates
            // from reaching a dialog that has closed.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Unsubscribe(HandleTerritoriesUpdatedEvent);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Territory>>().Unsubscribe(HandleRequestPropertyOptions);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SuggestTerritoryJobInfo>>().Unsubscribe(HandleSuggestTerritoryJobInfoUpdatedEvent);

            base.FireRequestClose(o);
        }

        #endregion Overridden Methods

        /// <summary>
        /// Raised with this view model as sender and empty arguments, both when a territory update
        /// arrives during auto-insert and when a suggestion is accepted after the waiting list has
        /// already emptied.
        /// </summary>
        public event EventHandler ActivateResults;

        /// <summary>
        /// Raises ActivateResults only while an order is selected.
        /// </summary>
        private void AutoInsertResults(List<Territory> territories)
        {
            if (ItemForSuggestion != null)
            {
                FireActivateResults();
            }
        }

        private void FireActivateResults()
        {
            ActivateResults?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Not created by this class; the caller assigns it, and methods such as
        /// CanAutoInsertExecute and SuggestTerritory read it without null checks.
        /// </summary>
        public ObservableCollection<RecurringOrder> RecurringOrders { get; set; }

        public ObservableCollection<Route> Routes { get; set; }

        public ObservableCollection<Territory> FilteredTerritories { get; set; }

        public event EventHandler FilteredTerritoriesFetched;

        /// <summary>
        /// A plain List, so adding or removing items raises no notification; when it is non-empty
        /// it limits which territories are sent with a suggestion request.
        /// </summary>
        public List<Territory> SelectedFilteredTerritories { get; set; }

        public ObservableCollection<RecurringOrder> InsertionResults { get; set; }

        public ObservableCollection<JobAndRecurringOrderInfo> JobsWithErrors { get; set; }

        /// <summary>
        /// An auto-property with no change notification, so the ignore-rule commands raise
        /// PropertyChanged for it themselves.
        /// </summary>
        public SuggestTerritoryParameters.SuggestTerritoryIgnoreFlags IgnoreFlags { get; set; }

        public SuggestTerritoryParameters.SuggestTerritoryGoal SuggestionGoal { get; set; }

        /// <summary>
        /// Serves as the denominator of the auto-insert progress; it is reset to the count of
        /// waiting orders when a run finishes.
        /// </summary>
        public int NumberOfRecurringOrders { get; set; }

        public int RecurringOrdersProcessed { get; set; }

        public string AutoInsertionProgressString
        {
            get { return _autoInsertionProgressString; }
            set
            {
                if (_autoInsertionProgressString != value)
                {
                    _autoInsertionProgressString = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool ShowProgressBar
        {
            get { return _showProgressBar; }
            set
            {
                if (_showProgressBar != value)
                {
                    _showProgressBar = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Changes of 0.01 or less are dropped: going from 50.0 to 50.005 keeps the old value and
        /// raises no notification, while going to 50.02 updates it.
        /// </summary>
        public double PercentComplete
        {
            get { return _percentComplete; }
            set
            {
                if (Math.Abs(_percentComplete - value) > 0.01)
                {
                    _percentComplete = value;
                    OnPropertyChanged();
                }
            }
        }

        public int MaxReturnedSuggestions
        {
            get { return _maxReturnedSuggestions; }
            set
            {
                if (value != _maxReturnedSuggestions)
                {
                    _maxReturnedSuggestions = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Compared by reference or by RecurringOrder's equality operator; selecting the same order
        /// again raises nothing.
        /// </summary>
        public RecurringOrder ItemForSuggestion
        {
            get { return _itemForSuggestion; }
            set
            {
                if (_itemForSuggestion != value)
                {
                    _itemForSuggestion = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool ManuallySelectTerritories
        {
            get { return _manuallySelectTerritories; }
            set
            {
                if (_manuallySelectTerritories != value)
                {
                    _manuallySelectTerritories = value;
                    OnPropertyChanged();
                }
            }
        }

        public string NoFilteredTerritoriesInfoString
        {
            get { return _noFilteredTerritoriesInfoString; }
            set
            {
                if (_noFilteredTerritoriesInfoString != value)
                {
                    _noFilteredTerritoriesInfoString = value;
                    OnPropertyChanged();
                }
            }
        }

        public string NoSuggestionsInfoString
        {
            get { return _noSuggestionsInfoString; }
            set
            {
                if (_noSuggestionsInfoString != value)
                {
                    _noSuggestionsInfoString = value;
                    OnPropertyChanged();
                }
            }
        }

        public SuggestTerritorySuggestionInfo SelectedSuggestion
        {
            get
            {
                return _selectedSuggestion;
            }
            set
            {
                if (_selectedSuggestion != value)
                {
                    _selectedSuggestion = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
            set
            {
                if (_isRunning != value)
                {
                    _isRunning = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool HasErrors
        {
            get { return _hasErrors; }
            set
            {
                if (_hasErrors != value)
                {
                    _hasErrors = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsCanceling
        {
            get { return _isCanceling; }
            set
            {
                if (_isCanceling != value)
                {
                    _isCanceling = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool AutoInserting
        {
            get { return _autoInserting; }
            set
            {
                if (_autoInserting != value)
                {
                    _autoInserting = value;
                    OnPropertyChanged();
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// In auto-insert mode the first territory update ends the auto-insert flag; otherwise the
        /// update only trims the waiting list.
        /// </summary>
        public void HandleTerritoriesUpdatedEvent(List<Territory> territories)
        {
            //if not auto, and did get territories with recurring orders, update
            if (AutoInserting)
            {
                AutoInsertResults(territories);
                // Cleared right after the results are raised, so later territory updates in the
                // same session take the trimming branch.
                AutoInserting = false;
            }
            else
            {
                // Orders that already appear in an updated territory leave the waiting list; a
                // null or empty payload changes nothing.
                if (territories != null && territories.Count > 0)
                {
                    UpdateRecurringOrders(territories);
                }
            }
        }

        /// <summary>
        /// Answers every requested key with the full territory property set, so each payload key
        /// receives the same options.
        /// </summary>
        public void HandleRequestPropertyOptions(RequestPropertyOptionsPayLoad<Territory> payload)
        {
            foreach (var key in payload.EntityKeys)
            {
                payload.AddPropertyOptions(key, ManifestPropertyOptionsTool.TerritoriesWithAllProperties);
            }
        }

        /// <summary>
        /// Processes one batch of job updates: it ignores batches that do not contain the current
        /// job, adds any new suggestions as rows, moves State to match the job, and in auto-insert
        /// mode either places the order or skips it before starting the job for the next order.
        /// When no job in the batch is still running and auto-insert is off, it finishes the run.
        /// </summary>
        public void HandleSuggestTerritoryJobInfoUpdatedEvent(List<SuggestTerritoryJobInfo> jobs)
        {
            // There is no current job before the first successful SuggestTerritory call, and keys
            // of zero or below are treated the same way.
            if (_currentJobAndOrderInfo == null || _currentJobAndOrderInfo.JobInfoEntityKey <= 0)
            {
                return;
            }

            // SingleOrDefault throws if two jobs in the batch share the key, and returns null when
            // the batch concerns other jobs only.
            var job = jobs.SingleOrDefault(j => j.EntityKey == _currentJobAndOrderInfo.JobInfoEntityKey);
            if (job == null)
            {
                return;
            }

            // The completion event goes out for every finished state before results are read, so
            // listeners hear of a cancelled or failed job even when it has no suggestions.
            if (job.State == JobState.Cancelled || job.State == JobState.Error || job.State == JobState.Completed)
            {
                _eventAggregator.GetEvent<Core.Events.StrategicPlannerJobCompleteEvent>().Publish(job.EntityKey);
            }

            // The list is copied before the loop; a suggestion already present in a row, compared
            // with !=, is not added again, so repeated updates carrying the same results add no
            // duplicates.
            foreach (var suggestion in job.Result.Suggestions.ToList())
            {
                if (SuggestionResults.All(s => s.Suggestion != suggestion))
                {
                    // A suggestion whose territory is not in the local store gets no row and is
                    // skipped without a message.
                    var suggestedTerritory = _territoryDataStore.GetAllTerritories().FirstOrDefault(t => t.EntityKey == suggestion.TerritoryEntityKey);
                    if (suggestedTerritory != null)
                    {
                        // Keeps each weekday once, however many placements fall on it.
                        var deliveryDayList = new List<DayOfWeek>();
                        foreach (var placement in suggestion.RoutePlacements)
                        {
                            if (!deliveryDayList.Contains(placement.RouteStartDate.DayOfWeek))
                            {
                                deliveryDayList.Add(placement.RouteStartDate.DayOfWeek);
                            }
                        }

                        // Because each day in the list is distinct, XOR toggles each flag once and
                        // acts as a union: placements on Monday, Monday and Wednesday give the
                        // list Monday, Wednesday and the Monday and Wednesday flags combined.
                        DayOfWeekFlags deliveryDays = DayOfWeekFlags.None;
                        foreach (var deliveryDay in deliveryDayList)
                        {
                            deliveryDays = deliveryDays ^ (DayOfWeekFlags)deliveryDay.ToDayOfWeekFlags();
                        }

                        var weeksList = new List<int>();
                        // If more than 1 week is involved, these will be 1 week apart because suggest only fills on current services and frequency filters are not subsequently applied.
                        for (int index = 0; index < suggestion.RoutePlacements.Count(); index++)
                        {
                            // Week numbers are counted from 1 by whole-week integer division: with
                            // the session starting on day 10 of the year, a placement on day 24
                            // gives (24 - 10) / 7 = 2, then 3 after the increment, and a placement
                            // on day 16 gives 0, then week 1.
                            int weeksNumber = (suggestion.RoutePlacements[index].RouteStartDate.DayOfYear - PlanningSessionContext.Current.Session.StartDateValue.DayOfYear) / 7;
                            weeksNumber++;
                            if (!weeksList.Contains(weeksNumber))
                            {
                                weeksList.Add(weeksNumber);
                            }
                        }
                        // Weeks keep their first-seen order, so placements in weeks 1 and 2
                        // display as "1, 2".
                        string deliveryWeeks = string.Join(", ", weeksList);

                        SuggestionResults.Add(new SuggestTerritorySuggestionInfo()
                        {
                            Suggestion = suggestion,
                            SuggestedTerritory = suggestedTerritory,
                            DeliveryDays = deliveryDays,
                            DeliveryWeeks = deliveryWeeks
                        });
                    }
                }
            }

            // The server percentage is shown only for single suggestions; during auto-insert the
            // bar tracks processed orders instead.
            if ((job.State == JobState.Created || job.State == JobState.Running) && !AutoInserting)
            {
                PercentComplete = job.Result.PercentComplete;
                State = SuggestTerritoryJobState.Running;
            }

            // Setting State recomputes the bar from RecurringOrdersProcessed and
            // NumberOfRecurringOrders on each update.
            if ((job.State == JobState.Created || job.State == JobState.Running) && AutoInserting)
            {
                State = SuggestTerritoryJobState.AutoInserting;
            }

            if (job.State == JobState.Completed)
            {
                if (AutoInserting)
                {
                    if (job.Result.Suggestions.Any())
                    {
                        // Auto-insert always takes the first suggestion the job returned.
                        _currentJobAndOrderInfo.Suggestion = job.Result.Suggestions[0];
                        AutoInsertRecurringOrder(_currentJobAndOrderInfo);
                    }
                    else
                    {
                        // An order with no suggestion is counted as processed and kept in
                        // _ordersWithoutSuggestions, so it can be put back into the waiting list
                        // once the run ends.
                        UpdateAutoInsertProgress();
                        _ordersWithoutSuggestions.Add(ItemForSuggestion);
                        RecurringOrders.Remove(ItemForSuggestion);
                        if (RecurringOrders.Any())
                        {
                            SuggestTerritory();
                        }
                        else
                        {
                            AutoInserting = false;
                        }
                    }
                }
                else
                {
                    PercentComplete = job.Result.PercentComplete;
                }
            }

            // A failed job is recorded with ItemForSuggestion and, unlike an order without
            // suggestions, is not put back into the list at the end of the run.
            if (job.State == JobState.Error)
            {
                _jobsWithErrors.Add(new JobAndRecurringOrderInfo(ItemForSuggestion, job.EntityKey));
                if (AutoInserting)
                {
                    UpdateAutoInsertProgress();
                    RecurringOrders.Remove(ItemForSuggestion);
                    if (RecurringOrders.Any())
                    {
                        SuggestTerritory();
                    }
                    else
                    {
                        AutoInserting = false;
                    }
                }
            }

            // This block also runs in the same call that cleared AutoInserting after the last
            // order, so the final order closes the run right away; jobs in the batch that are
            // still Created or Running hold it off.
            if (jobs.All(j => j.State != JobState.Created && j.State != JobState.Running) && !AutoInserting)
            {
                // Any recorded failure turns the whole run into Error, which opens with HasErrors
                // set, rather than Complete.
                State = (_jobsWithErrors != null && _jobsWithErrors.Count > 0 ? SuggestTerritoryJobState.Error : SuggestTerritoryJobState.Complete);

                // When orders remain and none were skipped, the counters restart so a later
                // auto-insert measures progress against the orders that are left.
                if (RecurringOrders.Any() && !_ordersWithoutSuggestions.Any())
                {
                    NumberOfRecurringOrders = RecurringOrders.Count;
                    RecurringOrdersProcessed = 0;
                }

                // When every order was either placed or skipped, the skipped ones come back into
                // the list so the user can handle them by hand.
                if (!RecurringOrders.Any() && _ordersWithoutSuggestions.Any())
                {
                    foreach (var order in _ordersWithoutSuggestions)
                    {
                        RecurringOrders.Add(order);
                    }
                    NumberOfRecurringOrders = RecurringOrders.Count;
                    RecurringOrdersProcessed = 0;
                }

                // Parked orders are cleared only when the run produced no suggestions at all.
                if (!SuggestionResults.Any())
                {
                    NoSuggestionsInfoString = ProjectResources.NoSuggestionsInformationCaption;

                    if (_ordersWithoutSuggestions.Any())
                    {
                        ShowProgressBar = false;
                        _ordersWithoutSuggestions.Clear();
                    }
                }
            }
        }

        #endregion Event Handlers

        #region Helper Methods

        /// <summary>
        /// Each territory's orders are matched by EntityKey; the list is copied on each pass so
        /// items can be removed while looping, at a cost of territories times orders comparisons.
        /// </summary>
        private void UpdateRecurringOrders(List<Territory> territories)
        {
            //remove the orders that were updated from the left side list
            foreach (Territory t in territories)
            {
                foreach (RecurringOrder ro in RecurringOrders.ToList())
                {
                    if (t.RecurringOrders.Any(rec => rec.EntityKey == ro.EntityKey))
                    {
                        RecurringOrders.Remove(ro);
                    }
                }
            }
        }

        #region Command Execution/CanExecute Methods

        /// <summary>
        /// Pairs the order being processed with the key of its server job; Suggestion stays null
        /// until an auto-insert job completes with at least one result.
        /// </summary>
        public class JobAndRecurringOrderInfo
        {
            public JobAndRecurringOrderInfo(RecurringOrder recurringOrder, long jobInfoEntityKey)
            {
                RecurringOrder = recurringOrder;
                JobInfoEntityKey = jobInfoEntityKey;
            }

            public RecurringOrder RecurringOrder { get; }
            public long JobInfoEntityKey { get; }
            public SuggestTerritoryResult.Suggestion Suggestion { get; set; }
        }

        /// <summary>
        /// Each DelegateCommandEx receives the logger together with its execute and can-execute
        /// methods.
        /// </summary>
        private void InitializeCommands()
        {
            SuggestTerritoryCommand = new DelegateCommandEx(SuggestExecute, CanSuggestExecute, _logger);
            AcceptSuggestionCommand = new DelegateCommandEx(AcceptSuggestionExecute, CanAcceptSuggestion, _logger);
            AutoInsertCommand = new DelegateCommandEx(AutoInsertExecute, CanAutoInsertExecute, _logger);
            CancelJobCommand = new DelegateCommandEx(CancelExecute, CanCancelExecute, _logger);
            FetchTerritoriesToFilter = new DelegateCommandEx(FetchTerritoriesExecute, CanFetchTerritoriesExecute, _logger);
            IgnoreAllRulesCommand = new DelegateCommandEx(IgnoreAllRulesExecute, IgnoreAllRulesCanExecute, _logger);
            IgnoreNoneRulesCommand = new DelegateCommandEx(IgnoreNoneRulesExecute, IgnoreNoneRulesCanExecute, _logger);
        }

        /// <summary>
        /// The explicit notification is needed because setting IgnoreFlags raises nothing on its
        /// own.
        /// </summary>
        private void IgnoreNoneRulesExecute()
        {
            IgnoreFlags = SuggestTerritoryParameters.SuggestTerritoryIgnoreFlags.None;
            OnPropertyChanged(nameof(IgnoreFlags));
        }

        private bool IgnoreNoneRulesCanExecute()
        {
            return true;
        }

        private void IgnoreAllRulesExecute()
        {
            IgnoreFlags = SuggestTerritoryParameters.SuggestTerritoryIgnoreFlags.All;
            OnPropertyChanged(nameof(IgnoreFlags));
        }

        private bool IgnoreAllRulesCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Reads the local territory store on the calling thread. On success the list is replaced,
        /// not refilled, so bindings get a new collection through the raised notification before
        /// FilteredTerritoriesFetched fires.
        /// </summary>
        private void FetchTerritoriesExecute()
        {
            var territories = _territoryDataStore.GetAllTerritories();

            if (territories.Any())
            {
                FilteredTerritories = new ObservableCollection<Territory>(territories);
                OnPropertyChanged(nameof(FilteredTerritories));
                FilteredTerritoriesFetched?.Invoke(this, new EventArgs());
                // Set to true here and in TerritoryRetrieverProgressChanged; an empty store leaves
                // the flag unchanged and only sets the message.
                HasFilteredTerritories = true;
            }
            else
            {
                //no territories returned
                NoFilteredTerritoriesInfoString = string.Format(ProjectResources.NoFilteredTerritoriesInfoString, CannedViewConfiguration.Name);
            }
        }

        /// <summary>
        /// Runs after the background retrieval. It restores the captured cultures, logs any error,
        /// ends the first-load flag and stops the status progress whether or not the retrieval
        /// failed.
        /// </summary>
        private void TerritoryRetrieverWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            if (e.Error != null)
            {
                _logger.LogError("Error retrieving routes for suggest route", e.Error);
            }

            if (_isLaunching)
            {
                _isLaunching = false;
            }

            _applicationStatusService.EndProgressForView(this);
            _applicationStatusService.ChangeStatusForView(this, String.Empty);
        }

        /// <summary>
        /// Only a report of 100 carries the retrieved list; other percentages are ignored.
        /// </summary>
        private void TerritoryRetrieverProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 100)
            {
                Thread.CurrentThread.CurrentCulture = _cultureInfo;
                Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;
                var territories = e.UserState as List<Territory>;
                if (territories != null && territories.Count > 0)
                {
                    FilteredTerritories = new ObservableCollection<Territory>(territories);
                    OnPropertyChanged("FilteredTerritories");
                    FilteredTerritoriesFetched?.Invoke(this, new EventArgs());
                    HasFilteredTerritories = true;
                }
                else
                {
                    NoFilteredTerritoriesInfoString = string.Format(ProjectResources.NoFilteredTerritoriesInfoString, CannedViewConfiguration.Name);
                }
            }
        }

        /// <summary>
        /// Builds a server request for territories sorted by Identifier, limited to the current
        /// session when one exists, and passes the result back through ReportProgress so it is
        /// handled in TerritoryRetrieverProgressChanged.
        /// </summary>
        private void TerritoryRetrieverWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            var worker = sender as ApplicationBackgroundWorker;

            //define sorting information (required)
            var sortingDetails = new List<SortingDetail>
            {
                new SortingDetail {Property = "Identifier", Direction = SortingDetail.OrderType.Ascending}
            };

            var expressionsList = new List<SimpleExpressionBase>();
            // Without a planning session the AND expression is empty, so territories from every
            // session can be returned.
            if (_currentPlanningSession != null)
            {
                expressionsList.Add(new EqualToExpression
                {
                    PropertyName = "SessionEntityKey",
                    Value = PlanningSessionContext.GetCurrentSessionKey()
                });
            }

            //define filtration information (optional)
            RetrievalOptions request = new RetrievalOptions
            {
                //define if the number of total items and total pages should be 
                //returned by the server for the given filtration options
                ReturnTotalItems = true,
                ReturnTotalPages = true,
                //define page index to be returned
                PageIndex = 0,
                //define if paging is used
                Paged = true,
                //define maximum number of data items returned on a single page
                PageSize = 500,
                //define the name of the entity type to be returned
                Type = typeof(Territory).Name,
                //define parameters of ordering
                Order = sortingDetails.ToArray(),
                //define filtering criteria (optional)
                //filtration criteria is composed of a set of filtering expressions 
                //and a top level composite operator 
                //that defines how these expressions are combined
                Expression = new AndExpression
                {
                    Expressions = ExpressionTool.ConvertToServerExpressionList(expressionsList).ToArray()
                }
            };

            // The wait scope covers both the server call and the progress report and ends when the
            // using block exits, including on an early return or an exception.
            using (new ApplicationWaitService())
            {
                List<Territory> returnedTerritories = _territoryEntityDataService.Retrieve(request);
                // Without a background worker sender the retrieved list is dropped.
                if (worker == null)
                {
                    return;
                }

                worker.ReportProgress(100, returnedTerritories);
            }
        }

        private bool CanFetchTerritoriesExecute()
        {
            return true;
        }

        /// <summary>
        /// Also requires a selected suggestion row, which SuggestTerritory resets to null.
        /// </summary>
        private bool CanAcceptSuggestion()
        {
            return !IsBusy && !IsCanceling && SelectedSuggestion != null;
        }

        /// <summary>
        /// In manual mode at least one territory must be picked from a filtered list, but the
        /// AutoInserting flag is not checked; in the default mode an auto-insert run blocks single
        /// suggestions.
        /// </summary>
        private bool CanSuggestExecute()
        {
            if (ManuallySelectTerritories)
            {
                return ItemForSuggestion != null && CannedViewConfiguration != null && !IsBusy && !IsRunning && !IsCanceling && HasFilteredTerritories && SelectedFilteredTerritories.Count > 0 && IsValid;
            }

            return ItemForSuggestion != null && CannedViewConfiguration != null && !IsBusy && !IsRunning && !IsCanceling && !AutoInserting && IsValid;
        }

        /// <summary>
        /// Clears the previous message, rows and errors before the new job is started.
        /// </summary>
        private void SuggestExecute()
        {
            if (!string.IsNullOrEmpty(NoSuggestionsInfoString))
            {
                NoSuggestionsInfoString = string.Empty;
            }
            ClearSuggestionResults();
            if (JobsWithErrors != null)
            {
                JobsWithErrors.Clear();
            }
            SuggestTerritory();
        }

        /// <summary>
        /// Needs waiting orders and a non-empty filter list, because SuggestTerritory reads
        /// RecurringOrders[0] and GetSuggestParameters falls back to FilteredTerritories.
        /// </summary>
        private bool CanAutoInsertExecute()
        {
            return !IsBusy && !IsRunning && !IsCanceling && RecurringOrders.Count > 0 && HasFilteredTerritories && FilteredTerritories.Count > 0 && CannedViewConfiguration != null && IsValid;
        }

        /// <summary>
        /// Asks the user to confirm first; any answer other than Yes leaves everything unchanged.
        /// </summary>
        private void AutoInsertExecute()
        {
            if (_userMessageService.AskQuestion(
                messageText: ProjectResources.DoYouWishToAutoInsertAllOfTheItemsMessage,
                button: MessageBoxButton.YesNo,
                messageBoxImage: MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                if (!string.IsNullOrEmpty(NoSuggestionsInfoString))
                {
                    NoSuggestionsInfoString = string.Empty;
                }
                ClearSuggestionResults();
                if (JobsWithErrors != null)
                {
                    JobsWithErrors.Clear();
                }
                // Must be set before SuggestTerritory, which then starts from the head of the list
                // instead of the current selection.
                AutoInserting = true;
                SuggestTerritory();
            }
        }

        /// <summary>
        /// Only the Running and AutoInserting states allow cancelling; both are set only by the job
        /// handler after it has found a current job, so _currentJobAndOrderInfo is set when
        /// CancelExecute runs.
        /// </summary>
        private bool CanCancelExecute()
        {
            return State == SuggestTerritoryJobState.AutoInserting ||
                   State == SuggestTerritoryJobState.Running;
        }

        /// <summary>
        /// Asks the service to cancel and moves to Cancelled immediately, without waiting for the
        /// job to report its final state.
        /// </summary>
        private void CancelExecute()
        {
            _suggestTerritoryService.CancelJob(_currentJobAndOrderInfo.JobInfoEntityKey);
            State = SuggestTerritoryJobState.Cancelled;
            ShowProgressBar = false;
        }

        /// <summary>
        /// Changes the order passed in and returns it: its territory list is replaced by the one
        /// territory, and that territory's description is added to any existing descriptions.
        /// </summary>
        private RecurringOrder PopulateRecurringOrderRowForResultsView(RecurringOrder order, Territory territory)
        {
            order.Territories = new List<Territory>() { territory };
            order.TerritoryDescriptions.Items.Add(territory.Description);

            return order;
        }

        /// <summary>
        /// Moves the selected order into the chosen territory with the chosen placements, reloads
        /// the order for the results list, and then selects the next waiting order.
        /// </summary>
        private void AcceptSuggestionExecute()
        {
            if (SelectedSuggestion != null)
            {
                // The index is taken before removal and decides which order is selected next.
                int selectedIndex = RecurringOrders.IndexOf(ItemForSuggestion);

                var missingServicesResponse = new OnTerritoryAndRoutesPlacement
                {
                    RouteInstance = SelectedSuggestion.SuggestedTerritory.DomainInstance,
                };
                if(SelectedSuggestion.Suggestion.ServicePatternEntityKey.HasValue)
                {
                    missingServicesResponse.ServicePatternEntityKey = SelectedSuggestion.Suggestion.ServicePatternEntityKey.Value;
                }
                missingServicesResponse.RoutePlacements = SelectedSuggestion.Suggestion.RoutePlacements.ToArray();
                _territoryManipulationService.MoveRecurringOrderToSuggestedTerritory(ItemForSuggestion, missingServicesResponse);

                var recurringOrder = _recurringOrderEntityDataService.RetrieveEntityByKey(ItemForSuggestion.EntityKey);
                recurringOrder = PopulateRecurringOrderRowForResultsView(recurringOrder, SelectedSuggestion.SuggestedTerritory);
                InsertionResults.Add(recurringOrder);

                if (SuggestionResults != null)
                {
                    SuggestionResults.Clear();
                }
                ShowProgressBar = false;

                if (RecurringOrders.Count > 0)
                {
                    // For the list A, B, C: accepting A leaves B, C and selects B; accepting B
                    // leaves A, C and selects A; accepting the only order leaves an empty list and
                    // clears the selection.
                    if (selectedIndex == 0)
                    {
                        RecurringOrders.Remove(ItemForSuggestion);
                        ItemForSuggestion = RecurringOrders.Count == 0 ? null : RecurringOrders[0];
                    }
                    else
                    {
                        RecurringOrders.Remove(ItemForSuggestion);
                        ItemForSuggestion = RecurringOrders[selectedIndex - 1];
                    }
                }
                else
                {
                    // Reached only when the list was already empty before this accept; emptying
                    // the list here does not raise the event.
                    FireActivateResults();
                }
            }
        }

        /// <summary>
        /// Starts one server job for the selected order. The order comes from the head of the list
        /// when nothing is selected or auto-insert is running; callers check that RecurringOrders
        /// has an item first.
        /// </summary>
        private void SuggestTerritory()
        {
            if (ItemForSuggestion == null || AutoInserting)
            {
                ItemForSuggestion = RecurringOrders[0];
            }

            IsBusy = true;
            ClearSuggestionResults();
            // Clearing the selection also disables AcceptSuggestionCommand until a row from the
            // new job is chosen.
            SelectedSuggestion = null;

            var suggestParameters = GetSuggestParameters();

            var jobEntityKey = _suggestTerritoryService
                    .SuggestTerritoryForRecurringOrder(ItemForSuggestion, suggestParameters);
            // When the service returns no key, no active-job event is published and
            // _currentJobAndOrderInfo keeps its previous value.
            if (jobEntityKey.HasValue)
            {
                _eventAggregator.GetEvent<Core.Events.StrategicPlannerJobActiveEvent>().Publish(jobEntityKey.Value);
                _currentJobAndOrderInfo = new JobAndRecurringOrderInfo(ItemForSuggestion, jobEntityKey.Value);
            }
        }

        /// <summary>
        /// Clears the flag, the message and the current list in place, rather than replacing the
        /// collection as a fetch does.
        /// </summary>
        private void ResetFilteredTerritories()
        {
            HasFilteredTerritories = false;
            if (!String.IsNullOrEmpty(NoFilteredTerritoriesInfoString))
            {
                NoFilteredTerritoriesInfoString = String.Empty;
            }

            if (FilteredTerritories != null)
            {
                FilteredTerritories.Clear();
            }
        }

        /// <summary>
        /// Gates both suggest modes and auto-insert; it is not bindable.
        /// </summary>
        private bool HasFilteredTerritories { get; set; }

        /// <summary>
        /// The setter has no equality check, so assigning the same state again repeats its side
        /// effects; AutoInserting is set on each job update to refresh the progress text.
        /// </summary>
        private SuggestTerritoryJobState State
        {
            get { return _state; }
            set
            {
                _state = value;
                if (_state == SuggestTerritoryJobState.Ready)
                {
                    _applicationStatusService.EndProgressForView(this);
                    _applicationStatusService.ChangeStatusForView(this, String.Empty);
                }
                else if (_state == SuggestTerritoryJobState.Running)
                {
                    ShowProgressBar = true;
                    IsRunning = true;
                    _applicationStatusService.ChangeStatusForView(this, ProjectResources.SuggestingTerritoriesOnServerCaption);
                    _applicationStatusService.StartProgressForView(this, true, 0, 0, false, null);
                }
                else if (_state == SuggestTerritoryJobState.AutoInserting)
                {
                    ShowProgressBar = true;
                    IsRunning = false;
                    // For example, 3 processed out of 12 gives 25 percent.
                    PercentComplete = ((double)RecurringOrdersProcessed / (double)NumberOfRecurringOrders) * 100;
                    AutoInsertionProgressString = string.Format(ProjectResources.AutoInsertionProgressCaption,
                        RecurringOrdersProcessed, NumberOfRecurringOrders);
                    _applicationStatusService.ChangeStatusForView(this, ProjectResources.AutoInsertingRecurringOrdersCaption);
                    _applicationStatusService.StartProgressForView(this, true, 0, 0, false, null);
                }
                else if (_state == SuggestTerritoryJobState.Complete)
                {
                    // Complete is the only state that clears IsCanceling, which re-enables the
                    // suggest and accept commands after a cancel.
                    IsCanceling = false;
                    IsRunning = false;
                    IsBusy = false;
                    _applicationStatusService.EndProgressForView(this);
                    _applicationStatusService.ChangeStatusForView(this, String.Empty);
                }
                else if (_state == SuggestTerritoryJobState.Error)
                {
                    HasErrors = true;
                    IsRunning = false;
                    AutoInserting = false;
                    IsBusy = false;
                    var errorsView = new SuggestTerritoryJobErrorsView();
                    errorsView.ViewModel = this;
                    _applicationStatusService.EndProgressForView(this);
                    _applicationStatusService.ChangeStatusForView(this, ProjectResources.SuggestTerritoryErrorCaption);
                }
                else if (_state == SuggestTerritoryJobState.Cancelled)
                {
                    AutoInserting = false;
                    // IsCanceling blocks suggesting and accepting until a later update moves the
                    // run to Complete.
                    IsCanceling = true;
                    IsRunning = false;
                    _applicationStatusService.EndProgressForView(this);
                    _applicationStatusService.ChangeStatusForView(this, ProjectResources.SuggestTerritoryCanceledCaption);
                }
            }
        }

        /// <summary>
        /// Called once per order that is placed, skipped or failed: with 12 orders, the fourth call
        /// gives 4 / 12 * 100 = about 33.3 percent and the caption filled with 4 and 12; with zero
        /// orders the double division gives a non-finite value instead of throwing.
        /// </summary>
        private void UpdateAutoInsertProgress()
        {
            RecurringOrdersProcessed++;
            PercentComplete = ((double)RecurringOrdersProcessed / (double)NumberOfRecurringOrders) * 100;
            AutoInsertionProgressString = string.Format(ProjectResources.AutoInsertionProgressCaption,
                RecurringOrdersProcessed, NumberOfRecurringOrders);
        }

        /// <summary>
        /// The selected territories take priority over the whole filtered list, and each key goes
        /// through AddIfUnique; goal, ignore flags and maximum count come straight from the bound
        /// properties.
        /// </summary>
        private SuggestTerritoryParameters GetSuggestParameters()
        {
            var territoryEntityKeys = new List<long>();
            if (SelectedFilteredTerritories != null && SelectedFilteredTerritories.Count > 0)
            {
                foreach (var selectedFilteredTerritory in SelectedFilteredTerritories)
                {
                    territoryEntityKeys.AddIfUnique(selectedFilteredTerritory.EntityKey);
                }
            }
            else
            {
                foreach (var filteredTerritory in FilteredTerritories)
                {
                    territoryEntityKeys.AddIfUnique(filteredTerritory.EntityKey);
                }
            }

            var suggestParameters = new SuggestTerritoryParameters()
            {
                Goal = SuggestionGoal,
                IgnoreFlags = IgnoreFlags,
                MaxReturnedSuggestions = MaxReturnedSuggestions,
                TerritoryEntityKeys = territoryEntityKeys.ToArray()
            };

            return suggestParameters;
        }

        /// <summary>
        /// Places the order from a completed auto-insert job into its first suggestion, records the
        /// territory, moves the order to the results list, and starts the next job or ends the run.
        /// </summary>
        private void AutoInsertRecurringOrder(JobAndRecurringOrderInfo jobAndOrderInfo)
        {
            var suggestedTerritory = _territoryDataStore.GetAllTerritories()
                .FirstOrDefault(t => t.EntityKey == jobAndOrderInfo.Suggestion.TerritoryEntityKey);

            // Records the key of each territory that received an order during the run.
            _territoriesToRefresh.Add(suggestedTerritory.EntityKey);

            var missingServicesResponse = new OnTerritoryAndRoutesPlacement
            {
                RouteInstance = suggestedTerritory.DomainInstance,
            };
            if (jobAndOrderInfo.Suggestion.ServicePatternEntityKey.HasValue)
            {
                missingServicesResponse.ServicePatternEntityKey = jobAndOrderInfo.Suggestion.ServicePatternEntityKey.Value;
            }
            missingServicesResponse.RoutePlacements = jobAndOrderInfo.Suggestion.RoutePlacements.ToArray();

            _territoryManipulationService.MoveRecurringOrderToSuggestedTerritory(jobAndOrderInfo.RecurringOrder, missingServicesResponse);

            var recurringOrder = _recurringOrderEntityDataService.RetrieveEntityByKey(jobAndOrderInfo.RecurringOrder.EntityKey);
            recurringOrder = PopulateRecurringOrderRowForResultsView(recurringOrder, suggestedTerritory);
            InsertionResults.Add(recurringOrder);

            // The order must leave the waiting list before SuggestTerritory runs, because that
            // call takes the new head of the list.
            RecurringOrders.Remove(jobAndOrderInfo.RecurringOrder);

            if (RecurringOrders.Any())
            {
                SuggestTerritory();
            }
            else
            {
                AutoInserting = false;
            }

            // Progress is counted after the next job has been started, so the count covers
            // finished orders only.
            UpdateAutoInsertProgress();
        }

        private void RestoreViewSettings()
        {
            SuggestionGoal = _viewSettings.SuggestionGoal;
            MaxReturnedSuggestions = _viewSettings.MaxReturnedSuggestions;
            IgnoreFlags = _viewSettings.IgnoreFlags;
        }

        /// <summary>
        /// Writes into the shared settings object that RoutingPersistableSettings holds; a null
        /// object is skipped.
        /// </summary>
        private void UpdateViewSettings()
        {
            if (_viewSettings == null)
            {
                return;
            }

            _viewSettings.SuggestionGoal = SuggestionGoal;
            _viewSettings.MaxReturnedSuggestions = MaxReturnedSuggestions;
            _viewSettings.IgnoreFlags = IgnoreFlags;
        }

        #endregion Helper Methods

        #endregion Execution/CanExecute Methods

        #region Fields

        private readonly IUnityContainer _container;
        private readonly ITerritoryDataStore _territoryDataStore;
        private readonly ITerritoryManipulationService _territoryManipulationService;
        private readonly IEntityDataService<Territory> _territoryEntityDataService;
        private readonly IEntityDataService<RecurringOrder> _recurringOrderEntityDataService;
        private readonly IEntityRefreshDataService<Territory> _territoryEntityRefreshDataService;
        private readonly IApplicationStatusService _applicationStatusService;
        private readonly IUserMessageService _userMessageService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ICustomLogger _logger;
        private readonly CultureInfo _cultureInfo;
        private readonly CultureInfo _uiCultureInfo;
        private readonly StrategicRoutingSession _currentPlanningSession;
        private readonly Persistence.SuggestTerritoryViewSettings _viewSettings;
        /// <summary>
        /// Filled only during auto-insert, one key per placed order.
        /// </summary>
        private readonly List<long> _territoriesToRefresh = new List<long>();
        private readonly ObservableCollection<JobAndRecurringOrderInfo> _jobsWithErrors = new ObservableCollection<JobAndRecurringOrderInfo>();
        /// <summary>
        /// Holds orders whose auto-insert job completed without a suggestion until the run ends and
        /// they are put back into RecurringOrders.
        /// </summary>
        private readonly List<RecurringOrder> _ordersWithoutSuggestions = new List<RecurringOrder>();
        private readonly ISuggestTerritoryService _suggestTerritoryService;

        private RecurringOrder _itemForSuggestion;
        private bool _manuallySelectTerritories;
        private bool _isLaunching;
        private bool _showProgressBar;
        private double _percentComplete;
        private bool _autoInserting;
        private int _maxReturnedSuggestions;
        private string _noFilteredTerritoriesInfoString;
        private string _noSuggestionsInfoString;
        private SuggestTerritorySuggestionInfo _selectedSuggestion;
        private SuggestTerritoryJobState _state;
        private bool _hasErrors;
        private bool _isRunning;
        private bool _isCanceling;
        private string _autoInsertionProgressString;
        /// <summary>
        /// Replaced on each successful SuggestTerritory call; job updates for any other key are
        /// ignored.
        /// </summary>
        private JobAndRecurringOrderInfo _currentJobAndOrderInfo;

        /// <summary>
        /// Ready is the first member and so the default value of _state; the state starts there
        /// until a job update changes it.
        /// </summary>
        private enum SuggestTerritoryJobState
        {
            Ready,
            Complete,
            Running,
            AutoInserting,
            Error,
            Cancelled
        }

        #endregion Fields
    }
}
