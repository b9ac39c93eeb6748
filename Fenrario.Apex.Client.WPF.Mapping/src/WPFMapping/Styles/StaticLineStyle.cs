/*
 * Draws a MapItem's shape as a line through a ThinkGeo LineStyle, then draws its label if one is
 * set. When performance logging is on, the elapsed time is added to the item's line rendering
 * ticks.
 */
using System.Diagnostics;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
	public class StaticLineStyle : MapItemStyle
	{
		public StaticLineStyle()
		{
			Color = GeoColors.Black;
			LineType = MapLineType.Solid;
			Width = 1;
			InnerColor = GeoColors.Transparent;
			InnerWidth = 0;
			Opacity = 1;
		}

		private ThinkGeo.MapSuite.Core.LineStyle _lineStyle;

		public GeoColor Color { get; set; }

		public MapLineType LineType { get; set; }

		public float Width { get; set; }

		public GeoColor InnerColor { get; set; }

		public float InnerWidth { get; set; }

		public double? MaxScaleForRendering;

		public StaticLabelStyle LabelStyle { get; set; }

		internal override void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
		{
			if (PerformanceLogger.IsPerformanceLoggingEnabled)
			{
				if (mapItem.Watch == null)
				{
					mapItem.Watch = new Stopwatch();
				}
				mapItem.Watch.Start();
			}

			// The ThinkGeo style is built on the first Draw from the property values at that
			// moment and reused afterwards. A separate inner pen is used only when InnerWidth is
			// positive and InnerColor is not fully transparent; in that case Color and Width form
			// the outer pen.
			if (_lineStyle == null)
			{
				if (InnerWidth > 0 && InnerColor.AlphaComponent != 0)
				{
					_lineStyle = LineStyles.CreateSimpleLineStyle(InnerColor, InnerWidth, LineType.ToThinkGeoLineDashStyle(),
					Color, Width, LineType.ToThinkGeoLineDashStyle(), true);
				}
				else
				{
					_lineStyle = LineStyles.CreateSimpleLineStyle(Color, Width, LineType.ToThinkGeoLineDashStyle(), true);
				}
                _lineStyle.XOffsetInPixel = XOffsetInPixels;
                _lineStyle.YOffsetInPixel = YOffsetInPixels;
                _lineStyle.CenterPenDrawingLevel = DrawingLevel.LevelOne;
                _lineStyle.InnerPenDrawingLevel = DrawingLevel.LevelOne;
                _lineStyle.OuterPenDrawingLevel = DrawingLevel.LevelOne;
			}

			// When MaxScaleForRendering is set, the line is drawn only below that scale, while the
			// label is still drawn at any scale.
			if (!MaxScaleForRendering.HasValue || canvas.CurrentScale < MaxScaleForRendering)
			{
				_lineStyle.Draw(new BaseShape[] { mapItem.GeoShape }, canvas, labelsInThisLayer, labelsInAllLayers);
			}
			if (LabelStyle != null)
			{
				LabelStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
			}

			if (PerformanceLogger.IsPerformanceLoggingEnabled)
			{
				mapItem.Watch.Stop();
				mapItem.LineRenderingTicks += mapItem.Watch.ElapsedTicks;
			}
		}
	}
}
