/*
 * Shows each Depot as a single map point at its coordinate, styled by TerritoryDepotStyle. It
 * keeps the selection overlays' opacity and transparency in step with the layer's own opacity. A
 * call with no arguments binds to the parameterless constructor rather than the optional-flag one,
 * because C# prefers the overload without defaulted parameters.
 */
#region Usings

using System.Collections.Generic;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using ThinkGeo.MapSuite.Core;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class TerritoryDepotLayer : MappableItemLayer
    {
        public TerritoryDepotLayer()
            : base(false)
        {
            AllowHitTesting = true;
            SelectionEnabled = true;
            DrawingQuality = DrawingQuality.HighQuality;
            AddStyle(new TerritoryDepotStyle(false), 1, 20);
            AddMapItemBuilder<Depot>(ConvertTerritoryDepot);
            // Only the parameterless constructor sets this 10-unit margin; the flag constructor
            // leaves HitTestMargin at whatever the base provides.
            HitTestMargin = new Thickness(10);
        }

        public TerritoryDepotLayer(bool isGeocodeLayer = false)
            : base(false)
        {
            AllowHitTesting = true;
            SelectionEnabled = true;
            DrawingQuality = DrawingQuality.HighQuality;
            // The flag is passed straight to the style, which chooses how the depot looks.
            AddStyle(new TerritoryDepotStyle(isGeocodeLayer), 1, 20);
            AddMapItemBuilder<Depot>(ConvertTerritoryDepot);
        }

        protected override void OpacityChangedHandler()
        {
            base.OpacityChangedHandler();
            foreach (var overlay in SelectionOverlays)
            {
                overlay.Opacity = Opacity;
                // Opacity is mapped onto a 0–255 scale by truncation. For example, an opacity of
                // 0.5 gives 127.5, which becomes 127, and 1.0 gives 255.
                overlay.Transparency = (int) (255d*Opacity);
            }
        }

        private List<MapItem> ConvertTerritoryDepot(Depot depot)
        {
            return new List<MapItem>
            {
                new MapPoint(depot.Coordinate.ToSpatial())
            };
        }
    }
}
