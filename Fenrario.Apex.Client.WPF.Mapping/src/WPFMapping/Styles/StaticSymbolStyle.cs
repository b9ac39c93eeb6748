/*
 * Draws a MapItem's shape as a point symbol with the chosen shape, fill and size, then draws its
 * label if one is set.
 */
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;
using System.Collections.ObjectModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
	public class StaticSymbolStyle : MapItemStyle
	{
		public StaticSymbolStyle()
		{
			FillColor = GeoColors.Black;
			Shape = MapPointShape.Circle;
			Width = 1;
			OutlineColor = GeoColors.Transparent;
			OutlineWidth = 0;
			Size = 16;
		}

		private ThinkGeo.MapSuite.Core.PointStyle _pointStyle;

		public MapPointShape Shape { get; set; }

		public GeoColor FillColor { get; set; }

		public GeoColor OutlineColor { get; set; }

		public float Size { get; set; }

		public float OutlineWidth { get; set; }

		public StaticLabelStyle LabelStyle { get; set; }

		private static void OnPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var styleObject = o as StaticSymbolStyle;
			if (styleObject != null)
			{
				styleObject._pointStyle = null;
			}
		}

		internal override void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
		{
			// The ThinkGeo point style is built on the first Draw and reused afterwards, and the
			// pixel offsets are copied in at that time. An outline is added only when OutlineWidth
			// is positive and OutlineColor is not fully transparent.
			if (_pointStyle == null)
			{
				if (OutlineWidth > 0 && OutlineColor.AlphaComponent != 0)
				{
					_pointStyle = PointStyles.CreateSimplePointStyle(Shape.ToPointSymbolType(), FillColor, OutlineColor, OutlineWidth, Size);
				}
				else
				{
					_pointStyle = PointStyles.CreateSimplePointStyle(Shape.ToPointSymbolType(), FillColor, Size);
				}
                _pointStyle.XOffsetInPixel = XOffsetInPixels;
                _pointStyle.YOffsetInPixel = YOffsetInPixels;
			}

			_pointStyle.Draw(new BaseShape[] { mapItem.GeoShape }, canvas, labelsInThisLayer, labelsInAllLayers);
			if (LabelStyle != null)
			{
				LabelStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
			}
		}
	}
}
