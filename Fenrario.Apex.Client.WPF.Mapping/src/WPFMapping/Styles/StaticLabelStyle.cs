/*
 * Draws a MapItem's label text at its center point, optionally over a background area sized to fit
 * the text and capped at MaxSize. Every font or color setter rebuilds the cached GeoFont and
 * GeoBrush, so Draw always uses the current values. The label rectangle size and the trimmed text
 * are stored on the MapItem and reused on later draws. Label text is skipped once the canvas scale
 * exceeds a fixed limit.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Core.Native;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
	public class StaticLabelStyle : MapItemStyle
	{
		public StaticLabelStyle()
		{
			_textColor = GeoColors.Black;
			_fontFamily = "Tahoma";
			_fontSize = 12;
			_fontStyle = MapFontStyle.Regular;
			MaxSize = new Size(100, 100);
			HorizontalOffset = 0;
			_geoFont = new GeoFont(_fontFamily, _fontSize, _fontStyle.ToGeoFontStyle());
			_geoBrush = new GeoSolidBrush(_textColor);
		}

		private ThinkGeo.MapSuite.Core.GeoBrush _geoBrush;
		private ThinkGeo.MapSuite.Core.GeoFont _geoFont;
		/// <summary>
		/// Scale above which label text is not drawn; the background area is drawn before this
		/// check, so it still appears.
		/// </summary>
		private const double _maxScaleForLabelRendering = 9200000;

		private GeoColor _textColor = GeoColors.Black;

		public GeoColor TextColor
		{
			get
			{
				return _textColor;
			}
			set
			{
				_textColor = value;
				_geoFont = new GeoFont(FontFamily, FontSize, FontStyle.ToGeoFontStyle());
				_geoBrush = new GeoSolidBrush(_textColor);
			}
		}

		private string _fontFamily = "Tahoma";

		public string FontFamily
		{
			get
			{
				return _fontFamily;
			}
			set
			{
				_fontFamily = value;
				_geoFont = new GeoFont(_fontFamily, FontSize, FontStyle.ToGeoFontStyle());
				_geoBrush = new GeoSolidBrush(TextColor);
			}
		}

		private float _fontSize = 12;

		public float FontSize
		{
			get
			{
				return _fontSize;
			}
			set
			{
				_fontSize = value;
				_geoFont = new GeoFont(FontFamily, _fontSize, FontStyle.ToGeoFontStyle());
				_geoBrush = new GeoSolidBrush(TextColor);
			}
		}

		private MapFontStyle _fontStyle = MapFontStyle.Regular;

		public MapFontStyle FontStyle
		{
			get
			{
				return _fontStyle;
			}
			set
			{
				_fontStyle = value;
				_geoFont = new GeoFont(FontFamily, FontSize, _fontStyle.ToGeoFontStyle());
				_geoBrush = new GeoSolidBrush(TextColor);
			}
		}

		public StaticAreaStyle BackgroundStyle { get; set; }

		public Thickness Padding { get; set; }

		public Size MinSize { get; set; }

		public Size MaxSize { get; set; }

		public float HorizontalOffset { get; set; }

		/// <summary>
		/// Shortens the text until its measured width fits MaxSize width less the horizontal
		/// padding. The first pass drops the last character and appends an ellipsis, and later
		/// passes drop the character before the ellipsis, so "Harbor" becomes "Harbo…" and then
		/// "Harb…".
		/// </summary>
		private string GetTrimmedText(string text, GeoCanvas canvas)
		{
			double maxWidth = MaxSize.Width - (Padding.Left + Padding.Right);
			while (canvas.MeasureText(text, _geoFont).Width > maxWidth)
			{
				if (text.Last() == '…')
				{
					text = text.Remove(text.Length - 2, 1);
				}
				else
				{
					text = text.Remove(text.Length - 1) + "…";
				}
			}
			return text;
		}

		private MapRectangle GetLabelRectangle(MapItem mapItem, GeoCanvas canvas)
		{
			// The size is computed only while both stored dimensions are zero, so it is measured
			// once per item and later font or size changes do not resize it.
			if (mapItem.ScreenLabelRectSize.Height.IsZero())
			{
				if (mapItem.ScreenLabelRectSize.Width.IsZero())
				{
					var labelSize = canvas.MeasureText(mapItem.Label, _geoFont);
					var rectSize = new Size(
						labelSize.Width + Padding.Left + Padding.Right,
						labelSize.Height + Padding.Top + Padding.Bottom);

					// Minimums are applied before maximums, so when MinSize exceeds MaxSize the
					// maximum wins. For example, text measuring 80×14 with padding 4 on every side
					// gives 88×22 before clamping.
					if (rectSize.Width < MinSize.Width)
					{
						rectSize.Width = MinSize.Width;
					}
					if (rectSize.Height < MinSize.Height)
					{
						rectSize.Height = MinSize.Height;
					}
					if (rectSize.Width > MaxSize.Width)
					{
						rectSize.Width = MaxSize.Width;
					}
					if (rectSize.Height > MaxSize.Height)
					{
						rectSize.Height = MaxSize.Height;
					}

					mapItem.ScreenLabelRectSize = rectSize;
				}
			}

			// The rectangle is centered on the item in screen pixels and its corners are converted
			// back to geographic points, so it keeps the same pixel size at every zoom.
			var centerPoint = canvas.CanvasPointFromGeoPoint(mapItem.CenterPoint);
			var ul = canvas.GeoPointFromCanvasPoint(new Point(
				centerPoint.X - mapItem.ScreenLabelRectSize.Width / 2,
				centerPoint.Y - mapItem.ScreenLabelRectSize.Height / 2));

			var lr = canvas.GeoPointFromCanvasPoint(new Point(
				centerPoint.X + mapItem.ScreenLabelRectSize.Width / 2,
				centerPoint.Y + mapItem.ScreenLabelRectSize.Height / 2));

			return new MapRectangle(ul, lr);
		}

		internal override void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
		{
			if (mapItem.Label != null)
			{
				if (PerformanceLogger.IsPerformanceLoggingEnabled)
				{
					mapItem.Watch.Start();
				}

				var labelText = mapItem.Label;

				if (BackgroundStyle != null)
				{
					var labelRect = GetLabelRectangle(mapItem, canvas);

					if (labelRect != null)
					{
						BackgroundStyle.Draw(labelRect, canvas, labelsInThisLayer, labelsInAllLayers);

						// The trimmed text is computed only when a background is drawn, and it is
						// then cached on the item.
						if (mapItem.TrimmedText == null)
						{
							mapItem.TrimmedText = GetTrimmedText(labelText, canvas);
						}
						labelText = mapItem.TrimmedText;
					}
				}
				// Both exit paths stop the item's stopwatch and add its elapsed ticks to
				// LabelRenderingTicks when performance logging is on.
				if (canvas.CurrentScale > _maxScaleForLabelRendering)
				{
					if (PerformanceLogger.IsPerformanceLoggingEnabled)
					{
						mapItem.Watch.Stop();
						mapItem.LabelRenderingTicks += mapItem.Watch.ElapsedTicks;
					}

					return;
				}

				// With a positive HorizontalOffset the text center moves right by half the width
				// of the untrimmed label plus the offset, which places the text beside the item
				// instead of on it.
				if (HorizontalOffset > 0)
				{
					var labelSize = canvas.MeasureText(mapItem.Label, _geoFont);
					var centerPoint = canvas.CanvasPointFromGeoPoint(mapItem.CenterPoint);
					var labelPoint = canvas.CoordinateFromCanvasPoint(new Point(
						centerPoint.X + (labelSize.Width / 2) + HorizontalOffset,
						centerPoint.Y)).ToPointShape();

					canvas.DrawTextWithWorldCoordinate(labelText, _geoFont, _geoBrush, labelPoint.X, labelPoint.Y, DrawingLevel.LevelOne);
				}
				else
				{
					canvas.DrawTextWithWorldCoordinate(labelText, _geoFont, _geoBrush, mapItem.CenterPoint.X, mapItem.CenterPoint.Y, DrawingLevel.LevelOne);
				}

				if (PerformanceLogger.IsPerformanceLoggingEnabled)
				{
					mapItem.Watch.Stop();
					mapItem.LabelRenderingTicks += mapItem.Watch.ElapsedTicks;
				}
			}
		}
	}
}
