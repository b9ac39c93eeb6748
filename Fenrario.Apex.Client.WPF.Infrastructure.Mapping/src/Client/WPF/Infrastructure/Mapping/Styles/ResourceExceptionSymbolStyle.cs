/*
 * Styles resource exceptions as large circle symbols whose fill shows acknowledgement: white once
 * acknowledged, yellow while not. The default look takes its outline from the exception's route
 * color, and the selected look uses a thicker black outline. The two looks go into the interactive
 * style's default and selected slots. Each nested style builds its symbol on first request and
 * caches it on the map item in its own list, default or selected, so switching selection does not
 * rebuild either.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;
using Colors = System.Windows.Media.Colors;
using Color = System.Windows.Media.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class ResourceExceptionSymbolStyle : InteractiveItemStyle
    {
        public ResourceExceptionSymbolStyle()
        {
            DefaultStyle = new DefaultRouteExceptionSymbolStyle();
            SelectedStyle = new SelectedRouteExceptionSymbolStyle();
        }

        class DefaultRouteExceptionSymbolStyle : DynamicItemStyle
        {
            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // Once cached, the fill is fixed, so acknowledging an exception later does not
                // change this item's symbol through this method.
                if (mapItem.DefaultCachedStyles != null)
                    return mapItem.DefaultCachedStyles.First();

                var resourceExceptionModel = mapItem.SourceObject as ResourceException;
                Color exceptionFillColor;

                if (resourceExceptionModel.IsAcknowledged)
                    exceptionFillColor = Colors.White;
                else
                    exceptionFillColor = Colors.Yellow;

                // An exception with no route gets a transparent outline, so only the filled circle
                // shows.
                var exceptionOutLineColor = resourceExceptionModel.Route != null ? resourceExceptionModel.Route.Color.ToMediaColor() : Colors.Transparent;

                mapItem.DefaultCachedStyles = new List<MapItemStyle>
                {
                    new StaticSymbolStyle
                    {
                        Shape = MapPointShape.ExceptionCircle,
                        FillColor = new GeoColor(exceptionFillColor.A, exceptionFillColor.R, exceptionFillColor.G, exceptionFillColor.B),
                        OutlineColor = new GeoColor(exceptionOutLineColor.A, exceptionOutLineColor.R, exceptionOutLineColor.G, exceptionOutLineColor.B),
                        Size = 35,
                        OutlineWidth = 2,
                        LabelStyle = new StaticLabelStyle() { TextColor = GeoColors.Black }
                    }
                };

                return mapItem.DefaultCachedStyles.First();
            }
        }

        class SelectedRouteExceptionSymbolStyle : DynamicItemStyle
        {
            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // Reads and writes SelectedCachedStyles rather than the default cache, so the
                // selected symbol never overwrites the default one.
                if (mapItem.SelectedCachedStyles != null)
                    return mapItem.SelectedCachedStyles.First();

                var routeExceptionModel = mapItem.SourceObject as ResourceException;
                Color exceptionFillColor;

                if (routeExceptionModel.IsAcknowledged)
                    exceptionFillColor = Colors.White;
                else
                    exceptionFillColor = Colors.Yellow;

                mapItem.SelectedCachedStyles = new List<MapItemStyle>
                {
                    new StaticSymbolStyle
                    {
                        // Same shape, size, label and fill rule as the default style. Only the
                        // outline differs, black and 3 wide instead of route-colored and 2 wide,
                        // and that difference is what marks the selection.
                        Shape = MapPointShape.ExceptionCircle,
                        FillColor = new GeoColor(exceptionFillColor.A, exceptionFillColor.R, exceptionFillColor.G, exceptionFillColor.B),
                        OutlineColor = GeoColors.Black,
                        Size = 35,
                        OutlineWidth = 3,
                        LabelStyle = new StaticLabelStyle() { TextColor = GeoColors.Black }
                    }
                };
                return mapItem.SelectedCachedStyles.First();
            }
        }
    }
}
