/*
 * Draws snap-to-node points as red ellipses with a 1-pixel black outline. The diameter is read
 * from Size on every call, so changing Size affects styles built afterwards.
 */
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Enums;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class SnapToNodeStyle : DynamicItemStyle<MapPoint>
	{
		public float Size { get; set; }

        protected override MapItemStyle GetItemStyle(MapPoint item)
        {
			return new StaticSymbolStyle
			{
				Shape = MapPointShape.Ellipse,
				FillColor = ThinkGeo.MapSuite.Core.GeoColors.Red,
				OutlineColor = ThinkGeo.MapSuite.Core.GeoColors.Black,
				Size = Size,
				OutlineWidth = 1,
                
            };
		}
	}
}
