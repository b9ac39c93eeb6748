/*
 * Styles network travel polygons with dashed outlines of width 3 and a fill opacity of 0.5. Both
 * nested styles read the network map route settings. They choose the rush-hour colour for
 * rush-hour polygons and the restricted colour for any other type. The default style forces alpha
 * 120 and outlines in the chosen colour. The selected style keeps the configured alpha and
 * outlines in black.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using System.Windows.Media;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class NetworkTravelPolygonStyle : InteractiveItemStyle
    {
        public NetworkTravelPolygonStyle()
        {
            DefaultStyle = new DefaultNetworkTravelPolygonStyle();
            SelectedStyle = new SelectedNetworkTravelPolygonStyle();

        }

        class DefaultNetworkTravelPolygonStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public DefaultNetworkTravelPolygonStyle()
            {
                 // Each nested style resolves its own settings at construction, so
                 // CorePersistableSettings must be registered with the service locator before this
                 // outer style is created.
                 _settings = ServiceLocator.Current.GetInstance<CorePersistableSettings>()
                    .GetMapRouteSettings(MapSettingSetType.Network.ToString());
            }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                System.Windows.Media.Color color;

                if ((mapItem.SourceObject as NetworkTravelPolygon).Type == NetworkTravelModelType.RushHour)
                {
                    color = _settings.RushHourColor.ToMediaColor();
                }
                else
                {
                    color = _settings.RestrictedColor.ToMediaColor();
                }

                // Replacing the alpha keeps both the outline and the fill at 120 of 255, whatever
                // the configured colour is.
                color.A = 120;

                var areaStyle = new StaticAreaStyle
                {
                    OutlineColor = new ThinkGeo.MapSuite.Core.GeoColor(color.A, color.R, color.G, color.B),
                    OutlineType = MapLineType.Dashed,
                    OutlineWidth = 3,
                    FillColor = new ThinkGeo.MapSuite.Core.GeoColor(color.A, color.R, color.G, color.B),
                    FillOpacity = 0.5f,
                };

                return areaStyle;
            }
        }

        class SelectedNetworkTravelPolygonStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public SelectedNetworkTravelPolygonStyle()
            {
                _settings = ServiceLocator.Current.GetInstance<CorePersistableSettings>()
                    .GetMapRouteSettings(MapSettingSetType.Network.ToString());
            }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                System.Windows.Media.Color color;

                // The colour choice matches the default style, but the configured alpha is used as
                // it is, so selection changes only the outline colour and the alpha.
                if ((mapItem.SourceObject as NetworkTravelPolygon).Type == NetworkTravelModelType.RushHour)
                {
                    color = _settings.RushHourColor.ToMediaColor();
                }
                else
                {
                    color = _settings.RestrictedColor.ToMediaColor();
                }

                var areaStyle = new StaticAreaStyle
                {
                    OutlineColor = ThinkGeo.MapSuite.Core.GeoColors.Black,
                    OutlineType = MapLineType.Dashed,
                    OutlineWidth = 3,
                    FillColor = new ThinkGeo.MapSuite.Core.GeoColor(color.A, color.R, color.G, color.B),
                    FillOpacity = 0.5f,
                };

                return areaStyle;
            }
        }
    }
}
