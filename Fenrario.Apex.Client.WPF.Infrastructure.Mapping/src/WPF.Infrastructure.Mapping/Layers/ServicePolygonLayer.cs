/*
 * Wraps each Polygon given to the layer in one geofence-styled MapPolygon, hit-testable with a
 * 3-unit margin around its outline.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class ServicePolygonLayer : MappableItemLayer
    {
        public ServicePolygonLayer() : base(false)
        {
            AllowHitTesting = true;

            AddStyle(new GeofenceStyle(), 1, 20);

            AddMapItemBuilder<Polygon>(ConvertServicePolygon);

            HitTestMargin = new Thickness(3);
        }

        private List<MapItem> ConvertServicePolygon(Polygon polygon)
        {
            return new List<MapItem> { new MapPolygon(polygon) };
        }
    }
}
