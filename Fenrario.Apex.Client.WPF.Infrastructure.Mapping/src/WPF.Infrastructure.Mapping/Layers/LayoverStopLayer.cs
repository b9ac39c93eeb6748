/*
 * Draws both live layover stops and layover stop templates as single hit-testable points in the
 * same layover style, so both kinds look alike on the map.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class LayoverStopLayer : MappableItemLayer
    {
        public LayoverStopLayer() : base(false)
        {
            AllowHitTesting = true;

            AddStyle(new LayoverStopStyle(), 1, 20);

            AddMapItemBuilder<LayoverStop>(ConvertLayoverStop);
            // A second builder lets the layer accept LayoverStopTemplate objects as well as
            // LayoverStop ones.
            AddMapItemBuilder<LayoverStopTemplate>(ConvertLayoverStopTemplate);
        }

        private List<MapItem> ConvertLayoverStop(LayoverStop layoverStop)
        {
            MapItem point = new MapPoint(layoverStop.Coordinate.ToSpatial());

            return new List<MapItem> { point };
        }

        private List<MapItem> ConvertLayoverStopTemplate(LayoverStopTemplate layoverStopTemplate)
        {
            MapItem point = new MapPoint(layoverStopTemplate.Coordinate.ToSpatial());

            return new List<MapItem> { point };
        }
        
    }
}
