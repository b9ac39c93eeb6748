/*
 * Runs a dialog that asks the server to prepare a routing session for its next business day, then
 * follows the resulting server job until it ends. Populate fills the description and date messages
 * from the chosen session, and the prepare command sends the session key and edited description to
 * the service, keeping the returned job key. Job updates arrive as EntitiesUpdatedEvent
 * notifications for PrepareForNextDayJobInfo. The handler picks out the update whose key matches
 * and moves the private State, whose setter updates flags, status bar, cursor and button
 * visibility together. After completion the user can switch to the new session, and closing
 * republishes a reloaded copy of the original session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Input;

using DevExpress.Xpf.Editors;

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    public class PrepareForNextDayViewModel : BaseDialogViewModel
    {
        /// <summary>
        /// Ready is the first member and so the default of _state, which means a new dialog starts
        /// as Ready and shows Save and Close before any job runs.
        /// </summary>
        private enum PrepareForNextDayState
        {
            Ready,
            Complete,
            Processing,
            Error,
            Canceled
        }

        private readonly IUnityContainer _container;
        private readonly IRoutingSessionContextService _sessionContextService;
        private readonly IPrepareForNextDayService _prepareForNextDayService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Latest update received for the tracked job; it is cleared before each new run.
        /// </summary>
        private PrepareForNextDayJobInfo _jobInfo;
        /// <summary>
        /// Key returned by the service for the running job. It stays null when the request failed,
        /// and the update handler compares incoming job keys against it.
        /// </summary>
        private long? _jobEntityKey;
        /// <summary>
        /// Loaded only when a completed job's result carries a session key; ShowSwitchToSession and
        /// SwitchToSessionExecute depend on it.
        /// </summary>
        private DailyRoutingSession _createdSession;
        private PrepareForNextDayState _state;

        private bool _isCanceling;
        private bool _isProcessing;
        private bool _isComplete;
        /// <summary>
        /// Set by a concurrency fault or by a failed job. The Error branch of State falls back to
        /// the generic error text only while this is null.
        /// </summary>
        private string _errorMessage;
        private string _statusMessage;
        private string _description;
        private string _prepareForNextDayInfoMessage;
        private string _prepareForNextDayInfoMessageDateSegment;

        private DailyRoutingSession _session;

        /// <summary>
        /// The progress bar spans 0.0 to 1.0 as a percentage, so job progress is applied as a
        /// fraction: 0.4 shows as 40%, and Complete sets 1.0 for a full bar.
        /// </summary>
        public PrepareForNextDayViewModel(IUnityContainer container, ICustomLogger customLogger, IProgressBarViewModel progressBarViewModel, IRoutingSessionContextService sessionContextService, IApplicationStatusService statusService, IPrepareForNextDayService prepareForNextDayService, IEventAggregator eventAggregator)
        {
            _container = container;
            _sessionContextService = sessionContextService;
            _prepareForNextDayService = prepareForNextDayService;
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            _logger = customLogger;

            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.ProgressMinimum = 0.0;
            ProgressBarViewModel.ProgressMaximum = 1.0;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

            TitleInfo.Title = ProjectResources.PrepareForNextDayTitle;

            // Subscribed for the dialog's whole lifetime and released in OnDispose. Updates for
            // other jobs reach the handler too and are skipped by the key match.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<PrepareForNextDayJobInfo>>().Subscribe(HandlePrepareForNextDayJobInfoUpdated);

            PrepareForNextDayJob = new DelegateCommandEx<object>(PrepareForNextDayExecute, PrepareForNextDayCanExecute, _logger);

            SwitchToSession = new DelegateCommandEx<object>(SwitchToSessionExecute, SwitchToSessionCanExecute, _logger, true);
        }

        #region Commands
        public ICommand PrepareForNextDayJob { get; set; }
        public ICommand SwitchToSession { get; set; }
        #endregion Commands

        #region Properties

        public DailyRoutingSession Session
        {
            get { return _session; }
            set
            {
                if (_session != value)
                {
                    _session = value;
                    OnPropertyChanged("Session");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;

                    OnPropertyChanged("Description");
                }
            }
        }

        public string PrepareForNextDayInfoMessage
        {
            get { return _prepareForNextDayInfoMessage; }
            set
            {
                if (_prepareForNextDayInfoMessage != value)
                {
                    _prepareForNextDayInfoMessage = value;

                    OnPropertyChanged("PrepareForNextDayInfoMessage");
                }
            }
        }

        public string PrepareForNextDayInfoMessageDateSegment
        {
            get { return _prepareForNextDayInfoMessageDateSegment; }
            set
            {
                if (_prepareForNextDayInfoMessageDateSegment != value)
                {
                    _prepareForNextDayInfoMessageDateSegment = value;

                    OnPropertyChanged("PrepareForNextDayInfoMessageDateSegment");
                }
            }
        }
        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        public bool IsCanceling
        {
            get { return _isCanceling; }
            set
            {
                if (_isCanceling != value)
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
                if (_isProcessing != value)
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
                if (_isComplete != value)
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
                if (_statusMessage != value)
                {
                    _statusMessage = value;

                    OnPropertyChanged("StatusMessage");
                }
            }
        }

        /// <summary>
        /// Save (start the job) is offered again after Error or Canceled so the user can retry. It
        /// is hidden while Processing and after Complete.
        /// </summary>
        public bool ShowSave
        {
            get { return (State == PrepareForNextDayState.Ready || State == PrepareForNextDayState.Error || State == PrepareForNextDayState.Canceled); }
        }

        /// <summary>
        /// Close is false only in Processing, and CanClose relies on this to keep the dialog open
        /// while a job runs.
        /// </summary>
        public bool ShowClose
        {
            get { return (State == PrepareForNextDayState.Ready || State == PrepareForNextDayState.Complete || State == PrepareForNextDayState.Error || State == PrepareForNextDayState.Canceled); }
        }

        /// <summary>
        /// Hidden once IsCanceling is set, so a cancel request cannot be issued twice while the
        /// server is still answering.
        /// </summary>
        public bool ShowCancel
        {
            get { return State == PrepareForNextDayState.Processing && !IsCanceling; }
        }

        public bool ShowSwitchToSession
        {
            get { return State == PrepareForNextDayState.Complete && _createdSession != null; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Must run before the prepare command: GetPrepareForNextDayParameters and the date
        /// calculation here both read Session. The next date comes from the session's business week
        /// flags via FindNextDate, seeded with the session's start date.
        /// </summary>
        public void Populate(DailyRoutingSession session)
        {
            Session = session;

            Date newDate = Session.BusinessWeekValue.ToBaseDayOfWeekFlags().FindNextDate(new Date(Convert.ToDateTime(Session.StartDate)));
            Description = Session.Description;

            PrepareForNextDayInfoMessage = string.Format(PrepareForNextDayView.PrepareForNextDayMessage, newDate);
            PrepareForNextDayInfoMessageDateSegment = string.Format(PrepareForNextDayView.PrepareForNextDayInfoMessageDateFormat, newDate.DayOfWeekString, newDate);
            StatusMessage = SaveSessionAsView.ReadyStateCaption;
        }

        /// <summary>
        /// Unsubscribing stops the aggregator from calling HandlePrepareForNextDayJobInfoUpdated on
        /// a disposed dialog.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<PrepareForNextDayJobInfo>>().Unsubscribe(HandlePrepareForNextDayJobInfoUpdated);
        }

        /// <summary>
        /// Combines the state rule with the base check, so closing is refused during Processing
        /// whatever the base allows.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            return ShowClose && base.CanClose(dialogView);
        }

        /// <summary>
        /// The base close runs first. Only after a completed job is the original session reloaded
        /// by key and published as updated, so subscribers get the server's copy. Closing after
        /// Error or Cancel publishes nothing.
        /// </summary>
        protected override void FireRequestClose(object dialogView)
        {
            base.FireRequestClose(dialogView);
            if (_isComplete)
            {
                var retSession = _container.Resolve<IRoutingSessionDataService>().RetrieveEntityByKey(Session.EntityKey);
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyRoutingSession>>().Publish(new List<DailyRoutingSession>() { retSession });
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Re-evaluated on command requery, which OnStateChanged triggers after every state change.
        /// </summary>
        private bool PrepareForNextDayCanExecute(object view)
        {
            return Validate().IsValid;
        }

        /// <summary>
        /// Dropping the old job info and key first means updates from an earlier run no longer
        /// match. The wait cursor set here stays on through Processing and is reset by the Error,
        /// Complete or Canceled branch of State.
        /// </summary>
        private void PrepareForNextDayExecute(object view)
        {
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            PrepareForNextDayJobParameters parameters = GetPrepareForNextDayParameters();

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                _jobEntityKey = _prepareForNextDayService.PrepareForNextDay(parameters);
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                // Only a concurrency violation keeps the server's message. Any other fault or
                // exception leaves _errorMessage as it was, so the Error state shows the generic
                // text unless an earlier message is still stored.
                if (ex.Detail.Status == ErrorCode.ConcurrencyViolation)
                {
                    _errorMessage = ex.Message;
                }
                _jobEntityKey = null;
            }
            catch (Exception)
            {
                _jobEntityKey = null;
            }

            // A returned key moves to Processing and waits for job updates. For example, a thrown
            // exception leaves the key null, so the state becomes Error and the cursor is reset.
            State = _jobEntityKey.HasValue ? PrepareForNextDayState.Processing : PrepareForNextDayState.Error;
        }

        private PrepareForNextDayJobParameters GetPrepareForNextDayParameters()
        {
            return new PrepareForNextDayJobParameters()
            {
                RoutingSessionEntityKey = Session.EntityKey,
                RoutingSessionDescription = Description
            };
        }

        private bool SwitchToSessionCanExecute(object view)
        {
            return ShowSwitchToSession;
        }

        /// <summary>
        /// Calls the base close directly, skipping this class's FireRequestClose override, so this
        /// path publishes no update for the original session. The session change and view opening
        /// are marshalled to the UI thread.
        /// </summary>
        private void SwitchToSessionExecute(object view)
        {
            base.FireRequestClose(view);

            ThreadHelper.RunOnUI(() =>
            {
                _sessionContextService.ChangeSession(_createdSession);

                var command = _container.Resolve<IOpenViewCommand>();
                command.TargetRegionName = "WorkspaceRegion";
                command.ViewType = typeof(RoutePlanManifestView);

                command.Execute(null);
            });
        }

        /// <summary>
        /// The Show* properties are computed from State, so they have no setters of their own; they
        /// are announced here after every state change.
        /// </summary>
        private void OnStateChanged()
        {
            OnPropertyChanged("ShowSave");
            OnPropertyChanged("ShowClose");
            OnPropertyChanged("ShowCancel");
            OnPropertyChanged("ShowSwitchToSession");

            //To raise the state of the associated commands
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// There is no equality check, so every assignment reruns its branch and raises
        /// notifications. Repeated Running updates therefore rerun the Processing branch each time.
        /// </summary>
        private PrepareForNextDayState State
        {
            get { return _state; }
            set
            {
                _state = value;

                if (_state == PrepareForNextDayState.Ready)
                {
                    IsProcessing = false;
                    IsComplete = false;

                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 0;

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, string.Empty);

                    Mouse.OverrideCursor = null;
                }
                else if (_state == PrepareForNextDayState.Processing)
                {
                    IsProcessing = true;
                    IsComplete = false;

                    StatusMessage = SaveSessionAsView.ProcessingStateCaption;

                    // Starts the status-bar progress for this view on the same 0 to 1 range as the
                    // dialog's own bar.
                    _statusService.StartProgressForView(this, false, 0, 1);
                    _statusService.ChangeStatusForView(this, StatusMessage);

                    // The cursor is usually already Wait from PrepareForNextDayExecute; it is only
                    // set when a job update reaches Processing first.
                    if (Mouse.OverrideCursor != Cursors.Wait)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                    }
                }
                else if (_state == PrepareForNextDayState.Complete)
                {
                    IsProcessing = false;
                    IsComplete = true;

                    StatusMessage = SaveSessionAsView.CompleteStateCaption;

                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 1.0;

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);

                    Mouse.OverrideCursor = null;
                }
                else if (_state == PrepareForNextDayState.Error)
                {
                    IsProcessing = false;
                    // Error clears IsBusy but leaves IsComplete as it was, so a failed retry after
                    // a completed run keeps IsComplete true.
                    IsBusy = false;

                    if (_errorMessage != null)
                    {
                        StatusMessage = string.Format("{0}: {1}", ProjectResources.Error, _errorMessage);
                    }
                    else
                    {
                        StatusMessage = string.Format("{0}: {1}", ProjectResources.Error, ProjectResources.AnUnexpectedErrorHasOccurredError);
                    }
                    // The message shown to the user is also what gets logged.
                    _logger.LogError(StatusMessage);

                    _statusService.EndProgressForView(this);
                    _statusService.ChangeStatusForView(this, StatusMessage);

                    Mouse.OverrideCursor = null;
                }
                else if (_state == PrepareForNextDayState.Canceled)
                {
                    IsCanceling = false;
                    IsProcessing = false;
                    IsBusy = false;

                    _statusService.EndProgressForView(this);
                    // The Canceled branch updates the status bar caption but leaves StatusMessage
                    // unchanged, so the dialog text keeps its last value.
                    _statusService.ChangeStatusForView(this, SaveSessionAsView.CanceledStateCaption);

                    Mouse.OverrideCursor = null;
                }
                OnStateChanged();
            }
        }

        /// <summary>
        /// Each update is matched on _jobEntityKey, and terminal states return at once after the
        /// first match. A result error takes precedence over a completed state: the run becomes
        /// Error and no new session is loaded.
        /// </summary>
        private void HandlePrepareForNextDayJobInfoUpdated(List<PrepareForNextDayJobInfo> jobs)
        {
            foreach (var job in jobs)
            {
                if (job.EntityKey == _jobEntityKey)
                {
                    _jobInfo = job;

                    if (_jobInfo.State == JobState.Completed)
                    {
                        if (IsCanceling)
                        {
                            IsCanceling = false;
                        }

                        if (_jobInfo.Result != null && _jobInfo.Result.Error != PrepareForNextDayError.None)
                        {
                            _errorMessage = _jobInfo.Result.Error.ToLocalizedString();

                            State = PrepareForNextDayState.Error;
                            return;
                        }

                        // The created session is loaded before State becomes Complete, so
                        // OnStateChanged already sees it when it raises ShowSwitchToSession and
                        // requeries the commands.
                        if (_jobInfo.Result != null && _jobInfo.Result.SessionEntityKey.HasValue)
                        {
                            _createdSession = _container.Resolve<IRoutingSessionDataService>().RetrieveEntityByKey(_jobInfo.Result.SessionEntityKey.Value);
                        }

                        State = PrepareForNextDayState.Complete;

                        // Announces the new daily session to other views, such as session lists
                        // that refresh on EntitiesCreatedEvent.
                        _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyRoutingSession>>().Publish(new List<DailyRoutingSession>() { _createdSession });
                        return;
                    }
                    else if (_jobInfo.State == JobState.Error)
                    {
                        if (IsCanceling)
                        {
                            IsCanceling = false;
                        }

                        _errorMessage = _jobInfo.FailureReason.ToLocalizedString();

                        State = PrepareForNextDayState.Error;
                        return;
                    }
                    else if (_jobInfo.State == JobState.Cancelled)
                    {
                        // The Canceled branch of State already clears IsCanceling, so the
                        // following assignment finds it false.
                        State = PrepareForNextDayState.Canceled;
                        IsCanceling = false;
                        return;
                    }
                    else if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                    {
                        // Created and Running both map to Processing. Progress is applied after
                        // the setter, so a PercentComplete of 0.25 shows as 25% in the dialog and
                        // is also sent to the status service.
                        State = PrepareForNextDayState.Processing;

                        ProgressBarViewModel.ProgressValue = _jobInfo.PercentComplete;

                        _statusService.UpdateProgressForView(this, _jobInfo.PercentComplete);
                    }
                }
            }
        }
        #endregion
    }
}
