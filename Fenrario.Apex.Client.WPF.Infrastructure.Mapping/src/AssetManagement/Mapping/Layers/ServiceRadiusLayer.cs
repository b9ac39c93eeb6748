/*
 * Draws each ServiceRadius handed to the layer as one geofence-styled ellipse, using its center
 * coordinate and its radius in miles, with a 3-unit hit-test margin so clicks just outside the
 * outline still hit it.
 */
using System.Collections.Generic;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class ServiceRadiusLayer : MappableItemLayer
    {
        public ServiceRadiusLayer() : base(false) 
        {
            AddStyle(new GeofenceStyle(), 1, 20);

            AddMapItemBuilder<ServiceRadius>(ConvertServiceRadius);

            HitTestMargin = new Thickness(3);
        }

        private List<MapItem> ConvertServiceRadius(ServiceRadius serviceRadius)
        {
            return new List<MapItem> { new MapEllipse(new Ellipse(serviceRadius.CenterCoordinate, serviceRadius.RadiusInMiles)) };
        }
    }
}
