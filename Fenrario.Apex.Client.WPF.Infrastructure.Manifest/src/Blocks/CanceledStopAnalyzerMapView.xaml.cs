using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapTools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Mapping;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using System;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// A view of a CanceledStopAnalyzerMapViewModel
    /// </summary>
    public partial class CanceledStopAnalyzerMapView : BaseView
    {

        #region Construction

        /// <summary>
        /// The constructor
        /// </summary>
        public CanceledStopAnalyzerMapView(CanceledStopAnalyzerMapViewModel viewModel)
        {
            // DataContext is set before InitializeComponent, so bindings in the markup find the
            // view model the first time they are evaluated.
            ViewModel = viewModel;

            InitializeComponent();
            // Base map layers go first and the analyzer's own layers after them, and SetLayers
            // receives them in that order. Each item is cast to MapLayer, so any other item type
            // throws InvalidCastException here.
            var layers = new System.Collections.Generic.List<Fenrario.Apex.Client.WPF.Mapping.Layers.MapLayer>();
            foreach (var layer in ManifestMapView.BaseMapLayers.Items)
            {
                layers.Add((Fenrario.Apex.Client.WPF.Mapping.Layers.MapLayer)layer);
            }

            foreach (var layer in CanceledStopAnalyzerMapLayers.Items)
            {
                layers.Add((Fenrario.Apex.Client.WPF.Mapping.Layers.MapLayer)layer);
            }

            ManifestMapView.BaseMapView.SetLayers(layers);
            // Lasso selection picks up only serviceable stops and mid-route depot stops.
            ManifestMapView.BaseMapView.LassoSelectionTypes.Add(typeof(ServiceableStop));
            ManifestMapView.BaseMapView.LassoSelectionTypes.Add(typeof(MidRouteDepotStop));
            ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.Single;
            ManifestMapView.AllowPlotByDragAndDrop = false;
            ManifestMapView.BaseMapView.AllowDragDrop = false;
            ManifestMapView.ShowDeselectAllButton = false;
            ManifestMapView.ShowPlotInfoButton = false;
            ManifestMapView.ShowUnplotAllButton = false;
            ManifestMapView.ShowPlottedItemsToolbar = false; // Specifically, none of the existing buttons that would display with this are applicable to this view
        }

        /// <summary>
        /// Edits the service radius given a Location.
        /// </summary>
        /// <param name="location">The location.</param>
        public void EditServiceRadius(Location location)
        {
            // Create new ServiceRadiusTool from the existing location immediately
            ManifestMapView.BaseMapView.MapTool = new ServiceRadiusTool(location);
            // MapTool_Canceled removes this subscription itself, so each tool keeps its handler
            // only until it is canceled.
            ManifestMapView.BaseMapView.MapTool.Canceled += MapTool_Canceled;

            // Prepare the MapView
            ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.None;
            ManifestMapView.BaseMapView.ShowContextMenu = false;
            ManifestMapView.BaseMapView.ShowTooltip = false;

            // Options applicable to all Map interactions.
            ViewModel.SelectedItems.Clear();
            // These layers are dimmed to 0.4 while a tool is active. MapTool_Canceled sets them
            // back to 1.0, so any layer dimmed here must also be restored there.
            CanceledStopLocationLayer.Opacity = 0.4;
            RouteLayer.Opacity = 0.4;
            PlaybackLayer.Opacity = 0.4;
        }

        /// <summary>
        /// Starts geocoding the given location on the map.
        /// </summary>
        /// <param name="location">The location.</param>
        public void GeocodeLocation(Location location)
        {
            // Create new GeocodeTool from the existing location immediately
            ManifestMapView.BaseMapView.MapTool = new GeocodeTool(location);
            ManifestMapView.BaseMapView.MapTool.Canceled += MapTool_Canceled;

            // Prepare the MapView
            ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.None;
            ManifestMapView.BaseMapView.ShowContextMenu = false;
            ManifestMapView.BaseMapView.ShowTooltip = false;

            // Options applicable to all Map interactions.
            ViewModel.SelectedItems.Clear();
            CanceledStopLocationLayer.Opacity = 0.4;
            RouteLayer.Opacity = 0.4;
            PlaybackLayer.Opacity = 0.4;
        }

        #endregion

        #region BaseView Implementation
        /// <summary>
        /// Closes this instance.
        /// </summary>
        public override void Close()
        {
            // The hosted map view is closed before the base view.
            ManifestMapView.Close();

            base.Close();
        }

        #endregion


        #region Interface

        /// <summary>
        /// Gets or sets the <see cref="CanceledStopAnalyzerMapViewModel" />.
        /// </summary>
        public CanceledStopAnalyzerMapViewModel ViewModel
        {
            get { return DataContext as CanceledStopAnalyzerMapViewModel; }
            set { DataContext = value; }
        }
        #endregion

        #region SetServiceRadiusTool Functions
        /// <summary>
        /// Undoes the setup done by EditServiceRadius and GeocodeLocation. It writes fixed values
        /// (Single selection, context menu and tooltip on, opacity 1.0) rather than the values that
        /// were in place before the tool started.
        /// </summary>
        private void MapTool_Canceled(MapTool mapTool)
        {
            // Remove Events
            mapTool.Canceled -= MapTool_Canceled;

            // Put things back in order
            ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.Single;
            ManifestMapView.BaseMapView.ShowContextMenu = true;
            ManifestMapView.BaseMapView.ShowTooltip = true;
            CanceledStopLocationLayer.Opacity = 1.0;
            RouteLayer.Opacity = 1.0;
            PlaybackLayer.Opacity = 1.0;
        }
        #endregion
    }
}
