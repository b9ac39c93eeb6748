/*
 * Runs a route-creation screen: it gathers routing options and a set of passes for the current
 * routing session, submits a routing job through the route creation service, then follows that job
 * through job-info update events until it completes, fails or is cancelled. The private State
 * property is the hub: every job outcome is expressed by assigning it, and its setter updates the
 * routing and busy flags, status bar progress, window title and, on completion, the results view
 * model. The assigned and unassigned pass lists are kept in step with pass and template events
 * from the event aggregator; the seven subscriptions made in the constructor are removed in
 * OnDispose. Options persist in the shared view settings object: UpdateUserSettings writes them
 * before each run, and RestoreSettings reads them back and resumes polling a job whose key was
 * saved earlier.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.RoutingParameters;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    public class CreateRoutesViewModel : EditableViewModel, ICreateRoutesViewModel
    {
        /// <summary>
        /// Applied to the current polling interval when progress moved by at least the threshold
        /// below, so fast-moving jobs are polled twice as often; SetNewInterval uses this and the
        /// next three constants together.
        /// </summary>
        private const double _serverRequestDelayFactor = .5;
        /// <summary>
        /// A progress change below 0.05 (five points on the 0 to 1 scale used by the job's
        /// PercentComplete) counts as slow progress and lengthens the polling interval instead.
        /// </summary>
        private const double _progressChangeThreshold = .05;
        /// <summary>
        /// Upper clamp for the interval computed by SetNewInterval; together with the minimum
        /// below, every interval it writes lies between 500 and 5000.
        /// </summary>
        private const int _maxServerRequestDelay = 5000;
        private const int _minServerRequestDelay = 500;
        private ICustomLogger _logger = null;
        private DailyRoutingSession _routingSession;
        private bool _considerOnlyMyOrders;
        private bool _unassignUnlockedOrders;
        private bool _isRouting;
        private bool _routeAllUnassignedOrders;
        private int _unassignedOrdersCount;
        private bool _fixOrderToDate;
        private CreateRoutesViewSettings _viewSettings;
        private PassProcessingType _passProcessingOption;
        private bool _preferSeedByFarthest = false;
        private bool _streetNetworkOptimize = false;
        private bool _streetNetworkSeedSelection = false;
        /// <summary>
        /// Key of the routing job submitted from this view or resumed from saved settings; null
        /// when no job is being tracked. Job update events are matched against this key, and it is
        /// saved to the view settings while a job runs so RestoreSettings can resume polling.
        /// </summary>
        private long? _jobEntityKey;
        private IRouteCreationService _routesCreationService;
        /// <summary>
        /// Latest job record for the tracked key, taken from update events or RetrieveJob; the
        /// State setter reads its finish time and failure reason, and it is handed to the results
        /// view model on completion.
        /// </summary>
        private RoutingJobInfo _jobInfo;
        /// <summary>
        /// Text shown when routing ends in error; set from the job's failure reason or, when the
        /// server reports no work to do, by CreateRoutesExecute. It must be assigned before State
        /// is set to the error value, because the setter reads it.
        /// </summary>
        private string _errorMessage;
        private IApplicationStatusService _statusService;
        private CreateRoutesState _state;
        private string _routingStatusDetail;
        private IUnityContainer _container;
        /// <summary>
        /// Individually chosen orders to route when RouteAllUnassignedOrders is false;
        /// UnassignedOrderGroups is the grouped alternative, and whichever of the two was set last
        /// determines UnassignedOrdersCount.
        /// </summary>
        private List<Common.Core.Models.Order> _unassignedOrdersList;
        private List<UnassignedOrderGroup> _unassignedOrderGroupsList;
        private IUserMessageService _userMessageService;
        private IEventAggregator _eventAggregator;
        private IRoutingSessionDataService _routingSessionDataService;
        private IPassDataService _passDataService;
        private string _routingStage = string.Empty;
        private bool _ignoreOrderUrgency = false;
        private bool _ignoreOrderRestrictiveness = false;
        /// <summary>
        /// Cache of pass templates; entries are removed from it when templates are deleted
        /// elsewhere.
        /// </summary>
        private IEntityCache<DailyPassTemplate> _passTemplateCache;

        /// <summary>
        /// Gets or sets property that determines whether to route modified orders.
        /// </summary>
        public bool RouteModifiedOrders { get; set; } = true;



        /// <summary>
        /// Create a new CreateRoutesViewModel object.
        /// </summary>
        /// <param name="logger">Import the logger if available.</param>
        /// <param name="container">Unity container instance for resolution for local instances</param>
        public CreateRoutesViewModel(ICustomLogger logger, IUnityContainer container, IRouteCreationService routeCreationService, IRoutingSessionDataService routingSessionDataService, IPassDataService passDataService, RoutingPersistableSettings routingSettings, IProgressBarViewModel progressBarViewModel, 
            IRoutingResultsViewModel routingResultsViewModel, IApplicationStatusService statusService, IEntityChildrenViewModel<DailyPass> passesChildrenViewModel, IUserMessageService userMessageService, IEventAggregator eventAggregator, IEntityCache<DailyPassTemplate> passTemplateCache)
        {
            _container = container;
            _routesCreationService = routeCreationService;
            _routingSessionDataService = routingSessionDataService;
            _passDataService = passDataService;
            _statusService = statusService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            // Each subscription here has a matching Unsubscribe in OnDispose, so a handler added
            // here must also be removed there.
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyPassTemplate>>().Subscribe(HandlePassTemplateDeletedEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyPass>>().Subscribe(HandlePassCreatedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyPass>>().Subscribe(HandlePassUpdatedEvent);
            _eventAggregator.GetEvent<DailyPassesUpdatedFromTemplatesEvent>().Subscribe(HandlePassesUpdatedFromTemplatesEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyPass>>().Subscribe(HandlePassDeletedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RoutingJobInfo>>().Subscribe(HandleRoutingJobInfoUpdated);
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(HandleRoutingSessionContextChangedEvent);

            PassesViewModel = passesChildrenViewModel;
            // The passes child view model calls back into these two delegates when the user
            // creates a pass to assign; creation is only offered while a session is loaded, and
            // each new pass carries that session's key.
            PassesViewModel.EntityCreatorForAssignNew = CreateNewPass;
            PassesViewModel.CanCreateForAssignNew = CanCreateNewPass;

            this.AddChild(passesChildrenViewModel);

            ProgressBarViewModel = progressBarViewModel;

            this.RoutingResultsViewModel = routingResultsViewModel;

            _logger = logger;

            // Set the logger name as the helper is irrelevant here.
            _logger.SetLoggerName(this.GetType());

            // Any negative value means no progress, so the title starts as the plain screen title.
            SetTitleWithProgress(-1);

            // The bar works on a 0 to 1 fraction shown as a percent, the same scale as the job's
            // PercentComplete that UpdateUsingJobInfo feeds into it.
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

            // CurrentUser is only assigned here, so it reflects the session user at construction
            // time.
            var userSession = _container.Resolve<UserSession>();
            CurrentUser = userSession.User;
            // This settings object is shared state: UpdateUserSettings and the State setter write
            // to it, while RestoreSettings and PopulatePasses read from it.
            _viewSettings = routingSettings.CreateRoutesViewSettings;

            // Commands are built after _logger is set, because each command receives the logger.
            InitializeCommands();

            RoutingStage = string.Empty;

            _passTemplateCache = passTemplateCache;
        }



        public DailyRoutingSession RoutingSession
        {
            get { return _routingSession; }
            set
            {
                // Work runs only when the session actually changes: both pass lists are emptied
                // and, for a non-null session, reloaded from it, the selected orders are cleared,
                // the count drops to 0 and the mode reverts to routing all unassigned orders.
                if (RoutingSession != value)
                {
                    if (value != null)
                    {
                        PassesViewModel.AssignedEntities.Clear();
                        PassesViewModel.UnassignedEntities.Clear();
                        // PopulatePasses runs before the backing field is updated, so it is given
                        // the new session explicitly rather than reading RoutingSession.
                        this.PopulatePasses(value);
                    }
                    else
                    {
                        PassesViewModel.AssignedEntities.Clear();
                        PassesViewModel.UnassignedEntities.Clear();
                    }

                    if (UnassignedOrders != null)
                    {
                        UnassignedOrders.Clear();
                    }

                    if (UnassignedOrderGroups != null)
                    {
                        UnassignedOrderGroups.Clear();
                    }

                    UnassignedOrdersCount = 0;
                    RouteAllUnassignedOrders = true;

                    _routingSession = value;
                    // IsRollingSession is derived from RoutingSession, so it needs its own change
                    // notification.
                    this.OnPropertyChanged("IsRollingSession");
                    this.OnPropertyChanged("RoutingSession");
                }



                // Lookup text is refreshed on every assignment, including when the session is
                // unchanged; a null session gives an empty string.
                RoutingSessionLookupText = value == null ? string.Empty : value.ToString();
            }
        }

    

        public User CurrentUser { get; private set; }

        public bool ConsiderOnlyMyOrders
        {
            // Reads true only when the EnhancedSecurity feature is purchased and the stored flag
            // is set; without the feature it always reads false, even though a true value can
            // still be stored and later saved to settings.
            get { return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.EnhancedSecurity) && _considerOnlyMyOrders; }
            set
            {
                if (ConsiderOnlyMyOrders != value)
                {
                    _considerOnlyMyOrders = value;
                    OnPropertyChanged("ConsiderOnlyMyOrders");
                }
            }
        }

        public bool UnassignUnlockedOrders
        {
            get { return _unassignUnlockedOrders; }
            set
            {
                if (UnassignUnlockedOrders != value)
                {
                    _unassignUnlockedOrders = value;
                    OnPropertyChanged("UnassignUnlockedOrders");
                }
            }
        }

        public bool FixOrderToDate
        {
            get { return _fixOrderToDate; }
            set
            {
                if (FixOrderToDate != value)
                {
                    _fixOrderToDate = value;
                    OnPropertyChanged("FixOrderToDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the list of individually created orders to be routed.
        /// </summary>
        public List<Common.Core.Models.Order> UnassignedOrders
        {
            get { return _unassignedOrdersList; }
            set
            {
                if (UnassignedOrders != value)
                {
                    _unassignedOrdersList = value;
                    // The count comes straight from the list's Count, replacing any total set
                    // earlier from order groups.
                    UnassignedOrdersCount = _unassignedOrdersList.Count;
                    OnPropertyChanged("UnassignedOrders");
                }
            }
        }

        /// <summary>
        /// Gets or sets the list of recurring order groups to be routed.
        /// </summary>
        public List<UnassignedOrderGroup> UnassignedOrderGroups
        {
            get { return _unassignedOrderGroupsList; }
            set
            {
                if (UnassignedOrderGroups != value)
                {
                    _unassignedOrderGroupsList = value;
                    // The count is the sum of NumberOfOrders over all groups, so groups of 3 and 4
                    // orders give 7.
                    UnassignedOrdersCount = 0;
                    foreach (var group in UnassignedOrderGroups)
                    {
                        UnassignedOrdersCount += group.NumberOfOrders;
                    }
                    OnPropertyChanged("UnassignedOrderGroups");
                }
            }
        }

        public int UnassignedOrdersCount
        {
            get { return _unassignedOrdersCount; }
            set
            {
                if (UnassignedOrdersCount != value)
                {
                    _unassignedOrdersCount = value;
                    OnPropertyChanged("UnassignedOrdersCount");
                }
            }
        }

        public bool IsRouting
        {
            get { return _isRouting; }
            set
            {
                if (IsRouting != value)
                {
                    _isRouting = value;
                    OnPropertyChanged("IsRouting");
                }
            }
        }

        /// <summary>
        /// There is no equality check: every assignment reruns its branch and resets the progress
        /// bar to a determinate value of 0.
        /// </summary>
        private CreateRoutesState State
        {
            get { return _state; }
            set
            {
                _state = value;
                ProgressBarViewModel.IsProgressBarIndeterminate = false;
                ProgressBarViewModel.ProgressValue = 0;
                switch (_state)
                {
                    case CreateRoutesState.NotRouting:
                        {
                            IsRouting = false;
                            IsBusy = false;
                            _statusService.EndProgressForView(this);
                            _statusService.ChangeStatusForView(this, string.Empty);
                            SetTitleWithProgress(-1);
                            break;
                        }
                    // IsRouting becomes true, which disables the create command and enables the
                    // cancel command through their CanExecute predicates; the status bar progress
                    // uses the same 0 to 1 range as job updates.
                    case CreateRoutesState.RoutingOnServer:
                        {
                            IsRouting = true;
                            IsBusy = false;
                            RoutingStatusDetail = ProjectResources.RoutingOnServerCaption;
                            _statusService.StartProgressForView(this, false, 0, 1, false, null);
                            _statusService.ChangeStatusForView(this, RoutingStatusDetail);
                            SetTitleWithProgress(0);
                            break;
                        }
                    case CreateRoutesState.RoutingComplete:
                        {
                            IsRouting = false;
                            IsBusy = false;
                            // The finish time is converted with ToLocalTime and formatted with the
                            // general "G" pattern of the current culture; without a finish time
                            // the detail is empty and the generic completion caption is shown
                            // instead.
                            if (_jobInfo != null && _jobInfo.FinishTime != null)
                            {
                                var finishDateAndTimeInServersTimeZone = _jobInfo.FinishTime.Value.ToLocalTime();
                                var finishDate = finishDateAndTimeInServersTimeZone.ToString("G");
                                RoutingStatusDetail = string.Format(ProjectResources.RoutingComleteDateFormat, finishDate);
                            }
                            else
                            {
                                RoutingStatusDetail = string.Empty;
                            }
                            _statusService.EndProgressForView(this);
                            if (!string.IsNullOrEmpty(RoutingStatusDetail))
                            {
                                _statusService.ChangeStatusForView(this, RoutingStatusDetail);
                            }
                            else
                            {
                                _statusService.ChangeStatusForView(this, ProjectResources.RoutingCompleteCaption);
                            }

                            RoutingStage = string.Empty;
                            SetTitleWithProgress(-1);

                            // Selected orders and groups are emptied after a successful run and
                            // the count is reset, so the next run cannot reuse them; with
                            // RouteAllUnassignedOrders false, CanRouteSelectedOrders then returns
                            // false until a new selection arrives.
                            if (UnassignedOrderGroups != null)
                            {
                                UnassignedOrderGroups.Clear();
                            }

                            if (UnassignedOrders != null)
                            {
                                UnassignedOrders.Clear();
                            }

                            UnassignedOrdersCount = 0;

                            // ActivateResults subscribers are notified first, then the results
                            // view model is filled from the finished job.
                            FireActivateResults();

                            RoutingResultsViewModel.Populate(_jobInfo);

                            // Clearing the saved key keeps RestoreSettings from resuming polling
                            // for a job that has already finished.
                            _viewSettings.JobEntityKey = null;

                            break;
                        }
                    case CreateRoutesState.ErrorDuringRouting:
                        {
                            IsRouting = false;
                            IsBusy = false;
                            if (_errorMessage != null)
                            {
                                // Street network internal errors are shown as the raw message;
                                // every other message is wrapped in the error format, and a null
                                // message falls back to the unknown-error text.
                                if (_jobInfo != null && _jobInfo.FailureReason == JobFailureReason.StreetNetworkInternalError)
                                {
                                    RoutingStatusDetail = _errorMessage;
                                }
                                else
                                {
                                    RoutingStatusDetail = string.Format(ProjectResources.ErrorDuringRoutingFormat, _errorMessage);
                                }
                            }
                            else
                            {
                                RoutingStatusDetail = string.Format(ProjectResources.ErrorDuringRoutingFormat, ProjectResources.UnknownRoutingErrorMessage);
                            }
                            // Whatever text is shown for the failure is also written to the log.
                            _logger.LogError(RoutingStatusDetail);
                            _statusService.EndProgressForView(this);
                            _statusService.ChangeStatusForView(this, RoutingStatusDetail);
                            RoutingStage = string.Empty;
                            SetTitleWithProgress(-1);
                            break;
                        }
                    case CreateRoutesState.RoutingCancelled:
                        {
                            IsRouting = false;
                            IsBusy = false;
                            _statusService.EndProgressForView(this);
                            _statusService.ChangeStatusForView(this, ProjectResources.RoutingJobCanceledCaption);
                            RoutingStage = string.Empty;
                            SetTitleWithProgress(-1);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Set once the user confirms cancellation and cleared when the job reaches a terminal
        /// state; while set, CanCancelCreateRoutesExecute blocks a second cancel request.
        /// </summary>
        private bool IsCancelling { get; set; }

        public bool RouteAllUnassignedOrders
        {
            get { return _routeAllUnassignedOrders; }
            set
            {
                if (RouteAllUnassignedOrders != value)
                {
                    _routeAllUnassignedOrders = value;
                    OnPropertyChanged("RouteAllUnassignedOrders");
                }
            }
        }

        /// <summary>
        /// Gets/Sets the option that indicates what work to perform with Passes in the Session.
        /// </summary>
        public PassProcessingType PassProcessingOption
        {
            get { return _passProcessingOption; }
            set
            {
                if (PassProcessingOption != value)
                {
                    _passProcessingOption = value;
                    OnPropertyChanged("PassProcessingOption");
                }
            }
        }


		/// <summary>
		/// Gets or sets whether or not to prefer seed by farthest
		/// </summary>
		public bool PreferSeedByFarthest
		{
			get { return _preferSeedByFarthest; }
			set
			{
				if (PreferSeedByFarthest != value)
				{
					_preferSeedByFarthest = value;
					OnPropertyChanged("PreferSeedByFarthest");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to use street network optimize routing
		/// </summary>
		public bool StreetNetworkOptimize
		{
			get { return _streetNetworkOptimize; }
			set
			{
				if (StreetNetworkOptimize != value)
				{
					_streetNetworkOptimize = value;
					OnPropertyChanged("StreetNetworkOptimize");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to use street network seed selection process for seed order and pass selection instead 
		/// of original flexible seed selection
		/// </summary>
		public bool StreetNetworkSeedSelection
        {
			get { return _streetNetworkSeedSelection; }
			set
			{
				if (StreetNetworkSeedSelection != value)
				{
					_streetNetworkSeedSelection = value;
					OnPropertyChanged("StreetNetworkSeedSelection");
				}
			}
		}

		/// <summary>
		/// Gets whether or not advanced routing features are allowed
		/// </summary>
		public bool RoutingAdvancedFeatures
        {
			// Read from the static permission object each time, with no change notification of its
			// own.
			get { return UserPermissions.RoutingAdvancedFeatures; }
		}

        /// <summary>
        /// Gets the state for how to handle ignored contraints that need to be handled.
        /// </summary>
        public IgnoreFlags IgnoreFlags { get; set; }


        public string RoutingStage
        {
            get { return _routingStage; }
            set
            {
                if (RoutingStage != value)
                {
                    _routingStage = value;
                    OnPropertyChanged("RoutingStage");
                }
            }
        }

        public string RoutingStatusDetail
        {
            get { return _routingStatusDetail; }
            set
            {
                if (RoutingStatusDetail != value)
                {
                    _routingStatusDetail = value;
                    OnPropertyChanged("RoutingStatusDetail");
                }
            }
        }

        public bool IgnoreOrderUrgency
        {
            get { return _ignoreOrderUrgency; }
            set
            {
                if(IgnoreOrderUrgency != value)
                {
                    _ignoreOrderUrgency = value;
                    OnPropertyChanged("IgnoreOrderUrgency");
                }
            }
        }

        /// <summary>
        /// Gets/sets whether or not to ignore order restrictiveness
        /// </summary>
        public bool IgnoreOrderRestrictiveness
        {
            get { return _ignoreOrderRestrictiveness; }
            set
            {
                if(_ignoreOrderRestrictiveness != value)
                {
                    _ignoreOrderRestrictiveness = value;
                    OnPropertyChanged("IgnoreOrderRestrictiveness");
                }
            }
        }

        public bool IsOrderDateIgnoreEnabled
        {
            // Disabled when the user has rolling horizon routing, the same condition under which
            // RestoreSettings strips the date bits from IgnoreFlags.
            get { return !UserPermissions.HasRollingHorizonRouting; }
        }

		/// <summary>
		/// Gets Value for Use Line Items Checkbox.
		/// </summary>
		public bool UseLineItems
		{
			get { return SingleRegionContext.Current.BusinessUnit.UseLineItems; }
		}

		public bool IsRollingSession
		{
			// False when no session is loaded.
			get { return RoutingSession?.IsRollingSession ?? false; }
		}

        /// <summary>
        /// Raised through FireActivateResults when a job completes, just before the results view
        /// model is populated.
        /// </summary>
        public event EventHandler ActivateResults;

        public IEntityChildrenViewModel<DailyPass> PassesViewModel { get; set; }
        public IRoutingResultsViewModel RoutingResultsViewModel { get; set; }
        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        public string RoutingSessionLookupText { get; set; }

        /// <summary>
        /// Removes the same seven handlers the constructor subscribed, then disposes both child
        /// view models.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyPassTemplate>>().Unsubscribe(HandlePassTemplateDeletedEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyPass>>().Unsubscribe(HandlePassCreatedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyPass>>().Unsubscribe(HandlePassUpdatedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyPass>>().Unsubscribe(HandlePassDeletedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RoutingJobInfo>>().Unsubscribe(HandleRoutingJobInfoUpdated);
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(HandleRoutingSessionContextChangedEvent);
            _eventAggregator.GetEvent<DailyPassesUpdatedFromTemplatesEvent>().Unsubscribe(HandlePassesUpdatedFromTemplatesEvent);
            PassesViewModel?.Dispose();

            ProgressBarViewModel?.Dispose();

        }

        private DailyPass CreateNewPass()
        {
            var pass = new DailyPass();
            // Relies on RoutingSession being set; CanCreateNewPass guards this by returning false
            // when it is null.
            pass.SessionEntityKey = RoutingSession.EntityKey;
            return pass;
        }

        private bool CanCreateNewPass()
        {
            return RoutingSession != null;
        }

        /// <summary>
        /// New passes are first added to the unassigned list and then passed to the assign command
        /// as a group.
        /// </summary>
        private void HandleNewItemCreation(List<DailyPass> newItems)
        {
            foreach (var pass in newItems)
            {
                PassesViewModel.UnassignedEntities.Add(pass);
            }

            PassesViewModel.AssignEntitiesCommand.Execute(newItems);
        }

        /// <summary>
        /// A negative value shows the plain title; otherwise the fraction is scaled to a percent
        /// with no decimals, so 0.456 becomes 45.6 and is shown as "46".
        /// </summary>
        private void SetTitleWithProgress(double percentComplete)
        {
            if (percentComplete < 0)
            {
                TitleInfo.Title = ProjectResources.CreateRoutesTitle;
            }
            else
            {
                string displayString = string.Format("{0:0}", (percentComplete * 100));
                TitleInfo.Title = string.Format(ProjectResources.CreatingRoutesPercentCompleteTitleFormat, displayString);
            }

            // TitleInfo is changed in place, so the notification has to be raised explicitly for
            // the view to refresh.
            OnPropertyChanged("TitleInfo");
        }

        private void HandleRoutingJobInfoUpdated(List<RoutingJobInfo> jobs)
        {
            // Only the record whose key matches the tracked job is used; updates for other jobs
            // leave _jobInfo null and nothing else happens.
            _jobInfo = jobs.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);

            if (_jobInfo != null)
            {
                // Completed, Error and Cancelled are terminal: each sets State, clears
                // IsCancelling and publishes the job-completed event with the job key. Any other
                // state is treated as progress.
                if (_jobInfo.State == JobState.Completed)
                {
                    State = CreateRoutesState.RoutingComplete;
                    if (IsCancelling)
                    {
                        IsCancelling = false;
                    }
                    _eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Publish(_jobEntityKey.Value);
                }
                else if (_jobInfo.State == JobState.Error)
                {
                    if (IsCancelling)
                    {
                        IsCancelling = false;
                    }
                    // A horizon lock failure is reported using the text of the more specific
                    // CannotLockSelectedHorizon reason.
                    if (_jobInfo.FailureReason == JobFailureReason.CannotLockHorizon)
                    {
                        _errorMessage = JobFailureReason.CannotLockSelectedHorizon.ToLocalizedString();
                    }
                    else
                    {
                        _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                    }
                    State = CreateRoutesState.ErrorDuringRouting;
                    _eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Publish(_jobEntityKey.Value);
                }
                else if (_jobInfo.State == JobState.Cancelled)
                {
                    State = CreateRoutesState.RoutingCancelled;
                    IsCancelling = false;
                    _eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Publish(_jobEntityKey.Value);
                }
                else
                {
                    UpdateUsingJobInfo();
                }
            }
        }

        private void UpdateUsingJobInfo()
        {
            // The old value is read before it is overwritten so the change in progress can be
            // passed on to SetNewInterval.
            var previousProgress = ProgressBarViewModel.ProgressValue;
            ProgressBarViewModel.ProgressValue = _jobInfo.PercentComplete;
            _statusService.UpdateProgressForView(this, _jobInfo.PercentComplete);
            RoutingStage = _jobInfo.Stage.ToLocalizedString();
            SetTitleWithProgress(_jobInfo.PercentComplete);
            SetNewInterval(_jobInfo.PercentComplete - previousProgress);
        }

        /// <summary>
        /// The new interval is derived from the current one: at 2000, a change of 0.02 (slow) gives
        /// 3000 and a change of 0.10 gives 1000; at 4000, slow progress gives 6000, which is
        /// clamped to 5000; at 800, fast progress gives 400, which is raised to 500. A negative
        /// change counts as slow.
        /// </summary>
        private void SetNewInterval(double progressChange)
        {
            int delay;

            // Little change in progress - slow down polling
            if (progressChange < _progressChangeThreshold)
            {
                delay = (int)(_routesCreationService.PollingInterval * 1.5);
            }
            else
            {
                delay = (int)(_routesCreationService.PollingInterval * _serverRequestDelayFactor);
            }

            if (delay < _minServerRequestDelay)
            {
                delay = _minServerRequestDelay;
            }
            else if (delay > _maxServerRequestDelay)
            {
                delay = _maxServerRequestDelay;
            }

            _routesCreationService.PollingInterval = delay;
        }

        private void InitializeCommands()
        {
            CreateRoutesCommand = new DelegateCommandEx(CreateRoutesExecute, CanCreateRoutesExecute, _logger, true);
            CancelCreateRoutesCommand = new DelegateCommandEx(CancelCreateRoutesExecute, CanCancelCreateRoutesExecute, _logger, true);
            UpdatePassTemplatesCommand = new DelegateCommandEx(UpdatePassTemplatesExecute, CanUpdatePassTempaltesExecute, _logger, true);
        }

        /// <summary>
        /// Any earlier job's record and key are dropped first, so update events for the old job are
        /// no longer matched.
        /// </summary>
        private void CreateRoutesExecute()
        {
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            // Options are saved before the request, so they persist even if submission fails.
            UpdateUserSettings();

            var routingParameters = GetRoutingParameters();

            try
            {
                // The order of checks sets the priority: all unassigned orders, then selected
                // groups, then individual orders. If none applies, the key stays null and the run
                // ends in the error state.
                if (RouteAllUnassignedOrders)
                {
                    _jobEntityKey = _routesCreationService.RouteAllUnassignedOrders(routingParameters);
                }
                else if (UnassignedOrderGroups != null && UnassignedOrderGroups.Count > 0)
                {
                    _jobEntityKey = _routesCreationService.RouteSelectedUnassignedOrderGroups(routingParameters, UnassignedOrderGroups);
                }
                else if (UnassignedOrders != null && UnassignedOrders.Count > 0)
                {
                    _jobEntityKey = _routesCreationService.RouteSelectedUnassignedOrders(routingParameters, UnassignedOrders);
                }
            }
            catch (FaultException<TransferErrorCode> e)
            {
                /* If OperationFailed is thrown, then no work is done. This can happen when there are
                 * no ulocked orders for the given set of parameters (e.g. routing only modified orders
                 * but there are no modified orders). However, we cannot leave the module in the current
                 * state so just report the error.  */
                if (e.Detail.Status == ErrorCode.OperationFailed)
                {
                    _errorMessage = ProjectResources.CreateRoutesZeroResultsErrorMessage;
                }
                _jobEntityKey = null;
            }

            // A key means the server accepted the job: it is saved for resuming, the routing state
            // is entered and the job-started event is published; progress then arrives through
            // HandleRoutingJobInfoUpdated.
            if (_jobEntityKey != null)
            {
                _viewSettings.JobEntityKey = _jobEntityKey;
                State = CreateRoutesState.RoutingOnServer;
                _eventAggregator.GetEvent<DailyRoutingJobStartedEvent>().Publish(_jobEntityKey.Value);
            }
            else
            {
                State = CreateRoutesState.ErrorDuringRouting;
            }
        }

        private RoutingParameters GetRoutingParameters()
        {
            var routingParameters = new RoutingParameters();

            var entityKeys = new List<long>();
            // Pass keys are taken from the assigned list in its current order.
            foreach (DailyPass entity in PassesViewModel.AssignedEntities)
            {
                entityKeys.Add(entity.EntityKey);
            }

            routingParameters.PassEntityKeys = entityKeys.ToArray();
            routingParameters.PassProcessingMode = PassProcessingOption;
            routingParameters.AdvancedPreferSeedByFarthest = PreferSeedByFarthest;
            routingParameters.AdvancedStreetNetworkOptimize = StreetNetworkOptimize;
            routingParameters.AdvancedStreetNetworkSeedSelection = StreetNetworkSeedSelection;
            // Unassigning unlocked stops is only honoured when routing all unassigned orders; with
            // a selected subset it is always false.
            if (RouteAllUnassignedOrders)
            {
                routingParameters.UnassignUnlockedStops = UnassignUnlockedOrders;
            }
            else
            {
                routingParameters.UnassignUnlockedStops = false;
            }

			// FixOrderToDate is only sent for rolling sessions; otherwise the parameter keeps the
			// value RoutingParameters has when it is created.
			if (IsRollingSession)
			{
				routingParameters.FixOrderToDate = FixOrderToDate;
			}

			routingParameters.ConsiderOnlyMyOrders = ConsiderOnlyMyOrders;
            routingParameters.IgnoreConstraints = IgnoreFlags;
    
            routingParameters.IgnoreOrderUrgency = IgnoreOrderUrgency;
            routingParameters.IgnoreOrderRestrictiveness = IgnoreOrderRestrictiveness;

            // Always true, whatever value RouteModifiedOrders holds.
            routingParameters.RouteModifiedOrders = true;

            return routingParameters;
        }

        private void UpdateUserSettings()
        {
            _viewSettings.ConsiderOnlyMyOrders = ConsiderOnlyMyOrders;
            _viewSettings.UnassignUnlockedOrders = UnassignUnlockedOrders;
            _viewSettings.FixOrderToDate = FixOrderToDate;
            _viewSettings.PassProcessingOption = PassProcessingOption;
            _viewSettings.PreferSeedByFarthest = PreferSeedByFarthest;
            _viewSettings.StreetNetworkOptimize = StreetNetworkOptimize;
            _viewSettings.StreetNetworkSeedSelection = StreetNetworkSeedSelection;
            // SelectedPasses receives a new list built with ToList, while the two order
            // collections are assigned as they stand.
            _viewSettings.SelectedPasses = PassesViewModel.AssignedEntities.ToList();
            _viewSettings.IgnoreFlags = IgnoreFlags;
            _viewSettings.UnassignedOrders = UnassignedOrders;
            _viewSettings.UnassignedOrderGroups = UnassignedOrderGroups;
            _viewSettings.RouteAllUnassignedOrders = RouteAllUnassignedOrders;
            _viewSettings.IgnoreOrderUrgency = IgnoreOrderUrgency;
            _viewSettings.IgnoreOrderRestrictiveness = IgnoreOrderRestrictiveness;
            _viewSettings.RouteModifiedOrders = true;
        }

        private bool CanCreateRoutesExecute()
        {
            // Enabled only when no job is running, a session is loaded, at least one pass is
            // assigned and CanRouteSelectedOrders agrees.
            return (!IsRouting && RoutingSession != null) &&
                   (PassesViewModel.AssignedEntities.Count > 0) &&
                   CanRouteSelectedOrders();
        }

        private bool CanRouteSelectedOrders()
        {
            // A non-null group list decides on its own: an empty group list returns false even if
            // individual orders are selected. Otherwise individual orders need a non-null list and
            // a positive UnassignedOrdersCount.
            if (!RouteAllUnassignedOrders)
            {
                if (UnassignedOrderGroups != null)
                {
                    return UnassignedOrderGroups.Count > 0;
                }
                else
                {
                    return (UnassignedOrders != null && UnassignedOrdersCount > 0);
                }
            }
            return true;
        }

        private void CancelCreateRoutesExecute()
        {
            if (_userMessageService.AskQuestion(ProjectResources.CancelRoutesCreationQuestion,
                ProjectResources.CancelRoutesCreationTitle, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // The flag is set before the request is sent; the screen only leaves the routing
                // state when a Cancelled job update arrives.
                IsCancelling = true;
                _routesCreationService.CancelRoutingJob(_jobEntityKey);
            }
        }

        private bool CanCancelCreateRoutesExecute()
        {
            return IsRouting && !IsCancelling;
        }

        private void UpdatePassTemplatesExecute()
        {
            string question;
            // The question shows the count when more than one pass is selected and uses the
            // singular wording otherwise.
            if (PassesViewModel.SelectedAssignedItems.Count > 1)
            {
                question = string.Format(ProjectResources.UpdatePassTemplatesQuestion, PassesViewModel.SelectedAssignedItems.Count);
            }
            else
            {
                question = ProjectResources.UpdatePassTemplateQuestion;
            }
            if (_userMessageService.AskQuestion(question, ProjectResources.UpdatePassTemplateTitle, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                foreach (DailyPass persistedPass in PassesViewModel.SelectedAssignedItems)
                {
                    // Passes without a template are skipped without notice.
                    if (persistedPass.HasPassTemplate)
                    {
                        _passDataService.UpdatePassTemplate(persistedPass);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether or not a pass can have its template updated.
        /// </summary>
        /// <returns></returns>
        private bool CanUpdatePassTempaltesExecute()
        {
            // We need to be able to update the passes...
            // There have to be passes in the list.
            if (!IsRouting && PassesViewModel.SelectedAssignedItems.Count > 0)
            {
                // At lease one pass must have a template.
                if (PassesViewModel.SelectedAssignedItems.Any(c => c.HasPassTemplate))
                {
                    return true;
                }

            }

            return false;
        }

        private void PopulatePasses(DailyRoutingSession routingSession)
        {
            // Loads every pass whose SessionEntityKey equals the session's key, unpaged and
            // without complex properties; an empty result is logged as an error, and loading
            // continues.
            var dataService = _container.Resolve<IEntityDataService<DailyPass>>();
            EqualToExpression expression = new EqualToExpression();
            expression.PropertyName = "SessionEntityKey";
            expression.Value = routingSession.EntityKey;
            RetrievalOptions options = new RetrievalOptions()
            {
                Paged = false,
                ReturnTotalItems = true,
                PropertyInclusionMode = PropertyInclusionMode.ExcludeComplexProperties,
                Type = typeof(DailyPass).Name,
                Expression = expression
            };
            List<DailyPass> passes;

            using (_logger.CreateInfoScope("IEntityDataService<DailyPass>.Retrieve"))
            {
                passes = dataService.Retrieve(options).ToList();

                if (passes == null || !passes.Any())
                {
                    _logger.LogError("Passes returned for the Session was null or empty.");
                }
            }

            // Rebuild & Regenerate.
            if (_viewSettings.SelectedPasses != null)
            {
                // Restores the saved pass selection against the freshly loaded passes, preserving
                // the saved order.
                foreach (DailyPass persistedPass in _viewSettings.SelectedPasses)
                {
                    // Did it match an Unassigned Pass?
                    if (passes.Exists(c => c.SessionEntityKey == persistedPass.SessionEntityKey))
                    {
                        DailyPass matchingPass = passes.Find(c => c.Identifier == persistedPass.Identifier);
                        if (matchingPass != null)
                        {
                            PassesViewModel.AssignedEntities.Add(matchingPass);
                            // A matched pass is removed from the working list so it cannot match
                            // twice and is not also added as unassigned.
                            passes.Remove(matchingPass);
                        }
                    }
                    else if (persistedPass.HasPassTemplate)
                    {
                        // Match up by Template
                        DailyPass matchingPass = passes.Find(c => c.PassTemplateEntityKey == persistedPass.PassTemplateEntityKey);
                        if (matchingPass != null)
                        {
                            PassesViewModel.AssignedEntities.Add(matchingPass);
                            passes.Remove(matchingPass);
                        }
                    }
                }

                // Whatever was not matched to a saved selection becomes unassigned.
                foreach (DailyPass p in passes)
                {
                    PassesViewModel.UnassignedEntities.Add(p);
                }
            }
            else
            {
                // With no saved selection, every loaded pass starts out unassigned.
                PassesViewModel.UnassignedEntities.Clear();
                PassesViewModel.UnassignedEntities.AddRange(passes, true);
            }


        }

        private void FireActivateResults()
        {
            // The event is only raised when there is at least one subscriber.
            if (ActivateResults != null)
            {
                ActivateResults(this, EventArgs.Empty);
            }
        }

        private void HandleRoutingSessionContextChangedEvent(RoutingSessionContextChangedEventPayload payload)
        {
            // A session context change goes through the RoutingSession setter, which reloads
            // passes and resets the order selection.
            RoutingSession = payload.RoutingSessionContext.Session;
        }

        private void HandlePassTemplateDeletedEvent(List<DailyPassTemplate> deletedTemplates)
        {
            // We care about the pass if it has a pass template...so we need to check the pass template keys for both unassigned and assigned passes.
            List<long> templateKeys = new List<long>();
            // Collects the deleted template keys and removes each template from the cache.
            foreach (DailyPassTemplate template in deletedTemplates)
            {
                templateKeys.Add(template.EntityKey);
                _passTemplateCache.Cache.Remove(template);
            }

            List<DailyPass> modifiedPasses = new List<DailyPass>();

            foreach (DailyPass pass in PassesViewModel.AssignedEntities)
            {
                if (pass.PassTemplateEntityKey.HasValue)
                {
                    if (templateKeys.Contains(pass.PassTemplateEntityKey.Value))
                    {
                        modifiedPasses.Add(pass);
                    }
                }
            }

            // now check the unassigned passes.
            foreach (DailyPass pass in PassesViewModel.UnassignedEntities)
            {
                if (pass.PassTemplateEntityKey.HasValue)
                {
                    if (templateKeys.Contains(pass.PassTemplateEntityKey.Value))
                    {
                        modifiedPasses.Add(pass);
                    }
                }
            }
            
            // Passes in either list that reference a deleted template are republished as updated;
            // this view model is subscribed to that event too, so HandlePassUpdatedEvent also
            // receives them.
            if (modifiedPasses.Count > 0)
            {
                // if we had any passes with a key in the pass template list, publish this event to let everyone else know they may need to be updated.
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyPass>>().Publish(modifiedPasses);
            }
        }

        private void HandlePassCreatedEvent(List<DailyPass> createdPasses)
        {
            foreach (DailyPass createdPass in createdPasses)
            {
                // Make sure it is for our current session...probably don't need to do this, but will probably be 
                // helpfull in the future.
                if (createdPass.SessionEntityKey == RoutingSession.EntityKey && !PassesViewModel.UnassignedEntities.Contains(createdPass) && !PassesViewModel.AssignedEntities.Contains(createdPass))
                {
                    PassesViewModel.UnassignedEntities.Add(createdPass);
                }
            }
        }

        private void HandlePassUpdatedEvent(List<DailyPass> updatedPasses)
        {
            int index = -1;
            foreach (DailyPass updatedPass in updatedPasses)
            {
                // The updated object replaces the matching entry in place, so its list and
                // position are kept; both lists are checked.
                index = PassesViewModel.AssignedEntities.IndexOf(updatedPass);
                if (index > -1)
                {
                    PassesViewModel.AssignedEntities[index] = updatedPass;
                }

                // Check the unassigned items.
                index = PassesViewModel.UnassignedEntities.IndexOf(updatedPass);
                if (index > -1)
                {
                    PassesViewModel.UnassignedEntities[index] = updatedPass;
                }
            }
        }

        private void HandlePassesUpdatedFromTemplatesEvent(object payload)
        {
            // we need to re-pull all the assigned/unassigned passes
            List<DailyPass> assignedPassesList = new List<DailyPass>();
            // The current assigned passes are copied before clearing so the assignment can be
            // rebuilt after the reload.
            assignedPassesList.AddRange(PassesViewModel.AssignedEntities);

            PassesViewModel.AssignedEntities.Clear();
            PassesViewModel.UnassignedEntities.Clear();

            // PopulatePasses rebuilds the assignment from the saved selection, which can differ
            // from what the user assigned since the last save; the two passes below reconcile by
            // EntityKey.
            PopulatePasses(this._routingSession);

            // update the Assigned Passes
            PassesViewModel.AssignedEntities.ToList().ForEach(pass =>
            {
                // does this pass EntityKey exist in our assigned EntityKeys equal yet?
                if (assignedPassesList.FirstOrDefault(originalPass => originalPass.EntityKey == pass.EntityKey) == null)
                {
                    // this is an unassigned pass.
                    PassesViewModel.AssignedEntities.Remove(pass);
                    if (!PassesViewModel.UnassignedEntities.Contains(pass))
                    {
                        PassesViewModel.UnassignedEntities.Add(pass);
                    }
                }
            });

            // Anything that was assigned before but is missing now is moved back from the
            // unassigned list using the reloaded object; for example, if A and B were assigned and
            // the reload assigns A and C, C moves to the unassigned list and B moves to the
            // assigned list.
            assignedPassesList.ForEach(pass =>
            {
                if (PassesViewModel.AssignedEntities.FirstOrDefault(updatedPass => updatedPass.EntityKey == pass.EntityKey) == null)
                {
                    // our list did not have the pass, so find it and add it.
                    var matchingPass = PassesViewModel.UnassignedEntities.FirstOrDefault(updatedPass => updatedPass.EntityKey == pass.EntityKey);
                    if (matchingPass != null)
                    {
                        PassesViewModel.AssignedEntities.Add(matchingPass);
                        PassesViewModel.UnassignedEntities.Remove(matchingPass);
                    }
                }
            });
        }

        private void HandlePassDeletedEvent(List<DailyPass> deletedPasses)
        {
            foreach (DailyPass deletedPass in deletedPasses)
            {
                // A deleted pass is removed from both lists, since it may be in either one.
                PassesViewModel.AssignedEntities.Remove(deletedPass);
                PassesViewModel.UnassignedEntities.Remove(deletedPass);
            }
        }

        public void RestoreSettings()
        {
            // A job known in memory is refreshed with RetrieveJob without changing State; a key
            // found only in the saved settings is adopted and polling restarts, with updates
            // arriving through HandleRoutingJobInfoUpdated; with no job at all the screen resets
            // to not routing.
            if (_jobEntityKey != null)
            {
                _jobInfo = _routesCreationService.RetrieveJob(_jobEntityKey.Value);
            }
            else if (_viewSettings.JobEntityKey != null)
            {
                _jobEntityKey = _viewSettings.JobEntityKey;
                _routesCreationService.StartPollingJob(_jobEntityKey.Value);
            }
            else
            {
                State = CreateRoutesState.NotRouting;
            }

            // Setting the session reloads passes and restores the saved pass selection, and it
            // resets RouteAllUnassignedOrders to true when the session changes.
            RoutingSession = RoutingSessionContext.Current.Session;
            UnassignUnlockedOrders = _viewSettings.UnassignUnlockedOrders;
            FixOrderToDate = _viewSettings.FixOrderToDate;
            ConsiderOnlyMyOrders = _viewSettings.ConsiderOnlyMyOrders;
            PassProcessingOption = _viewSettings.PassProcessingOption;
            PreferSeedByFarthest = _viewSettings.PreferSeedByFarthest;
            StreetNetworkOptimize = _viewSettings.StreetNetworkOptimize;
            StreetNetworkSeedSelection = _viewSettings.StreetNetworkSeedSelection;
            IgnoreFlags = _viewSettings.IgnoreFlags;
            IgnoreOrderUrgency = _viewSettings.IgnoreOrderUrgency;
            IgnoreOrderRestrictiveness = _viewSettings.IgnoreOrderRestrictiveness;

            RouteModifiedOrders = true;

            // With rolling horizon routing the Date and IntertDate bits are always cleared, so a
            // saved value of Date combined with other flags keeps only the other flags.
            if (UserPermissions.HasRollingHorizonRouting)
            {
                IgnoreFlags = IgnoreFlags & ~IgnoreFlags.Date;
                IgnoreFlags = IgnoreFlags & ~IgnoreFlags.IntertDate;
            }
            // Raised by hand because IgnoreFlags does not notify on its own.
            OnPropertyChanged("IgnoreFlags");
		}

		/// <summary>
		/// Screen states driven through the State setter: RoutingOnServer while a job runs, the
		/// three outcomes reported by job updates, and NotRouting when there is no job.
		/// </summary>
		private enum CreateRoutesState
        {
            NotRouting,
            RoutingComplete,
            RoutingOnServer,
            ErrorDuringRouting,
            RoutingCancelled
        }

        /// <summary>
        /// Created in InitializeCommands.
        /// </summary>
        public ICommand CreateRoutesCommand { get; private set; }
        public ICommand CancelCreateRoutesCommand { get; private set; }
        public ICommand UpdatePassTemplatesCommand { get; private set; }
    }
}
