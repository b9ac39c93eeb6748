/*
 * Styles network restricted paths as dashed lines of width 4. The default style picks a colour
 * from the network map route settings by the path's travel model type and makes it partly
 * transparent. The selected style is a fixed black dashed line of the same width, so selection
 * changes only the colour.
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
    public class NetworkRestrictedPathStyle : InteractiveItemStyle
    {
        public NetworkRestrictedPathStyle()
        {
            DefaultStyle = new DefaultNetworkRestrictedPathStyle();
            SelectedStyle = new StaticLineStyle
            {
                Color = ThinkGeo.MapSuite.Core.GeoColors.Black,
                Width = 4,
                LineType = MapLineType.Dashed,
            };
        }

        class DefaultNetworkRestrictedPathStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public DefaultNetworkRestrictedPathStyle()
            {
                // Settings are resolved once, when the style is built, so CorePersistableSettings
                // must already be registered with the service locator.
                _settings = ServiceLocator.Current.GetInstance<CorePersistableSettings>()
                    .GetMapRouteSettings(MapSettingSetType.Network.ToString());
            }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                System.Windows.Media.Color color;

                // Rush-hour paths use the rush-hour colour; every other type falls back to the
                // restricted colour.
                if ((mapItem.SourceObject as NetworkRestrictedPath).Type == NetworkTravelModelType.RushHour)
                {
                    color = _settings.RushHourColor.ToMediaColor();
                }
                else
                {
                    color = _settings.RestrictedColor.ToMediaColor();
                }

                // This overrides whatever alpha the configured colour had, so lines always draw at
                // 120 of 255.
                color.A = 120;

                return new StaticLineStyle
                {
                    Color = new ThinkGeo.MapSuite.Core.GeoColor(color.A, color.R, color.G, color.B),
                    Width = 4,
                    LineType = MapLineType.Dashed,
                };
            }
        }
    }
}
