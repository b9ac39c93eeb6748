/*
 * Point style that draws a custom triangular symbol, filled in partly transparent green with a
 * thin, partly transparent black outline.
 */
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class ArcDirectionMarkerStyle : CustomSymbolStyle
    {
        public ArcDirectionMarkerStyle()
        {
            // The vertices form a triangle 20 units wide and 10 tall, with its apex at (0, -5).
            ShapePoints = new List<Point>
            {
                new Point(0, -5),
                new Point(10, 5),
                new Point(-10, 5)
            };

            // Colors.Black returns a Color struct, so setting A on this local copy leaves the
            // shared constant unchanged.
            Color outlineColor = Colors.Black;
            outlineColor.A = 120;
            OutlineColor = outlineColor;
            OutlineWidth = 1;

            Color fillColor = Colors.Green;
            fillColor.A = 120;
            FillColor = fillColor;
        }
    }
}
