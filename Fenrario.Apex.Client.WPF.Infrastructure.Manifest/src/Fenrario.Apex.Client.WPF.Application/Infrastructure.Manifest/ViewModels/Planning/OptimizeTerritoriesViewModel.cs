/*
 * Runs a one-shot territory optimization job for the territories handed to Populate, which must be
 * called before the optimize command runs. OptimizeExecute asks the service for a job key, and the
 * event handler then picks out updates for that key from the aggregator's job-info broadcasts.
 * Each update is turned into an OptimizeTerritoriesState, and the State setter drives the dialog
 * message, the progress bar and the per-view status bar. On completion, the recurring orders and
 * routes of those territories are refreshed off the UI thread. The subscription made in the
 * constructor is removed in OnDispose.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    public class OptimizeTerritoriesViewModel : BaseDialogViewModel
    {
        private readonly IOptimizeTerritoriesService _optimizeTerritoriesService;
        private readonly ICustomLogger _logger;
        private IApplicationStatusService _statusService;
        private readonly ManifestPersistableSettings _manifestPersistableSettings;
        private string _message;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Set only by Populate; read when the job starts and again when it completes, to find the
        /// orders and routes to refresh.
        /// </summary>
        private System.Collections.Generic.List<Territory> _territories;
        /// <summary>
        /// Latest update received for the current job key; the Optimizing state reads its
        /// PercentComplete to set the progress bar.
        /// </summary>
        private OptimizeTerritoriesJobInfo _jobInfo;
        /// <summary>
        /// Key of the job this dialog started. It is null before the job starts, after it is
        /// cleared, or when the service returned no key; while it is null, every job-info update is
        /// ignored and cancelling does nothing.
        /// </summary>
        private long? _jobEntityKey;
        private OptimizeTerritoriesState _state;
        /// <summary>
        /// Filled only from a failed job's FailureReason; when it is null, the error state shows
        /// the generic error resource.
        /// </summary>
        private string _errorMessage;
        private IEntityRefreshDataService<RecurringOrder> _orderRefreshDataService;
        private readonly IEntityRefreshDataService<Route> _routeRefreshDataService;
        private IUserMessageService _userMessageService;
        private bool _isOptimizing;

        public OptimizeTerritoriesViewModel(IOptimizeTerritoriesService optimizeTerritoriesService,
            IEntityRefreshDataService<RecurringOrder> orderRefreshDataService,
            IEntityRefreshDataService<Route> routeRefreshDataService,
            IApplicationStatusService statusService,
            ManifestPersistableSettings manifestPersistableSettings,
            IEventAggregator eventAggregator,
            IUserMessageService userMessageService,
            ICustomLogger logger,
            IProgressBarViewModel progressBarViewModel)
        {
            _optimizeTerritoriesService = optimizeTerritoriesService;
            _orderRefreshDataService = orderRefreshDataService;
            _routeRefreshDataService = routeRefreshDataService;
            _userMessageService = userMessageService;
            _logger = logger;
            _statusService = statusService;
            _manifestPersistableSettings = manifestPersistableSettings;

            _eventAggregator = eventAggregator;

            TitleInfo.Title = ProjectResources.OptimizeTerritoriesTitle;

            InitializeCommands();
            
            ProgressBarViewModel = progressBarViewModel;

            // Placeholder range until the Optimizing state switches it to 0–100 percent.
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;

            // Starts from the persisted flags; OptimizeExecute writes the possibly edited value
            // back to the settings.
            OptimizeTerritoriesIgnoreFlags =
                _manifestPersistableSettings.ManifestViewSettings.OptimizeTerritoriesIgnoreFlags;

            // Every dialog instance receives all job-info broadcasts, so the handler must filter
            // them by its own job key.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<OptimizeTerritoriesJobInfo>>()
                .Subscribe(HandleOptimizeTerritoriesJobInfoUpdated);
        }

        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged(() => Message);
                }
            }
        }

        public bool IsOptimizing
        {
            get { return _isOptimizing; }
            set
            {
                // Compares through the property getter; setting the same value raises no change
                // notification.
                if (IsOptimizing != value)
                {
                    _isOptimizing = value;
                    OnPropertyChanged(() => IsOptimizing);
                }
            }
        }

        public OptimizeTerritoriesParameters.IgnoreFlags OptimizeTerritoriesIgnoreFlags { get; set; }

        public bool OptimizeExecuted { get; private set; }

        private bool IsCancelling { get; set; }

        public ICommand OptimizeCommand { get; set; }
        public ICommand CancelOptimizeCommand { get; set; }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// The setter has no equality check, so each assignment reapplies its UI changes. This lets
        /// repeated Running updates refresh the percentage.
        /// </summary>
        private OptimizeTerritoriesState State
        {
            get { return _state; }
            set
            {
                _state = value;

                switch (_state)
                {
                    case OptimizeTerritoriesState.NotUpdating:
                        IsOptimizing = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 0.0;

                        // Leaving the optimizing state must also end the status-bar progress
                        // started for this view.
                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, string.Empty);
                        break;

                    case OptimizeTerritoriesState.Optimizing:
                        IsOptimizing = true;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressMinimum = 0;
                        ProgressBarViewModel.ProgressMaximum = 100;
                        ProgressBarViewModel.IsPercent = true;
                        ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

                        // Right after OptimizeExecute the job info is null, so the bar keeps its
                        // current value until the first update arrives.
                        if (_jobInfo != null)
                        {
                            ProgressBarViewModel.ProgressValue = _jobInfo.PercentComplete;
                        }

                        _statusService.StartProgressForView(this, true, 0, 0, false, null);
                        _statusService.ChangeStatusForView(this, ProjectResources.OptimizingTerritoriesCaption);

                        Message = ProjectResources.OptimizingTerritoriesCaption;

                        break;

                    // Status-bar progress is not ended here; StopStatusBar does that after the
                    // background refresh finishes.
                    case OptimizeTerritoriesState.OptimizationComplete:
                        IsOptimizing = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 100.0;
                        break;

                    case OptimizeTerritoriesState.ErrorDuringOptimization:
                        IsOptimizing = false;

                        // A job that failed on the service side shows its localized failure
                        // reason. A failure to start at all leaves _errorMessage null, so the
                        // generic text is shown.
                        if (_errorMessage != null)
                        {
                            Message = _errorMessage;
                        }
                        else
                        {
                            Message = ProjectResources.OptimizeTerritoriesError;
                        }

                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 0.0;

                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, ProjectResources.OptimizeTerritoriesError);
                        break;

                    // The progress bar value and the message are left as they were.
                    case OptimizeTerritoriesState.OptimizationCancelled:
                        IsOptimizing = false;

                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, ProjectResources.CancelOptimizeTerritoriesTitle);
                        break;
                }
            }
        }

        public void Populate(System.Collections.Generic.List<Territory> territories)
        {
            _territories = territories;

            // Throws if territories is null. The count fills the confirmation text shown before
            // the user starts the job.
            Message = string.Format(ProjectResources.OptimizeTerritoriesConfirmationFormat, _territories.Count);
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            // Must mirror the constructor's Subscribe with the same handler, or this instance
            // keeps receiving job updates after disposal.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<OptimizeTerritoriesJobInfo>>()
                .Unsubscribe(HandleOptimizeTerritoriesJobInfoUpdated);
        }

        private void InitializeCommands()
        {
            OptimizeCommand = new DelegateCommandEx(OptimizeExecute, OptimizeCanExecute, _logger);
            CancelOptimizeCommand = new DelegateCommandEx(CancelOptimizeExecute, CanCancelOptimizeExecute, _logger, async: true);
        }

        private void CancelOptimizeExecute(object obj)
        {
            if (_userMessageService.AskQuestion(
                    ProjectResources.CancelOptimizeTerritoriesQuestion,
                    ProjectResources.CancelOptimizeTerritoriesTitle,
                    MessageBoxButton.YesNo,
                    null,
                    null,
                    MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // No work to cancel
                if (!_jobEntityKey.HasValue)
                {
                    return;
                }

                // Blocks further cancel requests until the handler sees the job reach Completed,
                // Error or Cancelled. If the user answers Yes before any job exists, this flag
                // stays false.
                IsCancelling = true;

                _optimizeTerritoriesService.CancelOptimizeTerritoriesJob(_jobEntityKey.Value);
            }
        }

        private bool CanCancelOptimizeExecute(object arg)
        {
            return !IsCancelling;
        }

        private bool OptimizeCanExecute(object o)
        {
            // OptimizeExecuted is never reset, so optimization can run at most once per dialog
            // instance.
            return OptimizeExecuted == false;
        }

        private void OptimizeExecute(object o)
        {
            OptimizeExecuted = true;

            // Persists the user's choice before the job starts, even if starting it fails.
            _manifestPersistableSettings.ManifestViewSettings.OptimizeTerritoriesIgnoreFlags =
                OptimizeTerritoriesIgnoreFlags;

            // Gives status-bar feedback before the service call. The Optimizing or error state
            // that follows then updates or ends it.
            StartOptimizingStatusBar();

            // Need to remove old job info since we don't want to accidentally pick up 
            // info for a previous completed/failed job since they have the same territory keys.
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            OptimizeTerritoriesParameters optimizeTerritoriesParameters = new OptimizeTerritoriesParameters
            {
                TerritoryInstances = _territories.Select(r => r.DomainInstance).ToArray(),
                IgnoreConstraints = OptimizeTerritoriesIgnoreFlags
            };

            // Kick off the job
            _jobEntityKey = _optimizeTerritoriesService.OptimizeTerritories(optimizeTerritoriesParameters);

            // A null key means no job was created. No update can ever match it, so the dialog
            // moves to the error state immediately.
            if (_jobEntityKey.HasValue)
            {
                // Tells other listeners that a planner job with this key is active; the handler
                // publishes the matching complete event.
                _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(_jobEntityKey.Value);

                State = OptimizeTerritoriesState.Optimizing;
            }
            else
            {
                State = OptimizeTerritoriesState.ErrorDuringOptimization;
            }
        }

        private void StartOptimizingStatusBar()
        {
            _statusService.ChangeStatusForView(this, ProjectResources.OptimizingTerritoriesCaption);
            _statusService.StartProgressForView(this, true, 0, 0, false, null);
        }

        private void StopStatusBar()
        {
            _statusService.EndProgressForView(this);
            _statusService.ChangeStatusForView(this, ProjectResources.DoneCaption);
        }

        private void HandleOptimizeTerritoriesJobInfoUpdated(
            System.Collections.Generic.List<OptimizeTerritoriesJobInfo> jobs)
        {
            OptimizeTerritoriesJobInfo job = null;

            // With no job key, job stays null and the update is dropped below.
            if (_jobEntityKey.HasValue)
            {
                job = jobs.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
            }

            if (job == null)
            {
                // Job update is not relating to us, so disregard.
                return;
            }

            _jobInfo = job;

            // All three terminal outcomes announce completion, so listeners of the active event
            // are released however the job ends.
            if (_jobInfo.State == JobState.Cancelled || _jobInfo.State == JobState.Error ||
                _jobInfo.State == JobState.Completed)
            {
                _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(job.EntityKey);
            }

            if (_jobInfo.State == JobState.Completed)
            {
                if (IsCancelling)
                {
                    IsCancelling = false;
                }

                // Sets the bar to 100 at once. The final message is shown only after the dependent
                // data has been reloaded.
                State = OptimizeTerritoriesState.OptimizationComplete;

                // Optimization Complete
                ThreadHelper.RunInBackground(() =>
                {
                    // Reload associated recurring orders for selected territories

                    // Batch refreshes into 500 each
                    foreach (var recurringOrderBatch in _territories.SelectMany(t => t.RecurringOrders)
                        .Select(r => r.EntityKey).ToList().Batch(500))
                    {
                        _orderRefreshDataService.Refresh(recurringOrderBatch.ToList());
                    }

                    // Reload associated routes for selected territories

                    // Batch refreshes into 500 each
                    foreach (var routeBatch in _territories.SelectMany(t => t.Routes).Select(r => r.EntityKey).ToList()
                        .Batch(500))
                    {
                        _routeRefreshDataService.Refresh(routeBatch.ToList());
                    }

                    // Done updating, update UI
                    ThreadHelper.RunOnUI(() =>
                    {
                        StopStatusBar();

                        // Show completed message after refreshing RecurringOrders/Routes is complete
                        Message = string.Format(ProjectResources.OptimizeTerritoriesCompleted);
                    });
                });
            }
            else if (_jobInfo.State == JobState.Error)
            {
                if (IsCancelling)
                {
                    IsCancelling = false;
                }

                // The reason is stored before the state change because the ErrorDuringOptimization
                // case reads _errorMessage to choose the message.
                _errorMessage = _jobInfo.FailureReason.ToLocalizedString();

                State = OptimizeTerritoriesState.ErrorDuringOptimization;
            }
            else if (_jobInfo.State == JobState.Cancelled)
            {
                State = OptimizeTerritoriesState.OptimizationCancelled;

                IsCancelling = false;
            }
            else if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
            {
                State = OptimizeTerritoriesState.Optimizing;
            }
        }

        /// <summary>
        /// Private to this view model and used only through the State setter's switch; the member
        /// order carries no meaning.
        /// </summary>
        private enum OptimizeTerritoriesState
        {
            NotUpdating,
            OptimizationComplete,
            Optimizing,
            ErrorDuringOptimization,
            OptimizationCancelled,
        }
    }
}
