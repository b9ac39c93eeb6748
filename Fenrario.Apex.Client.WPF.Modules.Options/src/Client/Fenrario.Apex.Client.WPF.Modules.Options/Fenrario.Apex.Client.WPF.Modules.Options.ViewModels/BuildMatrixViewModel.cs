/*
 * Drives the screen that requests a rebuild of the same-day matrices and reports how that job is
 * progressing. RetrieveJobStatus is the entry point. It asks the matrix build service for the last
 * job, then either attaches to a job still in Created or Running state or requests a new build.
 * Job updates arrive through the event aggregator and are matched to the tracked job key in
 * HandleSameDayMatricesJobInfoUpdated. That handler turns the job's Status into a message and
 * clears IsBuildingMatrix once the job ends. The progress bar is indeterminate while a build is in
 * flight and is filled to 100 when it completes.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Prism.Events;
    using WPF.Foundation.ViewModels;
    using Infrastructure.Core.Events;
    using Foundation.Interfaces;
    using Infrastructure.Services.Interfaces;

    using Common.Core.Models;
    using Resources;
    using Common.Core.Tools;
    using Infrastructure.Core.Interfaces;
    using Common.Foundation.Interfaces;

    #endregion

    public class BuildMatrixViewModel : BaseViewModel
    {        
        private readonly ICustomLogger _logger;
        private readonly IMatrixBuildService _matrixBuildService;
        private readonly IEventAggregator _eventAggregator;
        
        private SameDayMatricesJobInfo _jobInfo;                
        private string _jobStatus;
        private bool _isBuildingMatrix;
        /// <summary>
        /// Key of the job this view follows. It is null until a build is requested or a running job
        /// is found, and while it is null every update event is ignored.
        /// </summary>
        private long? _jobEntityKey;

        public BuildMatrixViewModel(ICustomLogger logger, IMatrixBuildService matrixBuildService, IEventAggregator eventAggregator, IProgressBarViewModel progressBarViewModel)
        {
            _logger = logger;
            _logger.SetLoggerName(GetType());                                    
            _matrixBuildService = matrixBuildService;
            _eventAggregator = eventAggregator;
            // Subscribed here and removed again in OnDispose, so job updates reach this instance
            // for its whole lifetime.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SameDayMatricesJobInfo>>().Subscribe(HandleSameDayMatricesJobInfoUpdated);
            if (_jobInfo != null)
            {
                _jobInfo = null;
            }

            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            // With a maximum of 100, the value of 100.0 set in StopProgressIndicator fills the bar
            // completely.
            ProgressBarViewModel.ProgressMaximum = 100;

            TitleInfo.Title = ProjectResources.BuildMatrixTitle;
        }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        #region BindableProperties

        public string JobStatus
        {
            get { return _jobStatus; }
            set
            {
                if (_jobStatus != value)
                {
                    _jobStatus = value;
                    OnPropertyChanged("JobStatus");
                }
            }
        }

        public bool IsBuildingMatrix
        {
            get { return _isBuildingMatrix; }
            set
            {
                if (_isBuildingMatrix != value)
                {
                    _isBuildingMatrix = value;
                    OnPropertyChanged("IsBuildingMatrix");
                }
            }
        }
        #endregion
        public void RetrieveJobStatus()
        {       
            // A null result means the service returned no earlier job, so a build is requested
            // right away.
            _jobInfo = _matrixBuildService.RetrieveLastJobInfo(true);

            if (_jobInfo == null)
            {
                JobStatus = ProjectResources.BuildMatricesNoJobsMessage;
                StartBuildMatrices();
            }
            else
            {
                // Is there already a job running?
                if (_jobInfo.State == JobState.Running || _jobInfo.State == JobState.Created)
                {
                    // Remembering the existing job's key lets HandleSameDayMatricesJobInfoUpdated
                    // recognise its updates, so no second build is started.
                    _jobEntityKey = _jobInfo.EntityKey;
                    _matrixBuildService.StartPollingJob(_jobEntityKey.Value);
                    StartProgressIndicator();
                    IsBuildingMatrix = true;
                }
                else
                {
                    // Cleared first because StartBuildMatrices returns without doing anything
                    // while IsBuildingMatrix is true. UpdateUsingJobInfo then applies the finished
                    // job's status before the new build's request message replaces JobStatus.
                    IsBuildingMatrix = false;
                    UpdateUsingJobInfo();
                    StartBuildMatrices();
                }
            }
        }

        /// <summary>
        /// Requests a new build and records the key the service returns so later update events can
        /// be matched to it. The IsBuildingMatrix guard keeps a second request from being sent
        /// while one is being tracked.
        /// </summary>
        private void StartBuildMatrices()
        {
            // Don't call if IsBuildingMatrix.
            if (IsBuildingMatrix)
            {
                return;
            }

            _jobEntityKey = _matrixBuildService.BuildMatrices();
            StartProgressIndicator();
            JobStatus = ProjectResources.BuildMatricesRequestMessage;
            IsBuildingMatrix = true;
        }
        
        #region Base Overrides
        /// <summary>
        /// Unsubscribing stops update events from reaching a disposed view model, and the progress
        /// bar view model is disposed along with this one.
        /// </summary>
        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SameDayMatricesJobInfo>>().Unsubscribe(HandleSameDayMatricesJobInfoUpdated);
            if (ProgressBarViewModel != null)
            {
                ProgressBarViewModel.Dispose();
            }
            base.OnDispose();
        }


        #endregion

        /// <summary>
        /// Maps the job's Status to the text shown in JobStatus. FinishTime is converted from UTC
        /// to the region's time zone for the completed message; with no FinishTime the date falls
        /// back to DateTime.MinValue. BuildStarted and InputAvailable share the started message,
        /// and any unlisted status shows the no-jobs message.
        /// </summary>
        private void UpdateUsingJobInfo()
        {
            DateTime lastJobDate = DateTime.MinValue;
            if (_jobInfo.FinishTime.HasValue)
            {
                lastJobDate = DateTimeTool.ConvertFromUtcToRegionTimeZone(_jobInfo.FinishTime.Value);
            }

            switch (_jobInfo.Status)
            {
                case SameDayMatricesStatus.BuildRequestQueued:
                    JobStatus = ProjectResources.BuildMatricesRequestMessage;
                    break;
                case SameDayMatricesStatus.BuildStarted:
                case SameDayMatricesStatus.InputAvailable:
                    JobStatus = ProjectResources.BuildMatricesStartedMessage;
                    break;
                case SameDayMatricesStatus.BuildCompleted:
                    JobStatus = string.Format(ProjectResources.BuildMatricesCompletedMessageFormat, lastJobDate);
                    StopProgressIndicator();
                    break;
                default:
                    JobStatus = ProjectResources.BuildMatricesNoJobsMessage;
                    break;
            }
        }

        /// <summary>
        /// Indeterminate mode is used while a build runs because nothing here supplies a
        /// percentage, only a status.
        /// </summary>
        private void StartProgressIndicator()
        {
            if (ProgressBarViewModel != null)
            {
                ProgressBarViewModel.IsPercent = false;
                ProgressBarViewModel.IsProgressBarIndeterminate = true;
            }
        }
        /// <summary>
        /// Switches to percent display and fills the bar to its maximum. Both this method and
        /// StartProgressIndicator do nothing when no progress bar view model is set.
        /// </summary>
        private void StopProgressIndicator()
        {
            if (ProgressBarViewModel != null)
            {
                ProgressBarViewModel.IsProgressBarIndeterminate = false;
                ProgressBarViewModel.IsPercent = true;
                ProgressBarViewModel.ProgressValue = 100.0;
            }
        }
        private void HandleSameDayMatricesJobInfoUpdated(List<SameDayMatricesJobInfo> jobs)
        {
            // Picks the update whose EntityKey equals the tracked key. When no key is tracked or
            // nothing matches, _jobInfo becomes null and the event is ignored. For example, with
            // _jobEntityKey 42 and updates for keys 41 and 42, only the 42 entry is used.
            _jobInfo = jobs.FirstOrDefault(j => _jobEntityKey.HasValue && j.EntityKey == _jobEntityKey.Value);
            if (_jobInfo != null)
            {
                // Completed and Error both end the build: the text comes from the job's Status,
                // the bar is filled, and IsBuildingMatrix is cleared so a later build can be
                // requested.
                if (_jobInfo.State == JobState.Completed || _jobInfo.State == JobState.Error)
                {
                    UpdateUsingJobInfo();
                    StopProgressIndicator();
                    IsBuildingMatrix = false;
                }
                else if (_jobInfo.State == JobState.None)
                {
                    // A None state is shown as having no job, and the build is treated as over.
                    JobStatus = ProjectResources.BuildMatricesNoJobsMessage;
                    StopProgressIndicator();
                    IsBuildingMatrix = false;
                }
                else if (_jobInfo.State == JobState.Running)
                {
                    // Running updates only refresh the status text. A Created state matches none
                    // of these branches and changes nothing.
                    UpdateUsingJobInfo();
                }
            }
        }      
    }
}
