/*
 * Code-behind for a route template map view that shows a manifest map with an optional pick list
 * panel beside it. A double-click on the map either opens the tree node of a route or stop
 * template through the NodeOpened callback, or runs the edit command for the service locations
 * under the pointer. OpenPickListCommand raises PickListVisibilityToggled, and
 * PickListVisibilityToggledHandler shows or hides the panel, saving visibility and column widths
 * into the persisted manifest settings. A service location layer is added or removed to match the
 * view model, and the map's layer list is then rebuilt. Drag-and-drop and fit-on-map calls go
 * straight to the inner map view or view model.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.Spatial;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class RouteTemplateMapView : BaseView, IDragDropView, IFitOnMapView
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private RouteTemplateDataStore _dataStore;
        private ManifestPersistableSettings _manifestPersistableSettings;
        /// <summary>
        /// One instance serves the whole lifetime of the view and is placed back into PickListPanel
        /// each time the panel is shown.
        /// </summary>
        private readonly PickListView _pickListView;
        /// <summary>
        /// Holds the service-location flag that ShowHideServiceLocationsExecute flips and copies to
        /// the view model.
        /// </summary>
        private readonly MapRouteSettings _mapRouteSettings;

        public event EventHandler PickListVisibilityToggled;

        public ICommand OpenPickListCommand { get; private set; }
        public ICommand ShowHideServiceLocationsCommand { get; private set; }

        public RouteTemplateMapViewModel ViewModel
        {
            get { return DataContext as RouteTemplateMapViewModel; }
            set { DataContext = value; }
        }

        public RouteTemplateDataStore DataStore
        {
            get { return _dataStore; }
            set
            {
                // The store is also handed to the inner manifest map's view model, so both views
                // work on the same data.
                _dataStore = value;
                ManifestMapView.ViewModel.DataStore = _dataStore;
            }
        }

        public PickListView PickListView
        {
            get { return _pickListView; }
        }

        /// <summary>
        /// Receives the data tree node of a double-clicked route or stop template; while it is
        /// null, map double-clicks do nothing.
        /// </summary>
        public System.Action<IDataTreeNode> NodeOpened { get; set; }

        private void ShowHideServiceLocationsExecute()
        {
            _mapRouteSettings.ShowServiceLocationsInTemplates = !_mapRouteSettings.ShowServiceLocationsInTemplates;
            ViewModel.ShowServiceLocations = _mapRouteSettings.ShowServiceLocationsInTemplates;
        }

        /// <summary>
        /// Only a ServiceLocations change triggers a layer refresh; other property names are
        /// ignored.
        /// </summary>
        private void ViewModelPropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ServiceLocations")
            {
                RefreshServiceLocations();
            }
        }

        private void RouteTemplateMapView_Loaded(object sender, RoutedEventArgs e)
        {
            // Pick list settings are restored only if the pick list is already visible when the
            // view loads.
            if (_pickListView.IsVisible)
            {
                _pickListView.RestoreSettings();
            }

            // Registration with the selection manager is skipped when the view model has no data
            // store yet.
            if (ViewModel.DataStore != null)
            {
                ViewModel.DataStore.SelectionManager.Register(_pickListView.ViewModel);
            }
        }

        private void BaseMapView_PreviewMouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            // The position is taken relative to ManifestMapView, and only the first mappable at
            // that point picks the branch below.
            var mappables = ManifestMapView.BaseMapView.GetMappablesAtScreenPoint(e.GetPosition(ManifestMapView));

            if (mappables.Any())
            {
                var mappable = mappables.First();

                // This return comes before either branch, so without a NodeOpened callback the
                // service location edit path is skipped as well.
                if (NodeOpened == null) return;

                if (mappable is Fenrario.Apex.Client.Common.Core.Models.RouteTemplate || mappable is Fenrario.Apex.Client.Common.Core.Models.StopTemplate)
                {
                    // Marking the routed event handled stops later handlers that do not ask for
                    // handled events.
                    e.Handled = true;
                    var node = ViewModel.RouteTemplateDataStore.FindNodeForItem(mappable as DomainEntity);
                    NodeOpened(node);

                }
                else if (mappable is Fenrario.Apex.Client.Common.Core.Models.ServiceLocation)
                {
                    var serviceLocationActions = _container.Resolve<IAggregateRootEntityActions<ServiceLocation>>();
                    // Every ServiceLocation at the point is edited, not just the first one; other
                    // mappable types there are filtered out.
                    serviceLocationActions.InitializeCommands(mappables.Where(i => i is ServiceLocation).Cast<ServiceLocation>().ToList());
                    serviceLocationActions.EditEntitiesCommand.Execute(null);
                }
            }
        }

        private void AddToolbarButtons()
        {
            var openPickListButton = TryFindResource("OpenPickListButton") as BarButtonItem;
            // If the resource is not found, the toolbar is left unchanged.
            if (openPickListButton != null)
            {
                ManifestMapView.BaseMapView.AddBarItem(openPickListButton, 3);
            }
        }

        private void InitializeCommands()
        {
            OpenPickListCommand = new DelegateCommandEx(OpenPickListExecute, _logger);
            ShowHideServiceLocationsCommand = new DelegateCommandEx(ShowHideServiceLocationsExecute, _logger);
        }

        private void OpenPickListExecute()
        {
            // With no subscriber, executing the command has no effect.
            if (PickListVisibilityToggled != null)
            {
                PickListVisibilityToggled(this, new EventArgs());
            }
        }

        private void PickListVisibilityToggledHandler(object sender, EventArgs e)
        {
            // A collapsed panel means show and any other visibility means hide; both branches
            // store the new state and re-center on the current viewport after the layout change.
            if (PickListPanel.Visibility == Visibility.Collapsed)
            {
                _manifestPersistableSettings.RouteTemplateMapViewSettings.PickListViewIsVisible = true;
                ShowPickListView();
                ViewModel.CenterOn(ViewModel.CurrentViewport);
            }
            else
            {
                _manifestPersistableSettings.RouteTemplateMapViewSettings.PickListViewIsVisible = false;
                HidePickListView();
                ViewModel.CenterOn(ViewModel.CurrentViewport);
            }
        }

        private void ShowPickListView()
        {
            var rowHeight = new GridLength(1, GridUnitType.Star);

            PickListPanel.Visibility = Visibility.Visible;
            PickListPanel.Content = _pickListView;
            PickListPanel.ItemHeight = rowHeight;
            MapPanel.ItemHeight = rowHeight;
            // Restores the widths saved by HidePickListView as star proportions; for example,
            // saved widths of 1 and 3 give the pick list a quarter of the width.
            PickListLayoutGroup.ItemWidth = new GridLength(_manifestPersistableSettings.RouteTemplateMapViewSettings.PickListLayoutGroupItemWidth, GridUnitType.Star);
            MapPanelLayoutGroup.ItemWidth = new GridLength(_manifestPersistableSettings.RouteTemplateMapViewSettings.MapyLayoutGroupItemWidth, GridUnitType.Star);
        }

        private void HidePickListView()
        {
            var rowHeight = new GridLength(1, GridUnitType.Star);

            // The current star widths are saved before collapsing so that ShowPickListView can
            // bring back the same split.
            _manifestPersistableSettings.RouteTemplateMapViewSettings.MapyLayoutGroupItemWidth = MapPanelLayoutGroup.ItemWidth.Value;
            _manifestPersistableSettings.RouteTemplateMapViewSettings.PickListLayoutGroupItemWidth = PickListLayoutGroup.ItemWidth.Value;

            PickListPanel.Visibility = Visibility.Collapsed;
            // Only detaches the content; the pick list instance stays in _pickListView.
            PickListPanel.Content = null;
            MapPanel.ItemHeight = rowHeight;
            // The map panel's width is reset to a single star.
            MapPanel.ItemWidth = rowHeight;
        }

        private void RefreshServiceLocations()
        {
            // The layer is added only if absent and removed only if present, so repeated changes
            // never duplicate it; both branches then rebuild the layer list and refresh the map.
            if (ViewModel.ShowServiceLocations)
            {
                if (!RouteTemplateMapLayers.Items.Contains(ServiceLocationLayer))
                {
                    RouteTemplateMapLayers.Items.Add(ServiceLocationLayer);
                }
                RefreshMapLayersWithScrollModeLayers();
                ManifestMapView.BaseMapView.Refresh();
            }
            else
            {
                if (RouteTemplateMapLayers.Items.Contains(ServiceLocationLayer))
                {
                    RouteTemplateMapLayers.Items.Remove(ServiceLocationLayer);
                }
                RefreshMapLayersWithScrollModeLayers();
                ManifestMapView.BaseMapView.Refresh();
            }
        }

        private void RefreshMapLayersWithScrollModeLayers()
        {
            // The map's base layers come first and this view's route template layers follow; the
            // combined list replaces the map's layers.
            var collection = (ManifestMapView.BaseMapLayers.Items.Cast<Fenrario.Apex.Client.WPF.Mapping.Layers.MapLayer>()).ToList();
            collection.AddRange(RouteTemplateMapLayers.Items.Cast<Fenrario.Apex.Client.WPF.Mapping.Layers.MapLayer>());

            ManifestMapView.BaseMapView.SetLayers(collection);
        }

        public bool CanDrag(Point dragPoint)
        {
            // This and the other drag-and-drop members pass their calls unchanged to
            // ManifestMapView.
            return ManifestMapView.CanDrag(dragPoint);
        }

        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            return ManifestMapView.CanDrop(dropPoint, dropObject);
        }

        public DropObject GetDragItem(Point dragPoint)
        {
            return ManifestMapView.GetDragItem(dragPoint);
        }

        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            ManifestMapView.HandleDrop(dropPoint, dropObject);
        }

        public void DragExit()
        {
            ManifestMapView.DragExit();
        }

        public void DragHover(Point dropPoint, DropObject dropObject)
        {
            ManifestMapView.DragHover(dropPoint, dropObject);
        }

        public string Title
        {
            // The title comes from the view model's TitleInfo.
            get { return this.ViewModel.TitleInfo.Title; }
        }

        bool IFitOnMapView.IsVisible
        {
            // Explicit implementation that reports the element's own IsVisible to IFitOnMapView
            // callers.
            get { return IsVisible; }
        }

        public void FitOnMap(System.Collections.Generic.IEnumerable<DomainEntity> items)
        {
            // Fitting is left entirely to the view model.
            ViewModel.FitOnMap(items);
        }

        public Viewport CurrentViewport
        {
            get { return ViewModel.CurrentViewport; }
        }
    }
}
