namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DevExpress.Xpf.Editors;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
    using Resources = Fenrario.Apex.Client.WPF.Modules.Administration.Resources;

    /// <summary>
    /// Business Unit Delete Dialog.
    /// </summary>
    public class BusinessUnitDeleteViewModel : BaseDialogViewModel, IBusinessUnitDeleteViewModel
    {
        /// <summary>
        /// Dialog object.
        /// </summary>
        private object _dialog;

        /// <summary>
        /// Generated code.
        /// </summary>
        private string _generatedCode;

        /// <summary>
        /// Business Unit Data Service.
        /// </summary>
        private IBusinessUnitDataService _businessUnitDataService;

        /// <summary>
        /// Message box.
        /// </summary>
        private IUserMessageService _userMessageService;

        /// <summary>
        /// Logger.
        /// </summary>
        private ICustomLogger _logger;

        /// <summary>
        /// Entity key for job of delete business unit.
        /// </summary>
        private long? _jobEntityKey;

        /// <summary>
        /// Backing field.
        /// </summary>
        private string _identifier;

        /// <summary>
        /// Backing field.
        /// </summary>
        private string _jobStage = string.Empty;

        /// <summary>
        /// Backing field.
        /// </summary>
        private string _verificationCode;

        /// <summary>
        /// Backing field.
        /// </summary>
        private IJobPollingService<DeleteBusinessUnitJobInfo> _deleteBusinessUnitPollingService;

        /// <summary>
        /// Backing field.
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// Backing field.
        /// </summary>
        private DeleteBusinessUnitJobInfo _jobInfo;

        /// <summary>
        /// Backing field.
        /// </summary>
        private bool _isProcessing = false;

        /// <summary>
        /// Indicates whether a business unit delete has been requested.
        /// </summary>
        protected internal static bool _businessUnitDeleted;

        /// <summary>
        /// License information service.
        /// </summary>
        private CustomerLicenseInfoService _licenseInfoService;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessUnitDeleteViewModel"/> class.
        /// </summary>
        /// <param name="businessUnitDataService">
        /// Business Unit Data Service.
        /// </param>
        /// <param name="userMessageService">
        /// Message box.
        /// </param>
        /// <param name="logger">
        /// Provides logging mechanism.
        /// </param>
        public BusinessUnitDeleteViewModel(
            IBusinessUnitDataService businessUnitDataService, 
            IUserMessageService userMessageService, 
            ICustomLogger logger, 
            IProgressBarViewModel progressBarViewModel,
            IJobPollingService<DeleteBusinessUnitJobInfo> deleteBusinessUnitJobPollingService,
            IEventAggregator eventAggregator)
        {
            // The constructor wires the data service, the job poller and the event aggregator
            // first, because the job-update subscription below needs the aggregator.
            _businessUnitDataService = businessUnitDataService;
            _userMessageService = userMessageService;
            _deleteBusinessUnitPollingService = deleteBusinessUnitJobPollingService;
            _eventAggregator = eventAggregator;
            // This service is resolved from the container instead of being injected. It is used
            // only after a Completed job, to refresh license information.
            _licenseInfoService = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CustomerLicenseInfoService>();
            
            // This subscription lives until OnDispose removes it. Job updates for every delete job
            // arrive here, and the handler keeps only the one whose key matches _jobEntityKey.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteBusinessUnitJobInfo>>().Subscribe(this.HandleDeleteBusinessUnitJobInfoUpdated);

            _logger = logger;
            _logger.SetLoggerName(this.GetType());

            // The code is generated once for each dialog instance. Validate compares the typed
            // VerificationCode with it ordinally, so the match is case-sensitive and exact.
            _generatedCode = this.CreateConfirmationCode();
            this.TitleInfo.Title = Resources.ProjectResources.DeleteBusinessUnitTitle;
            this.InitializeCommands();

            this.ProgressBarViewModel = progressBarViewModel;
            // The range is 0 to 1, and UpdateUsingJobInfo assigns OverallPercentComplete
            // unchanged, so that value is expected as a fraction. For example, 0.25 shows a
            // quarter done.
            this.ProgressBarViewModel.ProgressMinimum = 0;
            this.ProgressBarViewModel.ProgressMaximum = 1;
            this.ProgressBarViewModel.IsPercent = true;
            this.ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
        }

        /// <summary>
        /// Gets or sets the Business Unit Identifier.
        /// </summary>
        public string Identifier
        {
            get
            {
                return _identifier;
            }

            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    this.OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the business unit.
        /// </summary>
        public BusinessUnit BusinessUnit { get; set; }

        /// <summary>
        /// Gets or sets the DeleteBusinessUnit command.
        /// </summary>
        public ICommand DeleteBusinessUnitCommand { get; set; }

        /// <summary>
        /// Gets or sets the job stage.
        /// </summary>
        public string JobStage
        {
            get
            {
                return _jobStage;
            }

            set
            {
                if (_jobStage != value)
                {
                    _jobStage = value;
                    this.OnPropertyChanged("JobStage");
                }
            }
        }

        /// <summary>
        /// Gets the Confirmation Code message by appending the random code generated.
        /// </summary>
        public string ConfirmationCode
        {
            get { return string.Format(Resources.ProjectResources.DeleteBusinessUnitConfirmationFormat, _generatedCode); }
        }

        /// <summary>
        /// Gets or sets the Verification Code.
        /// </summary>
        public string VerificationCode
        {
            get
            {
                return _verificationCode;
            }

            set
            {
                if (_verificationCode != value)
                {
                    _verificationCode = value;
                    this.OnPropertyChanged("VerificationCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the progress bar view model.
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// Populate the screen with the Business Unit.
        /// </summary>
        /// <param name="businessUnit">
        /// Specified business unit.
        /// </param>
        public void Populate(BusinessUnit businessUnit)
        {
            this.BusinessUnit = businessUnit;
        }

        /// <summary>
        /// Retrieve last job status of delete of specific business unit.
        /// </summary>
        public void RetrieveLastJobStatus()
        {
            // A job still Created or Running resumes polling under its own key and locks the
            // dialog. No job, or a finished or failed one, leaves every field except _jobInfo
            // unchanged.
            this._jobInfo = this._deleteBusinessUnitPollingService.RetrieveLastJobInfo(true);

            if (this._jobInfo != null)
            {
                if (this._jobInfo.State == JobState.Created || this._jobInfo.State == JobState.Running)
                {
                    this._jobEntityKey = this._jobInfo.EntityKey;
                    this._deleteBusinessUnitPollingService.StartPollingJob(this._jobEntityKey.Value);
                    this._isProcessing = true;
                }
            }
        }

        /// <summary>
        /// Validate the fields in the page.
        /// </summary>
        /// <returns>
        /// Validation result.
        /// </returns>
        public override ValidationResult Validate()
        {
            // The checks run in a fixed order: identifier format, then an exact match with the
            // unit's identifier, then the verification code. The first failure is returned.
            ValidationResult result = BusinessUnit.IdentifierValidator.Validate(this.Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Ordinal comparison means a difference in case alone fails the match.
            if (string.Compare(this.Identifier, this.BusinessUnit.Identifier, StringComparison.Ordinal) != 0)
            {
                return new ValidationResult(false, Resources.ProjectResources.IdentifiersDoNotMatch);
            }

            // A null VerificationCode compares unequal to any generated code, so an empty field
            // fails here.
            if (string.Compare(this.VerificationCode, _generatedCode, StringComparison.Ordinal) != 0)
            {
                return new ValidationResult(false, Resources.ProjectResources.VerificationCodeDoesNotMatch);
            }

            // Reaching this line means all three checks passed, and result still holds the valid
            // result from the format check.
            return result;
        }

        /// <summary>
        /// Allow closing only if the page is not processing.
        /// </summary>
        /// <param name="dialog">Dialog object.</param>
        /// <returns>
        /// Returned value to determine the dialog can be closed or not.
        /// </returns>
        protected override bool CanClose(object dialog)
        {
            // Closing is refused while a job is active. The Completed branch clears this flag
            // before it asks to close, so that request can succeed.
            return !this._isProcessing;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void OnDispose()
        {
            // This must name the same handler that was subscribed in the constructor, or updates
            // keep reaching a disposed dialog.
            this._eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteBusinessUnitJobInfo>>().Unsubscribe(this.HandleDeleteBusinessUnitJobInfoUpdated);
            base.OnDispose();
        }

        /// <summary>
        /// Initialize the commands for this view model.
        /// </summary>
        private void InitializeCommands()
        {
            // The command's enablement also reads _isProcessing, so the Delete button stays
            // disabled while a job runs.
            this.DeleteBusinessUnitCommand = new DelegateCommandEx(this.DeleteBusinessUnitExecute, this.CanDeleteExecute, this._logger, true);
        }

        /// <summary>
        /// Determine whether the business unit can be deleted.
        /// </summary>
        /// <param name="o">Object parameter.</param>
        /// <returns>
        /// Determine whether the business unit can be deleted.
        /// </returns>
        private bool CanDeleteExecute(object o)
        {
            return this.IsValid && !this._isProcessing;
        }

        /// <summary>
        /// Handles deleting of business unit.
        /// </summary>
        /// <param name="o">
        /// Object parameter.
        /// </param>
        private void DeleteBusinessUnitExecute(object o)
        {
            // The flag is set before the service call, so the command cannot run a second time and
            // the dialog cannot close while the delete is being submitted.
            this._isProcessing = true;
            
            // The command parameter is kept as the dialog, so the job-event handler can close it
            // later.
            this._dialog = o;
            
            // This flag is static, so it is shared by all instances. It is set as soon as a delete
            // is requested, even if Delete then returns false.
            _businessUnitDeleted = true;

            // Delete takes a list, and here it gets exactly this one unit. If it returns false, no
            // job is tracked and the dialog is asked to close at once.
            if (this._businessUnitDataService.Delete(new List<BusinessUnit> { this.BusinessUnit }))
            {
                // This key may be replaced by RetrieveLastJobStatus when the service reports an
                // active job.
                this._jobEntityKey = this._businessUnitDataService.DeleteBusinessUnitJobEntityKey;
                this.RetrieveLastJobStatus();
            }
            else
            {
                this.FireRequestClose(this._dialog);
            }            
        }

        /// <summary>
        /// Update screen details using job info.
        /// </summary>
        private void UpdateUsingJobInfo()
        {
            // OverallPercentComplete is cast to double and assigned as is, without clamping to the
            // bar's 0 to 1 range.
            double overalProgressValue = (double)this._jobInfo.OverallPercentComplete;
            this.ProgressBarViewModel.ProgressValue = overalProgressValue;
            this.JobStage = this._jobInfo.Stage;
            // Any state other than Running or Created clears the processing flag.
            this._isProcessing = this._jobInfo.State == JobState.Running || this._jobInfo.State == JobState.Created;
        }

        /// <summary>
        /// Handle updating of delete business unit job result based on job info updated.
        /// </summary>
        /// <param name="jobs">
        /// List of jobs to be monitored.
        /// </param>
        private void HandleDeleteBusinessUnitJobInfoUpdated(List<DeleteBusinessUnitJobInfo> jobs)
        {
            // An update batch may contain many jobs, and only this dialog's job is used. If the
            // batch lacks it, _jobInfo becomes null and nothing else changes.
            this._jobInfo = jobs.FirstOrDefault(j => j.EntityKey == this._jobEntityKey.Value);
            
            if (this._jobInfo == null)
            {
                return;
            }
            
            switch (this._jobInfo.State)
            {
                // The order matters. Processing is cleared so the close request is allowed, then
                // the deletion is published with this unit so that other views can react.
                case JobState.Completed:
                    this.UpdateUsingJobInfo();
                    this._isProcessing = false;
                    this.FireRequestClose(this._dialog);
                    this._eventAggregator.GetEvent<EntitiesDeletedEvent<BusinessUnit>>().Publish(new List<BusinessUnit> { this.BusinessUnit });

                    // refresh license information
                    this._licenseInfoService.RetrievePlanningLicenseInfo();
                    break;
                // On Error the dialog stays open and shows the last stage and progress. The
                // command becomes available again if the input is still valid.
                case JobState.Error:
                    this.UpdateUsingJobInfo();
                    this._isProcessing = false;
                    break;
                case JobState.Running:
                    this.UpdateUsingJobInfo();
                    this._isProcessing = true;
                    break;
                // Created and any other state are ignored here, so the display holds its last
                // values until Running or a final state arrives.
                default:
                    break;
            }
        }
    }
}
