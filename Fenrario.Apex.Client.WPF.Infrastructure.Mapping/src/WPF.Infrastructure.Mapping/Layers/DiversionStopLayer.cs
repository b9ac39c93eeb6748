/*
 * Draws every DiversionStop as one hit-testable point at its coordinate in the diversion stop
 * style.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class DiversionStopLayer : MappableItemLayer
    {
        public DiversionStopLayer() : base(false)
        {
            AllowHitTesting = true;

            AddStyle(new DiversionStopStyle(), 1, 20);

            AddMapItemBuilder<DiversionStop>(ConvertDiversionStop);
        }

        private List<MapItem> ConvertDiversionStop(DiversionStop diversionStop)
        {
            // ToSpatial converts the model coordinate to the spatial type MapPoint takes.
            MapItem point = new MapPoint(diversionStop.Coordinate.ToSpatial());

            return new List<MapItem> { point };
        }
    }
}
