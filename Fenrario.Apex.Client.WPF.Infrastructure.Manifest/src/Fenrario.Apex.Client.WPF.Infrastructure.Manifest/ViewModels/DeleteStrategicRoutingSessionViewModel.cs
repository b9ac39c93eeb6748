/*
 * Runs a server job that deletes a chosen set of strategic routing sessions, and reports the job's
 * progress and its failures in a dialog. Populate loads the sessions, keyed by entity key, and
 * resets the counters. The start command sends every key to the delete service and keeps the job
 * key it returns. Update events for that job then refresh the counts, the error rows, the progress
 * bar and a private State, whose setter drives the busy flags, the status bar and the
 * ShowClose/ShowCancel bindings. On dispose the event subscription is dropped, and if the
 * context's current session was among those passed to Populate, the context switches to the latest
 * planning session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class DeleteStrategicRoutingSessionViewModel : BaseDialogViewModel
    {
        private readonly IDeleteStrategicRoutingSessionService _deleteSessionService;
        private readonly IPlanningSessionDataService _planningSessionService;
        private readonly IPlanningSessionContextService _contextService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// TimeSpan custom formats need the colons escaped, so a remaining time of 1 h 2 m 3 s
        /// renders as "01:02:03".
        /// </summary>
        private static readonly string EtaFormat = @"hh\:mm\:ss";

        /// <summary>
        /// Latest update received for the running job; the handler rebuilds all displayed counts
        /// from its cumulative Result.
        /// </summary>
        private DeleteStrategicRoutingSessionJobInfo _jobInfo;
        /// <summary>
        /// Key returned by the delete service. It is null before a job starts and after a failed
        /// submission; update events are matched against it and cancel requests send it.
        /// </summary>
        private long? _jobEntityKey;

        /// <summary>
        /// Ready is the first enum member, so this starts as Ready without the setter's side
        /// effects having run.
        /// </summary>
        private DeleteStrategicRoutingSessionJobState _state;
        private bool _isCanceling;
        private bool _isProcessing;
        private bool _isComplete;
        /// <summary>
        /// Filled from a service fault or from the job's failure reason, and read when State
        /// becomes Error; when it is null a generic error text is shown.
        /// </summary>
        private string _errorMessage;

        private string _statusMessage;
        private int _errorSessions;
        private int _deletedSessions;
        private int _totalSessions;
        private bool _showErrorDetails;

        private bool _hasErrors;
        /// <summary>
        /// Set in Populate and read in OnDispose to decide whether the planning context must move
        /// to another session.
        /// </summary>
        private bool _deletingCurrentSession;

        /// <summary>
        /// Maps entity keys back to session objects, so job result details, which carry only keys,
        /// can be shown and published as sessions.
        /// </summary>
        private Dictionary<long, StrategicRoutingSession> _sessions;
        private List<DeleteStrategicRoutingSessionError> _deleteSessionErrors;


        public DeleteStrategicRoutingSessionViewModel(ICustomLogger logger,
            IProgressBarViewModel progressBar,
            IApplicationStatusService statusService,
            IPlanningSessionContextService contextService,
            IPlanningSessionDataService planningSessionService,
            IDeleteStrategicRoutingSessionService deleteSessionService,
            IEventAggregator eventAggregator)
        {
            _logger = logger;
            _statusService = statusService;
            _deleteSessionService = deleteSessionService;
            _planningSessionService = planningSessionService;
            _contextService = contextService;
            _eventAggregator = eventAggregator;

            ProgressBarViewModel = progressBar;
            // The range 0.0 to 1.0 matches the values State writes for Ready and Complete; the
            // job's PercentComplete is written into the same ProgressValue.
            ProgressBarViewModel.ProgressMinimum = 0.0;
            ProgressBarViewModel.ProgressMaximum = 1.0;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

            TitleInfo.Title = DeleteStrategicRoutingSessionView.DeleteStrategicRoutingSessionTitle;

            // Every job update in the application reaches this handler; the handler filters by job
            // key, and OnDispose removes the subscription.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteStrategicRoutingSessionJobInfo>>().Subscribe(HandleDeleteStrategicRoutingSessionJobInfoUpdated);

            StartDeleteStrategicRoutingSessionJob = new DelegateCommandEx<object>(DeleteStrategicRoutingSessionExecute, DeleteStrategicRoutingSessionCanExecute, _logger, false);
            CancelDeleteStrategicRoutingSessionJob = new DelegateCommandEx<object>(CancelJobExecute, CancelJobCanExecute, _logger, false);
            ToggleErrorDetails = new DelegateCommandEx (ToggleErrorDetailsExecute, false);
        }


        public ICommand StartDeleteStrategicRoutingSessionJob { get; set; }
        public ICommand CancelDeleteStrategicRoutingSessionJob { get; set; }
        public ICommand ToggleErrorDetails { get; set; }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        public Dictionary<long, StrategicRoutingSession> Sessions
        {
            get { return _sessions; }
            set
            {
                if (value != _sessions)
                {
                    _sessions = value;
                    OnPropertyChanged("Sessions");
                }
            }
        }

        public int TotalSessions
        {
            get { return _totalSessions; }
            set
            {
                if (value != _totalSessions)
                {
                    _totalSessions = value;
                    OnPropertyChanged("TotalSessions");
                }
            }
        }

        public int DeletedSessions
        {
            get { return _deletedSessions; }
            set
            {
                if (value != _deletedSessions)
                {
                    _deletedSessions = value;
                    OnPropertyChanged("DeletedSessions");
                }
            }
        }

        public int ErrorSessions
        {
            get { return _errorSessions; }
            set
            {
                if (value != _errorSessions)
                {
                    _errorSessions = value;
                    OnPropertyChanged("ErrorSessions");
                }
            }
        }

        public List<DeleteStrategicRoutingSessionError> DeleteSessionErrors
        {
            get { return _deleteSessionErrors; }
            set
            {
                if (value != _deleteSessionErrors)
                {
                    _deleteSessionErrors = value;
                    OnPropertyChanged("DeleteSessionErrors");
                }
            }
        }

        public bool IsCanceling
        {
            get { return _isCanceling; }
            set
            {
                if (value != _isCanceling)
                {
                    _isCanceling = value;
                    OnPropertyChanged("IsCanceling");
                }
            }
        }

        public bool IsProcessing
        {
            get { return _isProcessing; }
            set
            {
                if (value != _isProcessing)
                {
                    _isProcessing = value;
                    OnPropertyChanged("IsProcessing");
                }
            }
        }

        public bool IsComplete
        {
            get { return _isComplete; }
            set
            {
                if (value != _isComplete)
                {
                    _isComplete = value;
                    OnPropertyChanged("IsComplete");
                }
            }
        } 

        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                if (value != _statusMessage)
                {
                    _statusMessage = value;
                    OnPropertyChanged("StatusMessage");
                }
            }
        }

        public bool HasErrors
        {
            get { return _hasErrors; }
            set
            {
                if (value != _hasErrors)
                {
                    _hasErrors = value;
                    OnPropertyChanged("HasErrors");
                }
            }
        }

        public bool ShowErrorDetails
        {
            get { return _showErrorDetails; }
            set
            {
                if (value != _showErrorDetails)
                {
                    _showErrorDetails = value;
                    OnPropertyChanged("ShowErrorDetails");
                }
            }
        }

        /// <summary>
        /// True in every state except Processing; CanClose relies on this to keep the dialog open
        /// while a job runs.
        /// </summary>
        public bool ShowClose
        {
            get { return (State == DeleteStrategicRoutingSessionJobState.Ready || 
                         State == DeleteStrategicRoutingSessionJobState.Complete ||
                         State == DeleteStrategicRoutingSessionJobState.Error ||
                         State == DeleteStrategicRoutingSessionJobState.Canceled ); }
        }

        /// <summary>
        /// Also false once a cancel was requested, so cancel can be sent only once per run;
        /// CancelJobCanExecute returns this value.
        /// </summary>
        public bool ShowCancel
        {
            get { return (State == DeleteStrategicRoutingSessionJobState.Processing && !IsCanceling); }
        }

        /// <summary>
        /// ToDictionary throws if two sessions share an EntityKey, and a null list throws as well.
        /// All counters and error flags are reset so the dialog can be reused for a new selection.
        /// </summary>
        public void Populate(List<StrategicRoutingSession> sessions)
        {
            Sessions = sessions.ToDictionary(s => s.EntityKey);
            TotalSessions = sessions.Count;
            DeletedSessions = 0;
            ErrorSessions = 0;
            HasErrors = false;
            ShowErrorDetails = false;
            StatusMessage = DeleteStrategicRoutingSessionView.StateReadyCaption;

            // ContainsValue uses the session type's default equality. The flag is only ever set
            // here, never cleared.
            if (Sessions.ContainsValue(PlanningSessionContext.Current.Session))
            {
                _deletingCurrentSession = true;
            }
        }
        
        /// <summary>
        /// The setter does not skip equal values, so each assignment reruns its branch; every
        /// Created or Running update re-enters the Processing branch and restarts progress in the
        /// status service.
        /// </summary>
        private DeleteStrategicRoutingSessionJobState State
        {
            get { return _state; }
            set
            {
                _state = value;
                if (_state == DeleteStrategicRoutingSessionJobState.Ready)
                {
                    IsProcessing = false;
                    IsComplete = false;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 0.0;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, string.Empty);
                }

                else if (_state == DeleteStrategicRoutingSessionJobState.Processing)
                {
                    IsProcessing = true;
                    IsComplete = false;
                    // The handler may overwrite this caption right after the assignment with a
                    // time-remaining text.
                    StatusMessage = DeleteStrategicRoutingSessionView.StateProcessingCaption;
                    _statusService.StartProgressForView(this, false, 0.0, 1.0, false, null);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if (_state == DeleteStrategicRoutingSessionJobState.Complete)
                {
                    IsProcessing = false;
                    IsComplete = true;
                    StatusMessage = DeleteStrategicRoutingSessionView.StateCompleteCaption;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 1.0;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if (_state == DeleteStrategicRoutingSessionJobState.Error)
                {
                    IsProcessing = false;
                    // Error and Canceled clear the base IsBusy flag; Ready, Processing and
                    // Complete leave it as it is.
                    base.IsBusy = false;

                    // The message comes either from a StrategicRoutingInvalidSessions fault in
                    // DeleteStrategicRoutingSessionExecute or from the job's FailureReason in the
                    // update handler.
                    if (_errorMessage != null)
                    {
                        StatusMessage = string.Format("{0}: {1}",
                            Services.Resources.ProjectResources.Error, _errorMessage);
                    }
                    else
                    {
                        StatusMessage = string.Format("{0}: {1}",
                            Services.Resources.ProjectResources.Error,
                            Services.Resources.ProjectResources.AnUnexpectedErrorHasOccurredError);
                    }

                    _logger.LogError(StatusMessage, false);
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if (_state == DeleteStrategicRoutingSessionJobState.Canceled)
                {
                    IsCanceling = false;
                    IsProcessing = false;
                    base.IsBusy = false;

                    StatusMessage = DeleteStrategicRoutingSessionView.StateCanceledCaption;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, DeleteStrategicRoutingSessionView.StateCanceledCaption);
                }

                // Raised after every assignment because ShowClose and ShowCancel are computed from
                // State and have no setters of their own.
                OnStateChanged();
            }
        }

        private void OnStateChanged()
        {
            OnPropertyChanged("ShowClose");
            OnPropertyChanged("ShowCancel");
        }

        /// <summary>
        /// Each batch may carry other jobs; only entries whose key equals _jobEntityKey are used.
        /// The error list is rebuilt from the cumulative result with one row per localized reason,
        /// so a session with two reasons gives two rows. A detail key missing from Sessions throws
        /// KeyNotFoundException.
        /// </summary>
        private void HandleDeleteStrategicRoutingSessionJobInfoUpdated(List<DeleteStrategicRoutingSessionJobInfo> jobs)
        {
            foreach (var job in jobs.Where(j => j.EntityKey == _jobEntityKey))
            {
                _jobInfo = job;
                var deleteSessionErrors = new List<DeleteStrategicRoutingSessionError>();
                foreach (var detail in _jobInfo.Result.Details.Where(d => d.Success == false))
                {
                    foreach (var reason in detail.LocalizedReasons)
                    {
                        deleteSessionErrors.Add(new DeleteStrategicRoutingSessionError(Sessions[detail.SessionEntityKey], reason));
                    }
                }

                // A new list instance on every update, so the reference check in the setter always
                // raises PropertyChanged.
                DeleteSessionErrors = deleteSessionErrors.ToList();

                ErrorSessions = _jobInfo.Result.SessionsFailed;
                HasErrors = ErrorSessions > 0;

                // Successfully deleted sessions, published to the rest of the client when the job
                // ends as Completed or Cancelled, but not when it ends as Error.
                var deletedSessions = _jobInfo.Result.Details.Where(d => d.Success).Select(success => Sessions[success.SessionEntityKey]).ToList();

                // Derived from the result totals rather than the detail rows: 10 processed with 3
                // failed shows 7 deleted.
                DeletedSessions = _jobInfo.Result.SessionsProcessed - _jobInfo.Result.SessionsFailed;

                // Each terminal branch returns, ending the loop, so any later entries for the same
                // job in this batch are ignored.
                if (_jobInfo.State == JobState.Completed)
                {
                    // Cleared before the State assignment so that ShowCancel, which is re-notified
                    // by the setter, already sees the final flag.
                    if (IsCanceling) { IsCanceling = false; }
                    State = DeleteStrategicRoutingSessionJobState.Complete;
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Publish(deletedSessions);
                    return;
                }
                else if (_jobInfo.State == JobState.Error)
                {
                    if (IsCanceling) { IsCanceling = false; }
                    // Stored before State is set because the Error branch of the setter builds its
                    // status text from _errorMessage.
                    _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                    State = DeleteStrategicRoutingSessionJobState.Error;
                    return;
                }
                else if (_jobInfo.State == JobState.Cancelled)
                {
                    State = DeleteStrategicRoutingSessionJobState.Canceled;
                    IsCanceling = false;
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Publish(deletedSessions);
                    return;
                }
                else if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                {
                    // Created and Running both count as in progress; the state is reassigned on
                    // every such update.
                    State = DeleteStrategicRoutingSessionJobState.Processing;

                    var eta = _jobInfo.Result.EstimatedTimeRemaining;

                    if (eta != null)
                    {
                        // The formatted remaining time is inserted into the caption, e.g. 0 h 4 m
                        // 30 s becomes "00:04:30".
                        StatusMessage = string.Format(DeleteStrategicRoutingSessionView.TimeRemainingCaption, eta.Value.ToString(EtaFormat));
                    }

                    ProgressBarViewModel.ProgressValue = _jobInfo.Result.PercentComplete;
                    // The same fraction drives both the dialog's own bar and the application
                    // status bar.
                    _statusService.UpdateProgressForView(this, _jobInfo.Result.PercentComplete);
                }
            }
        }

        /// <summary>
        /// One row of the error details list; SessionDisplay uses the session's ToString for
        /// display.
        /// </summary>
        public class DeleteStrategicRoutingSessionError
        {
            private readonly StrategicRoutingSession _session;

            public DeleteStrategicRoutingSessionError(StrategicRoutingSession session, string error)
            {
                _session = session;
                Error = error;
            }

            public string Error { get; private set; }
            public StrategicRoutingSession Session { get { return _session; } }
            public string SessionDisplay { get { return _session.ToString(); } }
        }

        /// <summary>
        /// Runs the base cleanup first, then stops listening for job updates. If the current
        /// session was among those passed to Populate, the context moves to the latest planning
        /// session, whether or not the job ran.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteStrategicRoutingSessionJobInfo>>().Unsubscribe(HandleDeleteStrategicRoutingSessionJobInfoUpdated);
            if (_deletingCurrentSession)
            {
                _contextService.ChangeSession(_planningSessionService.GetLatestPlanningSession(null,true), null);
            }
        }

        /// <summary>
        /// The base check still applies; this only adds the rule that a running job blocks closing.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            return ShowClose && base.CanClose(dialogView);
        }

        private enum DeleteStrategicRoutingSessionJobState
        {
            Ready,
            Complete,
            Processing,
            Error,
            Canceled
        }

        /// <summary>
        /// Enabled only while the base view model's validation passes.
        /// </summary>
        public bool DeleteStrategicRoutingSessionCanExecute(object view)
        {
            // execute validations
            return this.Validate().IsValid;
        }

        public void DeleteStrategicRoutingSessionExecute(object view)
        {
            // reset job
            if(_jobInfo !=  null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            // Every key given to Populate is sent in one job.
            var jobParams = new DeleteStrategicRoutingSessionJobParameters
            {
                SessionEntityKeys = Sessions.Keys.ToArray()
            };

            try
            {
                _jobEntityKey = _deleteSessionService.DeleteStrategicRoutingSession(jobParams);
            }
            catch (System.ServiceModel.FaultException<TransferErrorCode> e)
            {
                if (e.Detail.Status == ErrorCode.StrategicRoutingInvalidSessions)
                {
                    _errorMessage = e.Message;
                }

                _jobEntityKey = null;
            }

            // A null key means submission failed, so the dialog goes straight to Error; otherwise
            // it waits in Processing for update events.
            State = _jobEntityKey == null ? DeleteStrategicRoutingSessionJobState.Error : DeleteStrategicRoutingSessionJobState.Processing;
        }

        private bool CancelJobCanExecute(object view)
        {
            return ShowCancel;
        }

        /// <summary>
        /// Only requests cancellation. The Canceled state is set when the job reports Cancelled.
        /// The IsCanceling setter notifies only IsCanceling, so the cancel button's visibility
        /// refreshes at the next State assignment.
        /// </summary>
        private void CancelJobExecute(object view)
        {
            _deleteSessionService.CancelJob(_jobEntityKey);
            IsCanceling = true;
        }

        private void ToggleErrorDetailsExecute(object view)
        {
            // Without errors the details panel stays in its current state, so it cannot be opened
            // while there is nothing to show.
            if (HasErrors)
            {
                ShowErrorDetails = !ShowErrorDetails;
            }
        }
    }
}
