/*
 * Lets the user edit the position and shape of one map item and writes each edit back into the
 * Item property. When Item is set, the layer loads it as a feature into an EditOverlay and
 * configures which edits that overlay allows. As the overlay reports shape changes,
 * ShapeChangedHandler builds a new map item of the originally loaded type and assigns it to Item.
 * A re-entrancy flag stops that assignment from reloading the overlay in the middle of an edit.
 * Vertex start and finish events are forwarded as coordinates to outside subscribers.
 */
using System;
using System.Windows;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.StyleRenderers;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.Spatial;
using Polygon = ThinkGeo.MapSuite.Core.PolygonShape;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// Layer that contains the controls to edit the position and shape of a particular map item.
    /// </summary>
    public class EditLayer : MapLayer
    {
        #region Fields

        /// <summary>
        /// Editing is off by default; toggling it shows or hides the layer and registers it with
        /// the parent control.
        /// </summary>
        public static DependencyProperty EditingEnabledProperty = DependencyProperty.Register("EditingEnabled", typeof(bool), typeof(EditLayer), new PropertyMetadata(false, OnEditingEnabledChanged));
        public static DependencyProperty AllowResizeProperty = DependencyProperty.Register("AllowResize", typeof(bool), typeof(EditLayer), new PropertyMetadata(true, OnAllowResizeChanged));
        public static DependencyProperty AllowMoveProperty = DependencyProperty.Register("AllowMove", typeof(bool), typeof(EditLayer), new PropertyMetadata(true, OnAllowMoveChanged));
        /// <summary>
        /// Two-way by default, so every rebuilt item from an edit is written back to the bound
        /// source.
        /// </summary>
        public static DependencyProperty ItemProperty = DependencyProperty.Register("Item", typeof(MapItem), typeof(EditLayer), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnItemChanged));
        /// <summary>
        /// Created in the constructor and added to this layer's Overlays, so this layer owns its
        /// only edit overlay.
        /// </summary>
        private readonly EditOverlay _overlay;
        /// <summary>
        /// Shared with the overlay and kept pointing at the current Item so the item being edited
        /// is drawn with the added styles.
        /// </summary>
        private readonly SingleItemRenderer _singleItemRenderer = new SingleItemRenderer();
        /// <summary>
        /// Set while ShapeChangedHandler assigns Item, so the resulting OnItemChanged does not
        /// clear and rebuild the overlay.
        /// </summary>
        private bool _itemUpdating = false;
        /// <summary>
        /// Concrete type of the item last loaded, or null when none is loaded; it decides which map
        /// item type an edited shape is turned back into.
        /// </summary>
        private Type _itemType;

        #endregion

        #region Constructors

        public EditLayer()
        {
            // The overlay is created before its events are wired and before it is added, so no
            // overlay event can reach this layer unsubscribed.
            _overlay = new EditOverlay(_singleItemRenderer);
            _overlay.ShapeChanged += ShapeChangedHandler; 
            _overlay.ShapeChangeComplete += ShapeChangeCompleteHandler;
            _overlay.StartedMovingVertex += StartedMovingVertexHandler;
            Overlays.Add(_overlay);            
        }

        #endregion

        #region Public

        public void AddStyle(MapItemStyle style)
        {
            _singleItemRenderer.AddStyle(style);
        }

        public event Action ItemChanged;
        /// <summary>
        /// A subscriber may return an adjusted coordinate, or null, which is passed back to the
        /// overlay.
        /// </summary>
        public event Func<Coordinate, Coordinate?> ShapeChangeComplete;
        public event Action<Coordinate> StartedMovingShapePoint;

        #endregion

        #region Properties

        /// <summary>
        /// Flag to turn editing on or off at any given time.
        /// </summary>
        public bool EditingEnabled
        {
            get { return (bool)GetValue(EditingEnabledProperty); }
            set { SetValue(EditingEnabledProperty, value); }
        }

        /// <summary>
        /// Flag to control whether the map item can have the shape or dimensions of it's footprint changed.
        /// </summary>
        public bool AllowResize
        {
            get { return (bool)GetValue(AllowResizeProperty); }
            set { SetValue(AllowResizeProperty, value); }
        }

        /// <summary>
        /// Flag to control whether the map item's position can be changed.
        /// </summary>
        public bool AllowMove
        {
            get { return (bool)GetValue(AllowMoveProperty); }
            set { SetValue(AllowMoveProperty, value); }
        }

        /// <summary>
        /// The Fenrario.Apex.Client.WPF.Mapping.MapItems.MapItem that corresponds with the item being edited.
        /// </summary>
        public MapItem Item
        {
            get { return (MapItem)GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }


        #endregion

        #region Private

        /// <summary>
        /// ParentControl is used directly, so it must be set before EditingEnabled changes.
        /// Enabling also reloads the current Item, so edits start from its latest state.
        /// </summary>
        private static void OnEditingEnabledChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var layer = o as EditLayer;
            if (layer != null)
            {
                if (layer.EditingEnabled)
                {
                    layer.ParentControl.EnableEditLayer(layer);
                    layer.Visible = true;
                    layer.UpdateOverlayWithItem();
                }
                else
                {
                    layer.ParentControl.DisableEditLayer(layer);
                    layer.Visible = false;
                }
            }
        }

        /// <summary>
        /// Copies the property into the overlay; AllowMove below does the same for dragging.
        /// </summary>
        private static void OnAllowResizeChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var layer = o as EditLayer;
            if (layer != null)
            {
                layer._overlay.CanResize = layer.AllowResize;
            }
        }

        private static void OnAllowMoveChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var layer = o as EditLayer;
            if (layer != null)
            {
                layer._overlay.CanDrag = layer.AllowMove;
            }
        }

        private static void OnItemChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var layer = o as EditLayer;
            if (layer != null)
            {
                layer.UpdateOverlayWithItem();
            }
        }

        /// <summary>
        /// Rebuilds the overlay from Item: the renderer is updated, old features are dropped, and
        /// _itemType is reset so a null Item leaves nothing editable. Skipped while an edit is
        /// writing Item back.
        /// </summary>
        private void UpdateOverlayWithItem()
        {
            if (!_itemUpdating)
            {
                _singleItemRenderer.MapItem = Item;
                _overlay.EditShapesLayer.InternalFeatures.Clear();
                _itemType = null;

                if (Item != null)
                {
                    // Ellipses can only be moved or resized, because their vertices are not edited
                    // directly.
                    if (Item is MapEllipse)
                    {
                        _overlay.CanReshape = false;
                        _overlay.CanAddVertex = false;
                        _overlay.CanRemoveVertex = false;
                    }
                    else
                    {
                        _overlay.CanReshape = true;
                        _overlay.CanAddVertex = true;
                        _overlay.CanRemoveVertex = true;
                    }

                    // The feature must be in EditShapesLayer before control points are calculated,
                    // or there would be nothing to calculate them from.
                    _overlay.EditShapesLayer.InternalFeatures.Add(Item.ToFeature());
                    _overlay.CalculateAllControlPoints();
                    _itemType = Item.GetType();
                }

                _overlay.Redraw();
            }
        }

        /// <summary>
        /// With several subscribers, the value from the last one invoked is returned, as with any
        /// multicast delegate that returns a value; with none, it returns null.
        /// </summary>
        private Coordinate? ShapeChangeCompleteHandler(Vertex vertex)
        {
            Coordinate? result = null;
            if (ShapeChangeComplete != null)
            {
                result = ShapeChangeComplete(vertex.ToCoordinate());
            }
            return result;
        }

        /// <summary>
        /// This handler passes on the coordinate to an event that indicates a point vertex has begun to move.
        /// </summary>
        /// <param name="vertex"></param>
        private void StartedMovingVertexHandler(Vertex vertex)
        {
            if (StartedMovingShapePoint != null)
            {
                StartedMovingShapePoint(vertex.ToCoordinate());
            }
        }

        /// <summary>
        /// This handler interprets the shape being edited, and morphs the SelectedItem to represent
        /// the shape being edited.
        /// </summary>
        /// <param name="shape"></param>
        private void ShapeChangedHandler(BaseShape shape)
        {
            // Raised before Item is assigned, so OnItemChanged skips the overlay reload while the
            // overlay is still handling the edit.
            _itemUpdating = true;

            // A shape only becomes an item when its kind matches the loaded type; on a mismatch
            // Item keeps its previous value.
            if (shape is PointShape && _itemType == typeof(MapPoint))
            {
                Item = new MapPoint((PointShape)shape);
            }
            else if (shape is LineShape && _itemType == typeof(MapLine))
            {
                Item = new MapLine((LineShape)shape);
            }
            else if (shape is Polygon && _itemType == typeof(MapRectangle))
            {
                // Rectangles and ellipses are rebuilt from the edited polygon's bounding box, so
                // any dragged polygon becomes the axis-aligned box that encloses it.
                Item = new MapRectangle(shape.GetBoundingBox());
            }
            else if (shape is Polygon && _itemType == typeof(MapPolygon))
            {
                Item = new MapPolygon((Polygon)shape);
            }
            else if (shape is Polygon && _itemType == typeof(MapEllipse))
            {
                Item = new MapEllipse(new Ellipse(shape.GetBoundingBox().ToViewport()));
            }

            // Runs even when no branch matched, keeping the renderer on the current Item.
            _singleItemRenderer.MapItem = Item;

            // Cleared before ItemChanged, so a handler that sets Item again gets a normal overlay
            // reload.
            _itemUpdating = false;

            if (ItemChanged != null)
            {
                ItemChanged();
            }
        }

        #endregion
    }
}
