/*
 * Point style that draws a circle of size 6, leaving every other symbol setting at its inherited
 * value.
 */
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class ArcAddressMarkerStyle : StaticSymbolStyle
    {
        public ArcAddressMarkerStyle()
        {
            Shape = MapPointShape.Circle;
            Size = 6;
        }
    }
}
