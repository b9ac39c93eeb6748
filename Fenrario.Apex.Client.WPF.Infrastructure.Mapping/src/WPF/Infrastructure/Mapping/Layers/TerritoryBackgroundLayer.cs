/*
 * Turns each Territory into one filled polygon built from its plotted convex hull, so a
 * territory's area can be shaded on the map. The constructor enables selection, hit testing and
 * dropping and registers both the style and the Territory builder. The builder then returns either
 * nothing or a single polygon.
 */
#region Usings

using System.Collections.Generic;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class TerritoryBackgroundLayer : MappableItemLayer
    {
        public TerritoryBackgroundLayer(bool overview = false)
            : base(false)
        {
            DraggingEnabled = false;
            DropOnEnabled = true;
            AllowHitTesting = true;
            SelectionEnabled = true;
            AddStyle(new TerritoryBackgroundStyle(overview), 1, 20);
            AddMapItemBuilder<Territory>(ConvertTerritory);
            // With a zero margin, only points inside the polygon itself hit it.
            HitTestMargin = new Thickness(0);
        }

        private List<MapItem> ConvertTerritory(Territory territory)
        {
            // A territory with fewer than three recurring orders, or a hull that is missing or has
            // no points, yields an empty list, so nothing is drawn for it.
            if (territory.RecurringOrders.Count < 3)
                return new List<MapItem>();

            if (territory.PlottedConvexHull == null || territory.PlottedConvexHull.NumberOfPoints == 0)
                return new List<MapItem>();

            var mapPolygon = new MapPolygon(territory.PlottedConvexHull);
            return new List<MapItem>
            {
                mapPolygon
            };
        }
    }
}
