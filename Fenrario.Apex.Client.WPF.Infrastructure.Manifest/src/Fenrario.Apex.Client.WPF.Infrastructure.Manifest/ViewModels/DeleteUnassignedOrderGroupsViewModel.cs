/*
 * A WPF dialog view model that starts a server-side job to delete a chosen set of unassigned order
 * groups and then follows that job through event-aggregator updates. Populate loads the groups
 * into a dictionary keyed by entity key. The start command sends all those keys to the service and
 * keeps the returned job key. The update handler picks out job infos with that key and maps each
 * result detail back through the dictionary to build error rows and the list of deleted groups.
 * The private State setter turns each job phase into flags, status text and progress, and the
 * dialog refuses to close while a job is processing.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class DeleteUnassignedOrderGroupsViewModel : BaseDialogViewModel
    {
        #region Private members

        /// <summary>
        /// TimeSpan custom format with escaped colons. An ETA of 1 hour 5 minutes 9 seconds renders
        /// as "01:05:09"; hh is the hours component, so whole days are not shown.
        /// </summary>
        private static readonly string EtaFormat = @"hh\:mm\:ss";

        private readonly IDeleteUnassignedOrderGroupsService _deleteUnassignedOrderGroupsService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Latest job info received for the current job; cleared when a new job is started.
        /// </summary>
        private DeleteUnassignedOrderGroupsJobInfo _jobInfo;
        /// <summary>
        /// Key returned by the service for the running job, or null if starting failed. Incoming
        /// job infos are matched against it, so updates for other jobs are ignored.
        /// </summary>
        private long? _jobEntityKey;
        /// <summary>
        /// Starts as Ready because that is the enum's first member, without running the State
        /// setter's Ready branch.
        /// </summary>
        private DeletedUnassignedOrderGroupsJobState _state;
        private bool _isCanceling;
        private bool _isProcessing;
        private bool _isComplete;
        /// <summary>
        /// Set from a service fault or a job failure reason and read when State becomes Error;
        /// while it is null, the Error status falls back to a generic message.
        /// </summary>
        private string _errorMessage;
        private string _statusMessage;
        private int _numberOfErrors;
        private int _deletedUnassignedOrderGroups;
        private int _totalUnassignedOrderGroups;
        private bool _showErrorDetails;
        private bool _hasErrors;
        /// <summary>
        /// Keyed by EntityKey so job result details, which carry only keys, can be mapped back to
        /// the group objects.
        /// </summary>
        private Dictionary<long, UnassignedOrderGroup> _unassignedOrderGroups;
        private List<DeleteUnassignedOrderGroupsError> _deleteUnassignedOrderGroupErrors;

        #endregion

        #region Construction

        public DeleteUnassignedOrderGroupsViewModel(ICustomLogger customLogger, IProgressBarViewModel progressBarViewModel, IApplicationStatusService statusService, IDeleteUnassignedOrderGroupsService deleteUnassignedOrderGroupsService, IEventAggregator eventAggregator)
        {
            _deleteUnassignedOrderGroupsService = deleteUnassignedOrderGroupsService;
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            _logger = customLogger;

            // A range of 0 to 1 with IsPercent means progress values are fractions: Complete sets
            // 1, and job updates pass PercentComplete straight in, so 0.25 fills a quarter of the
            // bar.
            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

            TitleInfo.Title = Resources.DeleteUnassignedOrderGroupsView.DeleteUnassignedOrderGroupsTitle;

            // Released again in OnDispose; until then every job-info update published anywhere
            // reaches this instance.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteUnassignedOrderGroupsJobInfo>>().Subscribe(HandleDeleteUnassignedOrderGroupsJobInfoUpdated);

            StartDeleteUnassignedOrderGroupsJob = new DelegateCommandEx<object>(DeleteUnassignedOrderGroupsExecute, DeleteUnassignedOrderGroupsCanExecute, _logger);
            CancelJob = new DelegateCommandEx<object>(CancelJobExecute, CancelJobCanExecute, _logger);
            ToggleErrorDetails = new DelegateCommandEx(ToggleErrorDetailsExecute);
        }

        #endregion

        #region Command properties

        public ICommand StartDeleteUnassignedOrderGroupsJob { get; set; }
        public ICommand CancelJob { get; set; }
        public ICommand ToggleErrorDetails { get; set; }

        #endregion

        #region Property groups for data binding

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// These setters compare by reference, so assigning a new dictionary or list always raises
        /// PropertyChanged, even if its contents are equal.
        /// </summary>
        public Dictionary<long, UnassignedOrderGroup> UnassignedOrderGroups
        {
            get { return _unassignedOrderGroups; }
            set
            {
                if (_unassignedOrderGroups != value)
                {
                    _unassignedOrderGroups = value;
                    OnPropertyChanged();
                }
            }
        }

        public int TotalUnassignedOrderGroups
        {
            get { return _totalUnassignedOrderGroups; }
            set
            {
                if (_totalUnassignedOrderGroups != value)
                {
                    _totalUnassignedOrderGroups = value;
                    OnPropertyChanged();
                }
            }
        }

        public int DeletedUnassignedOrderGroups
        {
            get { return _deletedUnassignedOrderGroups; }
            set
            {
                if (_deletedUnassignedOrderGroups != value)
                {
                    _deletedUnassignedOrderGroups = value;
                    OnPropertyChanged();
                }
            }
        }

        public int NumberOfErrors
        {
            get { return _numberOfErrors; }
            set
            {
                if (_numberOfErrors != value)
                {
                    _numberOfErrors = value;
                    OnPropertyChanged();
                }
            }
        }

        public List<DeleteUnassignedOrderGroupsError> DeleteUnassignedOrderGroupErrors
        {
            get { return _deleteUnassignedOrderGroupErrors; }
            set
            {
                if (_deleteUnassignedOrderGroupErrors != value)
                {
                    _deleteUnassignedOrderGroupErrors = value;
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

        public bool IsProcessing
        {
            get { return _isProcessing; }
            set
            {
                if (_isProcessing != value)
                {
                    _isProcessing = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsComplete
        {
            get { return _isComplete; }
            set
            {
                if (_isComplete != value)
                {
                    _isComplete = value;
                    OnPropertyChanged();
                }
            }
        }

        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                if (_statusMessage != value)
                {
                    _statusMessage = value;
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

        public bool ShowErrorDetails
        {
            get { return _showErrorDetails; }
            set
            {
                if (_showErrorDetails != value)
                {
                    _showErrorDetails = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// True in every state except Processing; CanClose uses it to keep the dialog open while a
        /// job runs.
        /// </summary>
        public bool ShowClose
        {
            get { return State == DeletedUnassignedOrderGroupsJobState.Ready || State == DeletedUnassignedOrderGroupsJobState.Complete || State == DeletedUnassignedOrderGroupsJobState.Error || State == DeletedUnassignedOrderGroupsJobState.Canceled; }
        }

        /// <summary>
        /// Computed only from State and IsCanceling and has no setter, so OnStateChanged must raise
        /// its change notification.
        /// </summary>
        public bool ShowCancel
        {
            get { return State == DeletedUnassignedOrderGroupsJobState.Processing && !IsCanceling; }
        }

        #endregion

        #region Public and override methods

        /// <summary>
        /// ToDictionary throws on a null list or on two groups with the same EntityKey. The
        /// counters and error flags are reset for a fresh run, but State is left unchanged.
        /// </summary>
        public void Populate(List<UnassignedOrderGroup> unassignedOrderGroups)
        {
            UnassignedOrderGroups = unassignedOrderGroups.ToDictionary(r => r.EntityKey);

            TotalUnassignedOrderGroups = UnassignedOrderGroups.Count;
            DeletedUnassignedOrderGroups = 0;
            NumberOfErrors = 0;
            HasErrors = false;
            ShowErrorDetails = false;
            StatusMessage = Resources.DeleteUnassignedOrderGroupsView.StateReadyCaption;
        }

        /// <summary>
        /// Unsubscribes the handler registered in the constructor so the event aggregator stops
        /// delivering job updates to a disposed dialog.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteUnassignedOrderGroupsJobInfo>>().Unsubscribe(HandleDeleteUnassignedOrderGroupsJobInfoUpdated);
        }

        /// <summary>
        /// Both conditions must hold: the base check and ShowClose, which is false while a job is
        /// processing.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            return ShowClose && base.CanClose(dialogView);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Enabling depends only on the base class validation result, not on the current job state.
        /// </summary>
        private bool DeleteUnassignedOrderGroupsCanExecute(object view)
        {
            return Validate().IsValid;
        }

        private void DeleteUnassignedOrderGroupsExecute(object view)
        {
            // Drops any previous job so that stale updates for the old key no longer match.
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            DeleteUnassignedOrderGroupsJobParameters jobParameters = new DeleteUnassignedOrderGroupsJobParameters
            {
                UnassignedOrderGroupKeys = UnassignedOrderGroups.Keys.ToArray()
            };

            try
            {
                // The service returns the new job's key; progress then arrives only through
                // HandleDeleteUnassignedOrderGroupsJobInfoUpdated.
                _jobEntityKey = _deleteUnassignedOrderGroupsService.DeleteUnassignedOrderGroups(jobParameters);
            }
            catch (FaultException<TransferErrorCode> e)
            {
                // Only the no-job-service fault keeps its message; other TransferErrorCode faults
                // leave _errorMessage unchanged. Exceptions of any other type are not caught here.
                if (e.Detail.Status == ErrorCode.RemotingServerNoJobService)
                {
                    _errorMessage = e.Message;
                }
                _jobEntityKey = null;
            }

            // A null key after the call means the start failed, so the dialog goes straight to
            // Error.
            State = _jobEntityKey.HasValue ? DeletedUnassignedOrderGroupsJobState.Processing : DeletedUnassignedOrderGroupsJobState.Error;
        }

        private bool CancelJobCanExecute(object view)
        {
            return ShowCancel;
        }

        /// <summary>
        /// Only requests cancellation. State moves to Canceled when an update reports the job as
        /// Cancelled, and IsCanceling makes ShowCancel and the command's can-execute return false
        /// meanwhile.
        /// </summary>
        private void CancelJobExecute(object view)
        {
            _deleteUnassignedOrderGroupsService.CancelJob(_jobEntityKey);
            IsCanceling = true;
        }

        /// <summary>
        /// Does nothing unless the last update reported errors, so details cannot be shown for an
        /// error-free run.
        /// </summary>
        private void ToggleErrorDetailsExecute()
        {
            if (HasErrors)
            {
                ShowErrorDetails = !ShowErrorDetails;
            }
        }

        /// <summary>
        /// Raises change notifications for the two computed visibility properties, which have no
        /// setters of their own.
        /// </summary>
        private void OnStateChanged()
        {
            OnPropertyChanged("ShowClose");
            OnPropertyChanged("ShowCancel");
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Assigning the same value again reruns its branch and always ends with OnStateChanged.
        /// Each branch updates this dialog's flags and the application status service in step.
        /// </summary>
        private DeletedUnassignedOrderGroupsJobState State
        {
            get { return _state; }
            set
            {
                _state = value;

                if (_state == DeletedUnassignedOrderGroupsJobState.Ready)
                {
                    IsProcessing = false;
                    IsComplete = false;

                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 0;

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, string.Empty);
                }
                else if (_state == DeletedUnassignedOrderGroupsJobState.Processing)
                {
                    IsProcessing = true;
                    IsComplete = false;
                    StatusMessage = Resources.DeleteUnassignedOrderGroupsView.StateProcessingCaption;

                    // Starts application-level progress for this view on a 0 to 1 scale, matching
                    // the dialog's own progress bar.
                    _statusService.StartProgressForView(this, false, 0, 1, false, null);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if (_state == DeletedUnassignedOrderGroupsJobState.Complete)
                {
                    IsProcessing = false;
                    IsComplete = true;
                    StatusMessage = Resources.DeleteUnassignedOrderGroupsView.StateCompleteCaption;

                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 1;

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }
                else if (_state == DeletedUnassignedOrderGroupsJobState.Error)
                {
                    IsProcessing = false;
                    IsBusy = false;

                    // With a stored message the text is the Error caption, a colon and the
                    // message, using the "{0}: {1}" pattern. Without one, the generic
                    // unexpected-error text takes the message's place. The result is both logged
                    // and shown.
                    StatusMessage = _errorMessage != null ? string.Format("{0}: {1}", ProjectResources.Error, _errorMessage) : string.Format("{0}: {1}", ProjectResources.Error, ProjectResources.AnUnexpectedErrorHasOccurredError);
                    _logger.LogError(StatusMessage, false);

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);
                }

                else if (_state == DeletedUnassignedOrderGroupsJobState.Canceled)
                {
                    IsCanceling = false;
                    IsProcessing = false;
                    IsBusy = false;
                    StatusMessage = Resources.DeleteUnassignedOrderGroupsView.StateCanceledCaption;

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, Resources.DeleteUnassignedOrderGroupsView.StateCanceledCaption);
                }

                OnStateChanged();
            }
        }

        /// <summary>
        /// A list may hold infos for many jobs; only those whose EntityKey equals the current job
        /// key are processed. Results are looked up in UnassignedOrderGroups by key, which throws
        /// if a result names a group that Populate did not load.
        /// </summary>
        private void HandleDeleteUnassignedOrderGroupsJobInfoUpdated(List<DeleteUnassignedOrderGroupsJobInfo> jobs)
        {
            foreach (DeleteUnassignedOrderGroupsJobInfo j in jobs.Where(j => j.EntityKey == _jobEntityKey))
            {
                _jobInfo = j;

                // One row is added for each localized reason, so a failed group with two reasons
                // gives two rows. NumberOfErrors comes from the server's failed-group count, so
                // the row count and NumberOfErrors can differ.
                List<DeleteUnassignedOrderGroupsError> localizedErrorReasons = new List<DeleteUnassignedOrderGroupsError>();
                foreach (DeleteUnassignedOrderGroupDetail unassignedOrderGroup in _jobInfo.Result.Details.Where(d => !d.Success))
                {
                    foreach (string error in unassignedOrderGroup.LocalizedReasons)
                    {
                        localizedErrorReasons.Add(new DeleteUnassignedOrderGroupsError(UnassignedOrderGroups[unassignedOrderGroup.UnassignedOrderGroupEntityKey], error));
                    }
                }
                DeleteUnassignedOrderGroupErrors = localizedErrorReasons.ToList();
                NumberOfErrors = _jobInfo.Result.UnassignedOrderGroupsFailed;
                HasErrors = NumberOfErrors > 0;

                List<UnassignedOrderGroup> deletedUnassignedOrderGroups = _jobInfo.Result.Details.Where(d => d.Success).Select(success => UnassignedOrderGroups[success.UnassignedOrderGroupEntityKey]).ToList();

                // Successful deletions are processed minus failed; for example, 10 processed with
                // 3 failed shows 7.
                DeletedUnassignedOrderGroups = _jobInfo.Result.UnassignedOrderGroupsProcessed - _jobInfo.Result.UnassignedOrderGroupsFailed;

                // Terminal states return at once, so later infos in the same list are not
                // processed. Completed and Cancelled publish the groups deleted so far, so other
                // views can drop them; Error publishes nothing.
                if (_jobInfo.State == JobState.Completed)
                {
                    if (IsCanceling)
                    {
                        IsCanceling = false;
                    }

                    State = DeletedUnassignedOrderGroupsJobState.Complete;
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Publish(deletedUnassignedOrderGroups);
                    return;
                }
                else if (_jobInfo.State == JobState.Error)
                {
                    if (IsCanceling)
                    {
                        IsCanceling = false;
                    }
                    // The job's failure reason replaces any earlier message before State becomes
                    // Error, which reads it.
                    _errorMessage = _jobInfo.FailureReason.ToLocalizedString();

                    State = DeletedUnassignedOrderGroupsJobState.Error;
                    return;
                }
                else if (_jobInfo.State == JobState.Cancelled)
                {
                    // Canceled is set before IsCanceling is cleared; the Canceled branch of the
                    // State setter has already cleared it.
                    State = DeletedUnassignedOrderGroupsJobState.Canceled;
                    IsCanceling = false;
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Publish(deletedUnassignedOrderGroups);
                    return;
                }
                else if (_jobInfo.State == JobState.Created)
                {
                    State = DeletedUnassignedOrderGroupsJobState.Processing;

                    TimeSpan? eta = _jobInfo.Result.EstimatedTimeRemaining;
                    if (eta != null)
                    {
                        StatusMessage = string.Format(Resources.DeleteUnassignedOrderGroupsView.TimeRemainingCaption, eta.Value.ToString(EtaFormat));
                    }
                    ProgressBarViewModel.ProgressValue = _jobInfo.Result.PercentComplete;
                    _statusService.UpdateProgressForView(this, _jobInfo.Result.PercentComplete);
                }
            }
        }

        /// <summary>
        /// States of the dialog, mapped from the server's JobState in the update handler and from
        /// the result of starting a job.
        /// </summary>
        private enum DeletedUnassignedOrderGroupsJobState
        {
            Ready,
            Complete,
            Processing,
            Error,
            Canceled
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// One error row for display: the failed group, its text from ToString, and one localized
        /// reason.
        /// </summary>
        public class DeleteUnassignedOrderGroupsError
        {
            private readonly UnassignedOrderGroup _unassignedOrderGroup;

            public DeleteUnassignedOrderGroupsError(UnassignedOrderGroup unassignedOrderGroup, string error)
            {
                _unassignedOrderGroup = unassignedOrderGroup;
                Error = error;
            }

            public UnassignedOrderGroup UnassignedOrderGroup
            {
                get { return _unassignedOrderGroup; }
            }

            public string UnassignedOrderGroupDisplay
            {
                get { return _unassignedOrderGroup.ToString(); }
            }

            public string Error { get; private set; }
        }
        #endregion
    }
}
