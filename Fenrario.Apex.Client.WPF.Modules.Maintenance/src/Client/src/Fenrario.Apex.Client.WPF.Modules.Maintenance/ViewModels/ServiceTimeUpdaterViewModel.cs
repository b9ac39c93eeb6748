/*
 * Drives a screen that asks a server to recalculate service times for one order class over a date
 * range. The user can run a report-only preview or a real update. The service returns a job key,
 * and job progress arrives later through an aggregated event. The private State property is the
 * one place where each job outcome sets the busy flags, the progress bar, the status-bar text and
 * the window title. Editing any calculation parameter clears HasPreviewed, so a real update is
 * allowed only after a fresh preview that returned results. Parameters are written back to the
 * persisted view settings on dispose and read again by RestoreSettings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.UpdateServiceTimeParameters;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using DevExpress.Xpf.Editors;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class ServiceTimeUpdaterViewModel : EditableViewModel
    {
        #region Fields
        /// <summary>
        /// Used only to resolve the results view model in the constructor.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private readonly IApplicationStatusService _statusService;
        private readonly IServiceTimeUpdateService _serviceTimeUpdateService;
        private readonly IUserMessageService _userMessageService;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// The variance fields are nullable. EnableUpdateOutsideVariance uses null to mean "no
        /// limit set".
        /// </summary>
        private TimeSpan? _fixedTimeMaxVariance;
        private int _minAcceptedDeliveries;
        private double _minAcceptedPercentage;
        private OrderClass _orderClass;
        private bool _updateOutsideVariance;
        private double? _variableTimeMaxVariancePercentage;
        /// <summary>
        /// Latest job snapshot received for _jobEntityKey. It is null until the first matching
        /// event arrives and is reset when a new job starts.
        /// </summary>
        private UpdateServiceTimeJobInfo _jobInfo;
        /// <summary>
        /// Key of the server job this view is tracking, or null when none. It is copied into the
        /// view settings so a reopened view can resume polling.
        /// </summary>
        private long? _jobEntityKey;
        private UpdateServiceTimesState _state;
        /// <summary>
        /// Set only from a job's FailureReason in the job-update handler.
        /// </summary>
        private string _errorMessage;
        private bool _isUpdating;
        private bool _isPreviewing;
        private bool _isRunning;
        private string _updatingStatusDetail;
        private string _updatingStage;
        private string _lastRunTime;
        private ServiceItemType _serviceItemType;
        /// <summary>
        /// Starts empty so Validate's free-text check passes before the user types anything.
        /// </summary>
        private string _orderClassLookupText = string.Empty;
        private ServiceTimeUpdaterViewSettings _viewSettings;
        private bool _fixedTimeOnly;
        /// <summary>
        /// Holds either a DateTime or a RelativeDateTime. ValidateTimePeriods,
        /// GetUpdateServiceTimeParameters and UpdateUserSettings each branch on which one it is.
        /// </summary>
        private object _endDate;
        private object _startDate;

        #endregion
        #region Enums

        /// <summary>
        /// Outcomes of the tracked job. Assigning State runs the matching UI side effects.
        /// </summary>
        private enum UpdateServiceTimesState
        {
            NotUpdating,
            UpdatingComplete,
            UpdatingOnServer,
            ErrorDuringUpdating,
            UpdatingCancelled
        }
        #endregion
        
        #region Constructors

        /// <summary>
        /// Order matters here: the logger is named before anything can log, and the commands and
        /// validators exist before any binding can query them. The progress bar is set to a 0..1
        /// range in percent mode to match the job's PercentComplete. The job-update subscription
        /// made here is removed in OnDispose.
        /// </summary>
        public ServiceTimeUpdaterViewModel(IUnityContainer container, ICustomLogger logger, 
            IProgressBarViewModel progressBarViewModel, 
            MaintenancePersistableSettings maintenanceSettings,
            IServiceTimeUpdateService serviceTimeUpdateService,
            IApplicationStatusService statusService,
            IUserMessageService userMessageService,
            IEventAggregator eventAggregator)
        {
            _container = container;
            _statusService = statusService;
            _serviceTimeUpdateService = serviceTimeUpdateService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;

            _logger = logger;
            _logger.SetLoggerName(GetType());
            SetTitleWithProgress();

            _viewSettings = maintenanceSettings.ServiceTimeUpdaterViewSettings;

            InitializeCommands();
            InitializeValidators();

            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.IsProgressBarIndeterminate = false;
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1.0;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateServiceTimeJobInfo>>()
                .Subscribe(HandleUpdateServiceTimeJobInfoUpdated);

            // The results view model is filled by the UpdatingComplete state and cleared at the
            // start of every new job.
            ResultsViewModel = _container.Resolve<ServiceTimeUpdateResultsViewModel>();

            UpdatingStage = String.Empty;
            // EndDate is not persisted, so every new instance starts it at RelativeDateTime.Today.
            EndDate = RelativeDateTime.Today;
        }
        #endregion

        #region Properties

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        public ServiceTimeUpdateResultsViewModel ResultsViewModel { get; set; }

        public bool IsUpdating
        {
            get { return _isUpdating; }
            set
            {
                // Each notifying setter below compares first, so re-assigning the same value
                // raises no PropertyChanged.
                if (IsUpdating != value)
                {
                    _isUpdating = value;
                    OnPropertyChanged(nameof(IsUpdating));
                }
            }
        }

        public bool IsPreviewing
        {
            get { return _isPreviewing; }
            set
            {
                if (IsPreviewing != value)
                {
                    _isPreviewing = value;
                    OnPropertyChanged(nameof(IsPreviewing));
                }
            }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
            set
            {
                if (IsRunning != value)
                {
                    _isRunning = value;
                    OnPropertyChanged(nameof(IsRunning));
                }
            }
        }

        public string UpdatingStage
        {
            get { return _updatingStage; }
            set
            {
                if (UpdatingStage != value)
                {
                    _updatingStage = value;
                    OnPropertyChanged(nameof(UpdatingStage));
                }
            }
        }

        public string UpdatingStatusDetail
        {
            get { return _updatingStatusDetail; }
            set
            {
                if (UpdatingStatusDetail != value)
                {
                    _updatingStatusDetail = value;
                    OnPropertyChanged(nameof(UpdatingStatusDetail));
                }
            }
        }

        /// <summary>
        /// Because the field is typed object, != compares references. A boxed DateTime assigned
        /// again therefore still counts as a change and clears HasPreviewed.
        /// </summary>
        public object EndDate
        {
            get { return _endDate; }
            set
            {
                if (EndDate != value)
                {
                    _endDate = value;
                    //endDate affects previews.
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(EndDate));
                }
            }
        }

        public object StartDate
        {
            get { return _startDate; }
            set
            {
                if (StartDate != value)
                {
                    _startDate = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(StartDate));
                }
            }
        }

        /// <summary>
        /// This getter has a side effect. When neither variance limit is set it forces
        /// UpdateOutsideVariance to false. For example, with FixedTimeMaxVariance and
        /// VariableTimeMaximumVariancePercentage both null, a binding read returns false and resets
        /// the flag. Both variance setters raise this property so the reset happens when either one
        /// changes.
        /// </summary>
        public bool EnableUpdateOutsideVariance
        {
            get
            {
                var enable = FixedTimeMaxVariance.HasValue ||
                             VariableTimeMaximumVariancePercentage.HasValue;
                if (!enable)
                    UpdateOutsideVariance = false;
                return enable;
            }
        }

        public TimeSpan? FixedTimeMaxVariance
        {
            get { return _fixedTimeMaxVariance; }
            set
            {
                if (FixedTimeMaxVariance != value)
                {
                    _fixedTimeMaxVariance = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(FixedTimeMaxVariance));
                    OnPropertyChanged(nameof(EnableUpdateOutsideVariance));
                }
            }
        }

        public int MinimumAcceptedDeliveries
        {
            get { return _minAcceptedDeliveries; }
            set
            {
                if (MinimumAcceptedDeliveries != value)
                {
                    _minAcceptedDeliveries = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(MinimumAcceptedDeliveries));
                }
            }
        }

        public double MinimumAcceptedPercentage
        {
            get { return _minAcceptedPercentage; }
            set
            {
                if (MinimumAcceptedPercentage != value)
                {
                    _minAcceptedPercentage = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(MinimumAcceptedPercentage));
                }
            }
        }

        public OrderClass OrderClass
        {
            get
            {
                return _orderClass;
            }
            set
            {
                // OrderClass is a parameter of the preview, so a change here invalidates any
                // earlier preview results.
                if (OrderClass != value)
                {
                    _orderClass = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(OrderClass));
                }

                // This keeps the lookup text in step with the chosen class so Validate's
                // text-without-class check passes. It writes the field directly, so no
                // OrderClassLookupText change is raised. A null value leaves the text as it was.
                if (value != null)
                {
                    _orderClassLookupText = value.ToString();
                }
            }
        }

        public bool UpdateOutsideVariance
        {
            get { return _updateOutsideVariance; }
            set
            {
                if (UpdateOutsideVariance != value)
                {
                    _updateOutsideVariance = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(UpdateOutsideVariance));
                }
            }
        }

        public double? VariableTimeMaximumVariancePercentage
        {
            get { return _variableTimeMaxVariancePercentage; }
            set
            {
                if (VariableTimeMaximumVariancePercentage != value)
                {
                    _variableTimeMaxVariancePercentage = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(VariableTimeMaximumVariancePercentage));
                    OnPropertyChanged(nameof(EnableUpdateOutsideVariance));
                }
            }
        }

        public string LastRunTime
        {
            get { return _lastRunTime; }
            set
            {
                if (LastRunTime != value)
                {
                    _lastRunTime = value;
                    OnPropertyChanged(nameof(LastRunTime));
                }
            }
        }

        public ServiceItemType ServiceItemType
        {
            get { return _serviceItemType; }
            set
            {
                if (ServiceItemType != value)
                {
                    _serviceItemType = value;
                    OnPropertyChanged(nameof(ServiceItemType));
                }
            }
        }

        /// <summary>
        /// Free text from the lookup editor. Validate treats non-empty text with no resolved
        /// OrderClass as an invalid class.
        /// </summary>
        public string OrderClassLookupText
        {
            get { return _orderClassLookupText; }
            set
            {
                if (_orderClassLookupText != value)
                {
                    _orderClassLookupText = value;
                    OnPropertyChanged(nameof(OrderClassLookupText));
                }
            }
        }

        public bool FixedTimeOnly
        {
            get { return _fixedTimeOnly; }
            set
            {
                if (FixedTimeOnly != value)
                {
                    _fixedTimeOnly = value;
                    HasPreviewed = false;
                    OnPropertyChanged(nameof(FixedTimeOnly));
                }
            }
        }

        #endregion

        #region Commands

        public ICommand UpdateServiceTimesCommand { get; private set; }
        public ICommand PreviewCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        
        #endregion

        #region Validators 

        public RequiredValidationRule OrderClassValidator { get; private set; }
        public FixedServiceTimeValidationRule FixedServiceTimeValidator { get; private set; }
        public DoubleValidationRule VariableServiceTimePercentValidator { get; private set; }
        public DoubleValidationRule MinAcceptedPercentageValidator { get; private set; }
        public IntegerValidationRule MinAcceptedDeliveriesValidator { get; private set; }

        #endregion

        /// <summary>
        /// Resets the job state first, which clears progress, status and title. It then resumes
        /// polling any job saved by an earlier instance, so that job's updates reach
        /// HandleUpdateServiceTimeJobInfoUpdated.
        /// </summary>
        public void RestoreSettings()
        {
            State = UpdateServiceTimesState.NotUpdating;
            _jobInfo = null;

            if (_viewSettings.JobEntityKey.HasValue)
            {
                _jobEntityKey = _viewSettings.JobEntityKey;

                if (_jobEntityKey != null)
                    _serviceTimeUpdateService.StartPollingJob(_jobEntityKey.Value);
            }
            
            // StartDate precedence is an absolute date first, then a relative one, then
            // RelativeDateTime.SixMonthsAgo when neither was saved.
            if (_viewSettings.StartDate.HasValue)
            {
                StartDate = _viewSettings.StartDate;
            }
            else if (_viewSettings.RelativeStartDate != null)
            {
                StartDate = _viewSettings.RelativeStartDate;
            }
            else
            {
                StartDate = RelativeDateTime.SixMonthsAgo;
            }

            FixedTimeMaxVariance = _viewSettings.FixedTimeMaxVariance;
            MinimumAcceptedDeliveries = _viewSettings.MinimumAcceptedDeliveries;
            MinimumAcceptedPercentage = _viewSettings.MinimumAcceptedPercentage;
            VariableTimeMaximumVariancePercentage = _viewSettings.VariableTimeMaximumVariancePercentage;
            UpdateOutsideVariance = _viewSettings.UpdateOutsideVariance;
            ServiceItemType = _viewSettings.ServiceItemType;

            // Cleared after all values are restored so the view opens with no unsaved changes.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned. The order is:
        /// typed-but-unresolved order class, required class, variances, delivery count, percentage,
        /// date range, then the base rules.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = new ValidationResult(true, null);
            // This catches text the lookup could not resolve. Text typed with no matching class is
            // reported as an invalid order class rather than a missing one.
            if (OrderClass == null && !string.IsNullOrEmpty(OrderClassLookupText))
            {
                return new ValidationResult(false,
                    string.Format(CoreResources.InvalidPropertyTitleFormat,
                        CoreResources.OrderClassTitle));
            }

            result = OrderClassValidator.Validate(OrderClass, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = FixedServiceTimeValidator.Validate(FixedTimeMaxVariance, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = VariableServiceTimePercentValidator.Validate(
                VariableTimeMaximumVariancePercentage, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = MinAcceptedDeliveriesValidator.Validate(
                MinimumAcceptedDeliveries, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = MinAcceptedPercentageValidator.Validate(
                MinimumAcceptedPercentage, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = ValidateTimePeriods();
            if (!result.IsValid)
                return result;

            return base.Validate();
        }

        /// <summary>
        /// Settings are copied into the shared view settings before unsubscribing, so the values
        /// survive for the next RestoreSettings.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            UpdateUserSettings();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateServiceTimeJobInfo>>()
                .Unsubscribe(HandleUpdateServiceTimeJobInfoUpdated);
        }

        #region Private Methods

        /// <summary>
        /// Events may carry many jobs, and only the one matching _jobEntityKey is applied.
        /// Completed, Error and Cancelled each change State and stop the loop without refreshing
        /// progress. Running and Created re-enter UpdatingOnServer, whose title reset to 0% is then
        /// overwritten by UpdateUsingJobInfo with the real percentage.
        /// </summary>
        private void HandleUpdateServiceTimeJobInfoUpdated(List<UpdateServiceTimeJobInfo> jobs)
        {
            foreach (var updateJob in jobs)
            {
                if (updateJob.EntityKey == _jobEntityKey)
                {
                    _jobInfo = updateJob;

                    if (_jobInfo.State == JobState.Completed)
                    {
                        if (IsCancelling)
                            IsCancelling = false;

                        State = UpdateServiceTimesState.UpdatingComplete;

                        break;
                    }

                    if (_jobInfo.State == JobState.Error)
                    {
                        if (IsCancelling)
                            IsCancelling = false;

                        // Stored before State is set because the ErrorDuringUpdating branch reads
                        // _errorMessage for the status detail and the log.
                        _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                        State = UpdateServiceTimesState.ErrorDuringUpdating;
                        break;
                    }

                    if (_jobInfo.State == JobState.Cancelled)
                    {
                        // No progress refresh here: the UpdatingCancelled state zeroes the bar
                        // itself.
                        State = UpdateServiceTimesState.UpdatingCancelled;
                        IsCancelling = false;
                        break;
                    }

                    if (_jobInfo.State == JobState.Running || _jobInfo.State == JobState.Created)
                    {
                        State = UpdateServiceTimesState.UpdatingOnServer;
                    }

                    UpdateUsingJobInfo();
                }
            }
        }
        
        /// <summary>
        /// PercentComplete is a 0..1 fraction. For example, 0.25 fills a quarter of the bar, goes
        /// to the status service unchanged, and shows as 25 in the title.
        /// </summary>
        private void UpdateUsingJobInfo()
        {
            ProgressBarViewModel.ProgressValue = _jobInfo.PercentComplete;
            _statusService.UpdateProgressForView(this, _jobInfo.PercentComplete);
            SetTitleWithProgress(_jobInfo.PercentComplete);
        }

        /// <summary>
        /// Both dates must be set. Each is converted to a DateTime: directly if it already is one,
        /// otherwise through RelativeDateTime.ToDateTime.
        /// </summary>
        private ValidationResult ValidateTimePeriods()
        {
            if (this.StartDate == null)
                return new ValidationResult(false, ProjectResources.StartDateCannotBeEmptyError);
            
            if (this.EndDate == null)
                return new ValidationResult(false, ProjectResources.EndDateCannotBeEmptyError);

            DateTime startDate;
            if (this.StartDate is DateTime)
            {
                startDate = (DateTime) this.StartDate;
            }
            else
            {
                startDate = (this.StartDate as RelativeDateTime).ToDateTime();
            }

            DateTime endDate;
            if (this.EndDate is DateTime)
            {
                endDate = (DateTime) this.EndDate;
            }
            else
            {
                endDate = (this.EndDate as RelativeDateTime).ToDateTime();
            }

            // Only calendar days are compared. A start at 18:00 and an end at 09:00 on the same
            // day passes, because both reduce to the same date.
            if (startDate.Date > endDate.Date)
                return new ValidationResult(false, ProjectResources.BeginDateCannotBeAfterTheEndDateError);

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// A negative value, which is the default of -1, selects the plain title. Otherwise the
        /// fraction is scaled and rounded to a whole number: 0.456 gives 45.6, formatted as "46".
        /// </summary>
        private void SetTitleWithProgress(double percentComplete = -1)
        {
            if (percentComplete < 0)
            {
                TitleInfo.Title = ProjectResources.UpdateServiceTimesTitle;
            }
            else
            {
                var percentString = $"{percentComplete*100:0}";

                TitleInfo.Title = String.Format(ProjectResources.UpdateServiceTimesPercentCompleteTitleFormat,
                    percentString);
            }

            // TitleInfo is changed in place, so its change notification is raised by hand.
            OnPropertyChanged(nameof(TitleInfo));
        }

        #endregion
        #region CommandDelagateBehaviors

        #region Initialize

        /// <summary>
        /// Each command is also given the logger.
        /// </summary>
        private void InitializeCommands()
        {
            UpdateServiceTimesCommand = new DelegateCommandEx(UpdateServiceTimesExecute, UpdateServiceTimesCanExecute,
                _logger, true);
            PreviewCommand = new DelegateCommandEx(PreviewExecute, PreviewCanExecute, _logger, true);
            CancelCommand = new DelegateCommandEx(CancelExecute, CancelCanExecute, _logger, true);
        }

        private void InitializeValidators()
        {
            // The ValidatedProperty texts name the field in the messages these rules produce.
            OrderClassValidator = new RequiredValidationRule
            {
                Required = true,
                ValidatedProperty = ProjectResources.UpdateServiceTimeParametersOrderClassTitle
            };

            FixedServiceTimeValidator = new FixedServiceTimeValidationRule
            {
                AllowNullValue = true,
                ValidatedProperty = ProjectResources.UpdateServiceTimeParametersFixedServiceTimeTitle
            };

            // The variable variance percentage may exceed 100, up to 999, and may be left empty.
            VariableServiceTimePercentValidator = new DoubleValidationRule
            {
                MinValue = 0,
                MaxValue = 999,
                Precision = 0,
                AllowNullValue = true,
                ValidatedProperty = ProjectResources.UpdateServiceTimeParametersVariableServiceTimePercentTitle
            };

            MinAcceptedPercentageValidator = new DoubleValidationRule
            {
                MinValue = 0,
                MaxValue = 100,
                Precision = 0,
                ValidatedProperty = ProjectResources.UpdateServiceTimeParametersMinAcceptedPercentageTitle
            };

            // At least 2 accepted deliveries are required, up to 999.
            MinAcceptedDeliveriesValidator = new IntegerValidationRule
            {
                MinValue = 2,
                MaxValue = 999,
                ValidatedProperty = ProjectResources.UpdateServiceTimeParametersMinAcceptedDeliveriesTitle
            };
        }

        #endregion

        #region UpdateServiceTimesCommand

        private void UpdateServiceTimesExecute()
        {
            UpdateServiceTimesForServiceLocations();
        }

        /// <summary>
        /// A real update needs all of these: no job running, a preview made since the last
        /// parameter change, valid input, and a preview that produced at least one result row. So
        /// the workflow is Preview first, then Update.
        /// </summary>
        private bool UpdateServiceTimesCanExecute()
        {
            var allowed = (!IsRunning && HasPreviewed &&
                                          IsValid &&
                                          (ResultsViewModel.UpdateResults != null &&
                                           ResultsViewModel.UpdateResults.Count > 0));

            return allowed;
        }

        #endregion

        #region Preview Command

        /// <summary>
        /// SetState(true) marks the view as running before the server call so the commands disable
        /// at once. A successful submit then moves to UpdatingOnServer, which swaps the previewing
        /// flag for the updating flag.
        /// </summary>
        private void PreviewExecute()
        {
            SetState(true);
            UpdateServiceTimesForServiceLocations(true);
        }

        private bool PreviewCanExecute()
        {
            var allowed = IsValid;
            
            return (!IsRunning && allowed);
        }

        #endregion

        #region CancelCommand

        /// <summary>
        /// Confirmation is required. IsCancelling disables CancelCommand until a terminal job event
        /// arrives, and the Cancelled event is what moves State.
        /// </summary>
        private void CancelExecute()
        {
            if (_userMessageService.AskQuestion(ProjectResources.CancelServiceTimeUpdateQuestion, ProjectResources.CancelServiceTimeUpdateTitleFormat, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                IsCancelling = true;
                _serviceTimeUpdateService.CancelUpdateServiceTimeJob(_jobEntityKey);
            }
        }

        private bool CancelCanExecute()
        {
            return IsRunning && !IsCancelling;
        }

        #endregion

        #endregion

        #region Private Members

        /// <summary>
        /// Earlier results and the old job reference are dropped first, so later events for the
        /// previous key are ignored. A null key from the service counts as a submission failure.
        /// </summary>
        private void UpdateServiceTimesForServiceLocations(bool previewOnly = false)
        {
            ResultsViewModel.ResetResults();

            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            var request = GetUpdateServiceTimeParameters();
            // ReportOnly is true for a preview, so the same request shape serves both commands.
            request.ReportOnly = previewOnly;

            _jobEntityKey = _serviceTimeUpdateService.UpdateServiceTimes(request);

            if (_jobEntityKey != null)
            {
                // The key is persisted immediately so a view reopened mid-job can resume polling
                // in RestoreSettings.
                _viewSettings.JobEntityKey = _jobEntityKey;
                State = UpdateServiceTimesState.UpdatingOnServer;
                // A preview marks HasPreviewed true, while a real update sets it false. Each real
                // update therefore needs a new preview first.
                HasPreviewed = previewOnly;
            }
            else
            {
                // _errorMessage is set only by the job handler. Here it holds whatever an earlier
                // job error left, or null, which gives an empty detail.
                State = UpdateServiceTimesState.ErrorDuringUpdating;
            }
        }

        /// <summary>
        /// Called with no arguments, it clears previewing, updating and cancelling together.
        /// IsRunning is true exactly when previewing or updating is true, and CanExecute for all
        /// three commands reads it.
        /// </summary>
        private void SetState(bool isPreviewing = false, bool isUpdating = false, bool isCanceling = false)
        {
            IsPreviewing = isPreviewing;
            IsUpdating = isUpdating;
            IsCancelling = isCanceling;

            if (IsPreviewing || IsUpdating)
            {
                IsRunning = true;
            }
            else if (!IsPreviewing && !IsUpdating)
            {
                IsRunning = false;
            }
        }
        
        /// <summary>
        /// Only the calculation parameters and StartDate are written. EndDate, OrderClass and
        /// FixedTimeOnly are not saved. Of the two start-date fields, only the one matching the
        /// current value's type is kept; the other is nulled so RestoreSettings picks the right
        /// branch.
        /// </summary>
        private void UpdateUserSettings()
        {
            _viewSettings.FixedTimeMaxVariance = FixedTimeMaxVariance;
            _viewSettings.MinimumAcceptedDeliveries = MinimumAcceptedDeliveries;
            _viewSettings.MinimumAcceptedPercentage = MinimumAcceptedPercentage;
            _viewSettings.UpdateOutsideVariance = UpdateOutsideVariance;
            _viewSettings.VariableTimeMaximumVariancePercentage = VariableTimeMaximumVariancePercentage;
            _viewSettings.ServiceItemType = ServiceItemType;

            if (this.StartDate is DateTime)
            {
                _viewSettings.StartDate = ((DateTime)this.StartDate);
                _viewSettings.RelativeStartDate = null;
            }
            else if (this.StartDate is RelativeDateTime)
            {
                _viewSettings.RelativeStartDate = this.StartDate as RelativeDateTime;
                _viewSettings.StartDate = null;
            }
        }

        /// <summary>
        /// Both dates are reduced to the date part before ToServerFormat, matching the day-level
        /// comparison in ValidateTimePeriods.
        /// </summary>
        private UpdateServiceTimeParameters GetUpdateServiceTimeParameters()
        {
            var request = new UpdateServiceTimeParameters();

            if (this.EndDate != null)
            {
                if (this.EndDate is DateTime)
                {
                    request.EndDate = ((DateTime)EndDate).Date.ToServerFormat();
                }
                else if (this.EndDate is RelativeDateTime)
                {
                    request.EndDate = (this.EndDate as RelativeDateTime).ToDateTime().Date.ToServerFormat();
                }
            }

            if (this.StartDate != null)
            {
                if (this.StartDate is DateTime)
                {
                    request.StartDate = ((DateTime)this.StartDate).Date.ToServerFormat();
                }
                else if (this.StartDate is RelativeDateTime)
                {
                    request.StartDate = (this.StartDate as RelativeDateTime).ToDateTime().Date.ToServerFormat();
                }
            }

            request.FixedTimeMaxVariance = (this.FixedTimeMaxVariance);
            request.VariableTimeMaxVariancePercentage = VariableTimeMaximumVariancePercentage;
            request.MinAcceptedDeliveries = MinimumAcceptedDeliveries;
            request.MinAcceptedPercentage = MinimumAcceptedPercentage;
            // Requires OrderClass to be set. Both commands that reach this require IsValid.
            request.OrderClassEntityKey = OrderClass.EntityKey;
            request.SetToLimits = UpdateOutsideVariance;
            request.ItemType = ServiceItemType;
            request.FixedTimeOnly = FixedTimeOnly;
            
            return request;
        }

        /// <summary>
        /// Raised on completion just before the results are populated.
        /// </summary>
        public event EventHandler ActivateResults;
        private void FireActivateResults()
        {
            ActivateResults?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region State Management

        /// <summary>
        /// Every assignment runs its branch again, even when the state is the same. For example,
        /// each Running job event passes through UpdatingOnServer again. Each branch routes the
        /// flags through SetState, which also resets IsCancelling.
        /// </summary>
        private UpdateServiceTimesState State
        {
            get { return _state; }
            set
            {
                _state = value;

                switch (_state)
                {
                    case UpdateServiceTimesState.NotUpdating:
                        SetState();
                        ProgressBarViewModel.ProgressValue = 0;
                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, String.Empty);
                        SetTitleWithProgress();
                        break;

                    case UpdateServiceTimesState.UpdatingOnServer:
                        SetState(false, true);

                        UpdatingStatusDetail = ProjectResources.UpdatingServiceTimesOnServerCaption;
                        // The status-service progress is started with the same 0..1 range used by
                        // the progress bar.
                        _statusService.StartProgressForView(this, false, 0, 1, false);
                        _statusService.ChangeStatusForView(this, UpdatingStatusDetail);
                        SetTitleWithProgress(0);
                        break;

                    case UpdateServiceTimesState.UpdatingComplete:
                        SetState();

                        if (_jobInfo != null && _jobInfo.FinishTime.HasValue)
                        {
                            // FinishTime is shown in local time using the general "G" date-time
                            // pattern. The same text becomes LastRunTime.
                            var time = _jobInfo.FinishTime.Value.ToLocalTime().ToString("G");
                            UpdatingStatusDetail = string.Format(ProjectResources.UpdateServiceTimesCompleteDateFormat,
                                time);
                            LastRunTime = UpdatingStatusDetail;
                        }
                        else
                        {
                            UpdatingStatusDetail = string.Empty;
                        }

                        // The bar is forced to full because the Completed path skips
                        // UpdateUsingJobInfo.
                        ProgressBarViewModel.ProgressValue = 1.0;
                        _statusService.EndProgressForView(this);

                        if (!String.IsNullOrEmpty(UpdatingStatusDetail))
                            _statusService.ChangeStatusForView(this, UpdatingStatusDetail);
                        else
                            _statusService.ChangeStatusForView(this, ProjectResources.UpdateServiceTimesCompleteCaption);

                        UpdatingStage = string.Empty;
                        SetTitleWithProgress();
                        
                        this.FireActivateResults();
                        // Populate receives the job snapshot, which may be null when no matching
                        // job info has arrived.
                        ResultsViewModel.Populate(_jobInfo);
                        break;

                    case UpdateServiceTimesState.ErrorDuringUpdating:
                        SetState();

                        if (_errorMessage != null)
                        {
                            UpdatingStatusDetail = _errorMessage;
                            _logger.LogError($"Error during Update Service Times: {_errorMessage}");
                        }
                        else
                        {
                            UpdatingStatusDetail = string.Empty;
                        }

                        ProgressBarViewModel.ProgressValue = 0;
                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, ProjectResources.ErrorDuringUpdateServiceTimesCaption);

                        UpdatingStage = string.Empty;
                        SetTitleWithProgress();
                        break;

                    case UpdateServiceTimesState.UpdatingCancelled:
                        SetState();

                        ProgressBarViewModel.ProgressValue = 0;
                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, ProjectResources.UpdateServiceTimeJobCanceledCaption);

                        UpdatingStage = string.Empty;
                        SetTitleWithProgress();
                        break;
                }
            }
        }

        #endregion

        #region TrackingState

        /// <summary>
        /// True from a confirmed cancel request until a terminal job event or the next State change
        /// through SetState.
        /// </summary>
        private bool IsCancelling { get; set; }
        /// <summary>
        /// Set true only by a successful preview submission, and cleared by any parameter setter or
        /// by a real update.
        /// </summary>
        private bool HasPreviewed { get; set; }

        #endregion
    }
}
