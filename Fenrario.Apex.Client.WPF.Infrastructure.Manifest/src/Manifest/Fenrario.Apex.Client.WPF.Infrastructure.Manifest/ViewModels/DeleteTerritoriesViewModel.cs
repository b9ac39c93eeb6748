/*
 * Drives a dialog that submits one server-side job deleting a set of territories and then follows
 * that job through broadcast update events. StartJob disables the license info service, sends the
 * territory keys, announces the job as active and sets the first JobState.
 * HandleDeleteTerritoriesJobInfoUpdated picks this dialog's job out of each broadcast and updates
 * the counters, the progress fraction, the deleted-territory notification and the error rows, then
 * sets JobState. The JobState setter drives the status text, the closability flag and the
 * Cancel/Close visibility. Disposal refreshes the territory tree unless a refresh is already
 * running, then drops the event subscription.
 */
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class DeleteTerritoriesViewModel : BaseDialogViewModel
    {
        #region Private Fields

        private readonly ICustomLogger _customLogger;
        private readonly IDeleteTerritoriesService _deleteTerritoriesService;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Resolved from the container rather than injected; StartJob disables it, and the handler
        /// re-enables and refreshes it once the job reaches a terminal state.
        /// </summary>
        private CustomerLicenseInfoService _licenseInfoService;
        /// <summary>
        /// Null when the service returned null or threw the caught fault; it filters incoming
        /// updates and identifies the job to cancel.
        /// </summary>
        private long? _jobEntityKey;
        private JobState _jobState;
        /// <summary>
        /// Set to true only by the Completed, Error and Cancelled branches of the JobState setter,
        /// and never reset, so CanClose refuses to close the dialog before the job ends.
        /// </summary>
        private bool _canClose;
        /// <summary>
        /// True between a cancel request and the Cancelled state arriving, which hides Cancel so
        /// the request cannot be sent twice.
        /// </summary>
        private bool _isCancelling;
        /// <summary>
        /// The territories handed to StartJob, kept to map keys from job results back to Territory
        /// objects for the deleted notification and the error rows.
        /// </summary>
        private IEnumerable<Territory> _territories;
        private int _territoriesDeleted;
        private int _territoriesFailed;
        private int _territoriesTotal;
        private ITerritoryDataStore _territoryDataStore;
        private string _statusMessage;
        private ObservableCollectionEx<DeleteTerritoryErrorDetails> _errorDetails;

        #endregion Private Fields

        #region Public Constructors

        public DeleteTerritoriesViewModel(
            ICustomLogger customLogger,
            IDeleteTerritoriesService deleteTerritoriesService,
            IEventAggregator eventAggregator,
            IProgressBarViewModel progressBarViewModel,
            ITerritoryDataStore territoryDataStore)
        {
            _customLogger = customLogger;
            _deleteTerritoriesService = deleteTerritoriesService;
            _eventAggregator = eventAggregator;
            _territoryDataStore = territoryDataStore;
            _licenseInfoService = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CustomerLicenseInfoService>();
            // Subscribed before any job exists, so updates for other jobs can arrive; the handler
            // ignores them, and OnDispose unsubscribes.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteTerritoriesJobInfo>>().Subscribe(HandleDeleteTerritoriesJobInfoUpdated);

            TitleInfo.Title = Resources.ProjectResources.DeleteTerritoriesMessageTitle;

            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.IsProgressBarIndeterminate = false;
            // Progress is a 0..1 fraction shown as a percent, so a value of 0.25 displays as 25%.
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressValue = 0;

            // Enablement follows ShowCancel, so the command is only executable while the job runs
            // and no cancel is pending.
            CancelCommand = new DelegateCommandEx<object>(CancelExecute, CancelCanExecute, _customLogger);
        }

        #endregion Public Constructors

        #region Public Properties

        public JobState JobState
        {
            get
            {
                return _jobState;
            }
            // Unlike the other setters, this one raises notifications even when the value is
            // unchanged, because repeated updates with the same state still refresh ShowCancel and
            // ShowClose.
            set
            {
                _jobState = value;

                if (_jobState == JobState.Created)
                {
                    ProgressBarViewModel.ProgressValue = 0;
                    StatusMessage = Views.Resources.DeleteTerritoriesView.JobStateCreated;
                }
                else if (_jobState == JobState.Running)
                {
                    // Running leaves the progress value as the latest update set it.
                    StatusMessage = Views.Resources.DeleteTerritoriesView.JobStateRunning;
                }
                else if (_jobState == JobState.Completed)
                {
                    // Completed forces the bar to full even if the last computed fraction was
                    // lower.
                    _canClose = true;
                    ProgressBarViewModel.ProgressValue = 1;
                    StatusMessage = Views.Resources.DeleteTerritoriesView.JobStateCompleted;
                }
                else if (_jobState == JobState.Error)
                {
                    // Error keeps the last computed progress, so the bar shows how far the job
                    // got.
                    _canClose = true;
                    StatusMessage = Views.Resources.DeleteTerritoriesView.JobStateError;
                }
                else if (_jobState == JobState.Cancelled)
                {
                    _canClose = true;
                    _isCancelling = false;
                    StatusMessage = Views.Resources.DeleteTerritoriesView.JobStateCancelled;
                }

                OnPropertyChanged(nameof(JobState));
                OnPropertyChanged(nameof(ShowCancel));
                OnPropertyChanged(nameof(ShowClose));
            }
        }

        public int TerritoriesDeleted
        {
            get
            {
                return _territoriesDeleted;
            }
            set
            {
                if (_territoriesDeleted != value)
                {
                    _territoriesDeleted = value;
                    OnPropertyChanged(nameof(TerritoriesDeleted));
                }
            }
        }

        public int TerritoriesFailed
        {
            get
            {
                return _territoriesFailed;
            }
            set
            {
                if (_territoriesFailed != value)
                {
                    _territoriesFailed = value;
                    OnPropertyChanged(nameof(TerritoriesFailed));
                }
            }
        }

        public int TerritoriesTotal
        {
            get
            {
                return _territoriesTotal;
            }
            set
            {
                if (_territoriesTotal != value)
                {
                    _territoriesTotal = value;
                    OnPropertyChanged(nameof(TerritoriesTotal));
                }
            }
        }

        public ObservableCollectionEx<DeleteTerritoryErrorDetails> ErrorDetails
        {
            get
            {
                return _errorDetails;
            }
            set
            {
                if (_errorDetails != value)
                {
                    _errorDetails = value;
                    OnPropertyChanged(nameof(ErrorDetails));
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
                if (_statusMessage != value)
                {
                    _statusMessage = value;
                    OnPropertyChanged(nameof(StatusMessage));
                }
            }
        }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// In Created state this is false, so Close is shown, but CanClose still refuses until a
        /// terminal state sets _canClose.
        /// </summary>
        public bool ShowCancel
        {
            get
            {
                return JobState == JobState.Running && !_isCancelling;
            }
        }

        public bool ShowClose
        {
            get
            {
                return !ShowCancel;
            }
        }

        #endregion Public Properties

        #region Commands

        public ICommand CancelCommand { get; set; }

        public ICommand CloseCommand { get; set; }

        #endregion Commands

        #region Public Methods

        /// <summary>
        /// Enumerates territories here and again in the handler, so the sequence must give the same
        /// items on each pass.
        /// </summary>
        public void StartJob(IEnumerable<Territory> territories)
        {
            _licenseInfoService.Disable();
            _territories = territories;
            var parameters = new DeleteTerritoriesJobParameters
            {
                TerritoryKeys = _territories.Select(x => x.EntityKey).ToArray()
            };

            try
            {
                _jobEntityKey = _deleteTerritoriesService.DeleteTerritories(parameters);

                if (_jobEntityKey != null)
                {
                    // The active-job event is published only when the service returned a key.
                    _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(_jobEntityKey.Value);
                }
            }
            catch (FaultException<TransferErrorCode>)
            {
                _jobEntityKey = null;
            }

            // The lifted comparison treats null as not greater than zero, so a null, zero or
            // negative key yields Error; a key of 42 yields Created.
            JobState = _jobEntityKey > 0 ? JobState.Created : JobState.Error;
        }

        #endregion Public Methods

        #region Protected Methods

        protected override bool CanClose(object view)
        {
            // Both this dialog's job-finished flag and the base class's own check must allow
            // closing.
            return _canClose && base.CanClose(view);
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            // Skipping the refresh while one is in progress avoids starting a second concurrent
            // refresh.
            if (!_territoryDataStore.IsRefreshing)
            {
                _territoryDataStore.RefreshTree();
            }

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteTerritoriesJobInfo>>().Unsubscribe(HandleDeleteTerritoriesJobInfoUpdated);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Each broadcast may carry info for several jobs; only the entry whose key matches this
        /// dialog's job is used, and nothing happens before a job key exists.
        /// </summary>
        private void HandleDeleteTerritoriesJobInfoUpdated(List<DeleteTerritoriesJobInfo> jobInfos)
        {
            DeleteTerritoriesJobInfo jobInfo = null;

            if (_jobEntityKey.HasValue)
            {
                jobInfo = jobInfos.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
            }

            if (jobInfo == null)
            {
                return;
            }

            if (jobInfo.State == JobState.Completed || jobInfo.State == JobState.Error || jobInfo.State == JobState.Cancelled)
            {
                // Published on every update reporting a terminal state, not just the first.
                _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(jobInfo.EntityKey);
            }

            // Processed counts include failures, so 10 processed with 3 failed shows 7 deleted.
            TerritoriesDeleted = jobInfo.Result.TerritoriesProcessed - jobInfo.Result.TerritoriesFailed;
            TerritoriesFailed = jobInfo.Result.TerritoriesFailed;
            TerritoriesTotal = jobInfo.Result.TerritoriesTotal;

            // The zero-total guard avoids division by zero, and 1f forces float division: 10
            // processed of 40 gives 0.25, where integer division would give 0.
            ProgressBarViewModel.ProgressValue = TerritoriesTotal == 0
                                          ? 0
                                          : 1f * jobInfo.Result.TerritoriesProcessed / TerritoriesTotal;

            // Only territories from the list passed to StartJob are reported, matched by entity
            // key against the job's deleted keys.
            var deletedTerritories = _territories.Where(x => jobInfo.Result.DeletedTerritoryKeys.Contains(x.EntityKey)).ToList();

            if (deletedTerritories.Any())
            {
                _eventAggregator.GetEvent<EntitiesDeletedEvent<Territory>>().Publish(deletedTerritories);
            }

            if (jobInfo.State == JobState.Completed || jobInfo.State == JobState.Error || jobInfo.State == JobState.Cancelled)
            {
                _licenseInfoService.Enable();
                _licenseInfoService.RetrievePlanningLicenseInfo();
            }

            var errorDetails = new ObservableCollectionEx<DeleteTerritoryErrorDetails>();

            // Errors whose territory key is not among the submitted territories are dropped, since
            // no identifier can be shown for them.
            foreach (var error in jobInfo.Result.Errors)
            {
                var territory = _territories.FirstOrDefault(x => x.EntityKey == error.TerritoryKey);

                if (territory != null)
                {
                    errorDetails.Add(new DeleteTerritoryErrorDetails
                    {
                        Identifier = territory.Identifier,
                        ErrorMessage = error.ErrorCode.Status.ToLocalizedString()
                    });
                }
            }

            // A fresh collection replaces the old one on each update, so the view rebinds to the
            // full current error list.
            ErrorDetails = errorDetails;

            // Set last so the status message and button visibility change after the counters,
            // progress and error rows are already updated.
            JobState = jobInfo.State;
        }

        private bool CancelCanExecute(object view)
        {
            return ShowCancel;
        }

        private void CancelExecute(object view)
        {
            // Passes the key as stored; it is null if the job never started.
            _deleteTerritoriesService.CancelJob(_jobEntityKey);
            // Set after the request so Cancel hides until the Cancelled state arrives and clears
            // the flag.
            _isCancelling = true;
            OnPropertyChanged(nameof(ShowCancel));
            OnPropertyChanged(nameof(ShowClose));
        }

        #endregion Private Methods

        /// <summary>
        /// One row per failed territory, pairing its identifier with the localized text of the
        /// error status.
        /// </summary>
        public class DeleteTerritoryErrorDetails
        {
            #region Public Properties

            public string Identifier { get; set; }
            public string ErrorMessage { get; set; }

            #endregion Public Properties
        }
    }
}
