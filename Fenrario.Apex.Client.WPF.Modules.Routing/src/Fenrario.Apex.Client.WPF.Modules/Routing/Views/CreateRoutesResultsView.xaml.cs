/*
 * Shows routing results as a route scoreboard in a placeholder next to a grid of orders that were
 * not routed. The constructor resolves the scoreboard and the routing settings from the Unity
 * container and fills the scoreboard from the persisted settings; its configuration is written
 * back on unload. On load the scoreboard receives the view model's created or modified routes.
 * Right-clicking a selected grid row hands the selection to the view model and shows its context
 * menu. Close detaches the grid handler attached in the constructor and the view-model handler
 * attached on load.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Microsoft.Practices.ServiceLocation;
using static Fenrario.Apex.Client.Common.Core.Models.RoutingResult;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Routing.Persistence;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public partial class CreateRoutesResultsView : BaseView
    {
        private RouteScoreboardView _routeScoreboardView;
        private RoutingPersistableSettings _settings;
        /// <summary>
        /// Kept so the right-click handler can resolve a fresh context menu view each time.
        /// </summary>
        private IUnityContainer _container; 

        public CreateRoutesResultsView()
        {
            InitializeComponent();
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _routeScoreboardView = _container.Resolve<RouteScoreboardView>();
            _settings = _container.Resolve<RoutingPersistableSettings>();
            _routeScoreboardView.ViewModel.HideSelectedRoutesOnlyOption = true;
            _routeScoreboardView.Populate(_settings.RoutingResultsScoreboardSettings);
            RouteScoreboardViewPlaceholder.Content = _routeScoreboardView;
            RouteScoreboardViewPlaceholder.ControlBoxContent = _routeScoreboardView.TitleBarButtonExtension;
            NotRoutedOrdersResultsGrid.TableView.MouseRightButtonUp += NotRoutedResultsGrid_MouseRightButtonUp;
        }

        public IRoutingResultsViewModel ViewModel
        {
            get { return DataContext as IRoutingResultsViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            NotRoutedOrdersResultsGrid.TableView.MouseRightButtonUp -= NotRoutedResultsGrid_MouseRightButtonUp;
            if (ViewModel != null)
            {
                ViewModel.SelectedNotRoutedOrdersInserted -= ViewModel_SelectedNotRoutedOrdersInsertedHandler;
            }
            base.Close();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Solution to totally consume the available space on a GridControl (auto size to cells & headings).
            if (NotRoutedOrdersResultsGrid != null && NotRoutedOrdersResultsGrid.View != null)
            {
                (NotRoutedOrdersResultsGrid.View as TableView).BestFitColumns();
            }

            // The routes are handed over only when both the scoreboard and this view's DataContext
            // exist. The view model is set through the property after construction, which is why
            // this step waits for Loaded.
            if (_routeScoreboardView != null && _routeScoreboardView.ViewModel != null && ViewModel != null)
            {
                _routeScoreboardView.ViewModel.CreatedOrModifiedRoutes = ViewModel.CreatedOrModifiedRoutes;
            }

            if (ViewModel != null)
            {
                ViewModel.SelectedNotRoutedOrdersInserted += ViewModel_SelectedNotRoutedOrdersInsertedHandler;
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stores the scoreboard's current configuration in the settings object read in the
            // constructor, so a later Populate from those settings can restore it.
            _settings.RoutingResultsScoreboardSettings = _routeScoreboardView.ViewModel.ScoreboardConfiguration;
        }

        private void NotRoutedResultsGrid_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            OnMouseRightButtonUp(sender, e);
        }

        private void OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var grid = NotRoutedOrdersResultsGrid;
            // A menu appears only if the pointer is over a row with a non-negative handle that is
            // already selected. For example, with rows 2 and 5 selected, right-clicking row 3 does
            // nothing, while right-clicking row 5 opens a menu covering both rows.
            int rowHandleOrig = grid.TableView.GetRowHandleByMouseEventArgs(e);
            if (rowHandleOrig >= 0 && grid.GetSelectedRowHandles().Contains(rowHandleOrig) && grid.SelectedItems.Count > 0)
            {
                var contextMenu = _container.Resolve<IContextMenuView>();
                // The selection is copied to the view model before the menu items are attached, so
                // the menu's commands act on these orders. Every selected item must be a
                // NotRoutedOrderResult, or the cast throws.
                ViewModel.SelectedNotRoutedOrderResults = grid.SelectedItems.Cast<NotRoutedOrderResult>().ToList();
                contextMenu.ViewModel.ContextMenuItems = ViewModel.ContextMenuItems;
                contextMenu.Show();
            }
        }

        private void ViewModel_SelectedNotRoutedOrdersInsertedHandler()
        {
            // With the selection cleared, a later right-click shows no menu until rows are
            // selected again.
            NotRoutedOrdersResultsGrid.SelectedItems.Clear();
        }
    }
}
