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
            : base(overlapPreventionEnabled: true)
        {
            AddStyle(new SnapToNodeStyle { Size = 14 }, zoomMin: 18, zoomMax: 20);

            AddStyle(new SnapToNodeStyle { Size = 10 }, zoomMin: 17, zoomMax: 17);
            AddStyle(new SnapToNodeStyle { Size = 6 }, zoomMin: 16, zoomMax: 16);
            AddStyle(new SnapToNodeStyle { Size = 4 }, zoomMin: 14, zoomMax: 15);

            AddMapItemBuilder<Coordinate>(ConvertNode);
        }

        private List<MapItem> ConvertNode(Coordinate nodePoint)
        {
            return new List<MapItem> { new MapPoint(new Base.Spatial.Coordinate(nodePoint.Longitude, nodePoint.Latitude)) };
        }
    }
}
