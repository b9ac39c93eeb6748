/*
 * Line style that draws a line of width 5 in green, with the colour built at an alpha of 120 so
 * the line is partly transparent.
 */
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class ArcLineStyle : StaticLineStyle
    {
        public ArcLineStyle()
        {
            GeoColor backColor = new GeoColor(120, GeoColors.Green);

            Color = backColor;
            Width = 5;
        }
    }
}
