/*
 * Runs a dialog that deletes a set of daily routing sessions as a server-side job and shows how
 * that job is going. Populate stores the sessions keyed by entity key and resets the counters. The
 * start command sends those keys to the delete service, keeps the returned job key, and moves
 * State to Processing or Error. Job progress arrives through the event aggregator; the handler
 * picks the update for the stored job key, rebuilds the error rows and counts, and turns the job
 * state into a dialog state. The State setter is where progress and status are pushed to the
 * progress bar and the application status service, and the subscription made in the constructor is
 * removed in OnDispose.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes;
using ServicesResources = Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    public class DeleteDailyRoutingSessionViewModel : BaseDialogViewModel
    {
        #region Fields

        /// <summary>
        /// Custom TimeSpan format in which the backslashes make the colons literal, so 1 hour 5
        /// minutes 9 seconds becomes "01:05:09".
        /// </summary>
        private static readonly string EtaFormat = @"hh\:mm\:ss";

        private readonly IDeleteDailyRoutingSessionService _deleteSessionService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Latest update received for the current job; replaced on every matching update.
        /// </summary>
        private DeleteDailyRoutingSessionJobInfo _jobInfo;
        /// <summary>
        /// Key returned by the delete service for the running job; it is the filter the update
        /// handler uses and the key sent when cancelling.
        /// </summary>
        private long? _jobEntityKey;
        
        /// <summary>
        /// Backing field for State; the State setter carries all the side effects, so code that
        /// assigns this field directly skips them.
        /// </summary>
        private DeleteDailyRoutingSessionJobState _state;
        private bool _isCanceling;
        private bool _isProcessing;
        private bool _isComplete;
        /// <summary>
        /// Text shown after "Error:" when State becomes Error; it is set from a depot mismatch
        /// fault or from the job's failure reason.
        /// </summary>
        private string _errorMessage;
        private string _statusMessage;
        private int _errorSessions;
        private int _deletedSessions;
        private int _totalSessions;        
        private bool _showErrorDetails;
        private bool _hasErrors;
        /// <summary>
        /// Keyed by session entity key so that keys reported back by the job can be mapped to their
        /// session objects.
        /// </summary>
        private Dictionary<long, DailyRoutingSession> _sessions;
        private List<DeleteDailyRoutingSessionError> _deleteSessionErrors;

        #endregion

        public DeleteDailyRoutingSessionViewModel(ICustomLogger logger,
                                      IProgressBarViewModel progressBar,
                                      IApplicationStatusService statusService,
                                      IDeleteDailyRoutingSessionService deleteSessionService,
                                      IEventAggregator eventAggregator)
        {
            _logger = logger;
            _statusService = statusService;
            _deleteSessionService = deleteSessionService;
            _eventAggregator = eventAggregator;

            // The bar runs from 0 to 1 and shows a percentage, so job progress is expected as a
            // fraction; 0.25 fills a quarter of the bar.
            ProgressBarViewModel = progressBar;
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            TitleInfo.Title = DeleteDailyRoutingSessionView.DeleteDailyRoutingSessionTitle;

            #region Event Subscription

            // Every job info update in the application reaches this handler, not just updates for
            // this dialog's job, which is why the handler filters by job key.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteDailyRoutingSessionJobInfo>>().Subscribe(HandleDeleteDailyRoutingSessionJobInfoUpdated);           

            #endregion Event Subscription

            #region Command Initialization

            // Whether the start command can run depends on the view model validating; cancel is
            // only possible while ShowCancel is true.
            StartDeleteDailyRoutingSessionJob = new DelegateCommandEx<Object>(DeleteDailyRoutingSessionExecute, DeleteDailyRoutingSessionCanExecute, _logger);
            CancelDeleteDailyRoutingSessionJob = new DelegateCommandEx<Object>(CancelJobExecute, CancelJobCanExecute, _logger);
            ToggleErrorDetails = new DelegateCommandEx(ToggleErrorDetailsExecute);            
            #endregion Command Initialization

        }

        #region Public Properties                         

        #region Commands

        /// <summary>
        /// Gets or sets the command used to start a delete job
        /// </summary>
        public ICommand StartDeleteDailyRoutingSessionJob { get; set; }

        /// <summary>
        /// Gets or sets the command used to cancel the delete job
        /// </summary>
        public ICommand CancelDeleteDailyRoutingSessionJob { get; set; }

        /// <summary>
        /// Shows or hides the error detail list; it has no effect while HasErrors is false.
        /// </summary>
        public ICommand ToggleErrorDetails { get; set; }

        #endregion Commands

        public IProgressBarViewModel ProgressBarViewModel
        {
            get;
            set;
        }

        public Dictionary<long, DailyRoutingSession> Sessions
        {
            get
            {
                return _sessions;
            }
            set
            {
                if(value != _sessions)
                {
                    _sessions = value;
                    OnPropertyChanged("Sessions");
                }
            }
        }

        public int TotalSessions
        {
            get
            {
                return _totalSessions;
            }
            set
            {
                if(value != _totalSessions)
                {
                    _totalSessions = value;
                    OnPropertyChanged("TotalSessions");
                }
            }
        }

        public int DeletedSessions
        {
            get
            {
                return _deletedSessions;
            }
            set
            {
                if( value != _deletedSessions)
                {
                    _deletedSessions = value;
                    OnPropertyChanged("DeletedSessions");
                }
            }
        }

        public int ErrorSessions
        {
            get
            {
                return _errorSessions;
            }
            set
            {
                if(value != _errorSessions)
                {
                    _errorSessions = value;
                    OnPropertyChanged("ErrorSessions");
                }
            }
        }

        public List<DeleteDailyRoutingSessionError> DeleteSessionErrors
        {
            get
            {
                return _deleteSessionErrors;
            }
            set
            {
                if(value != _deleteSessionErrors)
                {
                    _deleteSessionErrors = value;
                    OnPropertyChanged("DeleteSessionErrors");
                }
            }
        }

        public bool IsCanceling
        {
            get
            {
                return _isCanceling;
            }
            set
            {
                if(value != _isCanceling)
                {
                    _isCanceling = value;
                    OnPropertyChanged("IsCanceling");
                }
            }
        }

        public bool IsProcessing
        {
            get
            {
                return _isProcessing;
            }
            set
            {
                if(value != _isProcessing)
                {
                    _isProcessing = value;
                    OnPropertyChanged("IsProcessing");
                }
            }
        }

        public bool IsComplete
        {
            get
            {
                return _isComplete;
            }
            set
            {
                if(value != _isComplete)
                {
                    _isComplete = value;
                    OnPropertyChanged("IsComplete");
                }
            }
        }

        public string StatusMessage
        {
            get
            {
                return _statusMessage;
            }
            set
            {
                if(value != _statusMessage)
                {
                    _statusMessage = value;
                    OnPropertyChanged("StatusMessage");
                }
            }
        }

        public bool HasErrors
        {
            get
            {
                return _hasErrors;
            }
            set
            {
                if(value != _hasErrors)
                {
                    _hasErrors = value;
                    OnPropertyChanged("HasErrors");
                }
            }
        }

        public bool ShowErrorDetails
        {
            get
            {
                return _showErrorDetails;
            }
            set
            {
                if(value != _showErrorDetails)
                {
                    _showErrorDetails = value;
                    OnPropertyChanged("ShowErrorDetails");
                }
            }
        }

        /// <summary>
        /// True in every state except Processing; CanClose depends on it, so the dialog cannot be
        /// closed while a job is running.
        /// </summary>
        public bool ShowClose
        {
            get
            {
                return State == DeleteDailyRoutingSessionJobState.Ready
                    || State == DeleteDailyRoutingSessionJobState.Complete
                    || State == DeleteDailyRoutingSessionJobState.Error
                    || State == DeleteDailyRoutingSessionJobState.Canceled;

            }
        }

        /// <summary>
        /// Cancel is offered only while a job runs and no cancel request is pending, so a second
        /// cancel request is not sent.
        /// </summary>
        public bool ShowCancel
        {
            get
            {
                return State == DeleteDailyRoutingSessionJobState.Processing && IsCanceling == false;
            }
        }

        #endregion Public Properties

        #region Public Methods
      
        /// <summary>
        /// Call before starting a job, because the start command reads the keys from Sessions. The
        /// list must not be null, and entity keys must be unique or ToDictionary throws
        /// ArgumentException. State and the error list are left as they are.
        /// </summary>
        public void Populate(List<DailyRoutingSession> sessions)
        {
            Sessions = sessions.ToDictionary(s => s.EntityKey);

            TotalSessions = sessions.Count;
            DeletedSessions = 0;
            ErrorSessions = 0;
            HasErrors = false;
            ShowErrorDetails = false;

            StatusMessage = DeleteDailyRoutingSessionView.StateReadyCaption;
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Removes the subscription made in the constructor so the aggregator stops calling this
        /// instance.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteDailyRoutingSessionJobInfo>>().Unsubscribe(HandleDeleteDailyRoutingSessionJobInfoUpdated);

            

        }

        /// <summary>
        /// Blocks closing while a job runs, in addition to any rule in the base class.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            return ShowClose && base.CanClose(dialogView);
        }

        #endregion Protected Methods

        #region Command Methods

        public bool DeleteDailyRoutingSessionCanExecute(Object view)
        {
            return this.Validate().IsValid;
        }

        /// <summary>
        /// Launches the delete
        /// </summary>
        /// <param name="view">The UI where the delete was initiated</param>
        public void DeleteDailyRoutingSessionExecute(Object view)
        {
            // Clears the previous job so that late updates for it no longer match the stored key.
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }
            var parameters = new DeleteDailyRoutingSessionJobParameters()
            {
                 SessionEntityKeys = Sessions.Keys.ToArray()
            };

            try
            {
                // The service returns the new job's key, or null if no job was created.
                _jobEntityKey = _deleteSessionService.DeleteDailyRoutingSession(parameters);
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                // Only a depot mismatch fault keeps its message. For other fault codes the Error
                // state uses whatever _errorMessage already holds, or the generic text when it is
                // null. Exceptions of other types are not caught here.
                if (ex.Detail.Status == ErrorCode.DepotMismatch)
                    _errorMessage = ex.Message;                
                
                _jobEntityKey = null;
            }

            // Without a job key there is nothing to track, so the dialog goes straight to Error.
            State = _jobEntityKey.HasValue ?
                DeleteDailyRoutingSessionJobState.Processing : DeleteDailyRoutingSessionJobState.Error;
        }

        private bool CancelJobCanExecute(object view)
        {
            return ShowCancel;
        }

        /// <summary>
        /// Sends the cancel request and hides the cancel button. The state changes only when a
        /// Cancelled, Completed or Error update arrives for the job.
        /// </summary>
        private void CancelJobExecute(object view)
        {
            _deleteSessionService.CancelJob(_jobEntityKey);
            IsCanceling = true;           
        }

        private void ToggleErrorDetailsExecute(object view)
        {
            if(HasErrors)
            {
                ShowErrorDetails = !ShowErrorDetails;
            }
        }
        #endregion Command Methods

        #region Private Methods

        /// <summary>
        /// ShowClose and ShowCancel are computed from State, so they must be announced whenever
        /// State is set.
        /// </summary>
        private void OnStateChanged()
        {
            OnPropertyChanged("ShowClose");
            OnPropertyChanged("ShowCancel");
        }

        /// <summary>
        /// The setter runs its branch on every assignment, even when the value is unchanged. The
        /// update handler sets Processing on each progress update, so the processing caption and
        /// progress start are applied again each time.
        /// </summary>
        private DeleteDailyRoutingSessionJobState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;

                if (_state == DeleteDailyRoutingSessionJobState.Ready)
                {
                    IsProcessing = false;
                    IsComplete = false;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 0;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, string.Empty);
                }
                else if(_state == DeleteDailyRoutingSessionJobState.Processing)
                {
                    IsProcessing = true;
                    IsComplete = false;
                    StatusMessage = DeleteDailyRoutingSessionView.StateProcessingCaption;
                    // The status-bar progress uses the same 0 to 1 range as the dialog bar,
                    // matching the PercentComplete values passed to UpdateProgressForView.
                    _statusService.StartProgressForView(this, false, 0, 1, false);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if(_state == DeleteDailyRoutingSessionJobState.Complete)
                {
                    IsProcessing = false;
                    IsComplete = true;
                    StatusMessage = DeleteDailyRoutingSessionView.StateCompleteCaption;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 1;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if(_state == DeleteDailyRoutingSessionJobState.Error)
                {
                    IsProcessing = false;
                    IsBusy = false;
                    // Uses the stored error message when there is one; otherwise it falls back to
                    // the generic unexpected-error text. The result is also written to the log.
                    if (_errorMessage != null) {
                        StatusMessage = String.Format("{0}: {1}",
                                                            ServicesResources.ProjectResources.Error,
                                                            _errorMessage);
                    }
                    else{
                        StatusMessage = String.Format("{0}: {1}",
                                                            ServicesResources.ProjectResources.Error,
                                                            ServicesResources.ProjectResources.AnUnexpectedErrorHasOccurredError);
                    }                    
                    _logger.LogError(StatusMessage);
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if (_state == DeleteDailyRoutingSessionJobState.Canceled)
                {
                    // The pending cancel flag is cleared together with the state change, so
                    // ShowCancel and ShowClose are recomputed from a consistent pair of values.
                    IsCanceling = false;
                    IsProcessing = false;
                    IsBusy = false;
                    StatusMessage = DeleteDailyRoutingSessionView.StateCanceledCaption;
                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, DeleteDailyRoutingSessionView.StateCanceledCaption);
                }

                OnStateChanged();
            }
        }

        /// <summary>
        /// Matches updates to the current job by key and refreshes the counts, the error rows and
        /// the state. Terminal job states return right after handling, so later entries in the same
        /// list are not looked at.
        /// </summary>
        private void HandleDeleteDailyRoutingSessionJobInfoUpdated(List<DeleteDailyRoutingSessionJobInfo> jobs)
        {
            foreach(var job in jobs.Where(j => j.EntityKey == _jobEntityKey))
            {
                _jobInfo = job;

                var deleteSessionErrors = new List<DeleteDailyRoutingSessionError>();
                
                // Each failed detail gives one row per localized reason, so a session that fails
                // with two reasons shows two rows. The indexer throws KeyNotFoundException if the
                // job reports a key that Populate did not supply.
                foreach(var error in _jobInfo.Result.Details.Where(d => d.Success == false))
                {
                    foreach (string localizedReason in error.LocalizedReasons)
                        deleteSessionErrors.Add(new DeleteDailyRoutingSessionError(Sessions[error.SessionEntityKey], localizedReason));
                }

                // ToList makes a new list, so the property's reference check sees a change and the
                // bound grid refreshes.
                DeleteSessionErrors = deleteSessionErrors.ToList();

                // The failure count comes from the job result, not from the number of error rows
                // built above.
                ErrorSessions = _jobInfo.Result.SessionsFailed;
                HasErrors = (ErrorSessions > 0);

                var deletedSession = _jobInfo.Result.Details.Where(d => d.Success)
                                         .Select(success => Sessions[success.SessionEntityKey]).ToList();
                
                // For example, 10 processed and 3 failed gives 7 deleted.
                DeletedSessions = _jobInfo.Result.SessionsProcessed - _jobInfo.Result.SessionsFailed;

                // On completion, other listeners are told which sessions were deleted so they can
                // remove them.
                if(_jobInfo.State == JobState.Completed )
                {
                    if(IsCanceling)
                    {
                        IsCanceling = false;
                    }
                    State = DeleteDailyRoutingSessionJobState.Complete;
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Publish(deletedSession);
                    return;
                }
                else if(_jobInfo.State == JobState.Error)
                {
                    if(IsCanceling)
                    {
                        IsCanceling = false;
                    }
                    // No deleted-sessions event is published on error, even for sessions the job
                    // reported as successful.
                    _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                    State = DeleteDailyRoutingSessionJobState.Error;
                    return;
                }
                else if(_jobInfo.State == JobState.Cancelled)
                {
                    // Sessions that were deleted before the cancel took effect are still published
                    // as deleted.
                    State = DeleteDailyRoutingSessionJobState.Canceled;
                    IsCanceling = false;
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Publish(deletedSession);
                    return;
                }
                else if(_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                {
                    // Re-applying Processing resets the status text to the processing caption; the
                    // time-remaining caption below replaces it only when the job gives an
                    // estimate.
                    State = DeleteDailyRoutingSessionJobState.Processing;

                    TimeSpan? timeRemaining = _jobInfo.Result.EstimatedTimeRemaining;
                    if(timeRemaining != null)
                    {
                        StatusMessage = String.Format(DeleteDailyRoutingSessionView.TimeRemainingCaption,
                                                      timeRemaining.Value.ToString(EtaFormat));
                    }

                    // PercentComplete is written to both bars, on the 0 to 1 scale they were set
                    // up with.
                    ProgressBarViewModel.ProgressValue = _jobInfo.Result.PercentComplete;
                    _statusService.UpdateProgressForView(this, _jobInfo.Result.PercentComplete);
                }
            }
        }
        #endregion Private Methods

        #region Private Classes

        /// <summary>
        /// Enumeration of values representing the states in which the job can exist
        /// </summary>
        private enum DeleteDailyRoutingSessionJobState
        {
            Ready,
            Complete,
            Processing,
            Error,
            Canceled
        }

        /// <summary>
        /// One row of the error detail list, pairing a session with one failure reason;
        /// SessionDisplay is the session's ToString text.
        /// </summary>
        public class DeleteDailyRoutingSessionError
        {
            private readonly DailyRoutingSession _session;

            public DeleteDailyRoutingSessionError(DailyRoutingSession session, string error)
            {
                _session = session;
                Error = error;
            }

            public string Error { get; private set; }

            public DailyRoutingSession Session
            {
                get
                {
                    return _session;
                }
            }

            public string SessionDisplay
            {
                get
                {
                    return _session.ToString();
                }
            }
        }

        #endregion Private Classes

    }


    
}
