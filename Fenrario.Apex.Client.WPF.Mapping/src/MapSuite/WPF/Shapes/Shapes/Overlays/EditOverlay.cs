using System;
using System.Linq;
using System.Windows.Threading;

using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WpfDesktopEdition;

using Fenrario.Base.Spatial;

using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.StyleRenderers;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays
{
    /// <summary>
    /// Overlay for editing features on the map.
    /// </summary>
    internal class EditOverlay : EditInteractiveOverlay, IOverlay
    {
        private bool _ignoreStartingMoveAction;

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        /// <param name="renderer">The StyleRenderer to be used to style the features being edited.</param>
        public EditOverlay(SingleItemRenderer renderer)
        {
            // The renderer is linked back to this overlay before it is added as the style of level
            // 1.
            renderer.ParentOverlay = this;
            EditShapesLayer.ZoomLevelSet.ZoomLevel01.CustomStyles.Add(renderer);

            // With the default styles cleared, edited features are drawn only by the custom
            // renderer.
            EditShapesLayer.ZoomLevelSet.ZoomLevel01.DefaultAreaStyle = null;
            EditShapesLayer.ZoomLevelSet.ZoomLevel01.DefaultLineStyle = null;
            EditShapesLayer.ZoomLevelSet.ZoomLevel01.DefaultPointStyle = null;
            EditShapesLayer.ZoomLevelSet.ZoomLevel01.DefaultTextStyle = null;
            // The level 1 styles then apply at every zoom level up to level 20.
            EditShapesLayer.ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;

            // Resize, drag and vertex edits all end in ShapeChanged. The start of a vertex move
            // ends in StartedMovingVertex.
            FeatureResized += FeatureResizedHandler;
            FeatureDragged += FeatureDraggedHandler;
            VertexAdded += VertexAddedHandler;
            VertexMoved += VertexMovedHandler;
            VertexRemoved += VertexRemovedHandler;
            VertexMoving += VertexMovingHandler;

            CanRotate = false;
        }

        #region Custom Events

        /// <summary>
        /// Event that is triggered when the shape was changed by editing.
        /// </summary>
        public event Action<BaseShape> ShapeChanged;

        /// <summary>
        /// Event that is triggered when the shape changing process by editing has completed.
        /// Returns the coordinate to move the vertex to, or null to keep it.
        /// </summary>
        public event Func<Vertex, Coordinate?> ShapeChangeComplete;

        /// <summary>
        /// Event that is triggered when a vertex starts being moved.
        /// </summary>
        public event Action<Vertex> StartedMovingVertex;

        #endregion

        #region Private Event Handlers
        /// <summary>
        /// On mouse up, ShapeChangeComplete may return a replacement point for the released vertex.
        /// With several subscribers only the last one's return value is used, as with any multicast
        /// Func.
        /// </summary>
        protected override InteractiveResult MouseUpCore(InteractionArguments interactionArguments)
        {
            if (ShapeChangeComplete != null)
            {
                var newPoint = ShapeChangeComplete(new Vertex(interactionArguments.WorldX, interactionArguments.WorldY));

                if (newPoint != null)
                {
                    // A synthetic MouseMove to the returned point moves the vertex there before
                    // the base class finishes the mouse up.
                    var location = ((Coordinate)newPoint).ToPointShape();
                    interactionArguments.WorldX = location.X;
                    interactionArguments.WorldY = location.Y;

                    // The flag keeps that synthetic move from raising StartedMovingVertex.
                    _ignoreStartingMoveAction = true;
                    MouseMove(interactionArguments);
                    _ignoreStartingMoveAction = false;
                }
            }

            return base.MouseUpCore(interactionArguments);
        }

        protected override void RefreshCore()
        {
            // Refreshing is skipped until the overlay is initialized.
            if (IsOverlayInitialized)
            {
                base.RefreshCore();
            }
        }

        private void FeatureResizedHandler(object sender, FeatureResizedEditInteractiveOverlayEventArgs e)
        {
            if (ShapeChanged != null)
            {
                ShapeChanged(e.ResizedFeature.GetShape());
            }
        }

        private void FeatureDraggedHandler(object sender, FeatureDraggedEditInteractiveOverlayEventArgs e)
        {
            if (ShapeChanged != null)
            {
                ShapeChanged(e.DraggedFeature.GetShape());
            }
        }

        private void VertexAddedHandler(object sender, VertexAddedEditInteractiveOverlayEventArgs e)
        {
            // Edits that leave no shape are not reported.
            if ((ShapeChanged != null) && (e.AffectedVertexFeature.GetShape() != null))
            {
                ShapeChanged(e.AffectedVertexFeature.GetShape());
            }
        }

        private void VertexMovingHandler(object sender, VertexMovingEditInteractiveOverlayEventArgs e)
        {
            if (StartedMovingVertex != null && e.AffectedVertexFeature.GetShape() != null && !_ignoreStartingMoveAction)
            {
                StartedMovingVertex(e.MovingVertex);
            }
        }

        private void VertexMovedHandler(object sender, VertexMovedEditInteractiveOverlayEventArgs e)
        {
            if ((ShapeChanged != null) && (e.AffectedVertexFeature.GetShape() != null))
            {
                ShapeChanged(e.AffectedVertexFeature.GetShape());
            }
        }

        private void VertexRemovedHandler(object sender, VertexRemovedEditInteractiveOverlayEventArgs e)
        {
            // Unlike the other handlers, this reads the layer instead of the event args, through
            // ThreadHelper.RunOnUI at Send priority. Only the first feature is reported, and
            // nothing is raised or redrawn once the layer is empty.
            if (ShapeChanged != null)
            {
                ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
                {
                    if (EditShapesLayer.InternalFeatures.Any())
                    {
                        ShapeChanged(EditShapesLayer.InternalFeatures[0].GetShape());
                        Redraw();
                    }
                });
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
                // While LockOpacity is set, assignments are dropped and the getter keeps returning
                // the canvas value.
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

        #endregion

        #region Public Methods

        /// <summary>
        /// Redraws the shape in the overlay.
        /// </summary>
        public void Redraw()
        {
            // Draws at the parent map's current extent. ParentLayer and its ParentControl must be
            // set once the overlay is initialized.
            if (IsOverlayInitialized)
            {
                Draw(ParentLayer.ParentControl.CurrentExtent);
            }
        }

        #endregion
    }
}
