/*
 * Criteria view that lets the user pick route templates from a grid and mirrors that selection
 * into the view model. The constructor loads the XAML, fills the options placeholder, registers
 * with the application status service and then sets the view model. Setting a non-null view model
 * resolves a RouteTemplate grid from the Unity container, binds it to FilteredRoutes and places it
 * in the ConsideredRoutesGrid content control. Grid selection changes are copied into
 * SelectedFilteredRoutes, and Close unregisters the view from the status service.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportCriteriaRouteTemplateId.xaml
    /// </summary>
    public partial class ReportCriteriaRouteTemplateIdView : ReportCriteriaView
    {
        #region Fields

        /// <summary>
        /// Used by InitializeControl to resolve the grid, and assigned only outside design mode.
        /// </summary>
        private readonly IUnityContainer _container;
        private EntityGridControl<RouteTemplate> _consideredRoutesGrid;
        private readonly IApplicationStatusService _statusService;

        #endregion

        #region Constructors and Destructors

        public ReportCriteriaRouteTemplateIdView(IUnityContainer container, Report report, BaseReportViewModel viewModel, IApplicationStatusService statusService)
            : base(container, report, viewModel)
        {           
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = container;
            }
            
            this.InitializeComponent();
            if (this.OptionsView != null)
            {
                this.ReportOptionsPlaceholder.Content = this.OptionsView;
            }
            else
            {
                this.ReportOptionsPlaceholder.Content = null;
            }
            _statusService = statusService;
            // Paired with UnregisterView in Close.
            _statusService.RegisterView(this, true);
            // If the supplied view model is not a RouteTemplateIdViewModel, the cast gives null,
            // the setter ignores it and no grid is built.
            this.ViewModel = viewModel as RouteTemplateIdViewModel;
        }

        #endregion

        #region Properties

        public RouteTemplateIdViewModel ViewModel
        {
            get { return this.DataContext as RouteTemplateIdViewModel; }
            set
            {
                // A null assignment is ignored, leaving the previous DataContext and grid in
                // place, while each non-null assignment builds a new grid.
                if (value != null)
                {
                    DataContext = value;
                    InitializeControl();
                }
            }
        }

        #endregion

        #region Methods

        private void InitializeControl()
        {
            // FindName only succeeds after InitializeComponent has loaded the XAML, which is why
            // the constructor sets the view model last.
            var consideredRoutesContentControl = FindName("ConsideredRoutesGrid") as ContentControl;
            _consideredRoutesGrid = _container.Resolve<EntityGridControl<RouteTemplate>>();
            // The grid shares this view's DataContext so that the FilteredRoutes binding resolves
            // against the same view model.
            _consideredRoutesGrid.DataContext = DataContext;
            _consideredRoutesGrid.PopulateGridColumns();
            _consideredRoutesGrid.SetItemsSourceBinding("FilteredRoutes");
            _consideredRoutesGrid.SetDataBindings();
            _consideredRoutesGrid.ShowDefaultContextMenuItems = false;
            _consideredRoutesGrid.AllowDragDrop = false;
            _consideredRoutesGrid.SelectionChanged += SelectionChanged;
            _consideredRoutesGrid.MinHeight = 200;
            _consideredRoutesGrid.MaxHeight = 2000;
            // Copies the view model's multi-select flag at build time, so later changes to
            // AllowMultiSelect do not reach this grid.
            _consideredRoutesGrid.MultiSelect = ViewModel.AllowMultiSelect;
            
            consideredRoutesContentControl.Content = _consideredRoutesGrid;
        }

        private void SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            if (_consideredRoutesGrid != null)
            {
                // Clears the list and refills it from the grid. For example, selecting three rows
                // and then deselecting one leaves two items in SelectedFilteredRoutes.
                ViewModel.SelectedFilteredRoutes.Clear();
                foreach (RouteTemplate routeTemplate in _consideredRoutesGrid.SelectedItems)
                {
                    ViewModel.SelectedFilteredRoutes.Add(routeTemplate);
                }
            }
        }


        public override void Close()
        {
            base.Close();
            // Unregisters after the base Close so that the registration made in the constructor is
            // removed.
            _statusService.UnregisterView(this);
        }
        
        #endregion
    }
}
