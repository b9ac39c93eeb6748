/*
 * Lets the user pick a report, enter its parameters, run it as a background job, then view or
 * print the result, while keeping per-report choices across sessions. RetrieveReports fills the
 * list, Populate binds a selected report and resolves a parameter view model for its type, and
 * RunReportCommand sends the parameters to the reporting service. Job progress arrives later
 * through a job-update event, whose handler saves finished output, starts printing when requested
 * and moves State. The State setter drives the busy flags, the progress bar and the status text.
 * Parameters, print choice and last job key are stored in the shared view settings under the
 * report's entity key, and the job-key entry is what links incoming job updates back to a report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// View model for the reports module
    /// </summary>
    public class ReportsViewModel : BaseViewModel
    {
        private Report _report;
        /// <summary>
        /// Job key of the last run of the selected report, or null when there is none; it comes
        /// from saved settings, from RunReport, or is cleared when the service no longer knows the
        /// job.
        /// </summary>
        private long? _selectedReportJobKey;
        /// <summary>
        /// Latest job status for _selectedReportJobKey; null until restored or updated, and read by
        /// UpdateLastExecuteInfo to choose the status text.
        /// </summary>
        private ReportJobInfo _selectedReportJobInfo;
        private bool _isExecuting;
        private ReportExecuteState _state;
        private bool _printReport;
        private string _lastExecuteInfo;
        /// <summary>
        /// Persisted settings shared by all reports: ExecuteReportParameters, ReportPrintState and
        /// ReportJobEntityKeys are all keyed by the report's EntityKey.
        /// </summary>
        private ReportViewSettings _viewSettings;
        private EventAggregator _eventAggregator;
        private readonly ICustomLogger _customLogger;
        private IUnityContainer _container;
        private ReportingService _reportingService;
        private readonly IApplicationStatusService _statusService;
        private IUserMessageService _userMessageService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportsViewModel"/> class.
        /// </summary>
        /// <param name="container">The container used to resolve dependent views and view models.</param>
        /// <param name="reportingService">The service managing reporting.</param>
        /// <param name="eventAggregator">The event aggregator that is used during the the report execution.</param>
        /// <param name="progressBarViewModel">The progress bar viewModel.</param>
        /// <param name="statusService">The status service the view model should use.</param>
        /// <param name="reportingPersistableSettings">The reporting persistable setings.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="logger">The custom logger.</param>
        public ReportsViewModel(IUnityContainer container, ReportingService reportingService, EventAggregator eventAggregator, IProgressBarViewModel progressBarViewModel,
                                IApplicationStatusService statusService, ReportingPersistableSettings reportingPersistableSettings, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _reportingService = reportingService;
            _eventAggregator = eventAggregator;
            _container = container;
            _customLogger = logger;
            // GetType() is the runtime type, so a derived view model logs under its own name.
            _customLogger.SetLoggerName(GetType());
            _statusService = statusService;
            _userMessageService = userMessageService;

            TitleInfo.Title = ProjectResources.ReportsTitle;
            ProgressBarViewModel = progressBarViewModel;
            Reports = new ObservableCollectionEx<Report>();
            InitializeCommands();
            // A range of 0 to 1 lets the State setter show an empty bar with 0 and a full one with
            // 1.
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            _viewSettings = reportingPersistableSettings.ReportViewSettings;
            // Job updates from the reporting side reach HandleReportJobInfoUpdated; OnDispose
            // removes this subscription.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ReportJobInfo>>().Subscribe(HandleReportJobInfoUpdated);
        }

        /// <summary>
        /// Derived classes should get the report parameters from the derived view model.
        /// </summary>
        protected virtual void GetReportParameters()
        {
        }

        /// <summary>
        /// Populates this <see cref="ReportsViewModel"/> with the provided <see cref="Report"/>.
        /// </summary>
        /// <param name="report">The <see cref="Report"/> should be used for population.</param>
        public virtual void Populate(Report report)
        {
            // SelectedReport must be set first because RestoreSettings reads its EntityKey and may
            // replace its ExecuteParameters before the parameter view model is created from it.
            SelectedReport = report;
            RestoreSettings();
            // The previous report's parameter view model is disposed before a new one is resolved,
            // so two never stay alive together.
            if (ExecuteParamsViewModel != null)
            {
                ExecuteParamsViewModel.Dispose();
                ExecuteParamsViewModel = null;
            }

            try
            {
                var containerName = String.Empty; 
                // Custom reports are resolved by their criteria type name, all others by their
                // report type name, e.g. a ServiceDay report resolves the registration named
                // "ServiceDay".
                if (report.Type == Report.ReportType.Custom)
                {
                    containerName = report.CriteriaType.ToString();
                    
                }
                else
                {
                    containerName = report.Type.ToString();
                }
                // The override names must match the constructor parameter names of the registered
                // view model, or the overrides are not applied.
                ExecuteParamsViewModel = _container.Resolve<BaseReportViewModel>(containerName,
                                                        new ParameterOverride("parameterDefinitions", report.ParameterDefinitions),
                                                        new ParameterOverride("report", report));
                ExecuteParamsViewModel.CheckIfForcedOutputIsApplied(SelectedReport);
            }
            catch
            {
                // When Resolve fails, ExecuteParamsViewModel stays null from above, which skips
                // population below and keeps RunReportCommand disabled.
                _customLogger.LogInfo(string.Format("Unable to resolve view model for report of type: {0}.", report.Type.ToString()));
            }

            // Set the execution parameters.
            if (ExecuteParamsViewModel != null && report.ExecuteParameters.Parameters != null)
            {
                // For reports that do not require report dialogs, their handler view models
                // should handle the data assignment in themselves
                ExecuteParamsViewModel.Populate(SelectedReport);
            }
        }

        /// <summary>
        /// Attempts to restore all settings for the view model.  This includes the job status, parameter values, and print state.
        /// </summary>
        public virtual void RestoreSettings()
        {
            // Job tracking is cleared before loading, so a report without a saved job starts with
            // no status; setting State to NotRun also shows the no-last-run text.
            _selectedReportJobInfo = null;
            _selectedReportJobKey = null;
            State = ReportExecuteState.NotRun;

            long reportKey = SelectedReport.EntityKey;

            // Saved parameter names are reconciled with current definitions when the settings come
            // from schema version 1 or older, or have not been reconciled yet.
            if (_viewSettings.SchemaVersion < 2 || !_viewSettings.ReportParametersReconciled)
            {
                ReconcileReportParameters();
            }

            ExecuteReportParameters savedExecuteParameter;
            // Load the saved execute parameters.
            if (_viewSettings.ExecuteReportParameters.TryGetValue(reportKey, out savedExecuteParameter))
            {
                if (savedExecuteParameter != null && savedExecuteParameter.Parameters != null)
                {
                    // Saved values are cut down to names still defined by the report, e.g. saved
                    // A, B, X against definitions A, B keeps A and B; the filtered array is
                    // written back into the saved entry.
                    List<ReportParameter> updatedParameters = new List<ReportParameter>(savedExecuteParameter.Parameters);

                    savedExecuteParameter.Parameters = updatedParameters.Where(r => SelectedReport.ParameterDefinitions.Any(p => p.Name == r.Name)).ToArray();

                    // If no saved parameter survives, the report keeps the parameters it already
                    // had.
                    if (savedExecuteParameter.Parameters.Any())
                    {
                        SelectedReport.ExecuteParameters = savedExecuteParameter;
                    }
                }
            }

            bool printSetting;
            // Load the print state.
            if (_viewSettings.ReportPrintState.TryGetValue(reportKey, out printSetting))
            {
                // The stored print choice is restored; reports never saved default to not
                // printing.
                PrintAfterRun = printSetting;
            }
            else
            {
                PrintAfterRun = false;
            }

            // Load the job information.
            if (_viewSettings.ReportJobEntityKeys.TryGetValue(reportKey, out _selectedReportJobKey) && _selectedReportJobKey.HasValue)
            {
                // The saved key may refer to a job the service no longer knows, so its status is
                // asked for before it is trusted.
                ReportJobInfo job = _reportingService.RetrieveReportStatus(SelectedReport, _selectedReportJobKey.Value);

                if (job != null)
                {
                    _selectedReportJobInfo = job;
                    // Created and Running both show as in progress; any other job state leaves
                    // State at NotRun.
                    switch (job.State)
                    {
                        case JobState.Error:
                            State = ReportExecuteState.RunError;
                            break;
                        case JobState.Running:
                        case JobState.Created:
                            State = ReportExecuteState.RunInProgress;
                            break;
                        case JobState.Completed:
                            State = ReportExecuteState.RunComplete;
                            break;
                    }
                }
                else
                {
                    // An unknown job is forgotten so ViewReportCommand stays disabled; the stored
                    // entry is only overwritten on the next SaveSettings or UpdateJobKey.
                    _selectedReportJobKey = null;
                }
            }
        }

        /// <summary>
        /// Attempts to save all settings for the view model.  This includes the job status, parameter values, and print state.
        /// </summary>
        public virtual void SaveSettings()
        {
            if (SelectedReport == null)
            {
                // Without a selected report there is no key to save under, e.g. when disposed
                // before Populate.
                return;
            }
            long selectedReportKey = SelectedReport.EntityKey;

            // Stores the current job key, null included, so a later RestoreSettings finds the last
            // job.
            UpdateJobKey();

            // Parameters and print choice replace any earlier entry for this report, so only the
            // latest values persist.
            if (_viewSettings.ExecuteReportParameters.ContainsKey(selectedReportKey))
            {
                _viewSettings.ExecuteReportParameters[selectedReportKey] = SelectedReport.ExecuteParameters;
            }
            else
            {
                _viewSettings.ExecuteReportParameters.Add(selectedReportKey, SelectedReport.ExecuteParameters);
            }

            if (_viewSettings.ReportPrintState.ContainsKey(selectedReportKey))
            {
                _viewSettings.ReportPrintState[selectedReportKey] = PrintAfterRun;
            }
            else
            {
                _viewSettings.ReportPrintState.Add(selectedReportKey, PrintAfterRun);
            }
        }

        #region Binded Properties

        /// <summary>
        /// Gets or sets a value indicating whether to open report print processor after execute
        /// </summary>
        public bool PrintAfterRun
        {
            get
            {
                return _printReport;
            }

            set
            {
                // RunReportWork copies this flag onto the report as RequiresPrinting, which
                // decides printing when the job completes.
                _printReport = value;
                OnPropertyChanged(nameof(PrintAfterRun));
            }
        }
 
        /// <summary>
        /// Gets or sets list of the available reports
        /// </summary>
        public ObservableCollectionEx<Report> Reports { get; set;}

        /// <summary>
        /// Gets or sets the view model used for the execution parameters of the report.
        /// </summary>
        public BaseReportViewModel ExecuteParamsViewModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether report execution is running or not
        /// </summary>
        public bool IsExecuting
        {
            get
            {
                return _isExecuting;
            }

            set
            {
                _isExecuting = value;
                OnPropertyChanged(nameof(IsExecuting));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether report print processor is running or not
        /// </summary>
        public bool IsPrinting { get; set; }

        /// <summary>
        /// Gets or sets a string providing information on the state of the last execute.
        /// </summary>
        public string LastExecuteInfo
        {
            get
            {
                return _lastExecuteInfo;
            }

            set
            {
                _lastExecuteInfo = value;
                OnPropertyChanged(nameof(LastExecuteInfo));
            }
        }
    
        /// <summary>
        /// Gets or sets selected report in available reports list
        /// </summary>
        public Report SelectedReport 
        { 
            get
            {
                return _report;
            }
            
            set
            {
                _report = value;
                OnPropertyChanged(nameof(SelectedReport));
            }
        }

        /// <summary>
        /// Gets or sets the current state of this view model based on the <see cref="ReportExecuteState"/> enumeration.
        /// </summary>
        public ReportExecuteState State
        {
            get
            {
                return _state;
            }

            set
            {
                // Each state sets the busy flags and the progress bar; the in-progress states
                // switch to an indeterminate bar and leave ProgressValue as it was.
                _state = value;

                switch (State)
                {
                    // NotRun empties the bar, while RunComplete and RunError below both fill it to
                    // the maximum of 1.
                    case ReportExecuteState.NotRun:
                        IsExecuting = false;
                        IsPrinting = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 0;
                        break;
                    case ReportExecuteState.RunComplete:
                        IsExecuting = false;
                        IsPrinting = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 1;
                        break;
                    case ReportExecuteState.RunInProgress:
                    case ReportExecuteState.RunInitializing:
                        IsExecuting = true;
                        IsPrinting = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = true;
                        break;
                    case ReportExecuteState.Printing:
                        IsExecuting = false;
                        IsPrinting = true;
                        ProgressBarViewModel.IsProgressBarIndeterminate = true;
                        break;
                    case ReportExecuteState.RunError:
                        IsExecuting = false;
                        IsPrinting = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 1;
                        break;
                }

                // Called last because it reads IsExecuting, which the switch above has just set.
                UpdateLastExecuteInfo();
            }
        }

        /// <summary>
        /// Gets the view settings.
        /// </summary>
        /// <value>The view settings.</value>
        public ReportViewSettings ViewSettings
        {
            get
            {
                return _viewSettings;
            }
        }

        /// <summary> 
        /// Gets the command that views the selected report
        /// </summary>
        public ICommand ViewReportCommand { get; private set; }

        /// <summary> 
        /// Gets the command that runs the selected report 
        /// </summary>
        public ICommand RunReportCommand { get; private set; }

        /// <summary>
        /// Gets or sets the progress bar view model.
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Fills the Report properties from database
        /// </summary>
        public void RetrieveReports()
        {
            // Cleared on the calling thread before the background load, so the list is empty while
            // retrieval runs.
            Reports.Clear();

            _statusService.ChangeStatusForView(this, ProjectResources.RetrievingReportsCaption);
            _statusService.StartProgressForView(this, true, 0, 0, false, null);

            // The service call runs off the UI thread; the collection and status are only touched
            // inside RunOnUI.
            ThreadHelper.RunInBackground(() =>
            {
                try
                {
                    List<Report> reports = _reportingService.RetrieveReportsList();
                    
                    ThreadHelper.RunOnUI(() =>
                    {
                        foreach (Report report in reports)
                        {
                            // A report is skipped when one with the same Identifier is already
                            // listed, which also drops duplicates within the same result.
                            if (!Reports.Any(rpt => rpt.Identifier == report.Identifier))
                            {
                                Reports.Add(report);
                            }
                        }
                    });
                }
                catch (Exception e)
                {
                    // Errors are logged only; the list stays as cleared above and the user gets no
                    // message.
                    _customLogger.LogError("Caught exception retrieving reports", e);
                }
                finally
                {
                    // In every outcome the busy indicator ends and the status text is cleared on
                    // the UI thread.
                    ThreadHelper.RunOnUI(() =>
                    {
                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, string.Empty);
                    });
                }
            }
            , false);
        }

        /// <summary>
        /// Settings are saved before anything is torn down so the current job key, parameters and
        /// print choice persist; unsubscribing stops job updates from reaching this instance, and
        /// the parameter view model is disposed with it.
        /// </summary>
        protected override void OnDispose()
        {
            SaveSettings();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ReportJobInfo>>().Unsubscribe(HandleReportJobInfoUpdated);

            if (ExecuteParamsViewModel != null)
            {
                ExecuteParamsViewModel.Dispose();
            }

            base.OnDispose();
        }

        /// <summary>
        /// Extract report key from the job info reference.
        /// </summary>
        /// <param name="job">The job to pull the report key from.</param>
        /// <returns>The report reference or zero.</returns>
        private long ReportKeyFromJob(ReportJobInfo job)
        {
            // Reverse lookup of the report whose saved job key equals the job's key; e.g. entries
            // {5: 42, 7: null} give 5 for job 42 and 0 for job 99, since FirstOrDefault returns 0
            // for a long and a null entry never matches.
            return ViewSettings.ReportJobEntityKeys
                               .Where(rvs => rvs.Value == job.EntityKey)
                               .Select(rvs => rvs.Key)
                               .FirstOrDefault();
        }

        /// <summary>
        /// Determines whether ViewReport actions can be executed
        /// </summary>
        private bool ViewReportCommandCanExecute()
        {
            // The service is only asked after IsExecuting and the key check pass, so it never sees
            // a null key.
            return !IsExecuting &&_selectedReportJobKey.HasValue && _reportingService.ReportIsRetrieved(SelectedReport, _selectedReportJobKey.Value);
        }

        /// <summary>
        /// Handles ViewReport actions
        /// </summary>
        private void ViewReportCommandExecute()
        {
            // Rechecked at execution time; a null key compares as not greater than 0, so nothing
            // is opened.
            if (_selectedReportJobKey > 0 && _reportingService.ReportIsRetrieved(SelectedReport, _selectedReportJobKey.Value))
            {
                _reportingService.OpenReport(SelectedReport, _selectedReportJobKey.Value);
            }
        }

        /// <summary>
        /// Determines whether RunReport actions can be executed
        /// </summary>
        private bool RunReportCommandCanExecute()
        {
            // A missing parameter view model makes the left side false, so IsValid is only read
            // when one exists.
            return !(IsExecuting || ExecuteParamsViewModel == null) && ExecuteParamsViewModel.IsValid;
        }

        /// <summary>
        /// Starts running the selected report in the background.
        /// </summary>
        private void RunReportCommandExecute()
        {
            // RunReportWork sets State itself through RunOnUI, so the command returns at once.
            ThreadHelper.RunInBackground(RunReportWork, false);
        }

        /// <summary>
        /// Initializes commands
        /// </summary>
        private void InitializeCommands()
        {
            ViewReportCommand = new DelegateCommandEx(ViewReportCommandExecute, ViewReportCommandCanExecute, _customLogger, useSingleInstanceForAsyncExecution: false);
            RunReportCommand = new DelegateCommandEx(RunReportCommandExecute, RunReportCommandCanExecute, _customLogger, useSingleInstanceForAsyncExecution: false);
        }

        /// <summary>
        /// Handles the actual work of running a report.
        /// </summary>
        private void RunReportWork()
        {
            try
            {
                // RunInitializing sets IsExecuting, which makes RunReportCommandCanExecute false
                // for a second run.
                ThreadHelper.RunOnUI(() =>
                {
                    State = ReportExecuteState.RunInitializing;
                });

                // The report key and the output format chosen in the parameter view model go into
                // the parameters sent to the service.
                SelectedReport.ExecuteParameters.ReportEntityKey = SelectedReport.EntityKey;
                SelectedReport.ExecuteParameters.OutputFormat = ExecuteParamsViewModel.ReportFormat;

                // An empty array lets the type-specific parameters below be appended without a
                // null case.
                if (SelectedReport.ExecuteParameters.Parameters == null)
                {
                    SelectedReport.ExecuteParameters.Parameters = new ReportParameter[] { };
                }

                // Called before the type-specific entries are appended, so those entries come
                // after whatever parameters it leaves in ExecuteParameters.
                ExecuteParamsViewModel.GetReportParameters();

                // ServiceDay adds the current region key as text; both time-and-equipment types
                // add a blank equipment option and an active-only flag of false, e.g. parameters
                // [A] become [A, Option_EquipmentEntityKeys, Option_ActiveEquipmentOnly].
                switch (SelectedReport.Type)
                {
                    case Report.ReportType.ServiceDay:
                        SelectedReport.ExecuteParameters.Parameters = SelectedReport.ExecuteParameters.Parameters.Append(
                            new ReportParameter() { Name = "Criteria_RegionEntityKeys", Value = SingleRegionContext.Current.Region.EntityKey.ToString() }
                            );
                        break;
                    case Report.ReportType.TimeAndEquipment:
                    case Report.ReportType.TimeAndEquipmentByRoute:
                        SelectedReport.ExecuteParameters.Parameters = SelectedReport.ExecuteParameters.Parameters.Append(
                            new ReportParameter { Name = "Option_EquipmentEntityKeys", Value = " " }).Append(
                            new ReportParameter { Name = "Option_ActiveEquipmentOnly", Value = false });
                        break;
                }

                // The print choice travels on the report because the job-completion handler only
                // has the report to decide whether to print.
                SelectedReport.RequiresPrinting = PrintAfterRun;

                // A null key means the service started no job; clearing the job info makes the
                // status text show executing until an update arrives.
                _selectedReportJobKey = _reportingService.RunReport(SelectedReport.ExecuteParameters);
                _selectedReportJobInfo = null;

                if (_selectedReportJobKey.HasValue)
                {
                    // The job key is stored under the report key at once, because ReportKeyFromJob
                    // maps incoming job updates through this entry and ignores jobs it cannot map.
                    UpdateJobKey();
                    ThreadHelper.RunOnUI(() =>
                    {
                        State = ReportExecuteState.RunInProgress;
                    });
                }
                else
                {
                    ThreadHelper.RunOnUI(() =>
                    {
                        State = ReportExecuteState.RunError;
                    });
                }
            }
            catch (Exception e)
            {
                // Failures are logged with the message only and shown to the user through the
                // error state.
                _customLogger.LogInfo(string.Format("Caught exception running report: {0}. {1}", SelectedReport.Name, e.Message));
                ThreadHelper.RunOnUI(() =>
                {
                    State = ReportExecuteState.RunError;
                });
            }
        }

        /// <summary>
        /// Prints a <see cref="Report"/> with the given job information.
        /// </summary>
        /// <param name="report">The <see cref="Report"/> to be printed.</param>
        /// <param name="reportJobInfo">The job to print the report for.</param>
        private void PrintReport(Report report, ReportJobInfo reportJobInfo)
        {
            ExecuteReportParameters printSettings = null;
            _viewSettings.ExecuteReportParameters
                         .TryGetValue(reportJobInfo.EntityKey, out printSettings);

            // The dialog gets the report name before it is shown, and is closed in the finally
            // block below.
            PrintingDialogView printingView = _container.Resolve<PrintingDialogView>();
            printingView.ViewModel.ReportName = report.Name;

            // Guards the manual fallback so the report file is opened at most once per call.
            bool printingProblem = false;

            ThreadHelper.RunInBackground(() =>
            {
                try
                {
                    ThreadHelper.RunOnUI(() =>
                    {
                        RegionTool.AddView(printingView);
                    });

                    // Print time is measured so the dialog stays up at least 2000 ms: a 500 ms
                    // print sleeps 1500 ms more, a 2500 ms print gives a negative remainder and no
                    // sleep.
                    Stopwatch printTimer = new Stopwatch();
                    printTimer.Start();

                    _reportingService.PrintReport(report, reportJobInfo.EntityKey);

                    printTimer.Stop();

                    // Sit on the print dialog for at least two seconds for the user be aware of what just happened.
                    int remainingWait = 2000 - (int)printTimer.ElapsedMilliseconds;
                    if (remainingWait > 0)
                    {   
                        Thread.Sleep(remainingWait);   
                    }
                }
                catch (System.ComponentModel.Win32Exception win32x)
                {
                    // For printing problem, show error message and open the document for manual printing instead.
                    const int NoFileAssociationFoundErrorCode = 1155;

                    // Only native error 1155 gets handling; a Win32Exception with any other code
                    // ends in this catch without a message or log entry.
                    if (win32x.NativeErrorCode == NoFileAssociationFoundErrorCode)
                    {
                        // The error is shown and waited for on the UI thread before the file is
                        // opened for manual printing.
                        ThreadHelper.RunOnUIAndWait(() => _userMessageService.ShowErrorMessage(string.Format(ProjectResources.PrintingNoAssociatedAppMessage, report.ExecuteParameters.OutputFormat.ToLocalizedString(), report.Name), ProjectResources.ReportsTitle));

                        _customLogger.LogInfo(string.Format("Printing {0} failed because there was no file association for type: {1}. Opened for manual printing.", report.Name, report.ExecuteParameters.OutputFormat.ToLocalizedString()));

                        // open files
                        try
                        {
                            if (!printingProblem)
                            {
                                printingProblem = true;
                                // An exception from OpenReport is rethrown past the sibling catch
                                // below, which does not handle it, though the finally block still
                                // closes the dialog.
                                _reportingService.OpenReport(report, reportJobInfo.EntityKey);
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
                catch (Exception x)
                {
                    // Any other failure shows a generic print error and logs the stack trace.
                    ThreadHelper.RunOnUIAndWait(() => _userMessageService.ShowErrorMessage(string.Format(ProjectResources.PrintReportFailureMessage, report.Name), ProjectResources.PrintReportFailureTitle));
                    _customLogger.LogInfo(string.Format("Printing {0} failed for an unknown reason. Error: {1}", report.Name, x.StackTrace));
                }
                finally
                {
                    ThreadHelper.RunOnUI(() =>
                    {
                        // The dialog is closed on the UI thread whether printing succeeded, fell
                        // back, or failed.
                        printingView.Close();
                    });
                }
            },
            useWaitService: false);
        }

        /// <summary>
        /// Updates the job key for the currently selected report.
        /// </summary>
        private void UpdateJobKey()
        {
            // Adds or replaces the report's job-key entry, a null key included; this entry is what
            // ReportKeyFromJob searches.
            long selectedReportKey = SelectedReport.EntityKey;

            if (_viewSettings.ReportJobEntityKeys.ContainsKey(selectedReportKey))
            {
                _viewSettings.ReportJobEntityKeys[selectedReportKey] = _selectedReportJobKey;
            }
            else
            {
                _viewSettings.ReportJobEntityKeys.Add(selectedReportKey, _selectedReportJobKey);
            }
        }

        /// <summary>
        /// Updates the LastExecuteInfo property based on the last selecte report job.
        /// </summary>
        private void UpdateLastExecuteInfo()
        {
            // Without job info the text depends on IsExecuting, which the State setter has just
            // set.
            if (_selectedReportJobInfo == null)
            {
                if (IsExecuting)
                {
                    LastExecuteInfo = ProjectResources.ExecutingInfoCaption;
                }
                else
                {
                    LastExecuteInfo = ProjectResources.NoLastRunMessage;
                }
                return;
            }

            if (_selectedReportJobInfo.State == JobState.Error)
            {
                LastExecuteInfo = ProjectResources.LastExecutionHadError;
                return;
            }

            // A completed job shows its local finish time and output format only while the output
            // can be opened; otherwise the no-last-run text is used. Created and Running jobs
            // leave the text unchanged.
            if (_selectedReportJobInfo.State == JobState.Completed)
            {
                if (ViewReportCommandCanExecute())
                {
                    LastExecuteInfo = string.Format(
                        ProjectResources.LastExecutionSuccessful,
                        _selectedReportJobInfo.FinishTime.Value.ToLocalTime().ToString() ?? string.Empty,
                        SelectedReport.ExecuteParameters.OutputFormat.ToLocalizedString());
                    return;
                }
                else
                {
                    LastExecuteInfo = ProjectResources.NoLastRunMessage;
                    return;
                }
            }
        }

        /// <summary>
        /// Updates the report parameters if there are any changes to the report definition.
        /// </summary>
        private void ReconcileReportParameters()
        {
            // Only reports already loaded into Reports are reconciled, since RestoreSettings calls
            // this with the current list.
            foreach (var report in Reports)
            {
                ExecuteReportParameters savedExecuteParameter = null;
                ViewSettings.ExecuteReportParameters.TryGetValue(report.EntityKey, out savedExecuteParameter);

                if (savedExecuteParameter != null && savedExecuteParameter.Parameters != null)
                {
                    foreach (var savedUserReportParameter in savedExecuteParameter.Parameters)
                    {
                        // A saved name matches the first definition ending with it, e.g. saved
                        // "RegionEntityKeys" matches definition "Criteria_RegionEntityKeys".
                        var parameterDef = report.ParameterDefinitions.FirstOrDefault(pd => pd.Name.EndsWith(savedUserReportParameter.Name));
                        if (parameterDef != null)
                        {
                            var originalParameterName = savedUserReportParameter.Name;
                            if (!string.Equals(originalParameterName, parameterDef.Name))
                            {
                                // The rename is made in the saved entry itself, so the exact-name
                                // filter in RestoreSettings then keeps the value.
                                savedUserReportParameter.Name = parameterDef.Name;
                                _customLogger.LogInfo(string.Format("Report {0} -> Updated saved user report parameter definition name from {1} to {2}.  Value remains: {3}.",
                                                                    report.Name,
                                                                    originalParameterName,
                                                                    savedUserReportParameter.Name,
                                                                    savedUserReportParameter.Value));
                            }
                        }
                    }

                    // The flag is set only when some listed report has saved parameters; otherwise
                    // reconciliation runs again on the next restore.
                    ViewSettings.ReportParametersReconciled = true;
                }
            }
        }

        /// <summary>
        /// Updates the report status for any reports that were updated.
        /// </summary>
        /// <param name="jobs">Updated jobs.</param>
        private void HandleReportJobInfoUpdated(List<ReportJobInfo> jobs)
        {
            Report updatedReport = null;

            // Each job is mapped to a report through the saved job keys; a result of 0 means no
            // report holds this job, so it is ignored.
            foreach (var reportJobInfo in jobs)
            {
                var reportKey = ReportKeyFromJob(reportJobInfo);
                if (reportKey > 0)
                {
                    if (reportJobInfo.EntityKey == _selectedReportJobKey)
                    {
                        // Only the selected report's current job refreshes the stored status and
                        // is persisted right away.
                        _selectedReportJobInfo = reportJobInfo;
                        SaveSettings();
                    }

                    updatedReport = Reports.FirstOrDefault(r => r.EntityKey == reportKey);
                    if (reportJobInfo.State == JobState.Completed)
                    {
                        if (updatedReport != null)
                        {
                            // A completed job's output is saved through the service before any
                            // printing, so printing works on the saved result.
                            _reportingService.SaveReport(reportJobInfo, updatedReport);
                        }

                        if (updatedReport != null && updatedReport.RequiresPrinting)
                        {
                            if (reportJobInfo.EntityKey == _selectedReportJobKey)
                            {
                                State = ReportExecuteState.Printing;
                            }

                            // PrintReport returns once its background work is started, so State
                            // moves on to RunComplete right after Printing.
                            PrintReport(updatedReport, reportJobInfo);
                            // Clearing the flag stops a repeated completion update for the same
                            // report from printing again.
                            updatedReport.RequiresPrinting = false;
                        }

                        if (reportJobInfo.EntityKey == _selectedReportJobKey)
                        {
                            State = ReportExecuteState.RunComplete;
                        }
                    }
                    else if (reportJobInfo.State == JobState.Error)
                    {
                        // Errors and in-progress updates only change State for the selected
                        // report's current job; other reports' jobs leave the view unchanged.
                        if (reportJobInfo.EntityKey == _selectedReportJobKey)
                        {
                            State = ReportExecuteState.RunError;
                        }
                    }
                    else if (reportJobInfo.State == JobState.Created || reportJobInfo.State == JobState.Running)
                    {
                        if (reportJobInfo.EntityKey == _selectedReportJobKey)
                        {
                            State = ReportExecuteState.RunInProgress;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
