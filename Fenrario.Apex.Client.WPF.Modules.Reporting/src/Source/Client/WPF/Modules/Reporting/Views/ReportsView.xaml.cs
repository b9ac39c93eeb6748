/*
 * Shows a grid of reports, an editor for the criteria of the focused report, and the status of the
 * background jobs that run those reports. The constructor wires up the event handlers, subscribes
 * to job-update events, starts job polling and restores the saved split between the grid and
 * criteria rows. The grid is built lazily: on the first visible Loaded, or on a DataContext change
 * while visible. Focusing a row saves and closes the previous criteria view before resolving a new
 * one. Close stores the grid layout and height ratio back into the shared settings and
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportsView.xaml
    /// </summary>
    public partial class ReportsView : BaseView, IWorkspaceView
    {
        #region Constructors

        /// <summary>
        /// The handlers are attached before ViewModel is assigned, so setting DataContext raises
        /// DataContextChanged. The view is not yet visible at that point, so the grid is not built
        /// here and the work is left to Loaded.
        /// </summary>
        public ReportsView(ReportsViewModel viewModel, EventAggregator eventAggregator,
            ReportingService reportingService, IUnityContainer container,
            IApplicationStatusService statusService, ReportingPersistableSettings reportingPersistableSettings)
        {
            _eventAggregator = eventAggregator;
            _reportingService = reportingService;
            _container = container;

            InitializeComponent();

            DataContextChanged += ReportsView_DataContextChanged;
            Loaded += ReportsView_Loaded;
            // The handler subscribes before polling starts, so it is already listening when the
            // first job updates are published.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ReportJobInfo>>().Subscribe(HandleReportJobInfoUpdated);
            reportingService.StartPollingAllActiveJobs();

            // _viewSettings must be assigned before RestoreLayout below and before any grid build,
            // because both read from it.
            _viewSettings = reportingPersistableSettings.ReportViewSettings;

            ViewModel = viewModel;

            // The criteria area stays empty until a grid row gets focus.
            ReportsCriteriaPlaceholder.Content = null;

            _statusService = statusService;
            _statusService.RegisterView(this, true);

            RestoreLayout();
        }

        #endregion Constructors

        #region Controls

        /// <summary>
        /// Remains null until InitializeReportsGrid runs, which is why Close checks it before
        /// saving the layout.
        /// </summary>
        private BaseGridControl _reportsGrid;

        #endregion Controls

        #region Member Variables

        private readonly IUnityContainer _container;
        private EventAggregator _eventAggregator;

        /// <summary>
        /// These default column widths are applied before any saved layout is restored, so a stored
        /// layout overrides them.
        /// </summary>
        private readonly double _defaultDescWidth = 800;
        private readonly double _defaultReportsOnWidth = 100;
        private ReportingService _reportingService;
        /// <summary>
        /// Stops the grid from being rebuilt more than once. Only DataContextChanged resets it.
        /// </summary>
        private bool _reportsGridInitialized;
        private ReportViewSettings _viewSettings;
        private readonly IApplicationStatusService _statusService;

        #endregion Member Variables

        #region Event Handlers

        /// <summary>
        /// WPF can raise Loaded more than once, and the flag limits the grid build and report
        /// retrieval to the first visible load. Focusing row 0, only when reports exist, fires the
        /// focused-row handler, which fills in the criteria panel.
        /// </summary>
        private void ReportsView_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsVisible && !_reportsGridInitialized)
            {
                InitializeReportsGrid();
                ViewModel.RetrieveReports();

                if (ViewModel.Reports.Count > 0)
                    _reportsGrid.View.FocusedRowHandle = 0;
            }
        }

        #endregion Event Handlers

        public ReportsViewModel ViewModel
        {
            // Returns null whenever DataContext is not a ReportsViewModel.
            get { return DataContext as ReportsViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            // The layout is saved only if the grid was actually built, so a view that never became
            // visible keeps its previous settings.
            if (_reportsGrid != null && _reportsGridInitialized)
            {
                _viewSettings.ReportsGridLayout = _reportsGrid.GetLayoutXML();
                // The ratio is stored rounded to two decimals and later used as a star weight. For
                // example, a 450 px grid row in a 600 px view gives 0.75.
                _viewSettings.ReportsGridHeightPercentage = Math.Round(ReportGridRow.ActualHeight/ActualHeight, 2);
            }

            ViewModel.Dispose();
            _statusService.UnregisterView(this);

            // Unsubscribing means the aggregator stops delivering job updates to a closed view.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ReportJobInfo>>().Unsubscribe(HandleReportJobInfoUpdated);
            base.Close();
        }

        #region Implementation of IWorkspaceView

        public bool? IsLocked
        {
            get { return null; }
        }

        public void DuplicateView()
        { }

        public bool AllowDuplication
        {
            get { return false; }
        }

        public void OnActivate()
        {
            _statusService.SelectView(this);
            this.Focus();
        }

        public string ConfigurationData
        {
            get { return null; }
        }

        public WorkspaceViewPerspective Perspective { get; set; }

        public bool ExcludeFromPerspectives { get; set; }
        public bool InitiallyFloating { get; set; }
        public Size InitialFloatSize { get; set; }

        /// <summary>
        /// Matches when the requested type is this class or one of its base types or interfaces.
        /// The parameter is ignored.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            if (viewType.IsAssignableFrom(GetType()))
                return true;

            return false;
        }

        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Raises the event for any listeners, then calls Initialize, which does nothing here.
        /// </summary>
        public void BringToFront(object parameter)
        {
            if (RequestBringToFront != null)
                RequestBringToFront(this, new EventArgs());
            Initialize(parameter);
        }

        public void Initialize(object parameter)
        {
        }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
        }

        #endregion Implementation of IWorkspaceView

        #region Private Methods

        private void ReportsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // On a new view model while visible, the flag is cleared to force a rebuild against
            // the new context. When not visible, the Loaded handler covers the build later.
            if (DataContext is ReportsViewModel && IsVisible)
            {
                _reportsGridInitialized = false;
                InitializeReportsGrid();
            }
        }

        private void InitializeReportsGrid()
        {
            if (_reportsGridInitialized) return;

            // The DataContext is assigned before the bindings are set, so the "Reports"
            // items-source binding resolves against the view model.
            _reportsGrid = _container.Resolve<EntityGridControl<Report>>();

            _reportsGrid.DataContext = DataContext;
            var v = _reportsGrid as EntityGridControl<Report>;
            v.EntityPropertyDescriptorList = _container.Resolve<ReportPropertyDescriptorList>();
            v.PopulateGridColumns();

            v.SetItemsSourceBinding("Reports");
            v.SetDataBindings();
            v.MultiSelect = false;
            v.ShowDefaultContextMenuItems = false;
            v.AllowDragDrop = false;

            // Add division lines between rows and columns and use Odd/Even row styling 
            // to more easily differentiate a single row.
            v.TableView.ShowHorizontalLines = true;
            // FindResource throws if "OddEvenRowStyle" cannot be found in the resource lookup.
            v.TableView.RowStyle = FindResource("OddEvenRowStyle") as Style;

            // The grid's current-item change is what drives the criteria panel through
            // View_FocusedRowChanged.
            v.TableView.DataControl.CurrentItemChanged += View_FocusedRowChanged;

            var descColumn = v.Columns.GetColumnByFieldName("Description");
            descColumn.EditSettings = new TextEditSettings {TextWrapping = TextWrapping.Wrap};

            var reportsOnColumn = v.Columns.GetColumnByFieldName("ReportsOn");
            reportsOnColumn.EditSettings = new TextEditSettings {TextWrapping = TextWrapping.Wrap};

            // Set the default widths and positions of the row 
            // to be displayed within the grid.
            v.View.FocusedRowHandle = 0;
            descColumn.Width = new GridColumnWidth(_defaultDescWidth);
            reportsOnColumn.Width = new GridColumnWidth(_defaultReportsOnWidth);

            // A saved layout XML takes precedence over the default widths set just above.
            if (_viewSettings.ReportsGridLayout != null)
                v.RestoreLayoutFromXML(_viewSettings.ReportsGridLayout);

            // The flag is set last, so if any earlier step throws it stays false and a later call
            // retries the build.
            ReportsGridPlaceholder.Content = v;
            _reportsGridInitialized = true;
        }

        private void RestoreLayout()
        {
            // Both rows get star weights that sum to 1. A stored 0.75 gives 0.75* to the grid and
            // 0.25* to the criteria, a 3:1 split.
            ReportGridRow.Height = new GridLength(_viewSettings.ReportsGridHeightPercentage, GridUnitType.Star);
            ReportCriteriaRow.Height = new GridLength(1.0 - _viewSettings.ReportsGridHeightPercentage,
                GridUnitType.Star);
        }

        private void View_FocusedRowChanged(object sender, CurrentItemChangedEventArgs e)
        {
            // The wait service spans the whole switch because it is disposed at the end of the
            // using block.
            using (new ApplicationWaitService())
            {
                if (ViewModel != null)
                {
                    var control = ReportsCriteriaPlaceholder.Content as ReportCriteriaView;

                    // The outgoing criteria view's settings are saved and the view closed even
                    // when focus is cleared, so edits are not lost on deselection.
                    if (control != null)
                    {
                        ViewModel.SaveSettings();
                        control.Close();
                    }

                    if (e.NewItem == null) return;


                    if (ReportsCriteriaPlaceholder != null)
                    {
                        var report = e.NewItem as Report;

                        // Populate runs before the resolve and before the two DataContext
                        // assignments, all of which read ExecuteParamsViewModel.
                        ViewModel.Populate(report);
                        // The criteria view is a named registration keyed by the report's
                        // CriteriaType text. Its "report" and "viewModel" constructor arguments
                        // are supplied as overrides.
                        var uc = _container.Resolve<ReportCriteriaView>(report.CriteriaType.ToString(),
                            new ParameterOverride("report", report),
                            new ParameterOverride("viewModel", ViewModel.ExecuteParamsViewModel));

                        OutputFormatControl.DataContext = ViewModel.ExecuteParamsViewModel;
                        ValidationErrors.DataContext = ViewModel.ExecuteParamsViewModel;

                        // If nothing is resolved, an empty string replaces the content, so the
                        // panel shows nothing.
                        if (uc != null)
                            ReportsCriteriaPlaceholder.Content = uc;
                        else
                            ReportsCriteriaPlaceholder.Content = "";
                    }
                }
            }
        }

        private void HandleReportJobInfoUpdated(List<ReportJobInfo> jobs)
        {
            foreach (var job in jobs)
            {
                Report updateReport = null;
                var reportKey = 0L;
                // This is a reverse lookup from a job key to a report key. When no entry matches,
                // FirstOrDefault yields a default pair whose key is 0, and the check below skips
                // it.
                reportKey = ViewModel.ViewSettings.ReportJobEntityKeys
                    .FirstOrDefault(kvp => kvp.Value == job.EntityKey).Key;


                if (reportKey > 0)
                {
                    updateReport = ViewModel.Reports.FirstOrDefault(r => r.EntityKey == reportKey);


                    var replaceReport = false;
                    if (updateReport != null)
                        switch (job.State)
                        {
                            // A Success status is never overwritten by Completed or Error.
                            // replaceReport is true only on a real change: an Executing report
                            // that receives Completed becomes Completed and is replaced, but a
                            // repeated Completed leaves replaceReport false.
                            case JobState.Completed:
                                if (updateReport.Status != ReportExecuteState.Success)
                                {
                                    replaceReport = updateReport.Status != ReportExecuteState.Completed;
                                    updateReport.Status = ReportExecuteState.Completed;
                                }
                                break;

                            case JobState.Error:
                                if (updateReport.Status != ReportExecuteState.Success)
                                {
                                    replaceReport = updateReport.Status != ReportExecuteState.Error;
                                    updateReport.Status = ReportExecuteState.Error;
                                }
                                break;

                            // Unlike the cases above, Created or Running overwrites any status,
                            // Success included, with Executing.
                            case JobState.Created:
                            case JobState.Running:
                                replaceReport = updateReport.Status != ReportExecuteState.Executing;
                                updateReport.Status = ReportExecuteState.Executing;
                                break;

                            // Any other job state is treated as Error and always triggers a
                            // replace.
                            default:
                                replaceReport = true;
                                updateReport.Status = ReportExecuteState.Error;
                                break;
                        }

                    // BeginDataUpdate and EndDataUpdate batch the grid refresh, and the finally
                    // block ensures EndDataUpdate runs even if Replace throws.
                    if (replaceReport)
                        try
                        {
                            _reportsGrid.BeginDataUpdate();
                            ViewModel.Reports.Replace(updateReport);
                        }
                        finally
                        {
                            _reportsGrid.EndDataUpdate();
                        }
                }
            }
        }

        #endregion Private Methods
    }
}
