/*
 * Drives a progress dialog for a strategic planning session cache job by listening to job info
 * batches on the shared event aggregator. Session must be set before Reset, which zeroes progress
 * and builds the title from Context and the session description. JobEntityKey selects which job in
 * each batch is followed. That job's fraction complete and stage then update the progress bar, the
 * application status service and JobStage. The bar starts indeterminate and becomes a 0–100
 * percent bar once progress between 0 and 80 percent is seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    public class UpdatePlanningCacheViewModel : BaseDialogViewModel
    {
        #region Constructors

        public UpdatePlanningCacheViewModel(IProgressBarViewModel progressBarViewModel,
            IApplicationStatusService statusService,
            IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            // Subscribed at construction, so batches that arrive before JobEntityKey is set are
            // ignored by the handler. OnDispose removes this subscription.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().
                Subscribe(HandleUpdateCacheJobInfoUpdated);

            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.IsProgressBarIndeterminate = true;
        }

        #endregion

        #region Fields

        private IEventAggregator _eventAggregator;
        private IApplicationStatusService _statusService;
        private UpdateStrategicPlanningSessionCacheJobInfo _jobInfo;
        /// <summary>
        /// Starts empty, so the first assignment of any non-empty caption raises PropertyChanged.
        /// </summary>
        private string _jobStage = string.Empty;

        #endregion


        #region Public Properties
        public IProgressBarViewModel ProgressBarViewModel { get; set; }
        public string JobStage
        {
            get { return _jobStage; }
            set
            {
                if (_jobStage != value)
                {
                    _jobStage = value;
                    OnPropertyChanged("JobStage");
                }
            }
        }
        /// <summary>
        /// While this has no value, every job update is ignored.
        /// </summary>
        public long? JobEntityKey { get; set; }
        public UpdateStrategicPlanningSessionCacheJobInfo.JobContext Context { get; set; }
        public StrategicRoutingSession Session { get; set; }

        #endregion

        #region Public Function
        public void Reset()
        {
            ProgressBarViewModel.ProgressValue = 0;
            JobStage = PlanningManifestView.SaveCacheJobInitializingStageCaption;

            // Reading Description here means Session must already be assigned.
            var descriptionIdentifier = Session.Description;

            // The context chooses the title's caption format, and any other context leaves the
            // title as it was. VALIDATE_INSERT reuses the initializing caption.
            if (Context == UpdateStrategicPlanningSessionCacheJobInfo.JobContext.Save)
            {
                UpdateTitle(string.Format(PlanningManifestView.SaveCacheJobSavingCacheStageCaption,
                    descriptionIdentifier));
            }
            else if (Context == UpdateStrategicPlanningSessionCacheJobInfo.JobContext.Revert)
            {
                UpdateTitle(string.Format(PlanningManifestView.SaveCacheJobRevertingCacheStateCaption,
                    descriptionIdentifier));
            }
            else if (Context == UpdateStrategicPlanningSessionCacheJobInfo.JobContext.VALIDATE_INSERT)
            {
                UpdateTitle(string.Format(PlanningManifestView.SaveCacheJobInitializingStageCaption,
                    descriptionIdentifier));
            }
        }
        #endregion

        #region protected Function 
        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().
                Unsubscribe(HandleUpdateCacheJobInfoUpdated);
            base.OnDispose();
        }
        #endregion

        #region private Function
        private void HandleUpdateCacheJobInfoUpdated(List<UpdateStrategicPlanningSessionCacheJobInfo> jobs)
        {
            if (!JobEntityKey.HasValue)
            {
                return;
            }

            // A batch may carry many jobs, and only the one whose EntityKey equals JobEntityKey is
            // used. A batch without it leaves the display unchanged.
            _jobInfo = jobs.FirstOrDefault(j => j.EntityKey == JobEntityKey.Value);

            if (_jobInfo == null)
            {
                return;
            }

            // Created, Running and Completed all refresh the display, while Error leaves the last
            // shown progress and stage in place.
            switch (_jobInfo.State)
            {
                case JobState.Created:
                    UpdateUsingJobInfo();
                    break;
                case JobState.Running:
                    UpdateUsingJobInfo();
                    break;
                case JobState.Completed:
                    UpdateUsingJobInfo();
                    break;
                case JobState.Error:
                    break;
            }
        }

        private void UpdateUsingJobInfo()
        {
            // PercentComplete is treated as a fraction, so 0.35 becomes 35.
            var percentComplete = _jobInfo.PercentComplete * 100d;

            // The switch to a determinate percent bar happens only while the bar is still
            // indeterminate and progress is strictly between 0 and 80. A first reading of 0.9 (90)
            // therefore keeps the bar indeterminate, though its value is still set to 90.
            if (ProgressBarViewModel.IsProgressBarIndeterminate && percentComplete > 0d &&
                percentComplete < 80)
            {
                ProgressBarViewModel.IsProgressBarIndeterminate = false;
                ProgressBarViewModel.ProgressMinimum = 0;
                ProgressBarViewModel.ProgressMaximum = 100;
                ProgressBarViewModel.IsPercent = true;
                ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            }

            ProgressBarViewModel.ProgressValue = percentComplete;
            // The same percentage is reported to the application status service against this view.
            _statusService.UpdateProgressForView(this, percentComplete);

            // A stage other than these three leaves JobStage unchanged.
            if (_jobInfo.Stage == UpdateStrategicPlanningSessionCacheStage.INITIALIZING)
            {
                JobStage = PlanningManifestView.SaveCacheJobInitializingStageCaption;
            }
            else if (_jobInfo.Stage == UpdateStrategicPlanningSessionCacheStage.SAVING_CACHE)
            {
                JobStage = PlanningManifestView.SaveCacheJobSavingCacheStageCaption;
            }
            else if (_jobInfo.Stage == UpdateStrategicPlanningSessionCacheStage.REVERTING_CACHE_STATE)
            {
                JobStage = PlanningManifestView.SaveCacheJobRevertingCacheStateCaption;
            }
        }
        #endregion
    }
}
