/*
 * Drives a planning screen that either creates territories or assigns days to strategic routes by
 * submitting a server job and then tracking it. The create command builds parameters from the
 * first selected pass and the ignore flags, submits one job, and keeps its key in _jobEntityKey
 * and in the persisted view settings so RestoreSettings can resume polling. Job progress arrives
 * as EntitiesUpdatedEvent lists of job infos. The handlers pick out the tracked job and move the
 * private State property, whose setter updates the progress bar, status bar, title and flags.
 * Other handlers keep both pass pickers in step with created, updated and deleted passes and
 * templates.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Input;
    using Infrastructure.Presentation.Interfaces;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Prism.Regions;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Infrastructure.Passes.Resources;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Modules.Planning.Persistence;
    using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
    using Fenrario.Apex.Client.WPF.Modules.Planning.Views;

    using ICommand = System.Windows.Input.ICommand;
    using SessionMode = Fenrario.Apex.Client.Common.Core.Models.SessionMode;

    /// <summary>
    /// Both job kinds share the same tracking fields and State machine. IsCreatingTerritories
    /// selects which service, pass picker, parameters and captions each step uses.
    /// </summary>
    public class CreateStrategicPlanViewModel : EditableViewModel, ICreateStrategicPlanViewModel
    {
        #region Private Fields
        private ICustomLogger _logger;
        private StrategicRoutingSession _strategicRoutingSession;
		private CreateStrategicPlanSettings _viewSettings;
        /// <summary>
        /// Key of the server job being tracked, for either job kind. It is null before a job is
        /// submitted and after a submission fault. The job-info handlers look up only the job with
        /// this key in each update list.
        /// </summary>
        private long? _jobEntityKey;
        /// <summary>
        /// Last matching job info of each kind. Both are cleared before a new job is submitted, so
        /// a previous job cannot drive the new job's state.
        /// </summary>
        private StrategicRoutingJobInfo _strategicRoutingJobInfo;
        /// <summary>
        /// Results copied from the job info when State reaches RoutingComplete.
        /// </summary>
        private StrategicRoutingResult _strategicRoutingResult;
        private CreateTerritoriesJobInfo _createTerritoriesJobInfo;
        private CreateTerritoriesResult _createTerritoriesResult;
        /// <summary>
        /// Status-bar service that receives progress start, updates, end and status text keyed by
        /// this view model.
        /// </summary>
        private IApplicationStatusService _statusService;
        private IUnityContainer _container;
        private CreateStrategicPlanState _state;
        private IPlanningSessionDataService _planningSessionDataService;
        private IAssignDaysPassDataService _assignPassDataService;
        private ICreateTerritoriesPassDataService _createTerritoriesPassDataService;
        private ITerritoryCreationService _territoryCreationService;
        /// <summary>
        /// Service for assign-days jobs. SetNewInterval tunes only the territory-creation service's
        /// polling interval, never this one's.
        /// </summary>
        private IStrategicRouteCreationService _strategicRoutingCreationService;
        private ITerritoryDataStore _territoryDataStore;
        /// <summary>
        /// Current selections. Reset clears these lists in place, so the count properties have to
        /// be zeroed separately.
        /// </summary>
        private List<RecurringOrder> _selectedRecurringOrdersList;
        private List<Territory> _territories;
        private IUserMessageService _userMessageService;
        private IEventAggregator _eventAggregator;
        private CustomerLicenseInfoService _customerLicenseInfoService;
        private string _errorMessage;
        private bool _isRouting;
        private bool _routeAllRecurringOrders;
        private bool _utilizeAllTerritories;
        /// <summary>
        /// Backing field of SelectedRecurringOrdersCount.
        /// </summary>
        private int _unassignedRecurringOrderCount;
        private int _territoriesCount;
        private bool _isCreatingTerritory;
        private string _routingStatusDetail;
        private string _routingStage;
        /// <summary>
        /// Routes-created count from the previous progress update. It is compared with the next
        /// update to decide whether command states must be re-queried, and it is reset to 0
        /// whenever a job ends.
        /// </summary>
        private int _lastNumOfRoutesCreated;
        /// <summary>
        /// Template caches. An entry is removed here when its template is deleted.
        /// </summary>
        private IEntityCache<AssignDaysPassTemplate> _assignPassTemplateCache;
        private IEntityCache<CreateTerritoriesPassTemplate> _createPassTemplateCache;
        private PrimaryCriteriaSummaryViewModel _primaryCriteriaSummaryViewModel;
        private AssignDaysSummaryViewModel _assignDaysSummaryViewModel;

        #endregion

        #region Constants
        /// <summary>
        /// Polling tuning used by SetNewInterval. A progress step below 0.05 stretches the interval
        /// by 1.5, a larger step multiplies it by this factor, and the result is clamped to
        /// 500–5000 ms.
        /// </summary>
        private const double _serverRequestDelayFactor = 0.5;
        private const double _progressChangeThreshold = 0.05;
        private const int _maxServerRequestDelay = 5000;
        private const int _minServerRequestDelay = 500;
        #endregion
        #region Constructors

        /// <summary>
        /// Subscribes to job, pass, template and session events, wires the two pass pickers and the
        /// progress bar, and loads the persisted view settings. Every subscription made here has a
        /// matching Unsubscribe in OnDispose, so a new subscription needs one there too.
        /// </summary>
        public CreateStrategicPlanViewModel(ICustomLogger logger, IUnityContainer container, CustomerLicenseInfoService customerLicenseInfoService, ITerritoryCreationService territoryCreationService, IStrategicRouteCreationService strategicRouteCreation, ICreateTerritoriesPassDataService createTerritoriesPassDataService, IAssignDaysPassDataService assignDaysPassDataService, PlanningPersistableSettings planningSettings, IProgressBarViewModel progressBarViewModel, IApplicationStatusService statusService, IPlanningSessionDataService planningSession, IEntityChildrenViewModel<CreateTerritoriesPass> createPassesChildrenViewModel, IEntityChildrenViewModel<AssignDaysPass> assignPassesChildrenViewModel, IUserMessageService userMessageService, IEventAggregator eventAggregator, IEntityCache<CreateTerritoriesPassTemplate> createPassTemplateCache, IEntityCache<AssignDaysPassTemplate> assignPassTemplateCache, ITerritoryDataStore dataStore)
        {
            _container = container;
            _customerLicenseInfoService = customerLicenseInfoService;
            _statusService = statusService;
            _userMessageService = userMessageService;
            _territoryCreationService = territoryCreationService;
            _strategicRoutingCreationService = strategicRouteCreation;
            _eventAggregator = eventAggregator;
            _planningSessionDataService = planningSession;
            _assignPassDataService = assignDaysPassDataService;
            _createTerritoriesPassDataService = createTerritoriesPassDataService;
            _territoryDataStore = dataStore;

            _eventAggregator.GetEvent<EntitiesDeletedEvent<AssignDaysPassTemplate>>().Subscribe(HandleAssignDaysPassTemplateDeletedEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<AssignDaysPass>>().Subscribe(HandleAssignDaysPassCreatedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<AssignDaysPass>>().Subscribe(HandleAssignDaysPassUpdatedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<AssignDaysPass>>().Subscribe(HandleAssignDaysPassDeletedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<CreateTerritoriesPassTemplate>>().Subscribe(HandleCreateTerritoriesPassTemplateDeletedEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<CreateTerritoriesPass>>().Subscribe(HandleCreateTerritoriesPassCreatedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesPass>>().Subscribe(HandleCreateTerritoriesPassUpdatedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<CreateTerritoriesPass>>().Subscribe(HandleCreateTerritoriesPassDeletedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesJobInfo>>().Subscribe(HandleCreateTerritoriesJobInfoUpdated);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<StrategicRoutingJobInfo>>().Subscribe(HandleStrategicRoutingJobInfoUpdated);
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(HandlePlanningSessionContextChangedEvent);
            _eventAggregator.GetEvent<RequestSelectedEntitiesEvent<RecurringOrder>>().Subscribe(RecurringOrderRequestEventHandler);

            AssignDaysPassesViewModel = assignPassesChildrenViewModel;
            // New passes made through a picker get the current session's key. CanCreateNewPass
            // blocks creation while no session is set, because the creator reads
            // StrategicRoutingSession.EntityKey.
            AssignDaysPassesViewModel.EntityCreatorForAssignNew = CreateNewAssignDaysPass;
            AssignDaysPassesViewModel.CanCreateForAssignNew = CanCreateNewPass;
            // Each picker is given a MaxAssignments of 1. Parameter building reads only the first
            // selected assigned pass in any case.
            AssignDaysPassesViewModel.MaxAssignments = 1;

            AddChild(AssignDaysPassesViewModel);

            CreateTerritoriesPassesViewModel = createPassesChildrenViewModel;
            CreateTerritoriesPassesViewModel.EntityCreatorForAssignNew = CreateNewCreateTerritorriesPass;
            CreateTerritoriesPassesViewModel.CanCreateForAssignNew = CanCreateNewPass;
            CreateTerritoriesPassesViewModel.MaxAssignments = 1;

            AddChild(CreateTerritoriesPassesViewModel);
            
            ProgressBarViewModel = progressBarViewModel;

            _logger = logger;
            // The logger is named after the runtime type, so a subclass logs under its own name.
            _logger.SetLoggerName(GetType());
            // A negative value shows the plain title without a percentage.
            SetTitleWithProgress(-1);
            // Job progress is a fraction from 0 to 1, displayed as a percent.
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            // The settings object is supplied from outside, which lets RestoreSettings pick up a
            // job key that was saved when a job was submitted.
            _viewSettings = planningSettings.CreateStrategicPlanViewSettings;
            // Runs after _logger is assigned, because each command is built with the logger.
            InitializeCommands();
            RoutingStage = string.Empty;
            _assignPassTemplateCache = assignPassTemplateCache;
            _createPassTemplateCache = createPassTemplateCache;
            _territories = new List<Territory>();
            _selectedRecurringOrdersList = new List<RecurringOrder>();

            // The territory tree is refreshed here only when no PlanningManifestView is present in
            // either the workspace region or the peripheral region.
            if (!RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "WorkspaceRegion") && !RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "PeripheralRegion"))
            {
                _territoryDataStore.CheckToRefreshTree(false);
            }
        }

        #endregion
        #region Public Events
        /// <summary>
        /// Raised when a job reaches RoutingComplete, before the results are copied and the
        /// selections reset.
        /// </summary>
        public event EventHandler ActivateResults;
        #endregion
        #region Public Properties
        public IEntityChildrenViewModel<AssignDaysPass> AssignDaysPassesViewModel { get; set; }
        
        public IEntityChildrenViewModel<CreateTerritoriesPass> CreateTerritoriesPassesViewModel { get; set; }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// Changing to a non-null session reloads both pass lists for it and refreshes the criteria
        /// summary. Changing to null empties the lists. PrimaryCriteriaSummaryViewModel must be set
        /// before any session is assigned, because both branches call it.
        /// </summary>
        public StrategicRoutingSession StrategicRoutingSession
        {
            get => _strategicRoutingSession;

            set
            {
                if (StrategicRoutingSession != value)
                {

                    if (value != null)
                    {
                        PopulateAssignPasses(value);
                        PopulateCreatePasses(value);
                        _primaryCriteriaSummaryViewModel.Reset();
                        if (!RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "WorkspaceRegion") && !RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "PeripheralRegion"))
                        {
                            _territoryDataStore.CheckToRefreshTree(false);
                        }
                        // The summary refresh is handed to ThreadHelper.RunInBackground rather
                        // than run inline, after Reset has cleared it.
                        ThreadHelper.RunInBackground(() => { _primaryCriteriaSummaryViewModel.RefreshSummary(); }, false);
                    }
                    else
                    {
                        AssignDaysPassesViewModel.AssignedEntities.Clear();
                        AssignDaysPassesViewModel.UnassignedEntities.Clear();
                        CreateTerritoriesPassesViewModel.AssignedEntities.Clear();
                        CreateTerritoriesPassesViewModel.UnassignedEntities.Clear();
                        _primaryCriteriaSummaryViewModel.Reset();
                    }
                    // The field is assigned only after the pass lists are rebuilt, so code that
                    // reads StrategicRoutingSession during population still sees the previous
                    // session.
                    _strategicRoutingSession = value;
                    OnPropertyChanged(nameof(StrategicRoutingSession));
                }
                // The lookup text is refreshed even when the session is unchanged. It raises no
                // change notification of its own.
                StrategicRoutingSessionLookupText = value == null ? string.Empty : value.ToString();
            }
            
        }

        public string StrategicRoutingSessionLookupText { get; set; }

        /// <summary>
        /// Constraint-ignore flags copied into the job parameters and saved by UpdateUserSettings.
        /// </summary>
        public StrategicRoutingParameters.IgnoreFlags AssignDaysIgnoreFlags { get; set; }

        public CreateTerritoriesParameters.IgnoreFlags CreateTerritoriesIgnoreFlags { get; set; }

        public PrimaryCriteriaSummaryViewModel PrimaryCriteriaSummaryViewModel
        {
            get => _primaryCriteriaSummaryViewModel;
            set
            {
                _primaryCriteriaSummaryViewModel = value;
            }
        }

        public AssignDaysSummaryViewModel AssignDaysSummaryViewModel
        {
            get => _assignDaysSummaryViewModel;
            set
            {
                _assignDaysSummaryViewModel = value;
            }
        }

        /// <summary>
        /// Selects the job kind. True creates territories from recurring orders. False assigns days
        /// to routes within territories.
        /// </summary>
        public bool IsCreatingTerritories
        {
            get => _isCreatingTerritory;
            set
            {
                if (IsCreatingTerritories != value)
                {
                    _isCreatingTerritory = value;
                    OnPropertyChanged(nameof(IsCreatingTerritories));
                }
            }
        }

        #endregion
        #region Overrides
        /// <summary>
        /// Unsubscribes every handler wired in the constructor and disposes the child view models
        /// that were passed in.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesDeletedEvent<AssignDaysPassTemplate>>().Unsubscribe(HandleAssignDaysPassTemplateDeletedEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<AssignDaysPass>>().Unsubscribe(HandleAssignDaysPassCreatedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<AssignDaysPass>>().Unsubscribe(HandleAssignDaysPassUpdatedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<AssignDaysPass>>().Unsubscribe(HandleAssignDaysPassDeletedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<CreateTerritoriesPassTemplate>>().Unsubscribe(HandleCreateTerritoriesPassTemplateDeletedEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<CreateTerritoriesPass>>().Unsubscribe(HandleCreateTerritoriesPassCreatedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesPass>>().Unsubscribe(HandleCreateTerritoriesPassUpdatedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<CreateTerritoriesPass>>().Unsubscribe(HandleCreateTerritoriesPassDeletedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesJobInfo>>().Unsubscribe(HandleCreateTerritoriesJobInfoUpdated);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<StrategicRoutingJobInfo>>().Unsubscribe(HandleStrategicRoutingJobInfoUpdated);
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(this.HandlePlanningSessionContextChangedEvent);
            _eventAggregator.GetEvent<RequestSelectedEntitiesEvent<RecurringOrder>>().Unsubscribe(RecurringOrderRequestEventHandler);

            if (AssignDaysPassesViewModel != null)
            {
                AssignDaysPassesViewModel.Dispose();
            }
            if (CreateTerritoriesPassesViewModel != null)
            {
                CreateTerritoriesPassesViewModel.Dispose();
            }
            if (ProgressBarViewModel != null)
            {
                ProgressBarViewModel.Dispose();
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Set when the user confirms a cancel, and cleared when the job reports completion, error
        /// or cancellation. While it is set, the create, cancel and accept commands are disabled,
        /// and strategic progress updates show only the cancelling caption.
        /// </summary>
        private bool IsCancelling { get; set; }

        /// <summary>
        /// Set when the user confirms accepting the routes found so far. The strategic job handler
        /// clears it on completion or error.
        /// </summary>
        private bool IsAccepting { get; set; }

        #endregion
        #region Public Functions

        /// <summary>
        /// Factory handed to the assign-days picker. It depends on CanCreateNewPass having ensured
        /// that a session is set.
        /// </summary>
        private AssignDaysPass CreateNewAssignDaysPass()
        {
            AssignDaysPass pass = new AssignDaysPass();
            pass.SessionEntityKey = StrategicRoutingSession.EntityKey;

            return pass;
        }

        private CreateTerritoriesPass CreateNewCreateTerritorriesPass()
        {
            CreateTerritoriesPass pass = new CreateTerritoriesPass();
            pass.SessionEntityKey = StrategicRoutingSession.EntityKey;

            return pass;
        }

        /// <summary>
        /// Shared gate for the create action of both pickers.
        /// </summary>
        private bool CanCreateNewPass()
        {
            return StrategicRoutingSession != null;
        }

        /// <summary>
        /// Adds the new passes to the unassigned list first, so the picker's assign command acts on
        /// passes the picker already holds.
        /// </summary>
        private void HandleNewItemCreation(List<AssignDaysPass> newItems)
        {
            foreach (AssignDaysPass pass in newItems)
            {
                AssignDaysPassesViewModel.UnassignedEntities.Add(pass);
            }

            AssignDaysPassesViewModel.AssignEntitiesCommand.Execute(newItems);
        }

        private void HandleNewItemCreation(List<CreateTerritoriesPass> newItems)
        {
            foreach (CreateTerritoriesPass pass in newItems)
            {
                CreateTerritoriesPassesViewModel.UnassignedEntities.Add(pass);
            }

            CreateTerritoriesPassesViewModel.AssignEntitiesCommand.Execute(newItems);
        }

        #endregion
        #region Private Functions

        /// <summary>
        /// Shows the plain title for negative input. Otherwise it formats the fraction as a whole
        /// percent in the mode's title format; for example, 0.426 becomes "43".
        /// </summary>
        private void SetTitleWithProgress(double percentComplete)
        {
            if (percentComplete < 0)
            {
                TitleInfo.Title = ProjectResources.CreateStrategicPlanTitle;
            }
            else
            {
                string dStr = string.Format("{0:0}", percentComplete * 100);
                string titleFormat = string.Empty;

                if (IsCreatingTerritories)
                {
                    titleFormat = ProjectResources.CreatingTerritoriesPlanPercentCompleteTitleFormat;
                }
                else
                {
                    titleFormat = ProjectResources.CreatingStrategicRoutePercentCompleteTitleFormat;
                }

                TitleInfo.Title = string.Format(titleFormat, dStr);
            }
            OnPropertyChanged(nameof(TitleInfo));
        }

        /// <summary>
        /// Handles job-info updates for territory creation. It picks the tracked job from the list,
        /// publishes the job-complete event for end states, then moves State according to the job
        /// state, or only updates progress while the job runs. When _jobEntityKey is null the
        /// previously held job info is reused; when no job in the list matches, nothing happens.
        /// </summary>
        private void HandleCreateTerritoriesJobInfoUpdated(List<CreateTerritoriesJobInfo> jobs)
        {
            if (_jobEntityKey.HasValue)
            {
                _createTerritoriesJobInfo = jobs.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
            }
            if (_createTerritoriesJobInfo != null)
            {
                CheckStateAndFireJobCompleteEvent(_createTerritoriesJobInfo);
                if (_createTerritoriesJobInfo.State == JobState.Completed)
                {
                    if (_createTerritoriesJobInfo.Result != null)
                    {
                        _logger.LogInfo("CreateTerritories encountered the following Territory Constraints: " + _createTerritoriesJobInfo.Result.ConstraintsEncountered);
                    }

                    // An empty payload is published, so listeners learn only that territories were
                    // created.
                    TerritoriesCreatedEventPayload payload = new TerritoriesCreatedEventPayload();
                    _eventAggregator.GetEvent<TerritoriesCreatedEvent>().Publish(payload);

                    if (IsCancelling)
                    {
                        IsCancelling = false;
                    }

                    IsRouting = false;
                    State = CreateStrategicPlanState.RoutingComplete;
                }
                else if (_createTerritoriesJobInfo.State == JobState.Error)
                {
                    if (IsCancelling)
                    {
                        IsCancelling = false;
                    }

                    // The failure reason is stored so the ErrorDuringRouting branch of State can
                    // format it into the status text.
                    _errorMessage = _createTerritoriesJobInfo.FailureReason.ToLocalizedString();
                    State = CreateStrategicPlanState.ErrorDuringRouting;
                }
                else if (_createTerritoriesJobInfo.State == JobState.Cancelled)
                {
                    State = CreateStrategicPlanState.RoutingCancelled;
                    IsCancelling = false;
                }
                else
                {
                    // Any other job state means the job is still running, so only progress is
                    // updated.
                    UpdateUsingCreateTerritoriesJobInfo();
                }
            }
        }

        /// <summary>
        /// Same flow as the territory handler, for assign-days jobs. It also clears IsAccepting
        /// when the job ends and records the total processing time in the summary.
        /// </summary>
        private void HandleStrategicRoutingJobInfoUpdated(List<StrategicRoutingJobInfo> jobs)
        {
            if (_jobEntityKey.HasValue)
            {
                _strategicRoutingJobInfo = jobs.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
            }
            if (_strategicRoutingJobInfo != null)
            {
                CheckStateAndFireJobCompleteEvent(_strategicRoutingJobInfo);
                if (_strategicRoutingJobInfo.State == JobState.Completed)
                {
                    if (_strategicRoutingJobInfo.Result != null)
                    {
                        _logger.LogInfo("CreateStrategicRoutes encountered the following Route Constraints: " + _strategicRoutingJobInfo.Result.ConstraintsEncountered);
                    }
                    if (UtilizeAllTerritories == false)
                    {
                        StrategicRoutesPayload payload = new StrategicRoutesPayload();
                        // Keys are copied before State is set to RoutingComplete, because that
                        // branch calls Reset, which clears _territories in place. A null payload
                        // is published when all territories were routed.
                        payload.UpdatedTerritoryEntityKeys = _territories.Select(o => o.EntityKey).ToList();
                        _eventAggregator.GetEvent<StrategicRoutesCreatedEvent>().Publish(payload);
                    }
                    else
                    {
                        _eventAggregator.GetEvent<StrategicRoutesCreatedEvent>().Publish(null);
                    }

                    State = CreateStrategicPlanState.RoutingComplete;
                    _assignDaysSummaryViewModel.SetTotalProcessingTime(_strategicRoutingJobInfo);
                    if (IsCancelling)
                    {
                        IsCancelling = false;
                    }

                    if (IsAccepting)
                    {
                        IsAccepting = false;
                    }
                    IsRouting = false;
                }
                else if (_strategicRoutingJobInfo.State == JobState.Error)
                {
                    if (IsCancelling)
                    {
                        IsCancelling = false;
                    }

                    if (IsAccepting)
                    {
                        IsAccepting = false;
                    }

                    _errorMessage = _strategicRoutingJobInfo.FailureReason.ToLocalizedString();
                    State = CreateStrategicPlanState.ErrorDuringRouting;
                }
                else if (_strategicRoutingJobInfo.State == JobState.Cancelled)
                {
                    State = CreateStrategicPlanState.RoutingCancelled;
                    IsCancelling = false;
                }
                else
                {
                    UpdateUsingStrategicRoutingJobInfo();
                }
            }
        }

        /// <summary>
        /// Pushes the running job's fraction to the progress bar, the status service and the title,
        /// then adjusts the polling interval.
        /// </summary>
        private void UpdateUsingCreateTerritoriesJobInfo()
        {
            ProgressBarViewModel.ProgressValue = _createTerritoriesJobInfo.PercentComplete;
            _statusService.UpdateProgressForView(this, _createTerritoriesJobInfo.PercentComplete);

            SetTitleWithProgress(_createTerritoriesJobInfo.PercentComplete);
            SetNewInterval(ProgressBarViewModel.ProgressValue - _createTerritoriesJobInfo.PercentComplete);
        }


        /// <summary>
        /// While a cancel is pending, only the cancelling caption is shown and progress is left as
        /// it is. Otherwise progress, stage and the per-item summary are updated. WPF is asked to
        /// re-query command states when the stage or the routes-created count changes, because the
        /// accept command's availability depends on both.
        /// </summary>
        private void UpdateUsingStrategicRoutingJobInfo()
        {
            if (IsCancelling)
            {
                RoutingStage = ProjectResources.RoutingJobCancelingCaption;

                return;
            }
            ProgressBarViewModel.ProgressValue = _strategicRoutingJobInfo.PercentComplete;
            _statusService.UpdateProgressForView(this, _strategicRoutingJobInfo.PercentComplete);

            string newStage = _strategicRoutingJobInfo.Stage.ToLocalizedString();
            bool requestSuggested = false;
            if (newStage != RoutingStage)
            {
                requestSuggested = true;
            }
            RoutingStage = newStage;

            SetTitleWithProgress(_strategicRoutingJobInfo.PercentComplete);
            SetNewInterval(ProgressBarViewModel.ProgressValue - _strategicRoutingJobInfo.PercentComplete);

            _assignDaysSummaryViewModel.UpdateItemViewModels(_strategicRoutingJobInfo);

            bool numOfRoutesCreatedChanged = false;
            if ((_strategicRoutingJobInfo.Result != null) && (_strategicRoutingJobInfo.Result.NumberOfRoutesCreated != _lastNumOfRoutesCreated))
            {
                numOfRoutesCreatedChanged = true;
            }

            // Keeps the previous count when an update carries no result, so a missing result is
            // not taken as a drop to zero.
            _lastNumOfRoutesCreated = _strategicRoutingJobInfo?.Result == null ? _lastNumOfRoutesCreated : _strategicRoutingJobInfo.Result.NumberOfRoutesCreated;

            if (requestSuggested || numOfRoutesCreatedChanged)
            {
                // Makes WPF re-evaluate CanExecute for bound commands.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Publishes the job key on StrategicPlannerJobCompleteEvent for any end state: cancelled,
        /// error or completed.
        /// </summary>
        private void CheckStateAndFireJobCompleteEvent(JobInfo jobInfo)
        {
            if (jobInfo.State == JobState.Cancelled || jobInfo.State == JobState.Error || jobInfo.State == JobState.Completed)
            {
                _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(jobInfo.EntityKey);
            }
        }

        /// <summary>
        /// Tunes the territory-creation service's polling interval from the size of the progress
        /// step. With an interval of 2000 ms, a step of 0.02 gives 3000 and a step of 0.1 gives
        /// 1000. With 4000 ms and a small step the result is 6000, clamped to 5000. With 800 ms and
        /// a large step the result is 400, raised to 500.
        /// </summary>
        private void SetNewInterval(double progressChange)
        {
            int suggestedInterval;

            if (progressChange < _progressChangeThreshold)
            {
                suggestedInterval = (int)(_territoryCreationService.PollingInterval * 1.5);
            }
            else
            {
                suggestedInterval = (int)(_territoryCreationService.PollingInterval * _serverRequestDelayFactor);
            }

            if (suggestedInterval < _minServerRequestDelay)
            {
                suggestedInterval = _minServerRequestDelay;
            }
            if (suggestedInterval > _maxServerRequestDelay)
            {
                suggestedInterval = _maxServerRequestDelay;
            }

            _territoryCreationService.PollingInterval = suggestedInterval;
        }

        /// <summary>
        /// Binds each command to its execute and can-execute methods.
        /// </summary>
        private void InitializeCommands()
        {
            CreateStrategicPlanCommand = new DelegateCommandEx(CreateStrategicPlanExecute, CanCreateStrategicPlanExecute, _logger);
            CancelCreateStrategicPlanCommand = new DelegateCommandEx(CancelCreateStrategicPlanExecute, CanCancelCreateStrategicPlanExecute, _logger);
            AcceptCreateStrategicPlanCommand = new DelegateCommandEx(AcceptCreateStrategicPlanExecute, CanAcceptCreateStrategicPlanExecute, _logger);
            UpdatePassTemplateCommand = new DelegateCommandEx(UpdatePassTemplateExecute, CanUpdatePassTempalteExecute, _logger);
        }

        /// <summary>
        /// Checks licensing, clears the previous job's tracking, saves the user's choices, builds
        /// both parameter sets and submits one job for the current mode. A returned key moves State
        /// to RoutingOnServer and is saved for RestoreSettings. No key moves State to
        /// ErrorDuringRouting.
        /// </summary>
        private void CreateStrategicPlanExecute()
        {
            if (!NoModelingSessionLicenseViolationExists())
            {
                _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }

            // Dropping the old job info and key stops updates for the previous job from being
            // matched.
            if (_strategicRoutingJobInfo != null)
            {
                _strategicRoutingJobInfo = null;
                _jobEntityKey = null;
            }

            if (_createTerritoriesJobInfo != null)
            {
                _createTerritoriesJobInfo = null;
                _jobEntityKey = null;
            }

            UpdateUserSettings();

            StrategicRoutingParameters strategicRoutingParameters = GetStrategicRoutingParameters();
            CreateTerritoriesParameters createTerritoriesParameters = GetCreateTerritoriesParameters();
            try
            {
                if (IsCreatingTerritories)
                {
                    if (RouteAllRecurringOrders == true)
                    {
                        _jobEntityKey = _territoryCreationService.CreateTerritoriesAllRecurringOrders(createTerritoriesParameters);
                    }
                    else
                    {
                        List<RecurringOrder> sessionRecurringOrders = new List<RecurringOrder>();
                        // The event carries an empty list that subscribers fill with the session's
                        // recurring orders. Intersecting that list with the selection sends only
                        // selected orders that are still in the session, with duplicates removed.
                        _eventAggregator.GetEvent<RequestEntitiesEvent<RecurringOrder>>().Publish(sessionRecurringOrders);
                        List<RecurringOrder> intersectedRecurringOrders = sessionRecurringOrders.Intersect(_selectedRecurringOrdersList).ToList();
                        
                        _jobEntityKey = _territoryCreationService.CreateTerritoriesOnSelectedRecurringOrders(createTerritoriesParameters, intersectedRecurringOrders);
                    }
                }
                else
                {
                    _assignDaysSummaryViewModel.StartTimer();
                    if (UtilizeAllTerritories == true)
                    {
                        _jobEntityKey = _strategicRoutingCreationService.StrategicRouteAllTerritories(strategicRoutingParameters);
                    }
                    else
                    {
                        List<Territory> sessionTerritories = new List<Territory>();
                        // The same fill-the-list request as for orders, here for the session's
                        // territories.
                        _eventAggregator.GetEvent<RequestEntitiesEvent<Territory>>().Publish(sessionTerritories);
                        List<Territory> intersectedTerritories = sessionTerritories.Intersect(_territories).ToList();

                        _jobEntityKey = _strategicRoutingCreationService.StrategicRouteSelectedTerritories(strategicRoutingParameters, intersectedTerritories);
                    }
                }
            }
            catch (FaultException<TransferErrorCode> fe)
            {
                // An InvalidParameter fault whose message says a value cannot be null or empty is
                // shown as the mode's zero-results message. Other invalid-parameter faults get a
                // generic text. The key is cleared for every caught fault, so State goes to
                // ErrorDuringRouting.
                if (fe.Detail.Status == ErrorCode.InvalidParameter)
                {
                    if (fe.Message.Contains("cannot be null or empty"))
                    {
                        _errorMessage = _isCreatingTerritory ? ProjectResources.CreateTerritoriesZeroResultsErrorMessage : ProjectResources.AssignDaysZeroResultsErrorMessage;
                    }
                    else
                    {
                        _errorMessage = ProjectResources.InvalidParamater;
                    }
                }

                _jobEntityKey = null;
            }

            if (_jobEntityKey.HasValue)
            {
                // Announces the active job and saves its key in the view settings, so a later
                // RestoreSettings can resume polling.
                _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(_jobEntityKey.Value);
                _viewSettings.JobEntityKey = _jobEntityKey;
                State = CreateStrategicPlanState.RoutingOnServer;
            }
            else
            {
                State = CreateStrategicPlanState.ErrorDuringRouting;
            }
        }

        /// <summary>
        /// Returns the selections to their defaults: both lists cleared in place and both "all"
        /// options turned on. The counts are zeroed explicitly because clearing the lists bypasses
        /// their setters.
        /// </summary>
        public void Reset()
        {
            // On cancels and discards, we reset planning to its intial settings
            SelectedRecurringOrders.Clear();
            Territories.Clear();
            SelectedRecurringOrdersCount = 0;
            TerritoriesCount = 0;
            UtilizeAllTerritories = true;
            RouteAllRecurringOrders = true;
        }

        /// <summary>
        /// Builds a filter that matches entities whose SessionEntityKey equals the current planning
        /// session's key.
        /// </summary>
        protected List<SimpleExpressionBase> GetPlanningRetrievalExpressions()
        {
            return new List<SimpleExpressionBase>
            {
                new EqualToExpression
                {
                    PropertyName = "SessionEntityKey",
                    Value = PlanningSessionContext.GetCurrentSessionKey()
                }
            };
        }

        /// <summary>
        /// Uses the first selected assigned pass. If none is selected, PassEntityKey keeps its
        /// default.
        /// </summary>
        private StrategicRoutingParameters GetStrategicRoutingParameters()
        {
            StrategicRoutingParameters parameters = new StrategicRoutingParameters();

            AssignDaysPass assignDaysPass = AssignDaysPassesViewModel.SelectedAssignedItems.FirstOrDefault();

            if (assignDaysPass != null)
            {
                parameters.PassEntityKey = assignDaysPass.EntityKey;
            }
            
            parameters.IgnoreConstraints = AssignDaysIgnoreFlags;

            return parameters;
        }

        private CreateTerritoriesParameters GetCreateTerritoriesParameters()
        {
            CreateTerritoriesParameters parameters = new CreateTerritoriesParameters();

            CreateTerritoriesPass createTerritoriesPass = CreateTerritoriesPassesViewModel.SelectedAssignedItems.FirstOrDefault();

            if (createTerritoriesPass != null)
            {
                parameters.PassEntityKey = createTerritoriesPass.EntityKey;
            }

            parameters.IgnoreConstraints = CreateTerritoriesIgnoreFlags;

            return parameters;
        }

        /// <summary>
        /// Writes the current choices into the shared view settings before a job is submitted.
        /// </summary>
        private void UpdateUserSettings()
        {
            _viewSettings.SelectedAssignPass = AssignDaysPassesViewModel.SelectedAssignedItems.FirstOrDefault();
            _viewSettings.SelectedCreatePass = CreateTerritoriesPassesViewModel.AssignedEntities.FirstOrDefault();
            _viewSettings.IsCreatingTerritories = _isCreatingTerritory;
            _viewSettings.UtilizeAllTerritories = _utilizeAllTerritories;
            _viewSettings.RouteAllUnassignedRecurringOrders = _routeAllRecurringOrders;
            _viewSettings.AssignDaysIgnoreFlags = AssignDaysIgnoreFlags;
            _viewSettings.CreateTerritoriesIgnoreFlags = CreateTerritoriesIgnoreFlags;
        }

        /// <summary>
        /// Create is allowed only when no job is running or being cancelled, a pass of the current
        /// mode is selected, and either "all" is chosen or at least one order or territory is
        /// selected. A pending accept blocks it only in assign-days mode.
        /// </summary>
        private bool CanCreateStrategicPlanExecute()
        {
            if (IsCreatingTerritories)
            {
                return !IsRouting && !IsCancelling && CreateTerritoriesPassesViewModel.SelectedAssignedItems.Count > 0 && CanRouteSelectedOrders();
            }
            else
            {
                return !IsRouting && !IsCancelling && !IsAccepting && AssignDaysPassesViewModel.SelectedAssignedItems.Count > 0 && CanRouteSelectedTerritories();
            }
        }

        /// <summary>
        /// True when a planning session is open, the user is logged in, and either the session is
        /// not in Modeling mode or the customer is planning-license compliant.
        /// </summary>
        private bool NoModelingSessionLicenseViolationExists()
        {
            return PlanningSessionContext.Current != null &&
                   PlanningSessionContext.Current.Session != null &&
                   ApplicationPropertiesTool.IsUserLoggedIn &&
                    (PlanningSessionContext.GetPlanningSessionMode() != SessionMode.Modeling ||
                    _customerLicenseInfoService.CustomerIsPlanningLicenseCompliant());
        }

        /// <summary>
        /// Depends on SelectedRecurringOrdersCount, which is set only through the list setter or
        /// Reset.
        /// </summary>
        private bool CanRouteSelectedOrders()
        {
            return RouteAllRecurringOrders || (SelectedRecurringOrders != null && SelectedRecurringOrdersCount > 0);
        }

        private bool CanRouteSelectedTerritories()
        {
            return UtilizeAllTerritories || (Territories != null && TerritoriesCount > 0);
        }

        /// <summary>
        /// After a Yes answer, IsCancelling is set before the cancel call, so the job's later
        /// updates see it. The job's Cancelled update clears it.
        /// </summary>
        private void CancelCreateStrategicPlanExecute()
        {
            MessageBoxResult result = _userMessageService.AskQuestion(ProjectResources.CancelStrategicPlanCreationQuestion, ProjectResources.CancelStrategicPlanCreationTitle);
           
            if (result == MessageBoxResult.Yes)
            {
                IsCancelling = true;
                if (IsCreatingTerritories)
                {
                    _territoryCreationService.CancelCreateTerritoriesJob(_jobEntityKey);
                }
                else
                {
                    _strategicRoutingCreationService.CancelStrategicRoutingJob(_jobEntityKey);
                }
            }
        }

        /// <summary>
        /// After a Yes answer, marks accepting and asks the service to accept the tracked job. The
        /// job's Completed or Error update clears the flag.
        /// </summary>
        private void AcceptCreateStrategicPlanExecute()
        {
            MessageBoxResult result = _userMessageService.AskQuestion(ProjectResources.AcceptStrategicPlanCreationQuestion, ProjectResources.AcceptStrategicPlanCreationTitle);

            if (result == MessageBoxResult.Yes)
            {
                IsAccepting = true;
                _strategicRoutingCreationService.AcceptStrategicRoutingJob(_jobEntityKey);
            }
        }

        private bool CanCancelCreateStrategicPlanExecute()
        {
            return IsRouting && !IsCancelling && !IsAccepting;
        }

        /// <summary>
        /// Accept is offered only for a running assign-days job that has created at least one route
        /// and is not in the Polishing stage, with no cancel or accept pending.
        /// </summary>
        private bool CanAcceptCreateStrategicPlanExecute()
        {
            return IsRouting && !IsCancelling && !IsAccepting && !IsCreatingTerritories && _strategicRoutingJobInfo != null && _strategicRoutingJobInfo.Result != null && _strategicRoutingJobInfo.Result.NumberOfRoutesCreated > 0 && _strategicRoutingJobInfo.Stage != Fenrario.Apex.Client.Common.Core.Models.RoutingStage.Polishing;
        }
        
        /// <summary>
        /// Pushes each selected assigned pass that has a template back to its template, for the
        /// current mode only.
        /// </summary>
        private void UpdatePassTemplateExecute()
        {
            string questionText = ProjectResources.UpdatePassTemplateQuestion;
            MessageBoxResult result = _userMessageService.AskQuestion(questionText, ProjectResources.UpdatePassTemplateTitle);

            if (result == MessageBoxResult.Yes)
            {
                if (IsCreatingTerritories)
                {
                    foreach (CreateTerritoriesPass selectedPass in CreateTerritoriesPassesViewModel.SelectedAssignedItems)
                    {
                        if (selectedPass.HasPassTemplate)
                        {
                            _createTerritoriesPassDataService.UpdatePassTemplate(selectedPass);
                        }
                    }
                }
                else
                {
                    foreach (AssignDaysPass selectedPass in AssignDaysPassesViewModel.SelectedAssignedItems)
                    {
                        if (selectedPass.HasPassTemplate)
                        {
                            _assignPassDataService.UpdatePassTemplate(selectedPass);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when nothing is routing and at least one selected assigned pass of the current mode
        /// has a template.
        /// </summary>
        private bool CanUpdatePassTempalteExecute()
        {
            if (!IsRouting && IsCreatingTerritories && CreateTerritoriesPassesViewModel.SelectedAssignedItems.Count > 0)
            {
                if (CreateTerritoriesPassesViewModel.SelectedAssignedItems.Any(c => c.HasPassTemplate))
                {
                    return true;
                }
                return false;
            }

            if (!IsRouting && !IsCreatingTerritories && AssignDaysPassesViewModel.SelectedAssignedItems.Count > 0)
            {
                if (AssignDaysPassesViewModel.SelectedAssignedItems.Any(c => c.HasPassTemplate))
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Loads every assign-days pass of the session in one unpaged request and rebuilds both
        /// picker lists. A persisted pass is put back in the assigned list: it is matched by
        /// Identifier when it belongs to this session, otherwise by template key when it has a
        /// template. All remaining passes go to the unassigned list.
        /// </summary>
        private void PopulateAssignPasses(StrategicRoutingSession strategicRoutingSession)
        {
            IEntityDataService<AssignDaysPass> _passService = _container.Resolve<IEntityDataService<AssignDaysPass>>();

            List<AssignDaysPass> passes;

            EqualToExpression filterExpression = new EqualToExpression
            {
                PropertyName = "SessionEntityKey",
                Value = strategicRoutingSession.EntityKey
            };

            RetrievalOptions retrievalOptions = new RetrievalOptions
            {
                Paged = false,
                ReturnTotalItems = true,
                PropertyInclusionMode = PropertyInclusionMode.All,
                Type = typeof(AssignDaysPass).Name,
                Expression = filterExpression
            };

            using (_logger.CreateInfoScope("IEntityDataService<ActiveDaysPass>.Retrieve"))
            {
                passes = _passService.Retrieve(retrievalOptions).ToList();
                AssignDaysPassesViewModel.AssignedEntities.Clear();
                AssignDaysPassesViewModel.UnassignedEntities.Clear();
                if (passes == null || passes.Count == 0)
                {
                    _logger.LogError("Passes returned for the Session was null or empty.");
                }
            }
            
            if (_viewSettings.SelectedAssignPass != null)
            {
                AssignDaysPass persistedPass = _viewSettings.SelectedAssignPass;
                // Every retrieved pass carries the filter's session key, so this is true only when
                // the persisted pass came from this session and the list is not empty.
                if (passes.Exists(c => c.SessionEntityKey == persistedPass.SessionEntityKey))
                {
                    AssignDaysPass foundPass = passes.Find(c => c.Identifier == persistedPass.Identifier);
                    if (foundPass != null)
                    {
                        AssignDaysPassesViewModel.AssignedEntities.Add(foundPass);
                        passes.Remove(foundPass);
                    }
                }
                else if (persistedPass.HasPassTemplate)
                {
                    // A persisted pass from another session is matched to this session's pass that
                    // was made from the same template.
                    AssignDaysPass foundPass = passes.Find(c => c.PassTemplateEntityKey == persistedPass.PassTemplateEntityKey);
                    if (foundPass != null)
                    {
                        AssignDaysPassesViewModel.AssignedEntities.Add(foundPass);
                        passes.Remove(foundPass);
                    }
                }

                foreach (AssignDaysPass pass in passes)
                {
                    AssignDaysPassesViewModel.UnassignedEntities.Add(pass);
                }
            }
            else
            {
                // With no persisted pass, every pass starts unassigned.
                AssignDaysPassesViewModel.UnassignedEntities.Clear();
                AssignDaysPassesViewModel.UnassignedEntities.AddRange(passes);
            }
        }

        /// <summary>
        /// Same as PopulateAssignPasses, for territory-creation passes and the persisted create
        /// pass.
        /// </summary>
        private void PopulateCreatePasses(StrategicRoutingSession strategicRoutingSession)
        {
            IEntityDataService<CreateTerritoriesPass> _passService = _container.Resolve<IEntityDataService<CreateTerritoriesPass>>();

            List<CreateTerritoriesPass> passes;

            EqualToExpression filterExpression = new EqualToExpression
            {
                PropertyName = "SessionEntityKey",
                Value = strategicRoutingSession.EntityKey
            };

            RetrievalOptions retrievalOptions = new RetrievalOptions
            {
                Paged = false,
                ReturnTotalItems = true,
                PropertyInclusionMode = PropertyInclusionMode.All,
                Type = typeof(CreateTerritoriesPass).Name,
                Expression = filterExpression
            };

            using (_logger.CreateInfoScope("IEntityDataService<CreateTerritoriesPass>.Retrieve"))
            {
                passes = _passService.Retrieve(retrievalOptions).ToList();
                CreateTerritoriesPassesViewModel.AssignedEntities.Clear();
                CreateTerritoriesPassesViewModel.UnassignedEntities.Clear();
                if (passes == null || passes.Count == 0)
                {
                    _logger.LogError("Passes returned for the Session was null or empty.");
                }
            }

            if (_viewSettings.SelectedCreatePass != null)
            {
                CreateTerritoriesPass persistedPass = _viewSettings.SelectedCreatePass;
                if (passes.Exists(c => c.SessionEntityKey == persistedPass.SessionEntityKey))
                {
                    CreateTerritoriesPass foundPass = passes.Find(c => c.Identifier == persistedPass.Identifier);
                    if (foundPass != null)
                    {
                        CreateTerritoriesPassesViewModel.AssignedEntities.Add(foundPass);
                        passes.Remove(foundPass);
                    }
                }
                else if (persistedPass.HasPassTemplate)
                {
                    CreateTerritoriesPass foundPass = passes.Find(c => c.PassTemplateEntityKey == persistedPass.PassTemplateEntityKey);
                    if (foundPass != null)
                    {
                        CreateTerritoriesPassesViewModel.AssignedEntities.Add(foundPass);
                        passes.Remove(foundPass);
                    }
                }

                foreach (CreateTerritoriesPass pass in passes)
                {
                    CreateTerritoriesPassesViewModel.UnassignedEntities.Add(pass);
                }
            }
            else
            {
                CreateTerritoriesPassesViewModel.UnassignedEntities.Clear();
                CreateTerritoriesPassesViewModel.UnassignedEntities.AddRange(passes);
            }
        }

        #endregion

        #region Event Handling Region


        /// <summary>
        /// Raises ActivateResults only when at least one handler is subscribed.
        /// </summary>
        private void FireActivateResults()
        {
            if (ActivateResults != null)
            {
                ActivateResults(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Answers a request for the selected orders by appending the current selection to the list
        /// the requester supplied.
        /// </summary>
        private void RecurringOrderRequestEventHandler(List<RecurringOrder> selectedRecurringOrders)
        {
            selectedRecurringOrders.AddRange(SelectedRecurringOrders);
        }

        /// <summary>
        /// Selections are reset before the new session is set, so the new session starts with both
        /// "all" options on.
        /// </summary>
        private void HandlePlanningSessionContextChangedEvent(PlanningSessionContextChangedEventPayload payload)
        {
            Reset();
            StrategicRoutingSession = payload.PlanningSessionContext.Session;
        }

        /// <summary>
        /// Adds only passes of the current session that neither list already holds, so a pass
        /// already in a list is not added twice.
        /// </summary>
        private void HandleCreateTerritoriesPassCreatedEvent(List<CreateTerritoriesPass> createdPasses)
        {
            foreach (CreateTerritoriesPass eachCreatedPass in createdPasses)
            {
                if (eachCreatedPass.SessionEntityKey == StrategicRoutingSession.EntityKey && !CreateTerritoriesPassesViewModel.UnassignedEntities.Contains(eachCreatedPass) && !CreateTerritoriesPassesViewModel.AssignedEntities.Contains(eachCreatedPass))
                {
                    CreateTerritoriesPassesViewModel.UnassignedEntities.Add(eachCreatedPass);
                }
            }
        }

        /// <summary>
        /// Replaces the matching entry in whichever list holds it with the updated instance. The
        /// entry is found through IndexOf's equality check.
        /// </summary>
        private void HandleCreateTerritoriesPassUpdatedEvent(List<CreateTerritoriesPass> updatedPasses)
        {
            int passIndex = -1;
            foreach (CreateTerritoriesPass eachCreatedPass in updatedPasses)
            {
                passIndex = CreateTerritoriesPassesViewModel.AssignedEntities.IndexOf(eachCreatedPass);
                if (passIndex > -1)
                {
                    CreateTerritoriesPassesViewModel.AssignedEntities[passIndex] = eachCreatedPass;
                }
                passIndex = CreateTerritoriesPassesViewModel.UnassignedEntities.IndexOf(eachCreatedPass);
                if (passIndex > -1)
                {
                    CreateTerritoriesPassesViewModel.UnassignedEntities[passIndex] = eachCreatedPass;
                }
            }
        }

        /// <summary>
        /// Removes each deleted pass from both the assigned and the unassigned list.
        /// </summary>
        private void HandleCreateTerritoriesPassDeletedEvent(List<CreateTerritoriesPass> deletedPasses)
        {
            foreach (CreateTerritoriesPass eachCreatedPass in deletedPasses)
            {
                CreateTerritoriesPassesViewModel.AssignedEntities.Remove(eachCreatedPass);
                CreateTerritoriesPassesViewModel.UnassignedEntities.Remove(eachCreatedPass);
            }
        }

        /// <summary>
        /// Drops deleted templates from the cache and republishes, as updated, the passes in either
        /// list that referred to them. This instance is subscribed to that update event, so
        /// HandleCreateTerritoriesPassUpdatedEvent also runs for those passes.
        /// </summary>
        private void HandleCreateTerritoriesPassTemplateDeletedEvent(List<CreateTerritoriesPassTemplate> deletedTemplates)
        {
            List<long> deletedTemplateKeys = new List<long>();

            foreach (CreateTerritoriesPassTemplate eachDeletedTemplate in deletedTemplates)
            {
                deletedTemplateKeys.Add(eachDeletedTemplate.EntityKey);
                _createPassTemplateCache.Cache.Remove(eachDeletedTemplate);
            }

            List<CreateTerritoriesPass> changedPasses = new List<CreateTerritoriesPass>();

            foreach (CreateTerritoriesPass eachPass in CreateTerritoriesPassesViewModel.AssignedEntities)
            {
                if (eachPass.PassTemplateEntityKey.HasValue)
                {
                    if (deletedTemplateKeys.Contains(eachPass.PassTemplateEntityKey.Value))
                    {
                        changedPasses.Add(eachPass);
                    }
                }
            }

            foreach (CreateTerritoriesPass eachPass in CreateTerritoriesPassesViewModel.UnassignedEntities)
            {
                if (eachPass.PassTemplateEntityKey.HasValue)
                {
                    if (deletedTemplateKeys.Contains(eachPass.PassTemplateEntityKey.Value))
                    {
                        changedPasses.Add(eachPass);
                    }
                }
            }

            if (changedPasses.Count > 0)
            {
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesPass>>().Publish(changedPasses);
            }
        }

        /// <summary>
        /// Assign-days counterpart of HandleCreateTerritoriesPassCreatedEvent.
        /// </summary>
        private void HandleAssignDaysPassCreatedEvent(List<AssignDaysPass> createdPasses)
        {
            foreach (AssignDaysPass eachCreatedPass in createdPasses)
            {
                if (eachCreatedPass.SessionEntityKey == StrategicRoutingSession.EntityKey && !AssignDaysPassesViewModel.UnassignedEntities.Contains(eachCreatedPass) && !AssignDaysPassesViewModel.AssignedEntities.Contains(eachCreatedPass))
                {
                    AssignDaysPassesViewModel.UnassignedEntities.Add(eachCreatedPass);
                }
            }
        }

        private void HandleAssignDaysPassUpdatedEvent(List<AssignDaysPass> updatedPasses)
        {
            int passIndex = -1;
            foreach (AssignDaysPass eachCreatedPass in updatedPasses)
            {
                passIndex = AssignDaysPassesViewModel.AssignedEntities.IndexOf(eachCreatedPass);
                if (passIndex > -1)
                {
                    AssignDaysPassesViewModel.AssignedEntities[passIndex] = eachCreatedPass;
                }
                passIndex = AssignDaysPassesViewModel.UnassignedEntities.IndexOf(eachCreatedPass);
                if (passIndex > -1)
                {
                    AssignDaysPassesViewModel.UnassignedEntities[passIndex] = eachCreatedPass;
                }
            }
        }

        private void HandleAssignDaysPassDeletedEvent(List<AssignDaysPass> deletedPasses)
        {
            foreach (AssignDaysPass eachCreatedPass in deletedPasses)
            {
                AssignDaysPassesViewModel.AssignedEntities.Remove(eachCreatedPass);
                AssignDaysPassesViewModel.UnassignedEntities.Remove(eachCreatedPass);
            }
        }

        /// <summary>
        /// Assign-days counterpart of the template-deleted handler above: cache removal, then an
        /// update event for the affected passes.
        /// </summary>
        private void HandleAssignDaysPassTemplateDeletedEvent(List<AssignDaysPassTemplate> deletedTemplates)
        {
            List<long> deletedTemplateKeys = new List<long>();

            foreach (AssignDaysPassTemplate eachDeletedTemplate in deletedTemplates)
            {
                deletedTemplateKeys.Add(eachDeletedTemplate.EntityKey);
                _assignPassTemplateCache.Cache.Remove(eachDeletedTemplate);
            }

            List<AssignDaysPass> changedPasses = new List<AssignDaysPass>();

            foreach (AssignDaysPass eachPass in AssignDaysPassesViewModel.AssignedEntities)
            {
                if (eachPass.PassTemplateEntityKey.HasValue)
                {
                    if (deletedTemplateKeys.Contains(eachPass.PassTemplateEntityKey.Value))
                    {
                        changedPasses.Add(eachPass);
                    }
                }
            }

            foreach (AssignDaysPass eachPass in AssignDaysPassesViewModel.UnassignedEntities)
            {
                if (eachPass.PassTemplateEntityKey.HasValue)
                {
                    if (deletedTemplateKeys.Contains(eachPass.PassTemplateEntityKey.Value))
                    {
                        changedPasses.Add(eachPass);
                    }
                }
            }

            if (changedPasses.Count > 0)
            {
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<AssignDaysPass>>().Publish(changedPasses);
            }
        }

        #endregion

        #region Restore Functions

        /// <summary>
        /// Resumes tracking when the view is restored. It polls the in-memory job if there is one;
        /// otherwise the job saved in the view settings, restoring its mode first; otherwise it
        /// sets NotRouting. It then reloads the session, mode and ignore flags.
        /// </summary>
        public void RestoreSettings()
        {
            if (_jobEntityKey.HasValue)
            {
                if (_isCreatingTerritory)
                {
                    _territoryCreationService.StartPollingJob(_jobEntityKey.Value);
                }
                else
                {
                    _strategicRoutingCreationService.StartPollingJob(_jobEntityKey.Value);
                }
            }
            else if (_viewSettings.JobEntityKey.HasValue)
            {
                _jobEntityKey = _viewSettings.JobEntityKey;
                // The field is set directly so that the saved mode chooses the polling service
                // before IsCreatingTerritories is updated below.
                _isCreatingTerritory = _viewSettings.IsCreatingTerritories;
                if (_isCreatingTerritory)
                {
                    _territoryCreationService.StartPollingJob(_jobEntityKey.Value);
                }
                else
                {
                    _strategicRoutingCreationService.StartPollingJob(_jobEntityKey.Value);
                }
            }
            else
            {
                State = CreateStrategicPlanState.NotRouting;
            }
            // Requires PlanningSessionContext.Current to be non-null.
            StrategicRoutingSession = PlanningSessionContext.Current.Session;
            IsCreatingTerritories = _viewSettings.IsCreatingTerritories;
            AssignDaysIgnoreFlags = _viewSettings.AssignDaysIgnoreFlags;
            CreateTerritoriesIgnoreFlags = _viewSettings.CreateTerritoriesIgnoreFlags;
        }

        #endregion

        #region State Handling

        /// <summary>
        /// The single place where a state change updates flags, progress bar, status bar and title.
        /// Every assignment first clears the indeterminate flag and sets progress to 0, so a branch
        /// that shows progress must set it afterwards.
        /// </summary>
        private CreateStrategicPlanState State
        {
            get => _state;
            set
            {
                _state = value;

                ProgressBarViewModel.IsProgressBarIndeterminate = false;
                ProgressBarViewModel.ProgressValue = 0;

                if (_state == CreateStrategicPlanState.NotRouting)
                {
                    IsRouting = false;
                    IsBusy = false;
                    ProgressBarViewModel.ProgressValue = 0;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, string.Empty);
                    SetTitleWithProgress(-1);
                }
                else if (_state == CreateStrategicPlanState.RoutingOnServer)
                {
                    IsRouting = true;
                    IsBusy = false;
                    if (IsCreatingTerritories)
                    {
                        RoutingStatusDetail = ProjectResources.TerritoryCreationOnServerCaption;
                    }
                    else
                    {
                        RoutingStatusDetail = ProjectResources.StrategicRoutingOnServerCaption;
                    }

                    // Starts status-bar progress for this view over the 0 to 1 range, then shows
                    // the on-server caption.
                    _statusService.StartProgressForView(this, false, 0, 1, false, null);
                    _statusService.ChangeStatusForView(this, RoutingStatusDetail);
                    // Shows "0" in the mode's percent title right away, before the first job
                    // update arrives.
                    SetTitleWithProgress(0);
                }
                else if (_state == CreateStrategicPlanState.RoutingComplete)
                {
                    IsRouting = false;
                    IsBusy = false;
                    ProgressBarViewModel.ProgressValue = 1;

                    if (IsCreatingTerritories)
                    {
                        // The finish time is shown in local time using the general "G" date-time
                        // format.
                        if (_createTerritoriesJobInfo != null && _createTerritoriesJobInfo.FinishTime.HasValue)
                        {
                            string errorDateString = _createTerritoriesJobInfo.FinishTime.Value.ToLocalTime().ToString("G");
                            RoutingStatusDetail = string.Format(ProjectResources.CreatingTerritoriesComleteDateFormat, errorDateString);
                        }
                        else
                        {
                            RoutingStatusDetail = string.Empty;
                        }
                    }
                    else
                    {
                        if (_strategicRoutingJobInfo != null && _strategicRoutingJobInfo.FinishTime.HasValue)
                        {
                            string errorDateString = _strategicRoutingJobInfo.FinishTime.Value.ToLocalTime().ToString("G");
                            RoutingStatusDetail = string.Format(ProjectResources.StrategicRoutingComleteDateFormat, errorDateString);
                        }
                        else
                        {
                            RoutingStatusDetail = string.Empty;
                        }
                    }

                    _viewSettings.JobEntityKey = null;
                    _statusService.EndProgressForView(this);

                    // A finish-time message is preferred. Without one, a plain completion caption
                    // for the mode is shown.
                    if (!string.IsNullOrEmpty(RoutingStatusDetail))
                    {
                        _statusService.ChangeStatusForView(this, RoutingStatusDetail);
                    }
                    else
                    {
                        string endProgressText = IsCreatingTerritories ? ProjectResources.CreateTerritoriesCompleteCaption : ProjectResources.StrategicRoutingCompleteCaption ;
                        _statusService.ChangeStatusForView(this, endProgressText);
                    }
                    
                    RoutingStage = string.Empty;
                    _lastNumOfRoutesCreated = 0;
                    SetTitleWithProgress(-1);
                    // Listeners are notified before the results are copied and the selections
                    // reset.
                    FireActivateResults();
                    // In territory mode the territory result is kept; otherwise the routing result
                    // is kept, when job info exists.
                    if (IsCreatingTerritories && _createTerritoriesJobInfo != null)
                    {
                        _createTerritoriesResult = _createTerritoriesJobInfo.Result;
                    }
                    else if (_strategicRoutingJobInfo != null)
                    {
                        _strategicRoutingResult = _strategicRoutingJobInfo.Result;
                    }

                    _viewSettings.JobEntityKey = null;
                    // Every completed job returns the selections to defaults, with both "all"
                    // options on.
                    Reset();
                }
                else if (_state == CreateStrategicPlanState.ErrorDuringRouting)
                {
                    IsRouting = false;
                    IsBusy = false;
                    string errorFormat = IsCreatingTerritories ? ProjectResources.ErrorDuringCreateTerritoriesFormat : ProjectResources.ErrorDuringAssignDaysFormat;
                    // Falls back to the unknown-error text when no message was stored.
                    RoutingStatusDetail = _errorMessage != null ? string.Format(errorFormat, _errorMessage) : string.Format(errorFormat, ProjectResources.UnknownRoutingErrorMessage);

                    _logger.LogError(RoutingStatusDetail);
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, RoutingStatusDetail);
                    RoutingStage = string.Empty;
                    _lastNumOfRoutesCreated = 0;
                    SetTitleWithProgress(-1);
                }
                else if (_state == CreateStrategicPlanState.RoutingCancelled)
                {
                    IsRouting = false;
                    IsBusy = false;

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, ProjectResources.RoutingJobCanceledCaption);
                    RoutingStage = string.Empty;
                    _lastNumOfRoutesCreated = 0;
                    SetTitleWithProgress(-1);
                    // Only the cancel branch resets the assign-days summary.
                    AssignDaysSummaryViewModel.Reset();
                }
            }
        }

        #endregion

        #region Bound Properties

        #region SelectedRecurringOrders

        /// <summary>
        /// Replacing the list recomputes the count, but edits made to the list in place do not. The
        /// new list must be non-null, because its Count is read.
        /// </summary>
        public List<RecurringOrder> SelectedRecurringOrders
        {
            get => _selectedRecurringOrdersList;
            set
            {
                if (_selectedRecurringOrdersList != value)
                {
                    _selectedRecurringOrdersList = value;
                    SelectedRecurringOrdersCount = _selectedRecurringOrdersList.Count;
                    OnPropertyChanged(nameof(SelectedRecurringOrders));
                }
            }
        }

        public int SelectedRecurringOrdersCount
        {
            get => _unassignedRecurringOrderCount;
            set
            {
                if (_unassignedRecurringOrderCount != value)
                {
                    _unassignedRecurringOrderCount = value;
                    OnPropertyChanged(nameof(SelectedRecurringOrdersCount));
                }
            }
        }

        #endregion

        #region Territories

        /// <summary>
        /// Same as SelectedRecurringOrders, for territories.
        /// </summary>
        public List<Territory> Territories
        {
            get => _territories;
            set
            {
                if (_territories != value)
                {
                    _territories = value;
                    TerritoriesCount = _territories.Count;
                    OnPropertyChanged(nameof(Territories));
                }
            }
        }

        public int TerritoriesCount
        {
            get => _territoriesCount;
            set
            {
                if (_territoriesCount != value)
                {
                    _territoriesCount = value;
                    OnPropertyChanged(nameof(TerritoriesCount));
                }
            }
        }

        #endregion

        #region IsRouting

        /// <summary>
        /// Feeds CanExecute of every command: cancel and accept need it true, while create and
        /// template update need it false.
        /// </summary>
        public bool IsRouting
        {
            get => _isRouting;
            set
            {
                if (IsRouting != value)
                {
                    _isRouting = value;
                    OnPropertyChanged(nameof(IsRouting));
                }
            }
        }
        #endregion

        #region RoutingStage
        /// <summary>
        /// Localized stage of the running job, or the cancelling caption while a cancel is pending.
        /// It is cleared when a job ends.
        /// </summary>
        public string RoutingStage
        {
            get => _routingStage;
            set
            {
                if (RoutingStage != value)
                {
                    _routingStage = value;
                    OnPropertyChanged(nameof(RoutingStage));

                }
            }
        }
        #endregion

        #region RoutingStatusDetail
        public string RoutingStatusDetail
        {
            get => _routingStatusDetail;
            set
            {
                if (RoutingStatusDetail != value)
                {
                    _routingStatusDetail = value;
                    OnPropertyChanged(nameof(RoutingStatusDetail));

                }
            }
        }
        #endregion

        #region UtilizeAllTerritories
        /// <summary>
        /// When true, routing runs over all territories and the routes-created event carries a null
        /// payload.
        /// </summary>
        public bool UtilizeAllTerritories
        {
            get => _utilizeAllTerritories;
            set
            {
                if (UtilizeAllTerritories != value)
                {
                    _utilizeAllTerritories = value;
                    OnPropertyChanged(nameof(UtilizeAllTerritories));
                }
            }
        }
        #endregion

        #region RouteAllRecurringOrders
        /// <summary>
        /// When true, territory creation uses all recurring orders instead of the selection.
        /// </summary>
        public bool RouteAllRecurringOrders
        {
            get => _routeAllRecurringOrders;
            set
            {
                if (RouteAllRecurringOrders != value)
                {
                    _routeAllRecurringOrders = value;
                    OnPropertyChanged(nameof(RouteAllRecurringOrders));
                }
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Built once in InitializeCommands. The setters are private, so bindings keep the same
        /// instances.
        /// </summary>
        public ICommand CreateStrategicPlanCommand { get; private set; }

        public ICommand CancelCreateStrategicPlanCommand { get; private set; }

        public ICommand AcceptCreateStrategicPlanCommand { get; private set; }

        public ICommand UpdatePassTemplateCommand { get; private set; }

        #endregion

        #endregion

        /// <summary>
        /// Steps in a job's life as shown by the screen. The numeric values do not follow the order
        /// in which the states occur.
        /// </summary>
        private enum CreateStrategicPlanState
        {
            NotRouting = 0,
            RoutingComplete = 1,
            RoutingOnServer = 2,
            ErrorDuringRouting = 3,
            RoutingCancelled = 4
        }
    }
}
