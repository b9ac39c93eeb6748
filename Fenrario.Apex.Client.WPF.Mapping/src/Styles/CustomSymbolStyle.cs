/*
 * Draws a point map item as a filled polygon symbol whose corners are pixel offsets from the
 * item's screen position, plus an optional label. The dependency properties hold the symbol's
 * shape and colors. Changing any of them drops a cached inner AreaStyle, and the next Draw call
 * rebuilds it from the current values. When the item is a DirectionalMapPoint, the symbol is
 * rotated about the item's point before it is drawn.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using ThinkGeo.MapSuite.Core;
using System.Windows;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
    public class CustomSymbolStyle : MapItemStyle
    {
        public static DependencyProperty ShapePointsProperty = DependencyProperty.Register("ShapePoints", typeof(IEnumerable<Point>), typeof(CustomSymbolStyle), new PropertyMetadata(OnPropertyChanged));
        /// <summary>
        /// Defaults are a black fill, a transparent outline and an outline width of 0, so a symbol
        /// with no outline settings is drawn as a plain black shape.
        /// </summary>
        public static DependencyProperty FillColorProperty = DependencyProperty.Register("FillColor", typeof(Color), typeof(CustomSymbolStyle), new PropertyMetadata(Colors.Black, OnPropertyChanged));
        public static DependencyProperty OutlineColorProperty = DependencyProperty.Register("OutlineColor", typeof(Color), typeof(CustomSymbolStyle), new PropertyMetadata(Colors.Transparent, OnPropertyChanged));
        public static DependencyProperty OutlineWidthProperty = DependencyProperty.Register("OutlineWidth", typeof(float), typeof(CustomSymbolStyle), new PropertyMetadata(0f, OnPropertyChanged));
        /// <summary>
        /// Registered without the change callback, so setting it keeps the cached shape style; this
        /// works because Draw reads LabelStyle afresh on every call.
        /// </summary>
        public static DependencyProperty LabelStyleProperty = DependencyProperty.Register("LabelStyle", typeof(StaticLabelStyle), typeof(CustomSymbolStyle));

        /// <summary>
        /// Built lazily in Draw and set back to null by OnPropertyChanged, so it always matches the
        /// latest shape and color values.
        /// </summary>
        private PointToCustomSymbolStyle _pointStyle;

        public IEnumerable<Point> ShapePoints
        {
            get { return (IEnumerable<Point>)GetValue(ShapePointsProperty); }
            set { SetValue(ShapePointsProperty, value); }
        }

        public Color FillColor
        {
            get { return (Color)GetValue(FillColorProperty); }
            set { SetValue(FillColorProperty, value); }
        }

        public Color OutlineColor
        {
            get { return (Color)GetValue(OutlineColorProperty); }
            set { SetValue(OutlineColorProperty, value); }
        }

        public float OutlineWidth
        {
            get { return (float)GetValue(OutlineWidthProperty); }
            set { SetValue(OutlineWidthProperty, value); }
        }

        public StaticLabelStyle LabelStyle
        {
            get { return (StaticLabelStyle)GetValue(LabelStyleProperty); }
            set { SetValue(LabelStyleProperty, value); }
        }

        private static void OnPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            CustomSymbolStyle cmds = o as CustomSymbolStyle;
            if (cmds != null)
                cmds._pointStyle = null;
        }

        internal override void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (_pointStyle == null)
            {
                // The WPF colors are converted to GeoColor here, once per rebuild rather than on
                // every draw.
                _pointStyle = new PointToCustomSymbolStyle(ShapePoints, FillColor.ToGeoColor(), OutlineColor.ToGeoColor(), OutlineWidth);
            }
            _pointStyle.Draw(mapItem, canvas);

            if (LabelStyle != null)
            {
                LabelStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
            }
        }

        private class PointToCustomSymbolStyle : AreaStyle
        {
            public PointToCustomSymbolStyle(IEnumerable<Point> shapePoints, GeoColor fillColor, GeoColor outlineColor, float outlineWidth)
            {
                ShapePoints = shapePoints;
                FillSolidBrush = new GeoSolidBrush(fillColor);
                OutlinePen = new GeoPen(outlineColor, outlineWidth);
            }

            public IEnumerable<Point> ShapePoints { get; set; }

            public void Draw(MapItem mapItem, GeoCanvas canvas)
            {
                // Only items whose geometry is a PointShape get a symbol; any other geometry draws
                // nothing here, though the label is still drawn.
                var pointShape = mapItem.GeoShape as PointShape;

                if (pointShape != null)
                {
                    //Points on the RingShape returned as Vertices
                    var vertices = new List<Vertex>();
                    // Vertices keep the order of ShapePoints, so the offsets must be listed in
                    // ring order around the outline.
                    foreach (var pointOffset in ShapePoints)
                    {
                        vertices.Add(CreateVertex(pointOffset, pointShape, canvas));
                    }

                    RingShape ringShape = new RingShape(vertices);

                    var directionalMapPoint = mapItem as DirectionalMapPoint;
                    if (directionalMapPoint != null)
                    {
                        // The angle from the item's point to its directional point sets the
                        // rotation, and the ring is turned about the item's own point.
                        var pointShape1 = directionalMapPoint.DirectionalPoint.ToPointShape();
                        var rotationAngle = pointShape.GetAngle(pointShape1);
                        ringShape.Rotate(pointShape, (float)rotationAngle);
                    }

                    canvas.DrawArea(ringShape, OutlinePen, FillSolidBrush, DrawingLevel.LevelOne);
                }
            }

            private PointShape GetWorldPoint(ScreenPointF point, GeoCanvas canvas)
            {
                return ExtentHelper.ToWorldCoordinate(canvas.CurrentWorldExtent, point, canvas.Width, canvas.Height);
            }

            private ScreenPointF GetScreenPoint(PointShape pointShape, GeoCanvas canvas)
            {
                return ExtentHelper.ToScreenCoordinate(canvas.CurrentWorldExtent, pointShape, canvas.Width, canvas.Height);
            }

            private Vertex CreateVertex(Point pointOffset, PointShape pointShape, GeoCanvas canvas)
            {
                var centerScreen = GetScreenPoint(pointShape, canvas);
                // Offsets are cut to whole pixels by the int cast, which truncates toward zero; an
                // offset of (3.7, -2.2) added to a center at (100, 50) gives (103, 48).
                var screenPoint = new ScreenPointF(centerScreen.X + (int)pointOffset.X, centerScreen.Y + (int)pointOffset.Y);
                // Going back to world coordinates through the canvas's current extent and size
                // keeps the symbol the same size in pixels at every zoom level.
                return new Vertex(GetWorldPoint(screenPoint, canvas));
            }
        }
    }
}
