/*
 * Interactive layer that turns each Coordinate item into one map point and draws it with a
 * snap-to-node marker. The marker's size depends on the zoom band. Unlike SnapToNodeLayer, the
 * constructor does not set Visible.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Layers
{
    public class ArcEditSnapToNodeLayer : MappableItemLayer
    {
        public ArcEditSnapToNodeLayer()
            : base(isInteractive: true)
        {
            // The bands run from size 4 at zoom 14–15 up to size 14 at zoom 18–20; no style is
            // registered below zoom 14.
            AddStyle(new SnapToNodeStyle { Size = 14 }, minimumZoomLevel: 18, maximumZoomLevel: 20);

            AddStyle(new SnapToNodeStyle { Size = 10 }, minimumZoomLevel: 17, maximumZoomLevel: 17);
            AddStyle(new SnapToNodeStyle { Size = 6 }, minimumZoomLevel: 16, maximumZoomLevel: 16);
            AddStyle(new SnapToNodeStyle { Size = 4 }, minimumZoomLevel: 14, maximumZoomLevel: 15);

            AddMapItemBuilder<Coordinate>(ConvertNode);
        }

        private List<MapItem> ConvertNode(Coordinate nodePoint)
        {
            // Longitude is passed first and Latitude second, so x is longitude and y is latitude.
            return new List<MapItem> { new MapPoint(new Base.Spatial.Coordinate(nodePoint.Longitude, nodePoint.Latitude)) };
        }
    }
}
