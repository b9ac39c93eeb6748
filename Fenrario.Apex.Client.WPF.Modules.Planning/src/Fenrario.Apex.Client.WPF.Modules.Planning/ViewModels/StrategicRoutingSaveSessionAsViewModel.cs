/*
 * Lets the user copy a strategic routing session under a new description, start date, mode and
 * cycle weeks by starting a save session as job, then follows that job through update events until
 * it completes, fails or is cancelled. Populate must run before the save command, since the
 * command reads Session. SetState moves the dialog between its own states, sets the status message
 * and the application's progress for this view, and re-announces which of the save and cancel
 * buttons is shown. When the job completes without error, the new session is retrieved and
 * published through an entities created event. The dialog cannot be closed while the job is
 * processing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// Saves a strategic routing session as a new session through a save session as job, and follows the job.
    /// </summary>
    public class StrategicRoutingSaveSessionAsViewModel : BaseDialogViewModel
    {
        #region Private Fields

        private readonly ISaveSessionAsService _saveSessionAsService;
        private readonly IPlanningSessionDataService _sessionDataService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Key of the job returned by the save service. It stays null before any save, and a null
        /// return puts the dialog in the Error state. Job updates are matched against it, and
        /// CancelJob passes it on.
        /// </summary>
        private long? _jobEntityKey;
        /// <summary>
        /// Starts as Ready, the enum's first value, so save shows and cancel does not until a job
        /// starts.
        /// </summary>
        private SaveSessionAsState _state;
        private string _statusMessage;
        private string _description;
        private DateTime _startDate;
        private SessionMode _sessionMode;
        private int _cycleWeeks;

        #endregion

        #region Constructor

        public StrategicRoutingSaveSessionAsViewModel(ICustomLogger customLogger, IProgressBarViewModel progressBarViewModel, IApplicationStatusService statusService,
            ISaveSessionAsService saveSessionAsService, IPlanningSessionDataService sessionDataService, IEventAggregator eventAggregator)
        {
            _saveSessionAsService = saveSessionAsService;
            _sessionDataService = sessionDataService;
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            _logger = customLogger;

            // The range is 0 to 1, so job progress values must be fractions of that range.
            // Complete sets the value to the maximum of 1.
            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

            TitleInfo.Title = StrategicRoutingSaveSessionAsView.SaveSessionCaption;

            // The subscription lasts until OnDispose removes the same handler, so updates keep
            // arriving until the dialog is disposed.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SaveSessionAsJobInfo>>().Subscribe(HandleSaveSessionAsJobInfoUpdated);

            // Can-execute combines validation with ShowSave, so saving is unavailable while a job
            // processes and after it has completed.
            CreateSaveSessionAsJob = new DelegateCommandEx<object>(SaveSessionAsExecute, o => IsValid && ShowSave, _logger);
            // Only asks the service to cancel. The state becomes Canceled when a cancelled job
            // update arrives, not here.
            CancelJob = new DelegateCommandEx<object>(o => { _saveSessionAsService.CancelJob(_jobEntityKey); }, o => ShowCancel, _logger);
        }

        #endregion

        #region Public Properties

        public ICommand CreateSaveSessionAsJob { get; set; }

        public ICommand CancelJob { get; set; }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        public StrategicRoutingSession Session { get; private set; }

        public string Description
        {
            get { return _description; }
            set { _description = value; OnPropertyChanged("Description"); }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; OnPropertyChanged("StartDate"); }
        }

        public SessionMode SessionMode
        {
            get { return _sessionMode; }
            set { _sessionMode = value; OnPropertyChanged("SessionMode"); }
        }

        public int CycleWeeks
        {
            get { return _cycleWeeks; }
            set { _cycleWeeks = value; OnPropertyChanged("CycleWeeks"); }
        }

        public string StatusMessage
        {
            get { return _statusMessage; }
            set { _statusMessage = value; OnPropertyChanged("StatusMessage"); }
        }

        /// <summary>
        /// Save may be retried after an error or a cancel, but not while processing or after
        /// Complete.
        /// </summary>
        public bool ShowSave => _state == SaveSessionAsState.Ready || _state == SaveSessionAsState.Error || _state == SaveSessionAsState.Canceled;

        public bool ShowCancel => _state == SaveSessionAsState.Processing;

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the session's values into the editable fields and builds a default description by
        /// formatting the session into the copy caption.
        /// </summary>
        public void Populate(StrategicRoutingSession session)
        {
            Session = session;
            StartDate = session.StartDateValue;
            SessionMode = session.Mode;
            CycleWeeks = session.NumberOfTimeUnits;
            Description = string.Format(StrategicRoutingSaveSessionAsView.CopyOfSessionCaption, session);
            StatusMessage = StrategicRoutingSaveSessionAsView.ReadyStateCaption;
        }

        /// <summary>
        /// Checks the description first, then cycle weeks, and runs the base validation only when
        /// both pass. Only the first failing rule's message is reported.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = StrategicRoutingSession.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicRoutingSession.CycleWeeksValidator.Validate(CycleWeeks, CultureInfo.CurrentUICulture);
            return result.IsValid ? base.Validate() : result;
        }

        protected override bool CanClose(object dialogView)
        {
            // Blocks closing while the job runs; in every other state the base decides.
            return _state != SaveSessionAsState.Processing && base.CanClose(dialogView);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SaveSessionAsJobInfo>>().Unsubscribe(HandleSaveSessionAsJobInfoUpdated);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sends the edited values together with the original session's key, business week,
        /// override flag and depot. The start date is converted with ToServerFormat before it is
        /// sent.
        /// </summary>
        private void SaveSessionAsExecute(object view)
        {
            _jobEntityKey = _saveSessionAsService.SaveSessionAs(new SaveSessionAsJobParameters
            {
                RoutingSessionEntityKey = Session.EntityKey,
                RoutingSessionStartDate = StartDate.ToServerFormat(),
                RoutingSessionDescription = Description,
                RoutingSessionMode = SessionMode,
                RoutingSessionNumberOfTimeUnits = CycleWeeks,
                RoutingSessionBusinessWeek = Session.BusinessWeekValue,
                RoutingSessionHasBusinessWeekOverride = Session.HasBusinessWeekOverride,
                RoutingSessionDepot = Session.Depot
            });

            // A null key means no job was started, so the state goes straight to Error with the
            // default save error text.
            SetState(_jobEntityKey != null ? SaveSessionAsState.Processing : SaveSessionAsState.Error, null);
        }

        /// <summary>
        /// Records the state and sets the message for it. Processing starts the view's progress and
        /// every other state ends it. The status text is then pushed to the application, and
        /// ShowSave and ShowCancel are re-announced so the bound buttons follow.
        /// </summary>
        private void SetState(SaveSessionAsState state, string errorMessage)
        {
            _state = state;
            switch (state)
            {
                case SaveSessionAsState.Processing:
                    StatusMessage = StrategicRoutingSaveSessionAsView.ProcessingStateCaption;
                    _statusService.StartProgressForView(this, false, 0, 1);
                    break;
                case SaveSessionAsState.Complete:
                    StatusMessage = StrategicRoutingSaveSessionAsView.CompleteStateCaption;
                    ProgressBarViewModel.ProgressValue = 1;
                    break;
                case SaveSessionAsState.Error:
                    // A given error text wins; without one the shared save error text is used.
                    // Either text is logged.
                    StatusMessage = errorMessage ?? Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources.ProjectResources.SaveSessionAsError;
                    _logger.LogError(StatusMessage);
                    break;
                case SaveSessionAsState.Canceled:
                    StatusMessage = StrategicRoutingSaveSessionAsView.CanceledStateCaption;
                    break;
            }

            if (state != SaveSessionAsState.Processing)
            {
                _statusService.EndProgressForView(this);
            }

            _statusService.ChangeStatusForView(this, StatusMessage);
            OnPropertyChanged("ShowSave");
            OnPropertyChanged("ShowCancel");
        }

        /// <summary>
        /// An update can list several jobs; only the one whose key equals the stored job key is
        /// handled.
        /// </summary>
        private void HandleSaveSessionAsJobInfoUpdated(List<SaveSessionAsJobInfo> jobs)
        {
            foreach (var jobInfo in jobs)
            {
                if (jobInfo.EntityKey != _jobEntityKey)
                {
                    continue;
                }

                if (jobInfo.State == JobState.Completed)
                {
                    // A completed job can still carry an error in its result, which is shown as
                    // the Error state with that error's localized text.
                    if (jobInfo.Result.Error != SaveSessionAsError.None)
                    {
                        SetState(SaveSessionAsState.Error, jobInfo.Result.Error.ToLocalizedString());
                    }
                    else
                    {
                        SetState(SaveSessionAsState.Complete, null);
                        // The new session is fetched and published to subscribers of the created
                        // event only when the job returned its key. Without a key the dialog still
                        // shows Complete.
                        if (jobInfo.Result.SessionEntityKey != null)
                        {
                            var createdSession = _sessionDataService.RetrieveEntityByKey(jobInfo.Result.SessionEntityKey.Value);
                            _eventAggregator.GetEvent<EntitiesCreatedEvent<StrategicRoutingSession>>().Publish(new List<StrategicRoutingSession> { createdSession });
                        }
                    }
                }
                else if (jobInfo.State == JobState.Error)
                {
                    SetState(SaveSessionAsState.Error, jobInfo.FailureReason.ToLocalizedString());
                }
                else if (jobInfo.State == JobState.Cancelled)
                {
                    SetState(SaveSessionAsState.Canceled, null);
                }
                else
                {
                    // Any other job state is treated as progress. The percentage goes both to the
                    // dialog's bar and to the application's progress for this view.
                    ProgressBarViewModel.ProgressValue = jobInfo.PercentComplete;
                    _statusService.UpdateProgressForView(this, jobInfo.PercentComplete);
                }
            }
        }

        #endregion

        #region Private Types

        /// <summary>
        /// The dialog's own states, kept apart from the JobState values carried by job updates.
        /// </summary>
        private enum SaveSessionAsState
        {
            Ready,
            Processing,
            Complete,
            Error,
            Canceled
        }

        #endregion
    }
}
