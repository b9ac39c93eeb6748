/*
 * Styles unassigned recurring orders as black-outlined squares of size 16. A default square takes
 * the first territory's colour, and the built style is cached on the map item. The selected style
 * is one fixed black square with white label text, shared by every item.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class UnassignedRecurringOrderStyle : InteractiveItemStyle
    {
        public UnassignedRecurringOrderStyle()
        {
            DefaultStyle = new DefaultUnassignedRecurringOrderStyle();

            SelectedStyle = new StaticSymbolStyle
            {
                Shape = MapPointShape.Square,
                FillColor = GeoColors.Black,
                OutlineColor = GeoColors.Black,
                Size = 16,
                OutlineWidth = 1,
                LabelStyle = new StaticLabelStyle { TextColor = GeoColors.White },
            };
        }

        class DefaultUnassignedRecurringOrderStyle : DynamicItemStyle
        {
            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // Returns the style cached on an earlier call, so later changes to the order's
                // state or territories do not recolour it.
                if (mapItem.DefaultCachedStyles != null)
                    return mapItem.DefaultCachedStyles.First();

                var order = mapItem.SourceObject as RecurringOrder;
                // A source that is not a recurring order gets no style and nothing is cached, so
                // it is checked again on every call.
                if (order == null)
                    return null;

                var colors = Colors.Red;
                var textColor = Colors.White;

                // Orders with incomplete data or no territories keep red with white text.
                // Otherwise the first territory decides the colour, even when several territories
                // are listed.
                if (order.State != OrderState.IncompleteData && order.Territories != null && order.Territories.Any())
                {
                    colors = order.Territories[0].Color.ToMediaColor();

                    // Label text turns black on bright fills: a brightness of 0.7 gives black
                    // text, while exactly 0.5 keeps it white.
                    if (order.Territories[0].Color.GetBrightness() > 0.5)
                    {
                        textColor = Colors.Black;
                    }
                }

                mapItem.DefaultCachedStyles = new List<MapItemStyle>
                {
                    new StaticSymbolStyle
                    {
                        Shape = MapPointShape.Square,
                        FillColor = new GeoColor(colors.A, colors.R, colors.G, colors.B),
                        OutlineColor = GeoColors.Black,
                        Size = 16,
                        OutlineWidth = 1,
                        LabelStyle = new StaticLabelStyle { TextColor = new GeoColor(textColor.A, textColor.R, textColor.G, textColor.B) },

                    }
                };

                return mapItem.DefaultCachedStyles.First();
            }
        }
    }
}
