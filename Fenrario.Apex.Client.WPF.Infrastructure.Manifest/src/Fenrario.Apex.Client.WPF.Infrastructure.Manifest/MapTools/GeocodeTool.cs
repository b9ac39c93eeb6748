using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapLayers;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Base.Spatial;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Data;
using Coordinate = Fenrario.Base.Spatial.Coordinate;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapTools
{
    /// <summary>
    /// Geocode tool for editing the geocode of a <see cref="Location"/>
    /// </summary>
    public class GeocodeTool : MapTool
    {
        private readonly GeocodeToolView _geocodeToolView;

        /// <summary>
        /// Initializes a new <see cref="GeocodeTool"/> instance
        /// </summary>
        public GeocodeTool(Location location)
        {
            // Double click is the selection gesture for this tool. Single clicks arrive in
            // HandleMapClicked, which moves the geocode.
            SelectionMode = MapSelectionMode.DoubleClick;
            _geocodeToolView = ServiceLocator.Current.GetInstance<GeocodeToolView>();
            // Populate runs before the layer binding is created, so the binding's first read of
            // Location already sees the copied location.
            _geocodeToolView.ViewModel.Populate(location);

            View = _geocodeToolView;

            // The layer's Item is bound one way to the view model's Location. The Latitude and
            // Longitude setters raise "Location", so every coordinate change redraws this layer.
            var locationWithRadiusLayer = new LocationWithRadiusLayer();
            //Bind the editable geocode
            BindingOperations.SetBinding(locationWithRadiusLayer, LocationWithRadiusLayer.ItemProperty, new Binding()
            {
                Source = _geocodeToolView.ViewModel,
                Path = new System.Windows.PropertyPath("Location"),
            });
            MapLayers.Add(locationWithRadiusLayer);

            Cursor = CoreCursors.GeocodeCursor;
        }

        /// <summary>
        /// Active map click handler, updates the coordinate of the geocode
        /// </summary>
        /// <param name="coordinate">Coordinate clicked</param>
        public override bool HandleMapClicked(Coordinate coordinate)
        {
            // Each setter rebuilds Location from both backing fields, so one click builds Location
            // twice. Between the two lines it holds the new latitude with the old longitude.
            _geocodeToolView.ViewModel.Latitude = coordinate.LatitudeAsDouble;
            _geocodeToolView.ViewModel.Longitude = coordinate.LongitudeAsDouble;

            return false;
        }
    }
}
