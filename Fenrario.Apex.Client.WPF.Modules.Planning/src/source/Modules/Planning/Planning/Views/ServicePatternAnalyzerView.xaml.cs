/*
 * Hosts the service pattern analyzer as a workspace view with two tree lists, one for pattern sets
 * and one for recurring orders, both fed from the view model. Their items sources are bound in
 * code once the view has loaded. Initialize, which BringToFront also calls, hooks the view model's
 * begin and end data-update events so that both lists pause and resume refreshing around bulk
 * changes. Double-clicking a row that has an entity asks the view model to open the manifest
 * explorer for it. The export command passes two grids to the grid export tool.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.ServicePatternAnalyzerResult;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for ServicePatternAnalyzerView.xaml
    /// </summary>
    public partial class ServicePatternAnalyzerView : BaseView, IWorkspaceView
    {
        /// <summary>
        /// Workspace hosting settings required by IWorkspaceView; this class only stores them and
        /// never reads them itself.
        /// </summary>
        public bool ExcludeFromPerspectives { get; set; }
        public Size InitialFloatSize { get; set; }
        public bool InitiallyFloating { get; set; }
        public WorkspaceViewPerspective Perspective { get; set; }

        public ICommand ExportCommand { get; set; }

        public ServicePatternAnalyzerViewModel ViewModel
        {
            // The view model is the DataContext itself, so the getter returns null while
            // DataContext holds another type.
            get { return DataContext as ServicePatternAnalyzerViewModel; }
            set { DataContext = value; }
        }

        public event EventHandler RequestBringToFront;

        public ServicePatternAnalyzerView(ICustomLogger customLogger, ServicePatternAnalyzerViewModel viewModel)
        {
            InitializeComponent();

            ExportCommand = new DelegateCommandEx<object>(ExportExecute, ExportCanExecute, customLogger, true);

            // Setting DataContext here is what the ViewModel getter and the path bindings created
            // in View_Loaded resolve against.
            ViewModel = viewModel;
        }

        public void BringToFront(Object parameter)
        {
            // Initialize runs before the event is raised, so the data-update handlers are attached
            // by the time the host brings the view forward.
            Initialize(parameter);
            RequestBringToFront?.Invoke(this, new EventArgs());
        }

        public bool CompareViews(System.Type viewType, object parameter)
        {
            // The parameter is ignored, so any instance of the requested type counts as a match.
            return viewType.IsInstanceOfType(this);
        }

        public void Initialize(object parameter)
        {
            ViewModel.BeginDataUpdate += HandleBeginDataUpdate;
            ViewModel.EndDataUpdate += HandleEndDataUpdate;
        }

        /// <summary>
        /// These fixed answers tell the host that this view cannot be duplicated, has no default
        /// layout to restore, reports no lock state and has no configuration to persist.
        /// </summary>
        public bool AllowDuplication
        {
            get { return false; }
        }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public bool? IsLocked
        {
            get { return null; }
        }

        public string ConfigurationData
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// These members have nothing to do because of the fixed answers above.
        /// </summary>
        public void DuplicateView()
        {
        }

        public void OnActivate()
        {
        }

        public void RestoreDefaultLayout()
        {
        }

        private bool ExportCanExecute(object obj)
        {
            return ViewModel.ExportCanExecute;
        }

        private void ExportExecute(object obj)
        {
            // The recurring-orders grid and the service-pattern-sets grid are exported together
            // under the view model's title.
            GridExportTool.ExportGrids(new BaseGridControl[] { RecurringOrdersGrid, ServicePatternSetsGrid },
                ViewModel.TitleInfo.Title, false);
        }

        #region Event Handlers

        private void HandleBeginDataUpdate(object sender, EventArgs e)
        {
            // Both lists are suspended together so that a bulk change in the view model is shown
            // once, at EndDataUpdate. Each BeginDataUpdate must be matched by an EndDataUpdate, or
            // the list stays frozen.
            ServicePatternsTreeList.BeginDataUpdate();
            RecurringOrdersTreeList.BeginDataUpdate();
        }

        private void HandleEndDataUpdate(object sender, EventArgs e)
        {
            ServicePatternsTreeList.EndDataUpdate();
            RecurringOrdersTreeList.EndDataUpdate();
        }

        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            // These path-only bindings resolve against DataContext, that is, against the view
            // model's RecurringOrderItems and ServicePatternSetItems properties.
            var recurringOrdersItemsSourcebinding =
                new Binding("RecurringOrderItems");
            RecurringOrdersTreeList.SetBinding(DataControlBase.ItemsSourceProperty,
                recurringOrdersItemsSourcebinding);

            var patternsItemSourceBinding = new Binding("ServicePatternSetItems");
            ServicePatternsTreeList.SetBinding(DataControlBase.ItemsSourceProperty,
                patternsItemSourceBinding);
        }

        private void ServicePatternsTreeList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A negative handle means the double click did not land on a data row, so nothing is
            // opened.
            var handle = ServicePatternsTreeView.GetRowHandleByMouseEventArgs(e);
            if (handle < 0)
                return;

            // The row is read from the current selection, not from the handle, and rows without an
            // entity are skipped.
            var row = ServicePatternsTreeList.SelectedItem as ServicePatternSetSuggestionInfo;
            if (row == null || row.Entity == null)
                return;

            var route = row.Entity;
            if (route != null)
            {
                ViewModel.OpenManifestExplorerForRoute(route);
            }
        }

        /// <summary>
        /// Same flow as the pattern-set handler, applied to recurring-order rows.
        /// </summary>
        private void RecurringOrdersTreeList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var handle = RecurringOrdersTreeView.GetRowHandleByMouseEventArgs(e);
            if (handle < 0)
                return;
            var row = RecurringOrdersTreeList.SelectedItem as RecurringOrderSuggestionInfo;
            if (row == null || row.Entity == null)
                return;
            var route = row.Entity;
            if (route != null)
            {
                ViewModel.OpenManifestExplorerForRoute(route);
            }
        }

        #endregion
    }
}
