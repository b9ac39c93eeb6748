/*
 * Runs a dialog that confirms, starts and follows a server-side job computing optimal metrics for
 * a list of routes. Populate stores the routes and shows a confirmation; the one-shot
 * CalculateCommand sends their domain instances to the service and keeps the returned job key. The
 * constructor subscribes HandleCalculateOptimalRouteMetricsJobInfoUpdated to job update events; it
 * picks out the update whose EntityKey equals that key and drives the private State, whose setter
 * updates IsCalculating, the dialog progress bar and the application status bar. On completion it
 * refreshes the successful routes and builds the result message on a background thread, then sets
 * Message on the UI thread. CancelCalculateCommand asks the user before sending a cancel, and
 * OnDispose removes the event subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CalculateOptimalRouteMetricsViewModel : BaseDialogViewModel
    {
        private readonly ICalculateOptimalRouteMetricsService _calculateOptimalRouteMetricsService;
        private readonly ICustomLogger _logger;
        private IApplicationStatusService _statusService;
        private string _message;
        private IEventAggregator _eventAggregator; 
        /// <summary>
        /// Set only by Populate, which must run before Calculate: it supplies the job parameters
        /// and maps unauthorized route keys back to their identifiers.
        /// </summary>
        private List<Route> _routes;
        /// <summary>
        /// The latest job info whose key matched _jobEntityKey; the State setter reads its
        /// PercentComplete while the job is calculating.
        /// </summary>
        private CalculateOptimalRouteMetricsJobInfo _jobInfo;
        /// <summary>
        /// Key returned when the job is started; incoming job updates are matched against it, and
        /// cancelling needs it to have a value.
        /// </summary>
        private long? _jobEntityKey;
        private CalculateOptimalState _state;
        /// <summary>
        /// Localized failure reason from an Error update; the error state shows it instead of the
        /// generic error text.
        /// </summary>
        private string _errorMessage;
        private IEntityRefreshDataService<Route> _routeRefreshDataService;
        private IUserMessageService _userMessageService;
        private bool _isCalculating;

        public CalculateOptimalRouteMetricsViewModel(ICalculateOptimalRouteMetricsService calculateOptimalRouteMetricsService, IEntityRefreshDataService<Route> routeRefreshDataService,  IApplicationStatusService statusService, IEventAggregator eventAggregator, IUserMessageService userMessageService, ICustomLogger logger, IProgressBarViewModel progressBarViewModel)
        {
            _calculateOptimalRouteMetricsService = calculateOptimalRouteMetricsService;
            _routeRefreshDataService = routeRefreshDataService;
            _userMessageService = userMessageService;
            _logger = logger;
            _statusService = statusService;
            _eventAggregator = eventAggregator;
            TitleInfo.Title = ProjectResources.CalculateOptimalRouteMetricsTitle;
            InitializeCommands();
            ProgressBarViewModel = progressBarViewModel;
            // Placeholder range until the Calculating state switches the bar to a 0–100 percent
            // scale.
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            // Job updates arrive in lists that may hold other jobs, so the handler filters them by
            // _jobEntityKey.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CalculateOptimalRouteMetricsJobInfo>>().Subscribe(HandleCalculateOptimalRouteMetricsJobInfoUpdated);
        }
        /// <summary>
        /// Gets or sets the message being displayed to the user (maybe confirmation to calc metrics, maybe an error, etc.).
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the metrics are currently calculating.
        /// </summary>
        public bool IsCalculating
        {
            get
            {
                return _isCalculating;
            }

            set
            {
                if (IsCalculating != value)
                {
                    _isCalculating = value;
                    OnPropertyChanged("IsCalculating");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether calculate has been executed.
        /// </summary>
        public bool CalculateExecuted { get; private set; }

        /// <summary>
        /// Gets or sets the command for the calculate button.
        /// </summary>
        public ICommand CalculateCommand { get; set; }

        /// <summary>
        /// Gets or sets the command for the cancel button.
        /// </summary>
        public ICommand CancelCalculateCommand { get; set; }

        /// <summary>
        /// Gets or sets the progress bar view model.
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Set the settings for calculating optimal route information for the provided routes
        /// </summary>
        /// <param name="routes">The routes to calculate optimal metrics for.</param>
        public void Populate(List<Route> routes)
        {
            _routes = routes;
            // The confirmation text carries the route count, e.g. 3 for three routes; a null list
            // would throw here.
            Message = string.Format(ProjectResources.CalculateOptimalRouteMetricsConfirmationFormat, _routes.Count);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Pairs with the subscription made in the constructor, so a disposed dialog no longer
            // receives job updates.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CalculateOptimalRouteMetricsJobInfo>>().Unsubscribe(HandleCalculateOptimalRouteMetricsJobInfoUpdated);
        }

        private void InitializeCommands()
        {
            CalculateCommand = new DelegateCommandEx(CalculateExecute, CalculateCanExecute, _logger, false);
            CancelCalculateCommand = new DelegateCommandEx(CancelCalculateExecute, CanCancelCalculateExecute, _logger, true);
        }

        private void CancelCalculateExecute(object obj)
        {
            // The question is always asked, but the cancel is sent only when a job key exists;
            // with no running job a "Yes" does nothing.
            if (_userMessageService.AskQuestion(ProjectResources.CancelCalculateOptimalQuestion, ProjectResources.CancelCalculateOptimalTitle, MessageBoxButton.YesNo) == MessageBoxResult.Yes
                && _jobEntityKey.HasValue)
            {
                // Set before the service call so the cancel command is refused until an update
                // reports the job completed, failed or cancelled.
                IsCancelling = true;
                _calculateOptimalRouteMetricsService.CancelCalculateOptimalRouteMetricsJob(_jobEntityKey.Value);
            }
        }

        private bool IsCancelling { get; set; }

        private bool CanCancelCalculateExecute(object arg)
        {
            return !IsCancelling;
        }

        private bool CalculateCanExecute(object o)
        {
            // CalculateExecuted is never reset, so each dialog instance starts at most one job.
            return !CalculateExecuted;
        }

        private void CalculateExecute(object o)
        {
            // Set before the service call so a second click is refused even when the start fails.
            CalculateExecuted = true;
            StartCalculatingStatusBar();
            // Drops job info from an earlier run so the Calculating state does not show its stale
            // percentage.
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }
            // Three populated routes give an array of three domain instances, in list order.
            CalculateOptimalRouteMetricsParameters parameters = new CalculateOptimalRouteMetricsParameters()
                { RouteInstances = _routes.Select(r => r.DomainInstance).ToArray() };
            // A null key means the job did not start; the error state then shows _errorMessage or,
            // if none is set, the generic error text.
            _jobEntityKey = _calculateOptimalRouteMetricsService.CalculateOptimalRouteMetrics(parameters);
            if (_jobEntityKey.HasValue)
            {
                State = CalculateOptimalState.Calculating;
            }
            else
            {
                State = CalculateOptimalState.ErrorDuringCalculating;
            }
        }

        private void StartCalculatingStatusBar()
        {
            _statusService.ChangeStatusForView(this, ProjectResources.CalculatingOptimalRouteMetricsCaption);
            _statusService.StartProgressForView(this, true, 0, 0, false);
        }

        private void StopStatusBar()
        {
            _statusService.EndProgressForView(this);
            _statusService.ChangeStatusForView(this, ProjectResources.DoneCaption);
        }

        /// <summary>
        /// The setter has no equality check, so every Created or Running update re-applies the
        /// Calculating settings and refreshes ProgressValue from the latest job info.
        /// </summary>
        private CalculateOptimalState State
        {
            get { return _state; }
            set
            {
                _state = value;
                // Resets the busy flag, the progress bar and the status bar to idle with an empty
                // status text.
                if (_state == CalculateOptimalState.NotUpdating)
                {
                    IsCalculating = false;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 0;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, string.Empty);
                }
                else if (_state == CalculateOptimalState.Calculating)
                {
                    IsCalculating = true;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    // Switches to a percent scale, so a job reporting 40 PercentComplete shows
                    // 40%.
                    ProgressBarViewModel.ProgressMinimum = 0;
                    ProgressBarViewModel.ProgressMaximum = 100;
                    ProgressBarViewModel.IsPercent = true;
                    ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;

                    // Null on the first transition from CalculateExecute, before any update has
                    // arrived, so the bar keeps its value until a job update sets it.
                    if (_jobInfo != null)
                    {
                        ProgressBarViewModel.ProgressValue = _jobInfo.PercentComplete;
                    }
                    _statusService.StartProgressForView(this, true, 0, 0, false);
                    _statusService.ChangeStatusForView(this, ProjectResources.CalculatingOptimalRouteMetricsCaption);
                }
                else if (_state == CalculateOptimalState.CalculationComplete)
                {
                    IsCalculating = false;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    // The status bar is not stopped here; StopStatusBar runs later on the UI
                    // thread once the background work has built the result message.
                    ProgressBarViewModel.ProgressValue = 100;
                }
                else if (_state == CalculateOptimalState.ErrorDuringCalculating)
                {
                    IsCalculating = false;
                    // _errorMessage is filled by the Error branch of the update handler just
                    // before this state is set.
                    if (_errorMessage != null)
                    {
                        Message = _errorMessage;
                    }
                    else
                    {
                        Message = ProjectResources.CalculateOptimalError;
                    }
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 0;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, ProjectResources.CalculateOptimalError);
                }
                else if (_state == CalculateOptimalState.CalculationCancelled)
                {
                    // The progress bar value is left as it was; only the busy flag and the status
                    // bar change.
                    IsCalculating = false;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, ProjectResources.CancelCalculateOptimalTitle);
                }
            }
        }

        /// <summary>
        /// Once a matching update reaches a terminal state, the method returns, so later entries in
        /// the same list are not examined; Created and Running updates let the loop continue.
        /// </summary>
        private void HandleCalculateOptimalRouteMetricsJobInfoUpdated(List<CalculateOptimalRouteMetricsJobInfo> jobs)
        {
            foreach (CalculateOptimalRouteMetricsJobInfo job in jobs)
            {
                if (job.EntityKey == _jobEntityKey)
                {
                    _jobInfo = job;

                    if (_jobInfo.State == JobState.Completed)
                    {
                        // Clearing the flag re-allows the cancel command once the job has a final
                        // outcome, even if a cancel was still pending.
                        if (IsCancelling)
                        {
                            IsCancelling = false;
                        }


                        State = CalculateOptimalState.CalculationComplete;
                        // Refreshing routes and building the message run off the UI thread; only
                        // the status bar and Message are updated back on it.
                        ThreadHelper.RunInBackground(() =>
                        {
                            // Results for keys 1, 2 and 3 with errors None, NoPermission and None
                            // give [1, 3], and a completion message counting 2.
                            List<long> updatedRouteEntityKeys = _jobInfo.Result.RouteResults.Where(r => r.Error == CalculateOptimalRouteMetricsResult.CalculateOptimalError.None)
                                .Select(r => r.RouteEntityKey)
                                .ToList();
                            string message = string.Format(ProjectResources.CalculateOptimalCompletedFormat, updatedRouteEntityKeys.Count);

                            if (updatedRouteEntityKeys.Any())
                            {
                                // Only routes that succeeded are re-fetched; nothing is refreshed
                                // when every route failed.
                                _routeRefreshDataService.Refresh(updatedRouteEntityKeys, null);
                            }

                            // Authorization failures replace the completion message entirely; in
                            // the example above, key 2 yields the Identifier of the route in
                            // _routes with EntityKey 2, joined with ", " when there are several.
                            HashSet<long> routeEntityKeysFailedAuthorization =
                                new HashSet<long>(_jobInfo.Result.RouteResults
                                    .Where(r => r.Error == CalculateOptimalRouteMetricsResult.CalculateOptimalError.NoPermission)
                                    .Select(r => r.RouteEntityKey));

                            if (routeEntityKeysFailedAuthorization.Count > 0)
                            {
                                var problemRouteIdentifiers = _routes.Where(r => routeEntityKeysFailedAuthorization.Contains(r.EntityKey)).Select(r => r.Identifier);
                                message = string.Format(ProjectResources.CalculateOptimalAuthorizationError, string.Join(", ", problemRouteIdentifiers));
                            }

                            ThreadHelper.RunOnUI(() =>
                            {
                                StopStatusBar();
                                Message = message;
                            });
                        }, false);
                        return;
                    }
                    else if (_jobInfo.State == JobState.Error)
                    {
                        if (IsCancelling)
                        {
                            IsCancelling = false;
                        }

                        // Stored before State is set because the setter reads it to choose the
                        // message.
                        _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                        State = CalculateOptimalState.ErrorDuringCalculating;
                        return;
                    }
                    else if (_jobInfo.State == JobState.Cancelled)
                    {
                        // The cancel flag is cleared after the state change, which re-allows the
                        // cancel command.
                        State = CalculateOptimalState.CalculationCancelled;
                        IsCancelling = false;
                        return;
                    }
                    else if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                    {
                        State = CalculateOptimalState.Calculating;
                    }
                }
            }
        }

        /// <summary>
        /// Private progress states; each value's side effects on the UI live in the State setter.
        /// </summary>
        private enum CalculateOptimalState
        {
            NotUpdating,
            CalculationComplete,
            Calculating,
            ErrorDuringCalculating,
            CalculationCancelled
        }
    }
}
