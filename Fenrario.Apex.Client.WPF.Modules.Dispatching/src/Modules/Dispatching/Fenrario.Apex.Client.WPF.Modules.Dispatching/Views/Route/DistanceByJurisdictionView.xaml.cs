/*
 * Dialog that lists routes in an injected grid control, forwards the user's pick to the view model
 * and keeps the grid layout in persisted settings. The constructor sets the view model as data
 * context, gives the grid its column descriptors from the container and binds it to the view
 * model's Routes. Outside design mode it then restores the view model settings and the stored grid
 * layout. Grid selection goes through SelectRoute, and each successful save moves focus to the
 * next row. On unload the current layout is written back into the same settings object.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using DevExpress.Xpf.Grid;
    using Microsoft.Practices.Unity;
    using Infrastructure.Core.EntityDescriptors;
    using Infrastructure.Presentation.Controls;
    using Persistence;
    using Infrastructure.Presentation.Views;
    using Common.Core.Models;
    using Foundation.Interfaces;
    using ViewModels;

    /// <summary>
    /// This view displays all the routes of the day with their jurisdiction
    /// distance and duration information.
    /// </summary>
    public partial class DistanceByJurisdictionView : BaseDialogView, IResizingAwareView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DistanceByJurisdictionView"/> class.
        /// </summary>
        public DistanceByJurisdictionView(IUnityContainer container, DistanceByJurisdictionViewModel viewModel, EntityGridControl<Route> routeGrid, DispatchingPersistableSettings dispatchingPersistableSettings)
        {
            InitializeComponent();

            IsResizingAllowed = true;

            _container = container;

            // assign data context
            ViewModel = viewModel;
            // After every successful save, viewModel_SaveSuccess moves the grid focus to the next
            // row.
            viewModel.SaveSuccess += viewModel_SaveSuccess;

            GridContainer.Content = routeGrid;
            _routeGrid = routeGrid;
            // The column descriptors are assigned before the calls below, which populate the
            // columns and set the bindings.
            _routeGrid.EntityPropertyDescriptorList = _container.Resolve<DistanceByJurisdictionRoutePropertyDescriptorList>();

            _routeGrid.PopulateGridColumns();
            _routeGrid.SetDataBindings();
            // Rows come from the Routes property of the data context, which is the view model
            // assigned above.
            _routeGrid.SetItemsSourceBinding("Routes");
            _routeGrid.ShowDefaultContextMenuItems = false;
            _routeGrid.AllowDragDrop = false; 
            // Single selection matches SelectionChanged, which reads only the first selected item.
            _routeGrid.MultiSelect = false;
            _routeGrid.SelectedItemChanged += SelectionChanged;

            // intialize date ranges
            StartDateRangeSelector.InitializeForRouteQuery();
            CompleteDateRangeSelector.InitializeForRouteQuery();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel.RestoreSettings();

                // This settings object is shared with the injected persistable settings, so
                // SaveLayout updates it in place.
                _settings = dispatchingPersistableSettings.DistanceByJurisdictionViewSettings;

                // Needs _settings, which is assigned on the line above.
                RestoreLayout();
            }
        }

        /// <summary>
        /// Gets the ViewModel associated with the View.
        /// </summary>
        /// <value>The ViewModel associated with the View.</value>
        public new DistanceByJurisdictionViewModel ViewModel
        {
            get { return DataContext as DistanceByJurisdictionViewModel; }
            set { DataContext = value; }
        }

        #region Event Handlers

        private void BaseView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // set the max width of the grid container when the view changes
            GridContainer.MaxWidth = ActualWidth;
        }

        private void SelectionChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // FirstOrDefault yields null when no row is selected, and that null is passed on to
            // SelectRoute.
            Route selectedRoute = _routeGrid.SelectedItems.Cast<Route>().FirstOrDefault();

            // When SelectRoute returns true, focus moves to the view model's SelectedRoute. The
            // handler is detached during the move so the focus change cannot re-enter this method.
            if (ViewModel.SelectRoute(selectedRoute))
            {
                _routeGrid.SelectedItemChanged -= SelectionChanged;
                int newIndex = ViewModel.Routes.IndexOf(ViewModel.SelectedRoute);
                // A list index and a grid row handle can differ once the grid is sorted or
                // grouped, so the index is converted first.
                int newRowHandle = _routeGrid.GetRowHandleByListIndex(newIndex);
                _routeGrid.TableView.FocusedRowHandle = newRowHandle;
                _routeGrid.SelectedItemChanged += SelectionChanged;
            }
        }

        private void viewModel_SaveSuccess(object sender, System.EventArgs e)
        {
            _routeGrid.TableView.MoveNextRow();
        }

        private void BaseView_Unloaded(object sender, RoutedEventArgs e)
        {
            // The layout is captured on unload, so column changes made while the dialog is open
            // carry over to its next opening.
            SaveLayout();
        }

        #endregion
        #region Methods

        private void SaveLayout()
        {
            _settings.RoutesGridLayout = _routeGrid.GetLayoutXML();
        }

        private void RestoreLayout()
        {
            _routeGrid.RestoreLayoutFromXML(_settings.RoutesGridLayout, true);
        }
        #endregion

        #region Fields

        /// <summary>
        /// Used only in the constructor to resolve the grid's column descriptors.
        /// </summary>
        private readonly IUnityContainer _container;

        private readonly EntityGridControl<Route> _routeGrid;

        private DistanceByJurisdictionViewSettings _settings;
        #endregion
    }
}
