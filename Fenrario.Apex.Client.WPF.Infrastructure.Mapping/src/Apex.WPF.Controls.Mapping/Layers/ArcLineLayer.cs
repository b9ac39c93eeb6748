/*
 * Draws each NetworkArc item as a single MapLine, built from the arc's shape points and styled
 * with ArcLineStyle.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class ArcLineLayer : MappableItemLayer
    {
        public ArcLineLayer() : base(false)
        {
            MapItemStyle style = new ArcLineStyle();
            AddStyle(style, 1, 20);
            AddMapItemBuilder<NetworkArc>(ConvertNetworkArc);
            // Hit tests on a line accept a Thickness of 4 on every side.
            HitTestMargin = new System.Windows.Thickness(4);
        }

        private List<MapItem> ConvertNetworkArc(NetworkArc networkArc)
        {
            // One arc yields exactly one line. ToSpatial converts ShapePoints into the point type
            // that MapLine takes.
            return new List<MapItem> { new MapLine(networkArc.ShapePoints.ToSpatial()) };
        }
    }
}
