/*
 * Draws a bitmap at the location of a MapPoint item, optionally shifted by pixel offsets, and then
 * its label. The BitmapSource is converted to a PNG GeoImage and kept in _geoImage. The change
 * callback rebuilds it whenever the property is set, and Draw builds it lazily when it is still
 * missing.
 */
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Media.Imaging;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
	public class StaticImageStyle : MapItemStyle
	{
		public static DependencyProperty BitmapSourceProperty = DependencyProperty.Register(
			"BitmapSource", typeof(BitmapSource), typeof(StaticImageStyle), new PropertyMetadata(ProjectResources.X.ToBitmapSource(), BitmapSourceChanged));

		public static DependencyProperty LabelStyleProperty = DependencyProperty.Register(
			"LabelStyle", typeof(StaticLabelStyle), typeof(StaticImageStyle));

		public BitmapSource BitmapSource
		{
			get { return (BitmapSource)GetValue(BitmapSourceProperty); }
			set { SetValue(BitmapSourceProperty, value); }
		}

		public StaticLabelStyle LabelStyle
		{
			get { return (StaticLabelStyle)GetValue(LabelStyleProperty); }
			set { SetValue(LabelStyleProperty, value); }
		}

		private static void BitmapSourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var styleObject = o as StaticImageStyle;
			if (styleObject != null)
			{
				if (styleObject.BitmapSource != null)
				{
					styleObject._geoImage = styleObject.BitmapSource.ToBitmap().ToGeoImage(ImageFormat.Png);
				}
				else
				{
					styleObject._geoImage = null;
				}
			}
		}

		private ThinkGeo.MapSuite.Core.GeoImage _geoImage;

		internal override void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
		{
			// Items that are not a MapPoint draw nothing, and their label is not drawn either.
			var mapPoint = mapItem as MapPoint;

			// The default value given in the property metadata does not raise the change callback,
			// so an unset BitmapSource gets its image built here on first draw.
			if (_geoImage == null && BitmapSource != null)
			{
				_geoImage = BitmapSource.ToBitmap().ToGeoImage(ImageFormat.Png);
			}

			if (_geoImage != null && mapPoint != null)
			{
				PointShape point;

				// Offsets are applied in screen space: the coordinate is turned into a canvas
				// pixel, shifted, and turned back. An XOffsetInPixels of 10 therefore puts the
				// image 10 pixels to the right at any zoom.
				if (XOffsetInPixels != 0 || YOffsetInPixels != 0)
				{
					var canvasPoint = canvas.CanvasPointFromCoordinate(mapPoint.Point);
					canvasPoint.X = canvasPoint.X + XOffsetInPixels;
					canvasPoint.Y = canvasPoint.Y + YOffsetInPixels;
					point = canvas.CoordinateFromCanvasPoint(canvasPoint).ToPointShape();
				}
				else
				{
					point = mapPoint.PointShape;
				}

				canvas.DrawWorldImageWithoutScaling(_geoImage, point.X, point.Y, DrawingLevel.LevelOne);

				if (LabelStyle != null)
				{
					LabelStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
				}
			}
		}
	}
}
