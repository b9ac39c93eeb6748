/*
 * Map layer that turns ServiceLocation and ServiceableStop entities into shape items. A simple
 * geofence becomes an ellipse built from a center and a radius in miles, and a ServicePolygon
 * override becomes a map polygon. The constructor enables hit testing and selection, adds two
 * styles, and registers one builder per entity type through AddMapItemBuilder. Each builder
 * returns a one-item list, or null when neither shape applies.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using ServiceRadius = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models.ServiceRadius;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapLayers
{
    /// <summary>
    /// Map layer which shows the service area (radius or polygon) of service locations and stops.
    /// </summary>
    public class LocationWithRadiusLayer : MappableItemLayer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocationWithRadiusLayer" /> class.
        /// </summary>
        public LocationWithRadiusLayer() : base(false)
        {
            AllowHitTesting = true;
            SelectionEnabled = true;
            HitTestMargin = new System.Windows.Thickness(3);

            AddStyle(new GeofenceStyle(), 1, 20);
            AddStyle(new ServiceLocationStyle(), 1, 20);
            AddMapItemBuilder<ServiceLocation>(ConvertLocation);
            AddMapItemBuilder<ServiceableStop>(ConvertStop);
        }

        private List<MapItem> ConvertLocation(ServiceLocation location)
        {
            // The simple-geofence test comes first, so a location that is Simple and also has a
            // polygon override is drawn as an ellipse.
            if (location.GeofenceType == GeofenceType.Simple)
            {
                var serviceRadius = new ServiceRadius(location);
                // ServiceRadius is built from the whole location and supplies both the center
                // coordinate and the radius in miles for the ellipse.
                return new List<MapItem> { new MapEllipse(new Ellipse(serviceRadius.CenterCoordinate, serviceRadius.RadiusInMiles)) };
            }
            else if (location.ServiceAreaOverride is ServicePolygon polygon)
            {
                return new List<MapItem> { new MapPolygon(polygon.Area.ToSpatial()) };
            }
            // With neither a Simple geofence nor a ServicePolygon override, the method returns
            // null, not an empty list.
            return null;
        }

        private List<MapItem> ConvertStop(ServiceableStop stop)
        {
            // Same choice as ConvertLocation, made on the stop's ServiceLocation; a stop whose
            // ServiceLocation is null throws a NullReferenceException here.
            if (stop.ServiceLocation.GeofenceType == GeofenceType.Simple)
            {
                var serviceRadius = new ServiceRadius(stop.ServiceLocation);
                return new List<MapItem> { new MapEllipse(new Ellipse(serviceRadius.CenterCoordinate, serviceRadius.RadiusInMiles)) };
            }
            else if (stop.ServiceLocation.ServiceAreaOverride is ServicePolygon polygon)
            {
                return new List<MapItem> { new MapPolygon(polygon.Area.ToSpatial()) };
            }
            // Returns null when the stop's location has neither shape.
            return null;
        }
    }
}
