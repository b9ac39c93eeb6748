/*
 * Colours map nodes by their kind and draws each one as a black-outlined square whose size comes
 * from the Size property. The fill colour is chosen on each call from the node's type and flags.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using System.Windows.Media;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class NodeStyle : DynamicItemStyle
    {
        public float Size { get; set; }

        protected override MapItemStyle GetItemStyle(MapItem mapItem)
        {
            var node = mapItem.SourceObject as MapNode;

            System.Windows.Media.Color colors;

            // The checks run in order and the first match wins, so an intersection with both
            // penalized turns and tolls is red, not purple. A node that matches none of them,
            // including a null source, is black.
            if (node is IntersectionNode && ((IntersectionNode)node).HasPenalizedTurns)
            {
                colors = Colors.Red;
            }
            else if (node is ImpasseNode)
            {
                colors = Colors.Green;
            }
            else if (node is IntersectionNode && ((IntersectionNode)node).HasTolls)
            {
                colors = Colors.Purple;
            }
            else
            {
                colors = Colors.Black;
            }

            return new StaticSymbolStyle
            {
                Shape = Fenrario.Apex.Client.WPF.Mapping.Enums.MapPointShape.Square,
                FillColor = new ThinkGeo.MapSuite.Core.GeoColor(colors.A, colors.R, colors.G, colors.B),
                OutlineColor = ThinkGeo.MapSuite.Core.GeoColors.Black,
                Size = Size,
                OutlineWidth = 1,
            };
        }
    }
}
