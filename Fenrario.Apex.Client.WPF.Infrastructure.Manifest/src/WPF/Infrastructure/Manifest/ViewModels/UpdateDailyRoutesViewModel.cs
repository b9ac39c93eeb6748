/*
 * Drives a dialog that sends a set of routes to a server-side daily-routes update job, follows its
 * progress, and can then update delivery days for recurring orders on the client. Populate loads
 * the saved settings, a default start Monday and the routes. UpdateExecute then submits the job,
 * switches to the results tab and saves the settings back. Job and delivery-day progress come back
 * as event-aggregator events. OnJobInfoUpdated and OnUpdateDeliveryDaysProgressUpdated turn them
 * into counts, errors and a progress value. SetState turns each job state into the running and
 * cancelling flags that gate the commands and dialog closing.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.ServiceModel;
    using System.Windows.Input;
    using System.Windows.Media;

    using DevExpress.Xpf.Editors;

    using Infrastructure.Core.Events;

    using Microsoft.Practices.Prism.Events;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

    using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.UpdateDailyRoutesView;
    using DayOfWeek = System.DayOfWeek;

    #endregion
    /// <summary>
    /// The two event subscriptions made in the constructor are removed in OnDispose, so any new
    /// subscription needs a matching unsubscribe there.
    /// </summary>
    public class UpdateDailyRoutesViewModel : BaseDialogViewModel
    {
        #region Constants

        /// <summary>
        /// These values are compared against TabSelectedIndex, so they must match the order of the
        /// tabs the view binds to.
        /// </summary>
        public const int SettingsTabIndex = 0;
        public const int ResultsTabIndex = 1;

        #endregion

        #region Fields

        private readonly CustomerLicenseInfoService _customerLicenseInfoService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUpdateDailyRoutesService _updateDailyRoutesService;
        private readonly IUpdateDeliveryDaysService _updateDeliveryDaysService;

        private readonly ITerritoryDataStore _territoryDataStore;

        /// <summary>
        /// Shared persisted settings object: Populate copies its values into the dialog, and
        /// UpdateExecute writes the user's choices back into it.
        /// </summary>
        private readonly UpdateDailyRoutesSettings _viewSettings;

        private int _territoryCount;

        /// <summary>
        /// Both flags are written only by SetState and are read by CanClose, CancelCanExecute and
        /// CancelVisibility.
        /// </summary>
        private bool _isCancelling;
        private bool _isRunning;

        /// <summary>
        /// Key returned when the job is submitted and passed to CancelJob; it is null after a fault
        /// during submission.
        /// </summary>
        private long? _jobEntityKey;
        private UpdateDailyRoutesJobState _state;

        private int _tabSelectedIndex;

        #region Settings Tab

        private string _sessionDescription;

        private DateTime _startDate;

        private bool _createSingleSession;
        private bool _clearSessionsPriorToUpdate;
        private bool _moveToDispatch;
        private bool _updateDeliveryDays;
        private bool _showLocationsUpdated;

        private int _routesCount;
        private ObservableCollection<Route> _routes;
        private ObservableCollection<Route> _selectedRoutes;

        #endregion

        #region Results Tab

        private int _routesSucceededCount;
        private int _routesFailedCount;
        private int _locationsUpdatedCount;
        private ObservableCollection<UpdateDailyRoutesErrorGridItem> _errors;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The progress bar is configured for a 0 to 1 range shown as a percentage, so every
        /// progress value fed to it is a fraction, e.g. 0.25 shows as 25%. The count and tab
        /// assignments match the fields' default of zero, so they raise no change notification.
        /// </summary>
        public UpdateDailyRoutesViewModel(CustomerLicenseInfoService customerLicenseInfoService, ICustomLogger customLogger, IEventAggregator eventAggregator, IProgressBarViewModel progressBarViewModel, IUpdateDailyRoutesService updateDailyRoutesService, IUpdateDeliveryDaysService updateDeliveryDaysService, ITerritoryDataStore territoryDataStore, ManifestPersistableSettings manifestSettings)
        {
            _customerLicenseInfoService = customerLicenseInfoService;
            _eventAggregator = eventAggregator;
            _territoryDataStore = territoryDataStore;
            _updateDailyRoutesService = updateDailyRoutesService;
            _updateDeliveryDaysService = updateDeliveryDaysService;

            _viewSettings = manifestSettings.UpdateDailyRoutesSettings;

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateDailyRoutesJobInfo>>().Subscribe(OnJobInfoUpdated);
            _eventAggregator.GetEvent<UpdateDeliveryDaysProgressUpdatedEvent>().Subscribe(OnUpdateDeliveryDaysProgressUpdated);

            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.ProgressMinimum = 0;

            RoutesFailedCount = 0;
            RoutesSucceededCount = 0;

            TabSelectedIndex = SettingsTabIndex;

            TitleInfo.Title = Resources.DialogTitle;
            CancelCommand = new DelegateCommandEx<object>(CancelExecute, CancelCanExecute, customLogger, true);
            RemoveRoutesCommand = new DelegateCommandEx<object>(RemoveRoutesExecute, RemoveRoutesCanExecute, customLogger, true);
            UpdateCommand = new DelegateCommandEx<object>(UpdateExecute, UpdateCanExecute, customLogger, true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The visibility notifications go through the base method, because both visibility
        /// properties derive from the tab index and don't need the validation pass the override
        /// runs.
        /// </summary>
        public int TabSelectedIndex
        {
            get
            {
                return _tabSelectedIndex;
            }
            set
            {
                if (_tabSelectedIndex != value)
                {
                    _tabSelectedIndex = value;
                    OnPropertyChanged("TabSelectedIndex");
                    base.OnPropertyChanged("UpdateVisibility");
                    base.OnPropertyChanged("CancelVisibility");
                }
            }
        }

        # region Settings Properties

        public string SessionDescription
        {
            get { return _sessionDescription; }
            set
            {
                if (_sessionDescription != value)
                {
                    _sessionDescription = value;
                    OnPropertyChanged("SessionDescription");
                }
            }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        public bool CreateSingleSession
        {
            get { return _createSingleSession; }
            set
            {
                if (_createSingleSession != value)
                {
                    _createSingleSession = value;
                    OnPropertyChanged("CreateSingleSession");
                }
            }
        }

        public bool ClearSessionsPriorToUpdate
        {
            get { return _clearSessionsPriorToUpdate; }
            set
            {
                if (_clearSessionsPriorToUpdate != value)
                {
                    _clearSessionsPriorToUpdate = value;
                    OnPropertyChanged("ClearSessionsPriorToUpdate");
                }
            }
        }

        public bool MoveToDispatch
        {
            get { return _moveToDispatch; }
            set
            {
                if (_moveToDispatch != value)
                {
                    _moveToDispatch = value;
                    OnPropertyChanged("MoveToDispatch");
                }
            }
        }

        public bool UpdateDeliveryDays
        {
            get { return _updateDeliveryDays; }
            set
            {
                if (_updateDeliveryDays != value)
                {
                    _updateDeliveryDays = value;
                    OnPropertyChanged("UpdateDeliveryDays");
                }
            }
        }

        public bool ShowLocationsUpdated
        {
            get { return _showLocationsUpdated; }
            set
            {
                if (_showLocationsUpdated != value)
                {
                    _showLocationsUpdated = value;
                    OnPropertyChanged("ShowLocationsUpdated");
                }
            }
        }

        public int RoutesCount
        {
            get { return _routesCount; }
            set
            {
                if (_routesCount != value)
                {
                    _routesCount = value;
                    OnPropertyChanged("RoutesCount");
                }
            }
        }

        /// <summary>
        /// The setter reads value.Count, so assigning null throws; it keeps RoutesCount in step
        /// before raising "Routes", and that count feeds the no-routes validation rule.
        /// </summary>
        public ObservableCollection<Route> Routes
        {
            get { return _routes; }
            set
            {
                if (_routes != value)
                {
                    _routes = value;
                    RoutesCount = value.Count;
                    OnPropertyChanged("Routes");
                }
            }
        }

        public ObservableCollection<Route> SelectedRoutes
        {
            get { return _selectedRoutes; }
            set
            {
                if (_selectedRoutes != value)
                {
                    _selectedRoutes = value;
                    OnPropertyChanged("SelectedRoutes");
                }
            }
        }

        /// <summary>
        /// Bound to removal of the rows selected in SelectedRoutes from Routes; enabled only while
        /// at least one row is selected.
        /// </summary>
        public ICommand RemoveRoutesCommand { get; set; }

        #endregion

        #region Results Tab

        public int RoutesSucceededCount
        {
            get
            {
                return _routesSucceededCount;
            }
            set
            {
                if (_routesSucceededCount != value)
                {
                    _routesSucceededCount = value;
                    OnPropertyChanged("RoutesSucceededCount");
                }
            }
        }

        public int RoutesFailedCount
        {
            get
            {
                return _routesFailedCount;
            }
            set
            {
                if (_routesFailedCount != value)
                {
                    _routesFailedCount = value;
                    OnPropertyChanged("RoutesFailedCount");
                }
            }
        }

        public int LocationsUpdatedCount
        {
            get { return _locationsUpdatedCount; }
            set
            {
                if (_locationsUpdatedCount != value)
                {
                    _locationsUpdatedCount = value;
                    OnPropertyChanged("LocationsUpdatedCount");
                }
            }
        }

        public ObservableCollection<UpdateDailyRoutesErrorGridItem> Errors
        {
            get { return _errors; }
            set
            {
                if (_errors != value)
                {
                    _errors = value;
                    OnPropertyChanged("Errors");
                }
            }
        }

        #endregion

        /// <summary>
        /// Written only by the OnPropertyChanged override; a null or empty value is what lets
        /// UpdateCommand execute.
        /// </summary>
        public string ErrorMessage { get; set; }

        #region Control Visibility

        /// <summary>
        /// Always the inverse of CancelVisibility, so the Update and Cancel buttons are never shown
        /// together.
        /// </summary>
        public bool UpdateVisibility
        {
            get { return !CancelVisibility; }
        }

        public ICommand UpdateCommand { get; set; }

        public bool CancelVisibility
        {
            // Show cancel button while running or on the results tab
            get { return _isRunning || TabSelectedIndex == ResultsTabIndex; }
        }

        #endregion

        public IProgressBarViewModel ProgressBarViewModel { get; private set; }
        public ICommand CancelCommand { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// Routes, SelectedRoutes and Errors stay null until this runs, and the command handlers
        /// dereference them, so it must be called before the commands are queried or executed.
        /// </summary>
        public void Populate(
            List<Route> routes,
            StrategicRoutingSession session,
            DateTime? startDate = null)
        {
            _territoryCount = _territoryDataStore.GetAllTerritories().Count();

            // Resets both flags, so a dialog populated again after an earlier run starts out
            // neither running nor cancelling.
            SetState(UpdateDailyRoutesJobState.Ready);

            SessionDescription = string.Format(Resources.SessionDescriptionFormat, session.Description);

            CreateSingleSession = _viewSettings.CreateSingleSession;
            ClearSessionsPriorToUpdate = _viewSettings.ClearSessionPriorToUpdate;
            MoveToDispatch = _viewSettings.MoveToDispatch;
            UpdateDeliveryDays = _viewSettings.UpdateDeliveryDays;

            if (startDate != null)
            {
                StartDate = startDate.Value;
            }
            else
            {
                DateTime today = DateTime.Now;
                // Picks the first Monday strictly after today, keeping the current time of day.
                // Sunday (0) gives (7-0)%7+1 = 1 day, Wednesday (3) gives 4+1 = 5 days, and Monday
                // (1) gives 6+1 = 7 days. The result therefore passes the Monday check in
                // OnPropertyChanged.
                StartDate = today.AddDays(((7 - ((int)today.DayOfWeek)) % 7) + 1);
            }

            Routes = new ObservableCollection<Route>(routes);
            SelectedRoutes = new ObservableCollection<Route>();

            // Writing the field rather than the property raises no "Errors" notification here.
            _errors = new ObservableCollection<UpdateDailyRoutesErrorGridItem>();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Keeps the dialog open while a job is running; once it finishes, is cancelled or fails,
        /// the base rules decide.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            return !_isRunning && base.CanClose(dialogView);
        }

        /// <summary>
        /// Undoes the constructor's two subscriptions so the event aggregator stops calling into a
        /// disposed dialog.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateDailyRoutesJobInfo>>().Unsubscribe(OnJobInfoUpdated);
            _eventAggregator.GetEvent<UpdateDeliveryDaysProgressUpdatedEvent>().Unsubscribe(OnUpdateDeliveryDaysProgressUpdated);
        }

        /// <summary>
        /// Runs validation on every property change, checking the rules in order and keeping only
        /// the first failure. For example, an empty description with a Tuesday start date reports
        /// only the description error. The license service is called on each change once a
        /// description exists. ErrorMessage is raised through the base method, because raising it
        /// through this override would validate again and recurse without end.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            string error = null;

            if (string.IsNullOrEmpty(SessionDescription))
            {
                error = string.Format(Resources.InvalidFieldErrorFormat, Resources.SessionDescriptionCaption);
            }
            else if (!_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                error = ProjectResources.PlanningVehiclesLicensedViolationMessage;
            }
            else if (StartDate.DayOfWeek != DayOfWeek.Monday)
            {
                error = string.Format(Resources.InvalidFieldErrorFormat, Resources.StartDateCaption);
            }
            else if (RoutesCount <= 0)
            {
                error = Resources.NoRoutesSelectedErrorCaption;
            }

            if (ErrorMessage != error)
            {
                ErrorMessage = error;
                base.OnPropertyChanged("ErrorMessage");
            }

            base.OnPropertyChanged(propertyName);
        }

        #endregion

        #region Private Attributes

        /// <summary>
        /// Enabled only while a job is running and no cancel has been issued yet.
        /// </summary>
        private bool CancelCanExecute(object view)
        {
            return !_isCancelling && _isRunning;
        }

        /// <summary>
        /// The Cancelled state is set right away without waiting for the server, which sets
        /// _isCancelling and disables this command on the next requery.
        /// </summary>
        private void CancelExecute(object view)
        {
            _updateDailyRoutesService.CancelJob(_jobEntityKey);
            SetState(UpdateDailyRoutesJobState.Cancelled);
        }

        /// <summary>
        /// Maps each job error code to a row: the two dispatch warnings are drawn in black and
        /// every other code in red. The duplicate conflicts embed the conflicting identifier in
        /// their message, and any code not listed falls back to the unexpected-error text.
        /// </summary>
        private UpdateDailyRoutesErrorGridItem GetErrorMessage(UpdateDailyRoutesJobError error)
        {
            Brush color;
            string errorMessage;
            switch (error.ErrorCode)
            {
                case UpdateDailyRoutesJobErrorCode.DispatchNoEquipmentWarning:
                    color = Brushes.Black;
                    errorMessage = Resources.DispatchNoEquipmentWarningMessage;
                    break;
                case UpdateDailyRoutesJobErrorCode.DispatchNoWorkerWarning:
                    color = Brushes.Black;
                    errorMessage = Resources.DispatchNoWorkerWarningMessage;
                    break;
                case UpdateDailyRoutesJobErrorCode.DuplicateOrderConflict:
                    color = Brushes.Red;
                    errorMessage = string.Format(Resources.DuplicateOrderErrorFormat, (error.ConflictIdentifier));
                    break;
                case UpdateDailyRoutesJobErrorCode.DuplicatePassConflict:
                    color = Brushes.Red;
                    errorMessage = string.Format(Resources.DuplicatePassErrorFormat, (error.ConflictIdentifier));
                    break;
                case UpdateDailyRoutesJobErrorCode.DuplicateRouteConflict:
                    color = Brushes.Red;
                    errorMessage = string.Format(Resources.DuplicateRouteErrorFormat, (error.ConflictIdentifier));
                    break;
                case UpdateDailyRoutesJobErrorCode.EmptyRoute:
                    color = Brushes.Red;
                    errorMessage = Resources.EmptyRouteMessage;
                    break;
                case UpdateDailyRoutesJobErrorCode.PlanningVehiclesLicenseViolation:
                    color = Brushes.Red;
                    errorMessage = Resources.LicenseViolationErrorMessage;
                    break;
                default:
                    color = Brushes.Red;
                    errorMessage = Resources.UnexpectedErrorMessage;
                    break;
            }

            return new UpdateDailyRoutesErrorGridItem(error.RouteIdentifier, errorMessage, color);
        }

        /// <summary>
        /// Applies every published job info in turn, overwriting the counts each time, so the last
        /// one processed wins. Succeeded is processed minus failed, e.g. 10 processed with 3 failed
        /// shows 7 succeeded. Processing stops at the first info in the Completed, Cancelled or
        /// Error state.
        /// </summary>
        private void OnJobInfoUpdated(List<UpdateDailyRoutesJobInfo> jobInfos)
        {
            foreach (UpdateDailyRoutesJobInfo jobInfo in jobInfos)
            {
                RoutesFailedCount = jobInfo.Result.RoutesFailed;
                RoutesSucceededCount = jobInfo.Result.RoutesProcessed - RoutesFailedCount;

                // Created and Running both count as in progress; PercentComplete goes straight to
                // the progress bar, which expects a 0 to 1 fraction.
                if (jobInfo.State == JobState.Created || jobInfo.State == JobState.Running)
                {
                    ProgressBarViewModel.ProgressValue = jobInfo.Result.PercentComplete;
                    SetState(UpdateDailyRoutesJobState.Running);
                }
                else
                {
                    // Replacing the collection raises "Errors" and rebuilds the results grid from
                    // the job's error list. This happens for every terminal state, including
                    // Cancelled and Error.
                    Errors = new ObservableCollection<UpdateDailyRoutesErrorGridItem>((jobInfo.Result.Errors.Select(x => GetErrorMessage(x)).ToList()));

                    if (jobInfo.State == JobState.Completed)
                    {
                        ProgressBarViewModel.ProgressValue = 1;

                        // With delivery days enabled, the dialog stays in the Running state, and
                        // so cannot be closed, until the delivery-days progress event reports
                        // completion.
                        if (UpdateDeliveryDays)
                        {
                            UpdateDeliveryDaysExecute();
                        }
                        else
                        {
                            SetState(UpdateDailyRoutesJobState.Completed);
                        }

                        // The state flags are plain fields with no change notification, so WPF is
                        // asked to re-query every command's CanExecute after a state change.
                        CommandManager.InvalidateRequerySuggested();
                        return;
                    }

                    if (jobInfo.State == JobState.Cancelled)
                    {
                        SetState(UpdateDailyRoutesJobState.Cancelled);
                        CommandManager.InvalidateRequerySuggested();
                        return;
                    }

                    if (jobInfo.State == JobState.Error)
                    {
                         SetState(UpdateDailyRoutesJobState.Error);
                        CommandManager.InvalidateRequerySuggested();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads SelectedRoutes directly, so it depends on Populate having created the collection.
        /// </summary>
        private bool RemoveRoutesCanExecute(object view)
        {
            return SelectedRoutes.Count > 0;
        }

        private void RemoveRoutesExecute(object view)
        {
            // Loops over SelectedRoutes and removes each item from Routes by equality;
            // SelectedRoutes itself is not changed until the loop has finished.
            for (int index = SelectedRoutes.Count - 1; index >= 0; index--)
            {
                Routes.Remove(SelectedRoutes[index]);
            }
            // The Routes setter is bypassed because the same collection is modified in place, so
            // RoutesCount is updated here by hand. The notifications that follow rerun validation,
            // which flags an empty list.
            RoutesCount = Routes.Count;
            SelectedRoutes.Clear();
            OnPropertyChanged("Routes");
            OnPropertyChanged("SelectedRoutes");
        }

        /// <summary>
        /// Running sets only _isRunning and leaves _isCancelling as it was. Cancelled sets
        /// _isCancelling, which keeps Cancel disabled until Ready or Completed clears it. Completed
        /// and Error clear both flags.
        /// </summary>
        private void SetState(UpdateDailyRoutesJobState state)
        {
            _state = state;

            if (_state == UpdateDailyRoutesJobState.Ready)
            {
                _isCancelling = false;
                _isRunning = false;
                return;
            }

            if (_state == UpdateDailyRoutesJobState.Running)
            {
                _isRunning = true;
                return;
            }

            if (_state == UpdateDailyRoutesJobState.Completed)
            {
                _isCancelling = false;
                _isRunning = false;
                return;
            }

            if (_state == UpdateDailyRoutesJobState.Cancelled)
            {
                _isCancelling = true;
                _isRunning = false;
                return;
            }

            if (_state == UpdateDailyRoutesJobState.Error)
            {
                _isCancelling = false;
                _isRunning = false;
                return;
            }
        }

        /// <summary>
        /// Update is possible only with no validation error while the settings tab is shown and no
        /// job is running, because UpdateVisibility is false in either of those other cases.
        /// </summary>
        private bool UpdateCanExecute(object view)
        {
            return string.IsNullOrEmpty(ErrorMessage) && UpdateVisibility;
        }

        /// <summary>
        /// ToDictionary throws on a duplicate route EntityKey, and only
        /// FaultException&lt;TransferErrorCode&gt; is caught, so any other exception ends the
        /// method before the tab switch and the settings save. UpdateDeliveryDays is not part of
        /// the job parameters; it is handled on the client after the job completes.
        /// </summary>
        private void UpdateExecute(object view)
        {
            try
            {
                UpdateDailyRoutesJobParameters jobParameters = new UpdateDailyRoutesJobParameters
                {
                    SessionDescription = SessionDescription,
                    WeekStartDate = StartDate,
                    CreateSingleSession = CreateSingleSession,
                    ClearSessionsPriorToUpdate = ClearSessionsPriorToUpdate,
                    MoveToDispatch = MoveToDispatch,
                    RouteKeys = Routes.Select(x => x.EntityKey).ToArray(),
                    RouteColors = Routes.ToDictionary(route => route.EntityKey, route => route.DisplayColor)
                };

                _jobEntityKey = _updateDailyRoutesService.UpdateDailyRoutes(jobParameters);
                SetState(UpdateDailyRoutesJobState.Running);
            }
            catch (FaultException<TransferErrorCode>)
            {
                // After a fault no job exists, so the key is dropped and the Error state clears
                // the running flag that would otherwise enable Cancel.
                _jobEntityKey = null;
                SetState(UpdateDailyRoutesJobState.Error);
            }

            // Clear results errors from the previous execution
            Errors.Clear();

            // Moving to the results tab raises CancelVisibility, which swaps the Update button for
            // Cancel even when the submission faulted.
            TabSelectedIndex = ResultsTabIndex;

            // Save the user's selected settings
            _viewSettings.CreateSingleSession = CreateSingleSession;
            // The settings are saved back whether or not submission succeeded.
            _viewSettings.ClearSessionPriorToUpdate = ClearSessionsPriorToUpdate;
            _viewSettings.MoveToDispatch = MoveToDispatch;
            _viewSettings.UpdateDeliveryDays = UpdateDeliveryDays;
        }

        /// <summary>
        /// Called only when the job completes with delivery-day updates enabled; its progress
        /// arrives through OnUpdateDeliveryDaysProgressUpdated, which ends the run.
        /// </summary>
        private void UpdateDeliveryDaysExecute()
        {
            ShowLocationsUpdated = true;
            
            // Keeps each recurring order that shares at least one route with the dialog's current
            // Routes, compared by Route equality. Routes.ToList() is rebuilt for every route of
            // every order checked.
            List<RecurringOrder> recurringOrders = _territoryDataStore.GetRecurringOrders().Where(ro => ro.Routes.Any(r => Routes.ToList().Contains(r))).ToList();

            _updateDeliveryDaysService.UpdateDeliveryDays(recurringOrders);
        }

        /// <summary>
        /// Progress is a 0 to 1 fraction like the job's PercentComplete. The state becomes
        /// Completed only when it equals exactly 1; until then _isRunning stays set and the dialog
        /// cannot close.
        /// </summary>
        private void OnUpdateDeliveryDaysProgressUpdated(UpdateDeliveryDaysProgressUpdatedEventArgs eventArgs)
        {
            LocationsUpdatedCount = eventArgs.LocationsUpdated;
            ProgressBarViewModel.ProgressValue = eventArgs.Progress;

            if (eventArgs.Progress == 1)
            {
                SetState(UpdateDailyRoutesJobState.Completed);
            }
        }

        /// <summary>
        /// Internal state set by SetState, separate from the server's JobState values that
        /// OnJobInfoUpdated maps onto it.
        /// </summary>
        private enum UpdateDailyRoutesJobState
        {
            Ready,
            Running,
            Completed,
            Cancelled,
            Error
        }

        /// <summary>
        /// One row of the results error grid, built by GetErrorMessage; Color is the brush for the
        /// row's text, black for warnings and red for errors.
        /// </summary>
        public class UpdateDailyRoutesErrorGridItem
        {
            public UpdateDailyRoutesErrorGridItem(string routeIdentifier, string errorMessage, Brush color)
            {
                ErrorMessage = errorMessage;
                RouteIdentifier = routeIdentifier;
                Color = color;
            }

            public string RouteIdentifier { get; set; }
            public string ErrorMessage { get; set; }
            public Brush Color { get; set; }
        }

        #endregion
    }
}
