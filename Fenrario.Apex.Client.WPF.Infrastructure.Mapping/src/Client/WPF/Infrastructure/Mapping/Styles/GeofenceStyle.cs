/*
 * Draws geofences as blue areas. The default look has 0.3 fill opacity and a 1-pixel outline; the
 * selected look has 0.5 opacity and a 2-pixel outline.
 */
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class GeofenceStyle : InteractiveItemStyle
    {
        public GeofenceStyle()
        {
            DefaultStyle = new StaticAreaStyle
            {
                FillColor = GeoColors.Blue,
                FillOpacity = 0.3,
                OutlineColor = GeoColors.Blue,
                OutlineWidth = 1
            };

            SelectedStyle = new StaticAreaStyle
            {
                FillColor = GeoColors.Blue,
                FillOpacity = 0.5,
                OutlineColor = GeoColors.Blue,
                OutlineWidth = 2
            };
        }
    }
}
