/*
 * Hosts the speed-assign dialog: three entity list views for routes, workers and equipment, each
 * resolved from the Unity container and placed in its own placeholder. The constructor builds the
 * list views and loads the saved settings. Setting ViewModel then wires them to a
 * SpeedAssignViewModel, captures the XAML dock layout as the default, restores the saved layout
 * and listens for collection changes and RequestClose. While the dialog is open, the collection
 * handlers refresh the grid rows of affected items. Closing saves the layout back into the shared
 * settings object and detaches everything.
 */
using System;
using System.Collections.Specialized;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.DevExpressDocking;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Resources=Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.SpeedAssignView;

using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class SpeedAssignView : BaseDialogView
    {
        /// <summary>
        /// Resolved once through the service locator and reused for the list views, settings and
        /// message service.
        /// </summary>
        private readonly IUnityContainer _container;
        private IEntityListView<Route> _routeListView;
        private IEntityListView<Worker> _workersListView;
        private IEntityListView<Equipment> _equipmentListView;
        /// <summary>
        /// The SpeedAssignViewSettings held by the resolved ManifestPersistableSettings;
        /// RestoreLayout reads from this object and SaveLayout writes into it.
        /// </summary>
        private SpeedAssignViewSettings _settings;
        /// <summary>
        /// Stays null until the ViewModel setter runs, so before then OnRestoreDefaultLayoutClick
        /// returns without doing anything.
        /// </summary>
        private String _defaultLayoutXML;

        public SpeedAssignView()
        {
            InitializeComponent();

            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            // Create the list view for the routes.
            var viewModel = _container.Resolve<SpeedAssignRouteListViewModel>();
            // Focus changes in the route grid drive ViewModel.ActiveRoute through
            // RouteListViewModel_FocusItemChanged.
            viewModel.FocusItemChanged += RouteListViewModel_FocusItemChanged;
            viewModel.ShowEntityActionButtons = false;
            viewModel.AllowExport = false;

            // The "viewModel" ParameterOverride makes the container build the list view around
            // this configured instance; the worker and equipment list views get whatever view
            // model the container supplies.
            _routeListView = _container.Resolve<IEntityListView<Route>>(new ParameterOverride("viewModel", viewModel));
            // The route grid does not focus a row by itself; the ViewModel setter sets FocusedItem
            // from ActiveRoute instead.
            _routeListView.AutoSelectFirstItem = false;
            _routeListView.EntityGridControl.ShowDefaultContextMenuItems = false;
            _routeListView.EntityGridControl.ShowTotalSummary = false;
            _routeListView.EntityGridControl.MultiSelect = false;
            _routeListView.EntityGridControl.AllowDragDrop = false;
            RouteListViewPlaceHolder.Content = _routeListView;
          
            // Create the list view for the workers.
            _workersListView = _container.Resolve<IEntityListView<Worker>>();
            _workersListView.AutoSelectFirstItem = false;
            _workersListView.EntityGridControl.ShowTotalSummary = false;
            // The worker list view model is initialized here explicitly, as is the equipment one
            // below.
            _workersListView.ViewModel.Initialize();
            WorkersListViewPlaceHolder.Content = _workersListView;

            // Create the list view for equipment.
            _equipmentListView = _container.Resolve<IEntityListView<Equipment>>();
            _equipmentListView.AutoSelectFirstItem = false;
            _equipmentListView.EntityGridControl.ShowTotalSummary = false;
            _equipmentListView.ViewModel.Initialize();
            EquipmentListViewPlaceHolder.Content = _equipmentListView;

            var manifestPersistableSettings = _container.Resolve<ManifestPersistableSettings>();
            _settings = manifestPersistableSettings.SpeedAssignViewSettings;
        }

        /// <summary>
        /// Backed by DataContext; the getter returns null when DataContext is empty or not a
        /// SpeedAssignViewModel.
        /// </summary>
        public SpeedAssignViewModel ViewModel
        {
            get
            {
                return DataContext as SpeedAssignViewModel;
            }
            set
            {
                DataContext = value;
                // Gives the dialog's view model direct access to the list view models it shares
                // with the grids.
                ViewModel.RouteListViewModel = _routeListView.ViewModel;
                // Focus starts on the existing ActiveRoute, so if FocusItemChanged fires,
                // FocusedItem equals ActiveRoute and the handler leaves it unchanged.
                _routeListView.ViewModel.FocusedItem = ViewModel.ActiveRoute;

                ViewModel.WorkerListViewModel = _workersListView.ViewModel;

                ViewModel.EquipmentListViewModel = _equipmentListView.ViewModel;

                (_workersListView.EntityGridControl.View as TableView).DataRowTemplateSelector = new SpeedAssignRowTemplateSelector { ViewModel = value };
                (_equipmentListView.EntityGridControl.View as TableView).DataRowTemplateSelector = new SpeedAssignRowTemplateSelector { ViewModel = value };
                (_routeListView.EntityGridControl.View as TableView).DataRowTemplateSelector = new SpeedAssignRowTemplateSelector { ViewModel = value };

                // Each grid now has its own SpeedAssignRowTemplateSelector pointing at this view
                // model; these handlers refresh rows whose items enter or leave the in-use and
                // assigned collections.
                ViewModel.EquipmentInUse.CollectionChanged += EquipmentInUse_CollectionChanged;
                ViewModel.WorkersInUse.CollectionChanged += WorkersInUse_CollectionChanged;
                ViewModel.AssignedRoutes.CollectionChanged += AssignedRoutes_CollectionChanged;
                
                // Serialized before RestoreLayout so the stored default is the layout defined in
                // XAML, not the user's saved one.
                _defaultLayoutXML = SpeedAssignDockLayoutManager.Serialize();
                // RestoreLayout reads and writes ViewModel, so it must run after DataContext has
                // been set.
                RestoreLayout();
                ViewModel.RequestClose += ViewModel_RequestClose;
            }
        }

        /// <summary>
        /// For each grid, selects the first view configuration whose Key equals the saved key; with
        /// no match, the current configuration stays. Then applies the auto-assign flags and any
        /// saved dock layout.
        /// </summary>
        private void RestoreLayout()
        {
            // Restore the route list view settings.
            foreach (var viewConfiguration in _routeListView.ViewModel.ActiveViewConfigurations)
            {
                if (viewConfiguration.Key == _settings.RouteListViewConfigurationKey)
                {
                    _routeListView.ViewModel.ActiveViewConfiguration = viewConfiguration;
                    break;
                }
            }

            // Restore the worker list view settings.
            foreach (var viewConfiguration in _workersListView.ViewModel.ActiveViewConfigurations)
            {
                if (viewConfiguration.Key == _settings.WorkersListViewConfigurationKey)
                {
                    _workersListView.ViewModel.ActiveViewConfiguration = viewConfiguration;
                    break;
                }
            }

            // Restore the equipment list view settings.
            foreach (var viewConfiguration in _equipmentListView.ViewModel.ActiveViewConfigurations)
            {
                if (viewConfiguration.Key == _settings.EquipmentListViewConfigurationKey)
                {
                    _equipmentListView.ViewModel.ActiveViewConfiguration = viewConfiguration;
                    break;
                }
            }

            ViewModel.AutoAssignEquipment = _settings.AutoAssignEquipment;
            ViewModel.AutoAssignBuddyEquipment = _settings.AutoAssignBuddyEquipment;
            ViewModel.AutoAssignPreferredWorker = _settings.AutoAssignPreferredWorker;

            // Null means no layout has been saved yet, and the XAML layout stays in place.
            if (_settings.DockLayoutXml != null)
            {
                SpeedAssignDockLayoutManager.Deserialize(_settings.DockLayoutXml);
            }

            // Now that the layout has been restored, update the panel captions to their localized values (we want to do this 
            // after we have restored the layout, in case the user has changed the captions to a custom value).
            RoutesPanel.Caption = Views.Resources.SpeedAssignView.RoutesCaption;
            WorkersPanel.Caption = Views.Resources.SpeedAssignView.WorkersCaption;
            EquipmentPanel.Caption = Views.Resources.SpeedAssignView.EquipmentCaption;
            OptionsPanel.Caption = Views.Resources.SpeedAssignView.AutoAssignOptionsCaption;
            RouteIdentifierPanel.Caption = Views.Resources.SpeedAssignView.RouteIdentifierCaption;
        }

        /// <summary>
        /// Configuration keys are written only for non-default configurations. Example: with key
        /// "A" saved, switching a grid to its default configuration leaves "A" in the settings, so
        /// "A" is restored next time.
        /// </summary>
        private void SaveLayout()
        {
            // Save the active view configuration for the route list view.
            if (!_routeListView.ViewModel.ActiveViewConfiguration.IsDefault)
            {
                _settings.RouteListViewConfigurationKey = _routeListView.ViewModel.ActiveViewConfiguration.Key;
            }

            // Save the active view configuration for the worker list view.
            if (!_workersListView.ViewModel.ActiveViewConfiguration.IsDefault)
            {
                _settings.WorkersListViewConfigurationKey = _workersListView.ViewModel.ActiveViewConfiguration.Key;
            }

            // Save the active view configuration for the equipment list view.
            if (!_equipmentListView.ViewModel.ActiveViewConfiguration.IsDefault)
            {
                _settings.EquipmentListViewConfigurationKey = _equipmentListView.ViewModel.ActiveViewConfiguration.Key;
            }

            _settings.AutoAssignEquipment = ViewModel.AutoAssignEquipment;
            _settings.AutoAssignBuddyEquipment = ViewModel.AutoAssignBuddyEquipment;
            _settings.AutoAssignPreferredWorker = ViewModel.AutoAssignPreferredWorker;
            // The dock layout is always overwritten, unlike the configuration keys above.
            _settings.DockLayoutXml = SpeedAssignDockLayoutManager.Serialize();
        }

        /// <summary>
        /// Order matters here: SaveLayout serializes the dock manager, so it runs before the
        /// manager is disposed.
        /// </summary>
        private void ViewModel_RequestClose(Object obj)
        {
            // DataContext is cleared at the end of this handler, so a repeated RequestClose skips
            // saving.
            if (DataContext != null)
            {
                SaveLayout();
            }

            // Make sure to detach the view model from the templates when we are shutting down.
            ((_workersListView.EntityGridControl.View as TableView).DataRowTemplateSelector as SpeedAssignRowTemplateSelector).ViewModel = null;
            ((_equipmentListView.EntityGridControl.View as TableView).DataRowTemplateSelector as SpeedAssignRowTemplateSelector).ViewModel = null;
            ((_routeListView.EntityGridControl.View as TableView).DataRowTemplateSelector as SpeedAssignRowTemplateSelector).ViewModel = null;

            // Also dispose the docking manager. This will prevent docking issues when the view is opened next time.
            SpeedAssignDockLayoutManager.Dispose();
            // After this the ViewModel getter returns null.
            DataContext = null;
        }

        /// <summary>
        /// Keeps ViewModel.ActiveRoute in step with the focused route, acting only when the two
        /// differ.
        /// </summary>
        private void RouteListViewModel_FocusItemChanged(object sender, EventArgs e)
        {
            // Update the active route when the focused route changes.
            if (_routeListView.ViewModel.FocusedItem != ViewModel.ActiveRoute)
            {
                // If there is a valid current route, then replace the one in the route editor with a 
                // deep copy of it.

                if (_routeListView.ViewModel.FocusedItem != null)
                {
                    // The active route becomes a deep copy of the focused route, not the list's
                    // own object.
                    ViewModel.ActiveRoute = _routeListView.ViewModel.FocusedItem.DeepCopy();
                }
                else
                {
                    // If there are no selected items, clear the route that we are assigning.
                    if (_routeListView.ViewModel.SelectedItems.Count == 0)
                    {
                        ViewModel.ActiveRoute = null;
                    }
                }
            }
        }

        /// <summary>
        /// Converts each added or removed route to its index in RoutesToAssign, then to a grid row
        /// handle, and refreshes that row. A Replace event fills both OldItems and NewItems, so
        /// both loops run.
        /// </summary>
        private void AssignedRoutes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Refresh the route list view.
            if (e.OldItems != null)
            {
                foreach (var route in e.OldItems)
                {
                    // The as cast yields null for any item that is not a Route.
                    var viewIndex = ViewModel.RoutesToAssign.IndexOf(route as Route);
                    var rowIndex = _routeListView.EntityGridControl.GetRowHandleByListIndex(viewIndex);
                    _routeListView.EntityGridControl.RefreshRow(rowIndex);
                }

            }

            if (e.NewItems != null)
            {
                foreach (var route in e.NewItems)
                {
                    var viewIndex = ViewModel.RoutesToAssign.IndexOf(route as Route);
                    var rowIndex = _routeListView.EntityGridControl.GetRowHandleByListIndex(viewIndex);
                    _routeListView.EntityGridControl.RefreshRow(rowIndex);
                }

            }
        }

        /// <summary>
        /// Same pattern as the route handler, but the index comes from the worker list view model's
        /// EntitiesIndex rather than RoutesToAssign.
        /// </summary>
        private void WorkersInUse_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Refresh the worker list view.
            if (e.OldItems != null)
            {
                foreach (var worker in e.OldItems)
                {
                    var viewIndex = _workersListView.ViewModel.EntitiesIndex(worker as Worker);
                    var rowIndex = _workersListView.EntityGridControl.GetRowHandleByListIndex(viewIndex);
                    _workersListView.EntityGridControl.RefreshRow(rowIndex);
                }
            }

            if (e.NewItems != null)
            {
                foreach (var worker in e.NewItems)
                {
                    var viewIndex = _workersListView.ViewModel.EntitiesIndex(worker as Worker);
                    var rowIndex = _workersListView.EntityGridControl.GetRowHandleByListIndex(viewIndex);
                    _workersListView.EntityGridControl.RefreshRow(rowIndex);
                }

            }
        }

        /// <summary>
        /// Same pattern for equipment, using the equipment list view model's EntitiesIndex.
        /// </summary>
        private void EquipmentInUse_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Refresh the equipment list view.
            if (e.OldItems != null)
            {
                foreach (var equipment in e.OldItems)
                {
                    var viewIndex = _equipmentListView.ViewModel.EntitiesIndex(equipment as Equipment);
                    var rowIndex = _equipmentListView.EntityGridControl.GetRowHandleByListIndex(viewIndex);
                    _equipmentListView.EntityGridControl.RefreshRow(rowIndex);
                }
            }

            if (e.NewItems != null)
            {
                foreach (var equipment in e.NewItems)
                {
                    var viewIndex = _equipmentListView.ViewModel.EntitiesIndex(equipment as Equipment);
                    var rowIndex = _equipmentListView.EntityGridControl.GetRowHandleByListIndex(viewIndex);
                    _equipmentListView.EntityGridControl.RefreshRow(rowIndex);
                }
            }
        }

        /// <summary>
        /// Reapplies only the dock layout captured in the ViewModel setter. View configurations and
        /// auto-assign options are unchanged, and _settings is not updated until SaveLayout runs on
        /// close.
        /// </summary>
        private void OnRestoreDefaultLayoutClick(Object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(_defaultLayoutXML))
            {
                return;
            }

            var userMessageService = _container.Resolve<IUserMessageService>();
            // The layout changes only when the user answers Yes.
            if (userMessageService.AskQuestion(Views.Resources.SpeedAssignView.RestoreDefaultLayoutConfirmation, Views.Resources.SpeedAssignView.RestoreDefaultLayoutCaption, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // The wait service covers the deserialize and ends when the using block disposes
                // it.
                using (new ApplicationWaitService())
                {
                    SpeedAssignDockLayoutManager.Deserialize(_defaultLayoutXML);
                }
            }
        }
    }
}
