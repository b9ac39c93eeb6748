/*
 * Confirms and launches a route recalculation for routes selected by an expression, then follows
 * the server job through published job-info events. Populate has to run before the Calculate
 * command, because it stores the expression, session key and route count that the command and the
 * completion message use. Running Calculate hands the expression to the recalculate service, marks
 * the dialog as running and starts status-bar progress. Job updates from the event aggregator then
 * drive the progress bar and the running/cancelling flags through SetState, and completion
 * publishes refresh events and a summary message. The dialog refuses to close while running, and
 * OnDispose removes the event subscription.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CalculateRoutesViewModel : BaseDialogViewModel
    {
        /// <summary>
        /// Job states that SetState maps onto the _isRunning and _isCancelling flags; the commands'
        /// CanExecute checks and CanClose read those flags, not this enum.
        /// </summary>
        private enum RecalculateRoutesJobState
        {
            Ready,
            Running,
            Completed,
            Cancelled,
            Error
        }

        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly IRecalculateRoutesService _recalculateRoutesService;
        private string _message;
        private SimpleExpressionBase _routesExpression;
        /// <summary>
        /// Passed to the recalculate service unchanged; it is null when Populate was called without
        /// a session key.
        /// </summary>
        private long? _sessionEntityKey;
        /// <summary>
        /// Kept only for building the completion message; it is not sent to the service.
        /// </summary>
        private long _numberOfRoutesToCalculate;
        private bool _isCancelling;
        /// <summary>
        /// CalculateRoutesExecute sets this directly before any job event arrives, so closing and a
        /// second Calculate are blocked from the moment the request is sent.
        /// </summary>
        private bool _isRunning;
        private RecalculateRoutesJobState _state;

        public CalculateRoutesViewModel(IUnityContainer container,
            IApplicationStatusService statusService, IEventAggregator eventAggregator, ICustomLogger logger, IProgressBarViewModel progressBarViewModel, IRecalculateRoutesService recalculateRoutesService)
        {
            _container = container;
            _logger = logger;
            _statusService = statusService;
            _recalculateRoutesService = recalculateRoutesService;
            _eventAggregator = eventAggregator;

            // The handler does not filter by job, so every RecalculateRoutesJobInfo in each
            // published list is applied to this dialog.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecalculateRoutesJobInfo>>().Subscribe(HandleRecalculateRoutesJobInfoUpdated);

            TitleInfo.Title = ProjectResources.CalculateRoutesTitle;

            InitializeCommands();

            // The range is 0 to 1 with percent display, and a completed job sets the value to the
            // maximum of 1.
            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.ProgressMinimum = 0;
        }

        public bool IsStrategic { get; set; }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        public bool CalculateExecuted { get; private set; }
    
        public ICommand CalculateCommand { get; set; }
    
        public ICommand CancelCommand { get; set; }

        public bool IsPlanning { get; set; }

        public IProgressBarViewModel ProgressBarViewModel { get; private set; }

        public void Populate(long numberOfRoutesToCalculate, SimpleExpressionBase expression, long? sessionEntityKey = null)
        {
            _routesExpression = expression;
            _sessionEntityKey = sessionEntityKey;
            _numberOfRoutesToCalculate = numberOfRoutesToCalculate;
            // The confirmation text is formatted with the requested count.
            Message = string.Format(ProjectResources.CalculateRoutesConfirmationFormat, numberOfRoutesToCalculate);

            // IsStrategic is true only when both keys are non-null and equal: keys 42 and 42 give
            // true, while 42 and null, or 42 and 7, give false.
            var key = PlanningSessionContext.GetCurrentSessionKey();

            if (sessionEntityKey != null && key != null)
            {
                IsStrategic = (sessionEntityKey == key);
            }
            else
            {
                IsStrategic = false;
            }
        }

        /// <summary>
        /// While a job is running, CanClose returns false and the dialog cannot be closed.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            return !_isRunning;
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecalculateRoutesJobInfo>>().Unsubscribe(HandleRecalculateRoutesJobInfoUpdated);

        }

        private void InitializeCommands()
        {
            CalculateCommand = new DelegateCommandEx(CalculateRoutesExecute, CalculateRoutesCanExecute, _logger);
            CancelCommand = new DelegateCommandEx(CancelExecute, CancelCanExecute, _logger);
        }

        private bool CalculateRoutesCanExecute(object o)
        {
            // CalculateExecuted is never reset here, so Calculate can run only once for each
            // dialog instance, even after a job completes or fails.
            return !CalculateExecuted && !_isRunning;
        }

        private void CalculateRoutesExecute(object o)
        {
            _isRunning = true;
            // The service receives the expression and session key stored by Populate; if Populate
            // was never called, both are still null.
            _recalculateRoutesService.RecalculateRoutes(_routesExpression, _sessionEntityKey);
            CalculateExecuted = true;

            StartRecalculatingStatusBar();
        }

        private bool CancelCanExecute(object view)
        {
            // Cancel is enabled only while a job is running and no cancel is already in progress.
            return !_isCancelling && _isRunning;
        }

        private void CancelExecute(object view)
        {
        }

        private void StartRecalculatingStatusBar()
        {
            _statusService.ChangeStatusForView(this, ProjectResources.RecalculatingRoutesCaption);

            // The progress started here is ended by StopStatusBar, on both completion and error.
            _statusService.StartProgressForView(this, true, 0, 0, false, null);
        }

        /// <summary>
        /// Ends the progress first and then replaces the recalculating caption with the done
        /// caption.
        /// </summary>
        private void StopStatusBar()
        {
            _statusService.EndProgressForView(this);
            _statusService.ChangeStatusForView(this, ProjectResources.DoneCaption);
        }

        #region Handle job event 

        private void HandleRecalculateRoutesJobInfoUpdated(List<RecalculateRoutesJobInfo> jobInfos)
        {
            // Entries are applied in order, so when a list holds several job infos the last one
            // decides the final state and message.
            foreach (RecalculateRoutesJobInfo jobInfo in jobInfos)
            {
                // A newly created job is handled the same way as a running one.
                if (jobInfo.State == JobState.Created || jobInfo.State == JobState.Running)
                {
                    ProgressBarViewModel.ProgressValue = jobInfo.PercentComplete;
                    SetState(RecalculateRoutesJobState.Running);
                    // The flags change outside any command, so WPF is asked to re-query CanExecute
                    // and refresh the Calculate and Cancel buttons.
                    CommandManager.InvalidateRequerySuggested();
                }
                else if (jobInfo.State == JobState.Completed)
                {
                    // Forced to full no matter what the last reported percentage was.
                    ProgressBarViewModel.ProgressValue = 1;
                    var total = jobInfo.Result.RoutesTotal;
                    var failed = jobInfo.Result.RoutesFailed;
                    SetState(RecalculateRoutesJobState.Completed);
                    CommandManager.InvalidateRequerySuggested();
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().Publish(null);
                    // Extra planning work happens only when IsPlanning is true. The session is
                    // marked as having unsaved changes only when the user has save-on-demand
                    // permission and a session exists. The territory data store is then resolved
                    // from the container and its tree is refreshed.
                    if (IsPlanning)
                    {
                        if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
                        {
                            PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                        }
                        _container.Resolve<ITerritoryDataStore>().RefreshTree();
                    }
                    _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().Publish(null);
                    StopStatusBar();
                    // The summary pairs the count requested in Populate with the total from the
                    // job result; for example, requesting 10 routes with a result total of 8 shows
                    // 10 and 8.
                    Message = string.Format(ProjectResources.CalculateRoutesCompletedFormat, _numberOfRoutesToCalculate, total);                }
                else
                {
                    // Any state other than Created, Running or Completed is treated as an error.
                    // The progress value and the message stay as they were.
                    SetState(RecalculateRoutesJobState.Error);
                    CommandManager.InvalidateRequerySuggested();
                    StopStatusBar();
                }
            }
        }

        /// <summary>
        /// Only Running leaves _isRunning true and only Cancelled sets _isCancelling. Ready,
        /// Completed and Error clear both flags, which re-enables closing.
        /// </summary>
        private void SetState(RecalculateRoutesJobState state)
        {
            _state = state;

            if (_state == RecalculateRoutesJobState.Ready)
            {
                _isCancelling = false;
                _isRunning = false;
            }
            else if (_state == RecalculateRoutesJobState.Running)
            {
                _isCancelling = false;
                _isRunning = true;
            }
            else if (_state == RecalculateRoutesJobState.Completed)
            {
                _isCancelling = false;
                _isRunning = false;
            }
            else if (_state == RecalculateRoutesJobState.Cancelled)
            {
                _isCancelling = true;
                _isRunning = false;
            }
            else if (_state == RecalculateRoutesJobState.Error)
            {
                _isCancelling = false;
                _isRunning = false;
            }

        }

        #endregion
    }
}
