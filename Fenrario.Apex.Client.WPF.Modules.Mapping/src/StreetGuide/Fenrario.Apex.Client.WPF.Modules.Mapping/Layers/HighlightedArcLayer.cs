/*
 * Interactive layer that draws each NetworkArc as one line through its shape points. It has hit
 * testing and selection turned on. Unselected arcs use ArcLineStyle, and a selected arc switches
 * to a 6-wide chartreuse line.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Layers
{
    public class HighlightedArcLayer : MappableItemLayer
    {
        public HighlightedArcLayer()
            : base(isInteractive: true)
        {
            AllowHitTesting = true;
            SelectionEnabled = true;
            var style = new InteractiveItemStyle
            {
                DefaultStyle = new ArcLineStyle(),
                SelectedStyle = new StaticLineStyle { Color = ThinkGeo.MapSuite.Core.GeoColors.Chartreuse, Width = 6 }
            };
            // The positional bounds follow the other layers' minimum and maximum zoom order, so
            // the style covers zoom 1 through 20.
            AddStyle(style, 1, 20);

            AddMapItemBuilder<NetworkArc>(ConvertNetworkArc);
        }

        private List<MapItem> ConvertNetworkArc(NetworkArc networkArc)
        {
            // The whole ShapePoints sequence becomes a single MapLine after ToSpatial converts it.
            return new List<MapItem> { new MapLine(networkArc.ShapePoints.ToSpatial()) };
        }
    }
}
