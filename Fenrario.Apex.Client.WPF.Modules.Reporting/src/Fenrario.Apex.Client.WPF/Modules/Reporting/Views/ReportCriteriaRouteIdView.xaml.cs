/*
 * Shows the criteria for route-based reports, with a grid of routes whose selection feeds the view
 * model. The constructor runs the base constructor, loads the XAML and places the options view
 * that the base prepared. It then registers with the status service and assigns the view model.
 * The ViewModel setter sets the DataContext and builds the grid, which is bound to FilteredRoutes.
 * Each selection change copies the grid's selected items into SelectedFilteredRoutes. Close
 * unregisters the view from the status service.
 */
using Microsoft.Practices.Unity;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportCriteriaRouteIdView.xaml
    /// </summary>
    public partial class ReportCriteriaRouteIdView : ReportCriteriaView
    {
        /// <summary>
        /// Used only by InitializeControl to resolve the routes grid; it stays null in the
        /// designer.
        /// </summary>
        private readonly IUnityContainer _container;
        private EntityGridControl<Route> _consideredRoutesGrid;
        private readonly IApplicationStatusService _statusService;

        /// <summary>
        /// Instantiates instance of this class with given parameters.
        /// </summary>
        /// <param name="container">Unity container reference</param>
        /// <param name="viewModel">view model of the view to display appropriate parameters</param>
        /// <param name="report">Report object</param>
        public ReportCriteriaRouteIdView(IUnityContainer container, Report report, BaseReportViewModel viewModel,
            IApplicationStatusService statusService)
            : base(container, report, viewModel)
        {
            // In the designer the container is not kept, so _container stays null there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = container;
            }

            // Must run before the placeholder is used, since ReportOptionsPlaceholder is created
            // by loading the XAML.
            InitializeComponent();

            // OptionsView is set by the base Report setter during the base constructor, and only
            // when the report has Option-usage parameters; otherwise the placeholder is cleared.
            if (this.OptionsView != null)
                this.ReportOptionsPlaceholder.Content = this.OptionsView;
            else
                this.ReportOptionsPlaceholder.Content = null;
            
            _statusService = statusService;
            // Paired with UnregisterView in Close.
            _statusService.RegisterView(this, true);

            //setting dataContext to avoid It's failed to create a report when viewModel is not registered in container
            ViewModel = viewModel as RouteIdViewModel;
        }

        #region Properties

        /// <summary>
        /// Gets or sets context ViewModel
        /// </summary>
        public new RouteIdViewModel ViewModel
        {
            get { return DataContext as RouteIdViewModel; }
            set
            {
                // Null is ignored, so a view model that is not a RouteIdViewModel (null after the
                // as-cast) leaves DataContext unset and builds no grid; each non-null assignment
                // builds a new grid.
                if (value != null)
                {
                    DataContext = value;
                    InitializeControl();
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Releases all resource used by this control
        /// </summary>
        public override void Close()
        {
            base.Close();
            _statusService.UnregisterView(this);
        }
        #endregion

        #region Private Methods

        private void InitializeControl()
        {
            // If the XAML has no element of that name, nothing is built.
            var routesGridControl = FindName("ConsideredRoutesGrid") as ContentControl;
            if (routesGridControl != null)
            {
                _consideredRoutesGrid = _container.Resolve<EntityGridControl<Route>>();
                // The view model is given to the grid before its bindings are set up below.
                _consideredRoutesGrid.DataContext = DataContext;

                _consideredRoutesGrid.PopulateGridColumns();
                _consideredRoutesGrid.SetItemsSourceBinding("FilteredRoutes");
                _consideredRoutesGrid.SetDataBindings();
                _consideredRoutesGrid.ShowDefaultContextMenuItems = false;
                _consideredRoutesGrid.AllowDragDrop = false;
                _consideredRoutesGrid.SelectionChanged += SelectionChanged;
                _consideredRoutesGrid.MinHeight = 200;
                _consideredRoutesGrid.MaxHeight = 2000;
                // Read once at build time; later changes to AllowMultiSelect do not reach this
                // grid.
                _consideredRoutesGrid.MultiSelect = ViewModel.AllowMultiSelect;

                routesGridControl.Content = _consideredRoutesGrid;
            }
        }

        private void SelectionChanged(object sender, DevExpress.Xpf.Grid.GridSelectionChangedEventArgs e)
        {
            if (_consideredRoutesGrid != null)
            {
                // The list is rebuilt from scratch on each change, so it always matches the grid's
                // current selection with no duplicates; the cast throws if an item is not a Route.
                ViewModel.SelectedFilteredRoutes.Clear();
                
                foreach (var item in _consideredRoutesGrid.SelectedItems)
                {
                    ViewModel.SelectedFilteredRoutes.Add((Route)item);
                }
            }
        }

        #endregion
    }
}
