using System;
using System.Windows;
using System.Windows.Input;

using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WpfDesktopEdition;

using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.StyleRenderers;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays
{
    /// <summary>
    /// Overlay for drawing shapes on the map.
    /// </summary>
    internal class DrawOverlay : TrackInteractiveOverlay, IOverlay
    {
        /// <summary>
        /// Object for supplying information about the PreviewAddPoint event.
        /// </summary>
        public class PreviewAddPointArgs
        {
            /// <summary>
            /// The new point to be added to the shape.
            /// </summary>
            public Vertex NewPoint;

            /// <summary>
            /// Whether the point has to be cancelled. Changes to NewPoint are ignored while this is true.
            /// </summary>
            public bool Cancel;
        }

        /// <summary>
        /// Tolerance in screen pixels between press and release. If the pointer moves further than
        /// this on either axis, the press is treated as a drag and no point is added.
        /// </summary>
        private static readonly int _mouseMoveAllowedRange = 2;

        /// <summary>
        /// True from an accepted TrackStarting until TrackEnded or CompleteDrawing.
        /// </summary>
        private bool _isDrawing;
        /// <summary>
        /// Press waiting to be committed on mouse up. Null means there is no pending point, either
        /// because none was pressed or because it was dropped by movement or by leaving the map.
        /// </summary>
        private InteractionArguments _mouseDownArguments;

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        /// <param name="renderer">The StyleRenderer to be used to style the drawn shape.</param>
        public DrawOverlay(SingleItemRenderer renderer)
        {
            // The renderer is the only style of the track layer. Set its parent first, so it can
            // reach this overlay while rendering.
            renderer.ParentOverlay = this;
            TrackShapeLayer.ZoomLevelSet.ZoomLevel01.CustomStyles.Add(renderer);

            // Clearing the default styles leaves the custom renderer as the only thing that draws
            // the tracked shape.
            TrackShapeLayer.ZoomLevelSet.ZoomLevel01.DefaultAreaStyle = null;
            TrackShapeLayer.ZoomLevelSet.ZoomLevel01.DefaultLineStyle = null;
            TrackShapeLayer.ZoomLevelSet.ZoomLevel01.DefaultPointStyle = null;
            TrackShapeLayer.ZoomLevelSet.ZoomLevel01.DefaultTextStyle = null;
            // Stretches the ZoomLevel01 styles across levels 1 to 20, so the shape is drawn at
            // every zoom.
            TrackShapeLayer.ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;
            
            TrackStarting += TrackStartingHandler;
            TrackEnded += TrackEndedHandler;
            VertexAdded += VertexAddedHandler;

            CompleteDrawOnDoubleClick = true;
            TrackMouseMove = true;
        }

        #region Custom Events

        /// <summary>
        /// Event that is triggered when the shape was changed by drawing, for example a new point was added.
        /// </summary>
        public event Action<BaseShape> ShapeChanged;

        /// <summary>
        /// Event that is triggered when drawing a complete shape has been finished, for example when drawing is cancelled or complete.
        /// </summary>
        public event Action<BaseShape> ShapeCompleted;

        /// <summary>
        /// Event that is triggered before the shape is changed by a new point being added.
        /// </summary>
        public event Func<PreviewAddPointArgs, bool> PreviewAddPoint;

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Returns the handler's return value as the cancel flag. args.Cancel only decides whether
        /// the edited NewPoint is copied back. With several handlers, only the last one's return
        /// value counts. With no handler, the result is false and the point is unchanged.
        /// </summary>
        private bool FirePreviewAddPoint(InteractionArguments interactionArguments)
        {
            bool canceled = false;
            if (PreviewAddPoint != null)
            {
                var args = new PreviewAddPointArgs { NewPoint = new Vertex(interactionArguments.WorldX, interactionArguments.WorldY) };
                canceled = PreviewAddPoint(args);

                if (!args.Cancel)
                {
                    interactionArguments.WorldX = args.NewPoint.X;
                    interactionArguments.WorldY = args.NewPoint.Y;
                }
            }

            return canceled;
        }

        private void TrackStartingHandler(object sender, TrackStartingTrackInteractiveOverlayEventArgs e)
        {
            // Holding either Shift key stops a track from starting, and _isDrawing stays false.
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                e.Cancel = true;
                return;
            }

            _isDrawing = true;
        }

        private void TrackEndedHandler(object sender, TrackEndedTrackInteractiveOverlayEventArgs e)
        {
            // Raised before the track layer is cleared, with the finished shape from the event
            // args.
            if (ShapeCompleted != null)
            {
                ShapeCompleted(e.TrackShape);
            }
            TrackShapeLayer.InternalFeatures.Clear();
            _isDrawing = false;
        }

        private void VertexAddedHandler(object sender, VertexAddedTrackInteractiveOverlayEventArgs e)
        {
            if (ShapeChanged != null)
            {
                ShapeChanged(e.AffectedFeature.GetShape());
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Parent layer of this overlay.
        /// </summary>
        public MapLayer ParentLayer { get; set; }

        /// <summary>
        /// Rendering priority of this overlay, depicting what layer this overlay will be displayed on compared to other overlays.
        /// </summary>
        public OverlayRenderPriority RenderPriority { get; set; }

        public double Opacity
        {
            get { return OverlayCanvas.Opacity; }
            set
            {
                if (!LockOpacity)
                {
                    OverlayCanvas.Opacity = value;
                }
            }
        }

        /// <summary>
        /// Whether the opacity is locked. If true, changes to the opacity are ignored.
        /// </summary>
        public bool LockOpacity { get; set; }

        /// <summary>
        /// Whether a track shape is completed on mouse double click during tracking (drawing). Defaults to true.
        /// </summary>
        public bool CompleteDrawOnDoubleClick { get; set; }

        /// <summary>
        /// Whether the shape follows the mouse pointer while drawing. Defaults to true.
        /// </summary>
        public bool TrackMouseMove { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Redraws the shape in the overlay.
        /// </summary>
        public void Redraw()
        {
            // Before initialization there is nothing to draw into. Needs ParentLayer.ParentControl
            // to be set.
            if (IsOverlayInitialized)
            {
                Draw(ParentLayer.ParentControl.CurrentExtent);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Refresh requests that arrive before the overlay is initialized are dropped.
        /// </summary>
        protected override void RefreshCore()
        {
            if (IsOverlayInitialized)
            {
                base.RefreshCore();
            }
        }

        /// <summary>
        /// Except in point mode, the vertex is not added on press. The press is stored and
        /// committed in MouseUpCore, so a drag can still discard it. The empty result keeps the
        /// base from handling the press.
        /// </summary>
        protected override InteractiveResult MouseDownCore(InteractionArguments interactionArguments)
        {
            if (TrackMode == TrackMode.Point)
            {
                // Display the point right when the mouse is down, instead of after
                base.MouseDownCore(interactionArguments);
            }

            _mouseDownArguments = interactionArguments;

            return new InteractiveResult();
        }

        protected override InteractiveResult MouseUpCore(InteractionArguments interactionArguments)
        {
            if (_mouseDownArguments != null)
            {
                // The preview may shift the stored world coordinates before the pointer is moved
                // there and the press is handed to the base.
                bool canceled = FirePreviewAddPoint(_mouseDownArguments);
                if (!canceled)
                {
                    MouseMove(_mouseDownArguments);
                    RefreshCore();
                }

                // Point mode already passed the press to the base in MouseDownCore. Only the other
                // modes do it here, on release.
                if (TrackMode != TrackMode.Point)
                {
                    base.MouseDownCore(_mouseDownArguments);
                }
                // Cleared so that one press cannot be committed twice.
                _mouseDownArguments = null;

                // If it's a line shape with just two vertices, end the tracking since we don't want to be able to create a shape with one vertex
                if (!canceled && TrackShapeLayer.InternalFeatures[0].GetShape() is LineShape && Vertices.Count > 2)
                {
                    EndTracking();
                }
            }
            return base.MouseUpCore(interactionArguments);
        }

        protected override InteractiveResult MouseMoveCore(InteractionArguments interactionArguments)
        {
            if (_mouseDownArguments != null)
            {
                // The difference is truncated to int before comparing. For example, a 2.9 pixel
                // move becomes 2, which is not above 2, so the press is kept.
                if (Math.Abs((int)(_mouseDownArguments.ScreenX - interactionArguments.ScreenX)) > _mouseMoveAllowedRange ||
                    Math.Abs((int)(_mouseDownArguments.ScreenY - interactionArguments.ScreenY)) > _mouseMoveAllowedRange)
                {
                    _mouseDownArguments = null;
                }
            }

            var result = base.MouseMoveCore(interactionArguments);
            // Assumes the track layer holds its shape at index 0 whenever _isDrawing is true.
            if (_isDrawing && TrackMouseMove && ShapeChanged != null)
            {
                ShapeChanged(TrackShapeLayer.InternalFeatures[0].GetShape());
            }
            return result;
        }

        protected override InteractiveResult MouseLeaveCore(InteractionArguments interactionArguments)
        {
            // Leaving the map drops the pending press, so a release outside the map adds nothing.
            _mouseDownArguments = null;
            return base.MouseLeaveCore(interactionArguments);
        }

        protected override InteractiveResult MouseDoubleClickCore(InteractionArguments interactionArguments)
        {
            // A right-button double click, or any double click while CompleteDrawOnDoubleClick is
            // false, is swallowed without finishing the shape.
            if ((!CompleteDrawOnDoubleClick) || (interactionArguments.MouseButton == MapMouseButton.Right))
            {
                return new InteractiveResult();
            }

            return base.MouseDoubleClickCore(interactionArguments);
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Starts drawing the shape from the given point in the map control.
        /// </summary>
        /// <param name="screenPoint">Point in the map control from which shape drawing should start.</param>
        public void StartDrawing(Point screenPoint)
        {
            // Ignored while a track is in progress. The synthetic press is stored like a real one
            // and is committed on the next mouse up. Needs ParentLayer.ParentControl to be set.
            if (!_isDrawing)
            {
                var location = ParentLayer.ParentControl.CoordinateFromScreenPoint(screenPoint).ToPointShape();
                MouseDownCore(new InteractionArguments { WorldX = location.X, WorldY = location.Y, ScreenX = (float)screenPoint.X, ScreenY = (float)screenPoint.Y });
            }
        }

        /// <summary>
        /// Completes the drawing of any shape and clears the drawn track.
        /// </summary>
        public void CompleteDrawing()
        {
            // After the track ends, the tracking state and track layer are reset by hand, so the
            // next drawing starts empty.
            EndTracking();
            RemoveLastPoint();

            MouseDownCount = 0;
            Vertices.Clear();
            TrackShapeLayer.InternalFeatures.Clear();

            _isDrawing = false;

            Redraw();
        }

        /// <summary>
        /// Removes the last point from the shape that was drawn.
        /// </summary>
        public void RemoveLastPoint()
        {
            // A line keeps at least 2 vertices. A polygon outer ring keeps at least 4.
            // ShapeChanged is raised even when nothing was removed.
            if (Vertices.Count > 0)
            {
                Vertices.RemoveAt(Vertices.Count - 1);
            }

            if (TrackShapeLayer.InternalFeatures.Count > 0)
            {
                var trackShape = TrackShapeLayer.InternalFeatures[0].GetShape();
                if (trackShape is LineShape)
                {
                    var ls = (LineShape)trackShape;
                    if (ls.Vertices.Count > 2)
                    {
                        ls.Vertices.RemoveAt(ls.Vertices.Count - 1);
                        // The edited shape is written back as a new feature at index 0.
                        TrackShapeLayer.InternalFeatures[0] = new Feature(ls);
                    }
                }
                else if (trackShape is PolygonShape)
                {
                    var ps = (PolygonShape)trackShape;
                    if (ps.OuterRing.Vertices.Count > 4)
                    {
                        // Removes the second-to-last ring vertex and leaves the final one in
                        // place. For example, a 5-vertex ring becomes 4 vertices, and a 4-vertex
                        // ring is left as is.
                        ps.OuterRing.Vertices.RemoveAt(ps.OuterRing.Vertices.Count - 2);
                        TrackShapeLayer.InternalFeatures[0] = new Feature(ps);
                    }
                }

                if (ShapeChanged != null)
                {
                    ShapeChanged(TrackShapeLayer.InternalFeatures[0].GetShape());
                }
            }
        }

        #endregion
    }
}
