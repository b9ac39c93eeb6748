/*
 * Lets the user draw a single shape on the map and turns it into a MapItem. A DrawOverlay tracks
 * mouse input, and its ShapeChanged and ShapeCompleted events both go through SetMapItemFromShape.
 * That method picks a MapItem subclass by the shape's runtime type, stores it in the two-way Item
 * property and hands it to the SingleItemRenderer the overlay was built with. PreviewAddPoint lets
 * PreviewNewCoordinate subscribers cancel or move each new point, and a moved point is reported
 * through AddSnapToNode. DrawingEnabled registers or unregisters the layer with its parent control
 * and, when turned off, ends the current draw operation.
 */
using System;
using System.Linq;
using System.Windows;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Fenrario.Apex.Client.WPF.Mapping.StyleRenderers;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.Spatial;

using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WpfDesktopEdition;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// Handles drawing and editing of a MapItem.
    /// </summary>
    public class DrawLayer : MapLayer
    {
        /// <summary>
        /// Defaults to false; every effective change, whether from the setter or a binding, runs
        /// OnDrawingEnabledChanged.
        /// </summary>
        public static DependencyProperty DrawingEnabledProperty = DependencyProperty.Register("DrawingEnabled",
                                                                                              typeof (bool),
                                                                                              typeof (DrawLayer),
                                                                                              new PropertyMetadata(
                                                                                                  false,
                                                                                                  OnDrawingEnabledChanged));



        /// <summary>
        /// Binds two-way by default, so each Item built from overlay events is pushed back to a
        /// bound source without an explicit Mode.
        /// </summary>
        public static DependencyProperty ItemProperty = DependencyProperty.Register("Item",
                                                                                    typeof (MapItem),
                                                                                    typeof (DrawLayer),
                                                                                    new FrameworkPropertyMetadata(
                                                                                        null,
                                                                                        FrameworkPropertyMetadataOptions.
                                                                                            BindsTwoWayByDefault));
        private DrawMode _drawMode;
        private readonly DrawOverlay _overlay;
        /// <summary>
        /// The same renderer instance is handed to the overlay and receives the current Item after
        /// every conversion, plus any styles from AddStyle.
        /// </summary>
        private readonly SingleItemRenderer _singleItemRenderer = new SingleItemRenderer();

        /// <summary>
        /// Initializes a new instance of the DrawLayer class.
        /// </summary>
        public DrawLayer()
        {
            _overlay = new DrawOverlay(_singleItemRenderer);
            _overlay.ShapeChanged += ShapeChangedHandler;
            _overlay.ShapeCompleted += ShapeCompletedHandler;
            _overlay.PreviewAddPoint += PreviewAddPointHandler;

            Overlays.Add(_overlay);
        }

        /// <summary>
        /// Adds a custom style object to the MapItem's Render Process, in lieu of a MapItemStyle.
        /// </summary>
        /// <param name="itemStyle">A MapItemStyle.</param>
        public void AddStyle(MapItemStyle itemStyle)
        {
            _singleItemRenderer.AddStyle(itemStyle);
        }

        /// <summary>
        /// Initiates this Layer's draw operation.
        /// </summary>
        public void StartDrawing(Point screenPoint)
        {
            _overlay.StartDrawing(screenPoint);
        }

        /// <summary>
        /// Completes the Layer's draw operation.
        /// </summary>
        public void CompleteDrawing()
        {
            _overlay.CompleteDrawing();
        }

        /// <summary>
        /// Removes the lastpoint drawn.
        /// </summary>
        public void RemoveLastPoint()
        {
            _overlay.RemoveLastPoint();
        }



        /// <summary>
        /// Occurs when an aspect of the MapItem has changed, in response to a MouseUp or MouseMove Event (while the Draw Overlay is active).
        /// /// </summary>
        public event Action ItemChanged;

        /// <summary>
        /// Occurs when a new coordinate has been added to the map item, in response to a MouseDown or MouseMove Event (while the Draw Overlay is active).
        /// </summary>
        public event Func<PreviewNewCoordinateArgs, Coordinate?> PreviewNewCoordinate;

        /// <summary>
        /// Raised from PreviewAddPointHandler with the substituted coordinate, only when a
        /// subscriber returned a coordinate different from the new point and did not cancel.
        /// </summary>
        public event Action<Coordinate> AddSnapToNode;
        /// <summary>
        /// Occurs when the draw operation is completed.
        /// </summary>
        public event Action ItemCompleted;

        /// <summary>
        /// Determines what type of Item will be drawn with this Layer.
        /// </summary>
        public DrawMode DrawMode
        {
            get { return _drawMode; }
            // Five DrawMode values are mapped to a TrackMode; any other value is stored in
            // _drawMode but leaves the overlay's previous TrackMode in place.
            set
            {
                _drawMode = value;

                if (_drawMode == DrawMode.Point)
                {
                    _overlay.TrackMode = TrackMode.Point;
                }
                else if (_drawMode == DrawMode.Line)
                {
                    _overlay.TrackMode = TrackMode.Line;
                }

                else if (_drawMode == DrawMode.Circle)
                {
                    _overlay.TrackMode = TrackMode.Circle;
                }
                else if (_drawMode == DrawMode.Rectangle)
                {
                    _overlay.TrackMode = TrackMode.Rectangle;
                }
                else if (_drawMode == DrawMode.FreehandLine)
                {
                    _overlay.TrackMode = TrackMode.FreeHandLine;
                }
            }
        }

        /// <summary>
        /// True or False.  If true, the user can double-click to denote the end of the draw operation.
        /// </summary>
        public bool CompleteDrawOnDoubleClick
        {
            get { return _overlay.CompleteDrawOnDoubleClick; }
            set { _overlay.CompleteDrawOnDoubleClick = value; }
        }
        
        /// <summary>
        /// True or False.  If true, the user can draw.
        /// </summary>
        public bool DrawingEnabled
        {
            get { return (bool) GetValue(DrawingEnabledProperty); }
            set
            {
                // WPF only calls OnDrawingEnabledChanged when the value actually changes, so
                // setting the same value again does nothing further.
                SetValue(DrawingEnabledProperty,value);
            }
        }
 
        /// <summary>
        /// True of False.  If true, the event sequence starts with a MouseMove rather than a MouseDown.
        /// </summary>
        public bool TrackMouseMove
        {
            get { return _overlay.TrackMouseMove; }
            set { _overlay.TrackMouseMove = value; }
        }

        /// <summary>
        /// In-progress MapItem.
        /// </summary>
        public MapItem Item
        {
            get { return (MapItem) GetValue(ItemProperty); }
            set
            {
                SetValue(ItemProperty, value);
            }
        }

        /// <summary>
        /// Enabling registers with ParentControl before the layer becomes visible. Disabling
        /// unregisters, hides the layer and then calls CompleteDrawing to end the overlay's current
        /// draw operation.
        /// </summary>
        private static void OnDrawingEnabledChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            DrawLayer layer = o as DrawLayer;
            if (layer != null)
            {
                if (layer.DrawingEnabled)
                {
                    layer.ParentControl.EnableDrawLayer(layer);
                    layer.Visible = true;
                }
                else
                {
                    layer.ParentControl.DisableDrawLayer(layer);
                    layer.Visible = false;
                    layer.CompleteDrawing();
                }
            }
        }

        /// <summary>
        /// Item is rebuilt even for a null shape, but ItemChanged is raised only when a shape is
        /// present and someone has subscribed.
        /// </summary>
        private void ShapeChangedHandler(BaseShape shape)
        {
            SetMapItemFromShape(shape);

            if (ItemChanged != null && shape != null)
            {
                ItemChanged();
            }
        }

        private void ShapeCompletedHandler(BaseShape shape)
        {
            SetMapItemFromShape(shape);

            // Runs after the shape has been turned into Item, so the finished geometry lives on in
            // Item while the overlay's track layer is emptied.
            _overlay.TrackShapeLayer.InternalFeatures.Clear();

            if (ItemCompleted != null && shape != null)
            {
                ItemCompleted();
            }
        }

        /// <summary>
        /// Type tests run in a fixed order and the first match wins. A null shape, or one of any
        /// other type, leaves Item as it was, yet the renderer is still reassigned from Item.
        /// Polygons go through GetMapPolygon so repeated vertices are dropped.
        /// </summary>
        private void SetMapItemFromShape(BaseShape shape)
        {
            PointShape point = shape as PointShape;
            if (point != null)
            {
                Item = new MapPoint(point);
            }
            else
            {
                LineShape line = shape as LineShape;
                if (line != null)
                {
                    Item = new MapLine(line);
                }
                else
                {
                    RectangleShape rectangle = shape as RectangleShape;
                    if (rectangle != null)
                    {
                        Item = new MapRectangle(rectangle);
                    }
                    else
                    {
                        PolygonShape polygon = shape as PolygonShape;
                        if (polygon != null)
                        {
                            Item = GetMapPolygon(polygon);
                        }
                        else
                        {
                            EllipseShape ellipse = shape as EllipseShape;
                            if (ellipse != null)
                            {
                                Item = new MapEllipse(ellipse);
                            }
                        }
                    }
                }
            }
            _singleItemRenderer.MapItem = Item;
        }

        /// <summary>
        /// Walks from the second-to-last coordinate down to the first and removes the later of each
        /// equal adjacent pair; going backwards keeps unvisited indices valid after RemoveAt.
        /// Example: A,A,B,B,A gives A,A,B,A at index 2, then A,B,A at index 0. Only neighbours are
        /// compared, so a closing vertex equal to the first survives; with fewer than two
        /// coordinates the loop does not run.
        /// </summary>
        private MapPolygon GetMapPolygon(PolygonShape shape)
        {
            var coords = shape.OuterRing.Vertices.ToCoordinates().ToList();
            for (int index = coords.Count - 2; index >= 0; index--)
            {
                if (coords[index] == coords[index+1])
                    coords.RemoveAt(index+1);
            }
            return new MapPolygon(new Polygon(coords));
        }

        /// <summary>
        /// Returns true only when the point was moved to a different coordinate. With no subscriber
        /// the args are untouched and the result is false; with several, the last subscriber's
        /// return value is used.
        /// </summary>
        private bool PreviewAddPointHandler(DrawOverlay.PreviewAddPointArgs e)
        {
            var result = false;
            if (null != PreviewNewCoordinate)
            {
                var nearestCoord = e.NewPoint.ToCoordinate();
                var args = new PreviewNewCoordinateArgs(nearestCoord);
                var coordOrNull = PreviewNewCoordinate(args);
                // Cancel wins over any returned coordinate: the point is rejected and NewPoint is
                // left as it was.
                if (args.Cancel)
                {
                    e.Cancel = true;
                }
                else if (coordOrNull.HasValue)
                {
                    // The returned coordinate replaces the point even when it is equal. Example:
                    // new point (10, 20), handler returns (10, 21), so NewPoint becomes (10, 21),
                    // the result is true and AddSnapToNode gets (10, 21); returning (10, 20) keeps
                    // the result false.
                    e.NewPoint = coordOrNull.Value.ToVertex();
                    if (nearestCoord != coordOrNull.Value)
                    {
                        result = true;
                        if (null != AddSnapToNode)
                        {
                            AddSnapToNode(coordOrNull.Value);
                        }
                    }
                }
            }
            return result;
        }
    }
}
