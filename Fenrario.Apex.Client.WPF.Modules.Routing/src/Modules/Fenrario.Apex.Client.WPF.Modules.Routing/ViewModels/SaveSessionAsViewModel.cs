/*
 * Runs a "save session as" dialog that copies an existing daily routing session into a new one
 * through a server-side job and follows that job to the end. Populate loads the source session
 * into the editable fields, and RestoreSettings brings back the saved route and order choices. The
 * save command stores those choices, builds the job parameters and submits them; the returned job
 * key decides whether the dialog goes to Processing or Error. Job progress arrives through an
 * aggregator event filtered by that key. Each assignment to State updates the flags, the progress
 * bar and the application status, and re-announces the Show* properties that gate the commands and
 * closing. After a successful run the created session is loaded so the user can switch to it, and
 * OnDispose removes the event subscription.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.ServiceModel;
    using System.Windows.Controls;
    using System.Windows.Input;

    using DevExpress.Xpf.Editors;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
    using Fenrario.Apex.Client.WPF.Modules.Routing.Persistence;
    using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;
    using SessionMode = Fenrario.Apex.Client.Common.Core.Models.SessionMode;

    /// <summary>
    /// Dialog view model that builds on BaseDialogViewModel and overrides Validate, CanClose and
    /// OnDispose to tie them to session-fleet validation, the Show* state flags and the job-update
    /// subscription.
    /// </summary>
    public class SaveSessionAsViewModel : BaseDialogViewModel
    {
        #region Private Fields

        private readonly IUnityContainer _container;
        private readonly IRoutingSessionContextService _sessionContextService;
        private readonly ISaveSessionAsService _saveSessionAsService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly ICustomLogger _logger;
        private readonly SaveSessionAsViewSettings _viewSettings;
        /// <summary>
        /// Latest update for the running job, replaced by every matching update; set to null before
        /// each new save.
        /// </summary>
        private SaveSessionAsJobInfo _jobInfo;
        /// <summary>
        /// Key of the submitted job as returned by the service; null when no job exists or creation
        /// failed; used to pick this dialog's job out of update lists and to cancel it.
        /// </summary>
        private long? _jobEntityKey;
        /// <summary>
        /// Session created by a completed job, loaded by key from the routing session data service;
        /// must be non-null for ShowSwitchToSession and is the target of SwitchToSessionExecute.
        /// </summary>
        private DailyRoutingSession _createdSession;
        /// <summary>
        /// Starts as Ready, the enum's first member, without going through the State setter, so the
        /// Ready side effects do not run at construction.
        /// </summary>
        private SaveSessionAsState _state;
        private bool _isCanceling;
        private bool _isProcessing;
        private bool _isComplete;
        /// <summary>
        /// Read by the State setter when entering Error; a null value makes it show the generic
        /// unexpected-error text instead.
        /// </summary>
        private string _errorMessage;
        private string _statusMessage;
        private bool _unassignAllOrders;
        private DailyRoutingSession _session;
        private DateTime _sessionDate;
        private string _description;
        private SessionMode _sessionMode;
        private Depot _depot;
        private string _depotLookupText;
        private bool _businessWeekEnabled;
        private int _numberOfDays;
        private bool _unassignedOrders;
        private bool _activeRoutes;
        private bool _builtRoutes;
        private bool _dispatchedRoutes;
        private bool _archivedRoutes;
        private bool _useSessionFleet;
        /// <summary>
        /// Backing field for EnableUseSessionFleet.
        /// </summary>
        private bool _enableSessionUseSessionFleet;
        private bool _showDoNotPurge;

        #endregion

        #region Constructor

        /// <summary>
        /// Dependencies arrive by injection; the container is kept to resolve views and services
        /// later, and the settings object is shared so saved choices outlive this dialog.
        /// </summary>
        public SaveSessionAsViewModel(
            IUnityContainer container,
            ICustomLogger customLogger,
            IProgressBarViewModel progressBarViewModel,
            IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
            IRoutingSessionContextService sessionContextService,
            IApplicationStatusService statusService,
            ISaveSessionAsService saveSessionAsService,
            IEventAggregator eventAggregator,
            RoutingPersistableSettings routingSettings,
            RoutingSessionResourceViewModel routingSessionResourceViewModel)
        {
            this._container = container;
            this._sessionContextService = sessionContextService;
            this._saveSessionAsService = saveSessionAsService;
            this._eventAggregator = eventAggregator;
            this._statusService = statusService;
            this._logger = customLogger;

            this.ProgressBarViewModel = progressBarViewModel;
            // The bar runs from 0 to 1 and is shown as a percent; Complete sets it to 1, and job
            // PercentComplete values are written into it unchanged.
            this.ProgressBarViewModel.ProgressMinimum = 0;
            this.ProgressBarViewModel.ProgressMaximum = 1;
            this.ProgressBarViewModel.IsPercent = true;
            this.ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

            this.TitleInfo.Title = ProjectResources.SaveSessionAsTitle;

            this._viewSettings = routingSettings.SaveSessionAsViewSettings;

            this.BusinessWeekViewModel = daysOfTheWeekViewModel;
            this.AddChild(this.BusinessWeekViewModel);

            this.RoutingSessionResourceViewModel = routingSessionResourceViewModel;
            this.AddChild(this.RoutingSessionResourceViewModel);

            // Receives updates for every SaveSessionAsJobInfo entity, not only this dialog's job,
            // so the handler filters on _jobEntityKey; unsubscribed in OnDispose.
            this._eventAggregator.GetEvent<EntitiesUpdatedEvent<SaveSessionAsJobInfo>>().Subscribe(this.HandleSaveSessionAsJobInfoUpdated);

            // Save is enabled by IsValid, Cancel by ShowCancel and Switch by ShowSwitchToSession,
            // so these commands follow State; the fleet command below takes no parameter and
            // follows UseSessionFleet.
            this.CreateSaveSessionAsJob = new DelegateCommandEx<object>(
                this.SaveSessionAsExecute, this.SaveSessionAsCanExecute, this._logger);

            this.CancelJob = new DelegateCommandEx<object>(
                this.CancelJobExecute, this.CancelJobCanExecute, this._logger);

            this.SwitchToSession = new DelegateCommandEx<object>(
                this.SwitchToSessionExecute, this.SwitchToSessionCanExecute, this._logger);

            this.EditSessionFleetCommand = new DelegateCommandEx(
                this.EditSessionFleetExecute, this.EditSessionFleetCanExecute, this._logger);
        }

        #endregion

        #region Public Commands

        public ICommand CreateSaveSessionAsJob { get; set; }

        public ICommand CancelJob { get; set; }

        public ICommand SwitchToSession { get; set; }

        /// <summary>
        /// Fixed at View; this dialog never reports an edit state.
        /// </summary>
        public EntityEditState EditState => EntityEditState.View;

        #endregion

        #region Public Properties

        public DailyRoutingSession Session
        {
            get => this._session;
            set
            {
                if (this._session != value)
                {
                    this._session = value;
                    this.OnPropertyChanged("Session");
                }
            }
        }

        public DateTime SessionDate
        {
            get => this._sessionDate;
            set
            {
                if (this._sessionDate != value)
                {
                    this._sessionDate = value;
                    this.OnPropertyChanged("SessionDate");
                }
            }
        }

        public string Description
        {
            get => this._description;
            set
            {
                if (this._description != value)
                {
                    this._description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        public SessionMode SessionMode
        {
            get => this._sessionMode;
            set
            {
                if (this._sessionMode != value)
                {
                    this._sessionMode = value;
                    this.OnPropertyChanged("SessionMode");
                }
            }
        }

        /// <summary>
        /// Number of days of the new session; it also drives the business-week and fleet controls.
        /// </summary>
        public int NumberOfDays
        {
            get => this._numberOfDays;
            set
            {
                if (this._numberOfDays != value)
                {
                    this._numberOfDays = value;
                    // Example: 5 days turns BusinessWeekEnabled on, forces UseSessionFleet off and
                    // disables it; 1 day disables the business week and enables the fleet option;
                    // 0 or less disables both but leaves UseSessionFleet as it was.
                    this.BusinessWeekEnabled = this._numberOfDays > 1;
                    if (this._numberOfDays > 1)
                    {
                        this.UseSessionFleet = false;
                    }

                    this.EnableUseSessionFleet = this._numberOfDays == 1;
                    this.OnPropertyChanged("NumberOfDays");
                }
            }
        }

        public IDaysOfTheWeekViewModel BusinessWeekViewModel { get; set; }

        /// <summary>
        /// Plain property with no change notification; GetSaveSessionAsParameters can switch it to
        /// true when the chosen days differ from the region's business week.
        /// </summary>
        public bool HasBusinesssWeekOverride { get; set; }

        public bool BusinessWeekEnabled
        {
            get => this._businessWeekEnabled;
            set
            {
                if (this._businessWeekEnabled != value)
                {
                    this._businessWeekEnabled = value;
                    this.OnPropertyChanged("BusinessWeekEnabled");
                }
            }
        }

        /// <summary>
        /// Target depot of the new session.
        /// </summary>
        public Depot Depot
        {
            get => this._depot;
            set
            {
                if (this._depot != value)
                {
                    this._depot = value;
                    this.OnPropertyChanged("Depot");
                }

                // Runs even when the depot did not change; it writes the backing field directly,
                // so no DepotLookupText notification is raised, and a null depot leaves the old
                // text.
                if (value != null)
                {
                    this._depotLookupText = value.ToString();
                }
            }
        }

        public string DepotLookupText
        {
            get => this._depotLookupText;
            set
            {
                if (this._depotLookupText != value)
                {
                    this._depotLookupText = value;
                    this.OnPropertyChanged("DepotLookupText");
                }
            }
        }

        public bool UnassignedOrders
        {
            get => this._unassignedOrders;
            set
            {
                if (this._unassignedOrders != value)
                {
                    this._unassignedOrders = value;
                    this.OnPropertyChanged("UnassignedOrders");
                }
            }
        }

        public bool ActiveRoutes
        {
            get => this._activeRoutes;
            set
            {
                if (this._activeRoutes != value)
                {
                    this._activeRoutes = value;
                    this.OnPropertyChanged("ActiveRoutes");
                }
            }
        }

        public bool BuiltRoutes
        {
            get => this._builtRoutes;
            set
            {
                if (this._builtRoutes != value)
                {
                    this._builtRoutes = value;
                    this.OnPropertyChanged("BuiltRoutes");
                }
            }
        }

        public bool DispatchedRoutes
        {
            get => this._dispatchedRoutes;
            set
            {
                if (this._dispatchedRoutes != value)
                {
                    this._dispatchedRoutes = value;
                    this.OnPropertyChanged("DispatchedRoutes");
                }
            }
        }

        public bool ArchivedRoutes
        {
            get => this._archivedRoutes;
            set
            {
                if (this._archivedRoutes != value)
                {
                    this._archivedRoutes = value;
                    this.OnPropertyChanged("ArchivedRoutes");
                }
            }
        }

        public bool UnassignAllOrders
        {
            get => this._unassignAllOrders;
            set
            {
                if (this._unassignAllOrders != value)
                {
                    this._unassignAllOrders = value;
                    this.OnPropertyChanged("UnassignAllOrders");
                }
            }
        }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// Set true when a cancel is requested; cleared when the job reaches Completed, Error or
        /// Cancelled, and by the Canceled state.
        /// </summary>
        public bool IsCanceling
        {
            get => this._isCanceling;
            set
            {
                if (this._isCanceling != value)
                {
                    this._isCanceling = value;
                    this.OnPropertyChanged("IsCanceling");
                }
            }
        }

        public bool IsProcessing
        {
            get => this._isProcessing;
            set
            {
                if (this._isProcessing != value)
                {
                    this._isProcessing = value;
                    this.OnPropertyChanged("IsProcessing");
                }
            }
        }

        public bool IsComplete
        {
            get => this._isComplete;
            set
            {
                if (this._isComplete != value)
                {
                    this._isComplete = value;
                    this.OnPropertyChanged("IsComplete");
                }
            }
        }

        public string StatusMessage
        {
            get => this._statusMessage;
            set
            {
                if (this._statusMessage != value)
                {
                    this._statusMessage = value;
                    this.OnPropertyChanged("StatusMessage");
                }
            }
        }

        /// <summary>
        /// Save is offered in Ready, Error and Canceled, so a failed or canceled run can be
        /// retried.
        /// </summary>
        public bool ShowSave => this.State == SaveSessionAsState.Ready || this.State == SaveSessionAsState.Error || this.State == SaveSessionAsState.Canceled;

        /// <summary>
        /// Close is offered in every state except Processing; CanClose relies on this to keep the
        /// dialog open while a job runs.
        /// </summary>
        public bool ShowClose => this.State == SaveSessionAsState.Ready || this.State == SaveSessionAsState.Complete || this.State == SaveSessionAsState.Error ||
                                 this.State == SaveSessionAsState.Canceled;

        /// <summary>
        /// Cancel is offered only while Processing and before a cancel request has been sent.
        /// </summary>
        public bool ShowCancel => this.State == SaveSessionAsState.Processing && !this.IsCanceling;

        /// <summary>
        /// These Show* values are computed from State and are announced only through
        /// OnStateChanged, which the State setter calls.
        /// </summary>
        public bool ShowSwitchToSession => this.State == SaveSessionAsState.Complete && this._createdSession != null;

        /// <summary>
        /// Gets or sets the command to edit the session fleet.
        /// </summary>
        public ICommand EditSessionFleetCommand { get; set; }

        /// <summary>
        /// Holds the session-fleet configuration; it is validated when UseSessionFleet is on and
        /// supplies the depot equipment and equipment-ordering flag for the job.
        /// </summary>
        public RoutingSessionResourceViewModel RoutingSessionResourceViewModel { get; private set; }

        /// <summary>
        /// True only when NumberOfDays is exactly 1, as set by the NumberOfDays setter.
        /// </summary>
        public bool EnableUseSessionFleet
        {
            get => this._enableSessionUseSessionFleet;
            set
            {
                if (this._enableSessionUseSessionFleet != value)
                {
                    this._enableSessionUseSessionFleet = value;
                    this.OnPropertyChanged("EnableUseSessionFleet");
                }
            }
        }

        /// <summary>
        /// When true, Validate checks the fleet configuration and EditSessionFleetCommand is
        /// enabled.
        /// </summary>
        public bool UseSessionFleet
        {
            get => this._useSessionFleet;
            set
            {
                if (this._useSessionFleet != value)
                {
                    this._useSessionFleet = value;
                    this.OnPropertyChanged("UseSessionFleet");
                }
            }
        }

        /// <summary>
        /// Reset to false by Populate.
        /// </summary>
        public bool ShowDoNotPurge
        {
            get => this._showDoNotPurge;
            set
            {
                if (this._showDoNotPurge != value)
                {
                    this._showDoNotPurge = value;
                    this.OnPropertyChanged("ShowDoNotPurge");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the source session into the dialog fields; session must not be null, since it is
        /// dereferenced at once.
        /// </summary>
        public void Populate(DailyRoutingSession session)
        {
            this.Session = session;
            this.SessionDate = session.SessionDateValue;
            // Defaults the description to a caption formatted with the source session.
            this.Description = string.Format(SaveSessionAsView.CopyOfSessionCaption, session);
            this.NumberOfDays = session.NumberOfTimeUnits;
            this.BusinessWeekViewModel.DaysOfWeek = session.BusinessWeekValue;
            this.HasBusinesssWeekOverride = session.HasBusinessWeekOverride;
            this.Depot = session.Depot;

            // Assigned after NumberOfDays, so it takes the session's value even when the
            // NumberOfDays setter just cleared it for a multi-day session.
            this.UseSessionFleet = session.UseSessionResource;
            this.ShowDoNotPurge = false;
            this.RoutingSessionResourceViewModel.Populate(session, false);

            // Example: with a maximum of 50 and a 62-character caption, only the first 50
            // characters are kept.
            int maxDescriptionLength = DailyRoutingSession.DescriptionValidator.MaxLength;
            if (this.Description.Length > maxDescriptionLength)
            {
                this.Description = this.Description.Substring(0, maxDescriptionLength);
            }

            // Only the message is set here; State is left unchanged.
            this.StatusMessage = SaveSessionAsView.ReadyStateCaption;
        }

        /// <summary>
        /// Restores the same seven values that UpdateUserSettings stores, so a new dialog opens
        /// with the last used choices.
        /// </summary>
        public void RestoreSettings()
        {
            this.SessionMode = this._viewSettings.RoutingSessionMode;
            this.ActiveRoutes = this._viewSettings.ActiveRoutes;
            this.ArchivedRoutes = this._viewSettings.ArchivedRoutes;
            this.BuiltRoutes = this._viewSettings.BuiltRoutes;
            this.DispatchedRoutes = this._viewSettings.DispatchedRoutes;
            this.UnassignedOrders = this._viewSettings.UnassignedOrders;
            this.UnassignAllOrders = this._viewSettings.UnassignAllOrders;
        }

        /// <summary>
        /// Returns the first failure: the fleet check first (only when UseSessionFleet is on), then
        /// the day count under the current UI culture, then the base rules.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult resourceResult;
            if (this.UseSessionFleet)
            {
                resourceResult = this.RoutingSessionResourceViewModel.Validate();
                if (resourceResult.IsValid == false)
                {
                    // The fleet validator's own message is replaced by one telling the user to
                    // configure the session fleet.
                    return new ValidationResult(false, Fenrario.Apex.Client.WPF.Modules.Routing.Resources.ProjectResources.ConfigureSessionFleetMessage);
                }
            }

            resourceResult = DailyRoutingSession.NumberOfTimeUnitsValidator.Validate(
                this.NumberOfDays, CultureInfo.CurrentUICulture);
            if (!resourceResult.IsValid)
            {
                return resourceResult;
            }

            return base.Validate();
        }

        /// <summary>
        /// Removes the subscription so the aggregator no longer calls this view model's handler
        /// once it is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            this._eventAggregator.GetEvent<EntitiesUpdatedEvent<SaveSessionAsJobInfo>>().Unsubscribe(this.HandleSaveSessionAsJobInfoUpdated);
        }

        /// <summary>
        /// Blocks closing while a job is Processing, because ShowClose is false only in that state.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            return this.ShowClose && base.CanClose(dialogView);
        }

        #endregion

        #region Commands functionality

        private bool SaveSessionAsCanExecute(object view)
        {
            return this.IsValid;
        }

        /// <summary>
        /// Submits the copy job and moves to Processing if a job key comes back, or to Error if
        /// not.
        /// </summary>
        private void SaveSessionAsExecute(object view)
        {
            // Persist view settings
            this.UpdateUserSettings();

            // Reset job info from last run
            if (this._jobInfo != null)
            {
                this._jobInfo = null;
                this._jobEntityKey = null;
            }

            // Get parameters
            var saveSessionAsParameters = this.GetSaveSessionAsParameters();

            // Create job
            try
            {
                // Only FaultException<TransferErrorCode> is caught here; any other exception
                // escapes this method before State is set.
                this._jobEntityKey = this._saveSessionAsService.SaveSessionAs(saveSessionAsParameters);
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                // Only an invalid time window keeps the server's message; other fault codes leave
                // _errorMessage as it was.
                if (ex.Detail.Status == ErrorCode.InvalidTimeWindow)
                {
                    this._errorMessage = ex.Message;
                }

                this._jobEntityKey = null;
            }

            this.State = this._jobEntityKey != null ? SaveSessionAsState.Processing : SaveSessionAsState.Error;
        }

        /// <summary>
        /// Builds the job request from the dialog fields; Session must already be set by Populate,
        /// since its EntityKey is read.
        /// </summary>
        private SaveSessionAsJobParameters GetSaveSessionAsParameters()
        {
            // A business week that differs from the region's default is marked as an override even
            // if the source session had none; this changes the property itself as well as the
            // request.
            if (!this.HasBusinesssWeekOverride &&
                this.BusinessWeekViewModel.DaysOfWeek != SingleRegionContext.Current.Region.BusinessWeek)
            {
                this.HasBusinesssWeekOverride = true;
            }

            List<DepotEquipment> depotEquipments = null;

            // Copies only the depot and equipment keys into new objects; a null list stays null
            // and is sent as a null array.
            if (this.RoutingSessionResourceViewModel.DepotEquipment != null)
            {
                depotEquipments = new List<DepotEquipment>();
                foreach (var depotEquipment in this.RoutingSessionResourceViewModel.DepotEquipment)
                {
                    depotEquipments.Add(new DepotEquipment
                    {
                        DepotEntityKey = depotEquipment.DepotEntityKey,
                        EquipmentEntityKey = depotEquipment.EquipmentEntityKey
                    });
                }
            }

            return new SaveSessionAsJobParameters
            {
                RoutingSessionEntityKey = this.Session.EntityKey,
                RoutingSessionStartDate = this.SessionDate.ToServerFormat(),
                RoutingSessionDescription = this.Description,
                RoutingSessionMode = this.SessionMode,
                RoutingSessionNumberOfTimeUnits = this.NumberOfDays,
                RoutingSessionBusinessWeek = this.BusinessWeekViewModel.DaysOfWeek,
                RoutingSessionHasBusinessWeekOverride = this.HasBusinesssWeekOverride,
                RoutingSessionDepot = this.Depot,

                ActiveRoutes = this.ActiveRoutes,
                ArchivedRoutes = this.ArchivedRoutes,
                BuiltRoutes = this.BuiltRoutes,
                DispatchedRoutes = this.DispatchedRoutes,
                UnassignedOrders = this.UnassignedOrders,
                UnassignAllOrders = this.UnassignAllOrders,

                UseEquipmentOrdering = this.RoutingSessionResourceViewModel.UseEquipmentUsageOrdering,
                UseSessionResource = this.UseSessionFleet,
                DepotEquipment = depotEquipments?.ToArray()
            };
        }

        private bool CancelJobCanExecute(object view)
        {
            return this.ShowCancel;
        }

        /// <summary>
        /// Sends the cancel request for the current job key and marks the dialog as canceling;
        /// State stays Processing until a Cancelled update arrives.
        /// </summary>
        private void CancelJobExecute(object view)
        {
            this._saveSessionAsService.CancelJob(this._jobEntityKey);
            this.IsCanceling = true;
        }

        private bool SwitchToSessionCanExecute(object view)
        {
            return this.ShowSwitchToSession;
        }

        /// <summary>
        /// Closes the dialog first, then on the UI thread makes the created session current and
        /// opens the route plan manifest view in the workspace region.
        /// </summary>
        private void SwitchToSessionExecute(object view)
        {
            this.Close.Execute(view);

            ThreadHelper.RunOnUI(
                () =>
                {
                    this._sessionContextService.ChangeSession(this._createdSession);
                    var openViewCommand = this._container.Resolve<IOpenViewCommand>();
                    openViewCommand.TargetRegionName = "WorkspaceRegion";
                    openViewCommand.ViewType = typeof(RoutePlanManifestView);
                    openViewCommand.Execute(null);
                });
        }

        /// <summary>
        /// Re-announces the four State-derived Show* properties so the bound buttons and command
        /// states refresh.
        /// </summary>
        private void OnStateChanged()
        {
            this.OnPropertyChanged("ShowSave");
            this.OnPropertyChanged("ShowClose");
            this.OnPropertyChanged("ShowCancel");
            this.OnPropertyChanged("ShowSwitchToSession");
        }

        /// <summary>
        /// Writes the seven user choices into the shared settings object; called at the start of
        /// each save.
        /// </summary>
        private void UpdateUserSettings()
        {
            this._viewSettings.RoutingSessionMode = this.SessionMode;
            this._viewSettings.ActiveRoutes = this.ActiveRoutes;
            this._viewSettings.ArchivedRoutes = this.ArchivedRoutes;
            this._viewSettings.BuiltRoutes = this.BuiltRoutes;
            this._viewSettings.DispatchedRoutes = this.DispatchedRoutes;
            this._viewSettings.UnassignedOrders = this.UnassignedOrders;
            this._viewSettings.UnassignAllOrders = this.UnassignAllOrders;
        }

        private bool EditSessionFleetCanExecute()
        {
            return this.UseSessionFleet;
        }

        /// <summary>
        /// Opens the fleet editor with this dialog's resource view model, so edits land in the
        /// DepotEquipment that GetSaveSessionAsParameters reads.
        /// </summary>
        private void EditSessionFleetExecute()
        {
            var view = this._container.Resolve<RoutingSessionResourceDepotEquipmentView>();
            view.ViewModel = this.RoutingSessionResourceViewModel;
            RegionTool.AddView(view);
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// There is no equality check, so every assignment re-runs its branch; each Running update
        /// therefore calls StartProgressForView and updates the status again.
        /// </summary>
        private SaveSessionAsState State
        {
            get => this._state;
            set
            {
                this._state = value;
                // Ready clears the flags and the progress bar and clears the view's application
                // status, but leaves StatusMessage unchanged.
                if (this._state == SaveSessionAsState.Ready)
                {
                    this.IsProcessing = false;
                    this.IsComplete = false;
                    this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    this.ProgressBarViewModel.ProgressValue = 0;

                    this._statusService.EndProgressForView(this);
                    this._statusService.ChangeStatusForView(this, string.Empty);
                }
                else if (this._state == SaveSessionAsState.Processing)
                {
                    this.IsProcessing = true;
                    this.IsComplete = false;
                    this.StatusMessage = SaveSessionAsView.ProcessingStateCaption;

                    this._statusService.StartProgressForView(this, false, 0, 1);
                    this._statusService.ChangeStatusForView(this, this.StatusMessage);
                }
                else if (this._state == SaveSessionAsState.Complete)
                {
                    this.IsProcessing = false;
                    this.IsComplete = true;
                    this.StatusMessage = SaveSessionAsView.CompleteStateCaption;
                    this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    this.ProgressBarViewModel.ProgressValue = 1;

                    this._statusService.EndProgressForView(this);
                    this._statusService.ChangeStatusForView(this, this.StatusMessage);
                }
                else if (this._state == SaveSessionAsState.Error)
                {
                    // Error also clears IsBusy and logs the message before it is shown in the
                    // application status.
                    this.IsProcessing = false;
                    this.IsBusy = false;
                    if (this._errorMessage != null)
                    {
                        // Example: "Error: " followed by the server or job message, with the exact
                        // prefix taken from resources.
                        this.StatusMessage = string.Format("{0}: {1}", ProjectResources.Error, this._errorMessage);
                    }
                    else
                    {
                        this.StatusMessage = string.Format("{0}: {1}", ProjectResources.Error, ProjectResources.AnUnexpectedErrorHasOccurredError);
                    }

                    this._logger.LogError(this.StatusMessage);
                    this._statusService.EndProgressForView(this);
                    this._statusService.ChangeStatusForView(this, this.StatusMessage);
                }
                else if (this._state == SaveSessionAsState.Canceled)
                {
                    // Canceled shows its caption only in the application status; StatusMessage
                    // keeps its last value.
                    this.IsCanceling = false;
                    this.IsProcessing = false;
                    this.IsBusy = false;

                    this._statusService.EndProgressForView(this);
                    this._statusService.ChangeStatusForView(this, SaveSessionAsView.CanceledStateCaption);
                }

                // Runs after every branch, including any value without a matching branch.
                this.OnStateChanged();
            }
        }

        #endregion

        #region Private Types

        /// <summary>
        /// Ready is the first member and therefore the default value of _state.
        /// </summary>
        private enum SaveSessionAsState
        {
            Ready,
            Complete,
            Processing,
            Error,
            Canceled
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Finds this dialog's job among the updated jobs and maps its job state onto the dialog
        /// state.
        /// </summary>
        private void HandleSaveSessionAsJobInfoUpdated(List<SaveSessionAsJobInfo> jobs)
        {
            foreach (SaveSessionAsJobInfo jobInfo in jobs)
            {
                if (jobInfo.EntityKey == this._jobEntityKey)
                {
                    this._jobInfo = jobInfo;
                    // Completed can still carry a result error, which is shown as Error instead of
                    // Complete.
                    if (this._jobInfo.State == JobState.Completed)
                    {
                        // The job has completed, reset the service canceling state
                        if (this.IsCanceling)
                        {
                            this.IsCanceling = false;
                        }

                        if (this._jobInfo.Result.Error != SaveSessionAsError.None)
                        {
                            this._errorMessage = this._jobInfo.Result.Error.ToLocalizedString();
                            this.State = SaveSessionAsState.Error;
                        }
                        else
                        {
                            if (this._jobInfo.Result.SessionEntityKey != null)
                            {
                                // Loaded only when the result names a session; otherwise
                                // _createdSession stays as it was and ShowSwitchToSession depends
                                // on that value.
                                this._createdSession = this._container.Resolve<IRoutingSessionDataService>().RetrieveEntityByKey(
                                    this._jobInfo.Result.SessionEntityKey.Value);
                            }
                            this.State = SaveSessionAsState.Complete;
                            // Sent after State is set, so other listeners learn of the new session
                            // once the dialog shows Complete.
                            this._eventAggregator.GetEvent<EntitiesCreatedEvent<DailyRoutingSession>>().Publish(new List<DailyRoutingSession> { this._createdSession });
                        }

                        // Completed, Error and Cancelled return at once; Created and Running do
                        // not, so the loop goes on through the rest of the list.
                        return;
                    }

                    if (this._jobInfo.State == JobState.Error)
                    {
                        // The job has failed, reset the service canceling state
                        if (this.IsCanceling)
                        {
                            this.IsCanceling = false;
                        }

                        this._errorMessage = this._jobInfo.FailureReason.ToLocalizedString();
                        this.State = SaveSessionAsState.Error;
                        return;
                    }
                    else if (this._jobInfo.State == JobState.Cancelled)
                    {
                        // The Canceled branch already clears IsCanceling; the assignment below
                        // repeats it.
                        this.State = SaveSessionAsState.Canceled;

                        // The job has been canceled, reset the service canceling state
                        this.IsCanceling = false;
                        return;
                    }
                    else if (this._jobInfo.State == JobState.Created
                             || this._jobInfo.State == JobState.Running)
                    {
                        this.State = SaveSessionAsState.Processing;
                        // Writes the job's PercentComplete unchanged into the 0 to 1 bar and
                        // passes the same value to the application status service.
                        this.ProgressBarViewModel.ProgressValue = this._jobInfo.PercentComplete;
                        this._statusService.UpdateProgressForView(this, this._jobInfo.PercentComplete);
                    }
                }
            }
        }

        #endregion
    }
}
