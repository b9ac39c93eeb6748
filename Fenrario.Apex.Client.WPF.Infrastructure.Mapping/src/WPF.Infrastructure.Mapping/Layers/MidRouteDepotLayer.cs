/*
 * Draws mid-route depot stops and stop templates as single hit-testable points, both in the
 * mid-route depot style.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class MidRouteDepotLayer : MappableItemLayer
    {
        public MidRouteDepotLayer() : base(false)
        {
            AllowHitTesting = true;

            AddStyle(new MidRouteDepotStyle(), 1, 20);

            AddMapItemBuilder<MidRouteDepotStop>(ConvertMidRouteDepot);
            // The builder is registered for StopTemplate itself, so any stop template given to
            // this layer is drawn with the depot style.
            AddMapItemBuilder<StopTemplate>(ConvertMidRouteDepotStopTemplate);
        }

        private List<MapItem> ConvertMidRouteDepot(MidRouteDepotStop midRouteDepot)
        {
            MapItem point = new MapPoint(midRouteDepot.Coordinate.ToSpatial());

            return new List<MapItem> { point };
        }

        private List<MapItem> ConvertMidRouteDepotStopTemplate(StopTemplate midRouteDepot)
        {
            MapItem point = new MapPoint(midRouteDepot.Coordinate.ToSpatial());

            return new List<MapItem> { point };
        }
    }
}
