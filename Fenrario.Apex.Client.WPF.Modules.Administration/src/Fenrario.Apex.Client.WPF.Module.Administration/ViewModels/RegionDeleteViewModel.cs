using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// This provides the basic functionality necessary for deleting a region.
    /// </summary>
    public class RegionDeleteViewModel : BaseDialogViewModel, IRegionDeleteViewModel
    {
        private object _dialog;
        private string _generatedCode;

        private IRegionDataService _regionDataService;
        private IUserMessageService _userMessageService;
        private ICustomLogger _logger;
        private long? _jobEntityKey;

        private string _identifier;
        private string _verificationCode;

        private IJobPollingService<DeleteRegionJobInfo> _deleteRegionPollingService;
        private IEventAggregator _eventAggregator;
        private DeleteRegionJobInfo _jobInfo;
        protected internal static bool _regionDeleted;

        private string _jobStage = string.Empty;
        private bool _isProcessing;
        
        /// <summary>
        /// Initializes the <see cref="RegionDeleteViewModel"/>.
        /// </summary>
        /// <param name="regionDataService">The Region data service.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="progressBarViewModel">The progress bar view model.</param>
        /// <param name="deleteRegionJobPollingService">The job status polling service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public RegionDeleteViewModel(IRegionDataService regionDataService, 
                                     IUserMessageService userMessageService,
                                     ICustomLogger logger,
                                     IProgressBarViewModel progressBarViewModel, 
                                     IJobPollingService<DeleteRegionJobInfo> deleteRegionJobPollingService,                                    
                                     IEventAggregator eventAggregator)
        {
            ProgressBarViewModel = progressBarViewModel;
            _regionDataService = regionDataService;
            _userMessageService = userMessageService;
            _deleteRegionPollingService = deleteRegionJobPollingService;
            _eventAggregator = eventAggregator;
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteRegionJobInfo>>().Subscribe(HandleDeleteRegionJobInfoUpdated);

            _logger = logger;
            _logger.SetLoggerName(GetType());
            
            _generatedCode = CreateConfirmationCode();       
            TitleInfo.Title = ProjectResources.DeleteRegionTitle;

            InitializeCommands();

            // Setup Progress Bar
            ProgressBarViewModel.ProgressMinimum = 0d;
            ProgressBarViewModel.ProgressMaximum = 1d;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
        }
        
        /// <summary>
        /// Populates the <see cref="RegionDeleteViewModel"/> class with the target region
        /// to delete.
        /// </summary>
        /// <param name="region">The region to delete.</param>
        public void Populate(Region region)
        {
            Region = region;
        }

        /// <summary>
        /// Refreshes the Region with correct checksum value.
        /// </summary>
        /// <param name="region">The current Region.</param>
        /// <returns>Returns the Region value with the correct checksum result or if the Region does not exist, it returns NULL.</returns>
        public Region Refresh(Region region)
        {
            var refreshedRegion = _regionDataService.RefreshEntity(region);

            if (refreshedRegion == null)
                return null;

            Region = refreshedRegion;
            return Region;
        }

        /// <summary>
        /// Retrieves any Delete Region Job that may or may not be running in the background
        /// for the selected Region for Deletion.
        /// </summary>
        public void RetrieveLastJobStatus()
        {
            _jobInfo = _deleteRegionPollingService.RetrieveLastJobInfo(processedJobs: true);
            if (_jobInfo != null)
            {
                // If the field job has not completed, start polling it.
                if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                {
                    _jobEntityKey = _jobInfo.EntityKey;
                    _deleteRegionPollingService.StartPollingJob(_jobEntityKey.Value);
                }
            }
        }

        /// <summary>
        /// This method triggers when DeleteRegionJobInfo gets updated. 
        /// </summary>
        /// <param name="jobs">Updated DeleteRegionJobs.</param>
        private void HandleDeleteRegionJobInfoUpdated(List<DeleteRegionJobInfo> jobs)
        {
            _jobInfo = jobs.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
            if (_jobInfo != null)
            {
                switch (_jobInfo.State)
                {
                    case JobState.Running:
                        UpdateUsingJobInfo();
                        _isProcessing = true;
                        break;
                    case JobState.Completed:
                        UpdateUsingJobInfo();
                        _isProcessing = false;
                        FireRequestClose(_dialog);
                        _eventAggregator.GetEvent<EntitiesDeletedEvent<Region>>().Publish(new List<Region>() { Region });
                        break;
                    case JobState.Error:
                        UpdateUsingJobInfo();
                        _isProcessing = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Updates delete region dialog progress bar focus and progress bar value.
        /// </summary>
        private void UpdateUsingJobInfo()
        {
            var progressValue = Convert.ToDouble(_jobInfo.OverallPercentComplete);
            ProgressBarViewModel.ProgressValue = progressValue;

            JobStage = _jobInfo.Stage;
            _isProcessing = _jobInfo.State == JobState.Running || _jobInfo.State == JobState.Created;
        }

        #region IRegionDeleteViewModel Implementation

        /// <summary>
        /// The command that gets fired when <see cref="PopupButtons.OK"/> is clicked on a dialog.
        /// </summary>
        public ICommand DeleteRegionCommand { get; set; }

        /// <summary>
        /// The region.
        /// </summary>
        public Region Region { get; set; }

        /// <summary>
        /// Contains the job stage to be displayed in the progress bar dialog.
        /// </summary>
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
        /// The confirmation code associated with the delete action.
        /// </summary>
        public string ConfirmationCode
        {
            get
            {
                return string.Format(ProjectResources.DeleteRegionConfirmationFormat, _generatedCode);
            }
        }
        
        /// <summary>
        /// The progress bar view model.
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// The Entered Identifier text.
        /// </summary>
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if(_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// The Verification Code text.
        /// </summary>
        public string VerificationCode
        {
            get { return _verificationCode; }
            set
            {
                if(_verificationCode != value)
                {
                    _verificationCode = value;
                    OnPropertyChanged("VerificationCode");
                }
            }
        }

        /// <summary>
        /// Validates the <see cref="RegionDeleteViewModel"/>.
        /// </summary>
        /// <returns>The validation result.</returns>
        public override ValidationResult Validate()
        {
            if (Region == null)
                return new ValidationResult(false, ProjectResources.IdentifiersDoNotMatch);

            ValidationResult identifierResult = Region.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!identifierResult.IsValid)
                return identifierResult;

            if (string.Compare(Identifier, Region.Identifier, StringComparison.Ordinal) != 0)
                return new ValidationResult(false, ProjectResources.IdentifiersDoNotMatch);

            if (String.Compare(VerificationCode, _generatedCode, StringComparison.Ordinal) != 0)
                return new ValidationResult(false, ProjectResources.VerificationCodeDoesNotMatch);
            else
                return identifierResult;
        }

        /// <summary>
        /// Initializes commands for this view model.
        /// </summary>
        private void InitializeCommands()
        {
            DeleteRegionCommand = new DelegateCommandEx(DeleteRegionExecute, CanDeleteExecute, _logger);
        }

        /// <summary>
        /// Determines if the delete region command can execute.
        /// </summary>
        /// <param name="o">An object the command uses to determine if it can execute.</param>
        /// <returns>True if the command can execute; false otherwise.</returns>
        private bool CanDeleteExecute(object o)
        {
            return IsValid && !_isProcessing;
        }

        /// <summary>
        /// Executes a delete region action.
        /// </summary>
        /// <param name="o">An object that contains information to be used for the action.</param>
        private void DeleteRegionExecute(object o)
        {
            _isProcessing = true;            
            _dialog = o;
            _regionDeleted = true;
            if (_regionDataService.Delete(new List<Region>() { Region }))
            {
                _jobEntityKey = _regionDataService.DeleteRegionJobEntityKey;
                RetrieveLastJobStatus();
                if (_jobInfo == null || (_jobInfo.State != JobState.Created && _jobInfo.State != JobState.Running))
                    _isProcessing = false;
            }
            else
            {
                FireRequestClose(_dialog);
            }            
        }

        /// <summary>
        /// Handles determines if the close command can execute.
        /// </summary>
        /// <param name="dialog">The dialog that is subject to closing.</param>
        /// <returns>True if the command can execute; false otherwise.</returns>
        protected override bool CanClose(object dialog)
        {
            return !_isProcessing;
        }
        #endregion

        /// <summary>
        /// Dispose Implementation.
        /// </summary>
        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteRegionJobInfo>>().Unsubscribe(HandleDeleteRegionJobInfoUpdated);
            base.OnDispose();
        }
    }
}
