using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.MapItems
{
    /// <summary>
    /// The base class for all objects that are displayed on a map.
    /// </summary>
    [Serializable]
    public abstract class MapItem : INotifyPropertyChanged
    {
        // This array tracks the draw order for each possible state. Optimized for performance.
        private int[] _drawOrderByItemState = new int[_mapItemStateCount];

        // number of casting ITEMSTATE to array
        private static readonly int _mapItemStateCount = typeof(MapItemState).GetEnumNames().Length;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Both caches are cleared whenever IsSelected changes value.
        /// </summary>
        public List<MapItemStyle> DefaultCachedStyles;
        public List<MapItemStyle> SelectedCachedStyles;

        private Feature _feature;
        private bool _isSelected;
        private bool _isDragging;
        private bool _isDropTarget;
        private bool _isRolledOver;
        private bool _isHovered;
        /// <summary>
        /// The four interaction setters move this only when their flag flips, so through them it
        /// stays between 0 and 4; IsInteracting and GetDrawOrder read it.
        /// </summary>
        private int _interactiveStateCount = 0;

        /// <summary>
        /// The Shape of the item, as a Spatial.
        /// </summary>
        public abstract ISpatial Shape { get; }

        /// <summary>
        /// The Shape of the item, as a BaseShape.
        /// </summary>
        internal abstract BaseShape GeoShape { get; }

        /// <summary>
        /// Causes the initial value of IsSelected to be different from its default.
        /// This can be used for performance reasons, or to avoid an unwanted style being used by the Render Process.
        /// </summary>
        /// <param name="selected">True or False.</param>
        public void InitializeSelected(bool selected)
        {
            // Writes the field only: the caches are kept, no PropertyChanged is raised and the
            // layer is not refreshed, unlike the IsSelected setter.
            _isSelected = selected;
        }

        /// <summary>
        /// The object that this item was created from, if any.
        /// </summary>
        public object SourceObject { get; internal set; }

        /// <summary>
        /// Informational.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// True or false.  If true, this specific map item can be selected by the user.
        /// </summary>
        public bool CanSelect
        {
            get
            {
                // Follows the layer's setting, as do CanDrag and CanDropOn; with ParentLayer null
                // all three throw NullReferenceException.
                return ParentLayer.SelectionEnabled;
            }
        }

        /// <summary>
        /// True or false.  If true, this specific map item can be dragged by the user.
        /// </summary>
        public bool CanDrag
        {
            get
            {
                return ParentLayer.DraggingEnabled;
            }
        }

        /// <summary>
        /// True or false.  If true, user-defined Items can be dropped on this map item.
        /// </summary>
        public bool CanDropOn
        {
            get
            {
                return ParentLayer.DropOnEnabled;
            }
        }

        /// <summary>
        /// True or false.  If true, eligible double-click events will be sent to the item.
        /// </summary>
        public bool CanDoubleClick { get; set; }
        
        /// <summary>
        /// True or false.  If true, eligible rollovers will be the subject of CurrentRolloverItemChanged events.
        /// </summary>
        public bool CanRollover { get; set; }

        /// <summary>
        /// True or false.  If true, eligible hovers will be the subject of CurrentHoverItemChanged events.
        /// </summary>
        public bool CanHover { get; set; }

        /// <summary>
        /// If specified, this cursor is used when the user rolls over this map item.
        /// </summary>
        public Cursor RolloverCursor { get; set; }

        /// <summary>
        /// Map style that is applied *after* all of the layer and renderer styles, to override their value(s).
        /// </summary>
        public MapItemStyle OverrideStyle { get; set; }

        /// <summary>
        /// True or false.  If true, this map item is considered "selected."
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            internal set
            {
                // The equality check keeps repeated assignments from clearing caches or refreshing
                // the layer.
                if (_isSelected != value)
                {
                    _isSelected = value;
        
                    //Remove cached styles in case they have uncecessary styles
                    DefaultCachedStyles = null;
                    // Cleared before the notification and refresh below, so anything they set off
                    // finds no styles cached under the old state.
                    SelectedCachedStyles = null;

                    // We don't check for PropertyChanged != null here because it seems to cause weird synchronization issues
                    SignalPropertyChanged("IsSelected");
                    // Passes Selected as the changed state; the interaction flags pass Interactive
                    // instead.
                    TriggerRefresh(MapItemState.Selected);
                }
            }
        }

        /// <summary>
        /// True or false.  If true, this map item is considered in the process of being dragged by a MapControl.
        /// </summary>
        public bool IsDragging
        {
            get
            {
                return _isDragging;
            }
            internal set
            {
                // The counter moves only when the flag actually flips, which keeps increments and
                // decrements paired.
                if (_isDragging != value)
                {
                    _isDragging = value;

                    if (value)
                    {
                        IncrementInteractiveStateCount();
                    }
                    else
                    {
                        DecrementInteractiveStateCount();
                    }

                    // We don't check for PropertyChanged != null here because it seems to cause weird synchronization issues
                    SignalPropertyChanged("IsDragging");
                    TriggerRefresh(MapItemState.Interactive);
                }
            }
        }

        /// <summary>
        /// True or false.  If true, this map item is considered a possible drop target of an item being dragged by a MapControl.
        /// </summary>
        public bool IsDropTarget
        {
            get
            {
                return _isDropTarget;
            }
            internal set
            {
                if (_isDropTarget != value)
                {
                    _isDropTarget = value;

                    if (value)
                    {
                        IncrementInteractiveStateCount();
                    }
                    else
                    {
                        DecrementInteractiveStateCount();
                    }

                    // We don't check for PropertyChanged != null here because it seems to cause weird synchronization issues
                    SignalPropertyChanged("IsDropTarget");
                    TriggerRefresh(MapItemState.Interactive);
                }
            }
        }

        /// <summary>
        /// True or false.  If true, this map item is currently under the mouse cursor of a MapControl.
        /// </summary>
        public bool IsRolledOver
        {
            get
            {
                return _isRolledOver;
            }
            // Unlike dragging and drop target, this setter and the IsHovered setter are public.
            set
            {
                if (_isRolledOver != value)
                {
                    _isRolledOver = value;

                    if (value)
                    {
                        IncrementInteractiveStateCount();
                    }
                    else
                    {
                        DecrementInteractiveStateCount();
                    }
                    // Items outside a layer, or in a layer with no control, skip telling the
                    // control about the rollover.
                    if (ParentLayer != null && ParentLayer.ParentControl != null)
                    {
                        // Passes value so the control learns of both entering and leaving.
                        ParentLayer.ParentControl.SetRolloverItemInternal(this, value);
                    }
                    // We don't check for PropertyChanged != null here because it seems to cause weird synchronization issues
                    SignalPropertyChanged("IsRolledOver");
                    TriggerRefresh(MapItemState.Interactive);
                }
            }
        }

        /// <summary>
        /// True or false.  If true, this map item is one past which the user moved the mouse cursor.
        /// </summary>
        public bool IsHovered
        {
            get
            {
                return _isHovered;
            }
            set
            {
                if (_isHovered != value)
                {
                    _isHovered = value;

                    if (value)
                    {
                        IncrementInteractiveStateCount();
                    }
                    else
                    {
                        DecrementInteractiveStateCount();
                    }

                    // We don't check for PropertyChanged != null here because it seems to cause weird synchronization issues
                    SignalPropertyChanged("IsHovered");
                    TriggerRefresh(MapItemState.Interactive);
                }
            }
        }

        /// <summary>
        /// True or False.  Used to determine whether this map item should receive certain events, and probably informational.
        /// </summary>
        public bool IsInteracting
        {
            // True while any of dragging, drop target, rollover or hover is set.
            get { return _interactiveStateCount > 0; }
        }

        /// <summary>
        /// Intended to be used on a per-subclass basis.  Determines whether or not this map item should be affected by
        /// certain rendering processes.  For example, this can be used to temporarily suspend the drawing of Labels for
        /// this particular item.
        /// </summary>
        public virtual bool IsCustomInteracting
        {
            get { return false; }
        }

        /// <summary>
        /// User can attach an object to the MapItem, which is of use in code.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Unique number used to indicate order that map items were added
        /// </summary>
        public long ShapeId { get; set; }

        /// <summary>
        /// The layer that this item is a part of.
        /// </summary>
        internal MapItemLayer ParentLayer { get; set; }

        /// <summary>
        /// The map region occupied by this item.
        /// </summary>
        internal RectangleShape Extent { get; set; }

        /// <summary>
        /// The midpoint of this map item.
        /// </summary>
        internal Coordinate CenterCoordinate { get; set; }

        /// <summary>
        /// The midpoint of this map item.
        /// </summary>
        internal PointShape CenterPoint { get; set; }

        /// <summary>
        /// The size of the MapItemLabel (screen space size), if there is any.  Cached for performance reasons.
        /// </summary>
        internal Size ScreenLabelRectSize { get; set; }

        /// <summary>
        /// A trimmed variation of the item's Label value.  Cached for performance purposes.
        /// </summary>
        internal string TrimmedText { get; set; }

        /// <summary>
        /// Only used for diagnostic purposes.
        /// </summary>
        internal long LabelRenderingTicks { get; set; }

        /// <summary>
        /// Only used for diagnostic purposes.
        /// </summary>
        internal long LineRenderingTicks { get; set; }

        /// <summary>
        /// Only used for diagnostic purposes.
        /// </summary>
        internal Stopwatch Watch { get; set; }

        // Indicates that the rendered representation of this map item has changed, which may cause a layer re-render.
        protected void TriggerRefresh(MapItemState changedState)
        {
            // A no-op while ParentLayer is null.
            if (ParentLayer != null)
            {
                ParentLayer.RefreshItem(this, changedState);
            }
        }

        // Informs all subscribers (if any) that a Property Changed event has occurred (INotifyPropertyChanged).
        protected void SignalPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Used to improve performance -- values are checked once for all possible states.
        protected void IncrementInteractiveStateCount()
        {
            _interactiveStateCount++;
        }

        // Used to improve performance -- values are checked once for all possible states.
        protected void DecrementInteractiveStateCount()
        {
            _interactiveStateCount--;
        }

        /// <summary>
        /// Initializes a new instance of the MapItem class.
        /// </summary>
        protected MapItem()
        {

        }

        /// <summary>
        /// Creates a ThinkGeo Feature that represents this map item, and returns it.
        /// </summary>
        /// <returns>The ThinkGeo Feature that represents this item.</returns> 
        internal Feature ToFeature()
        {
            // Without a GeoShape this returns whatever feature was built earlier, which is null if
            // none was.
            if (GeoShape == null)
            {
                return _feature;
            }

            Feature feature;
            if (Label != null)
            {
                // The feature and the extent, centre and label values below are built once; later
                // changes to Label or the shape do not rebuild them.
                if (_feature == null)
                {
                    // The label is stored as the feature's "Label" column value.
                    _feature = new Feature(GeoShape, new Dictionary<string, string>() { { "Label", Label } });
                    Extent = GeoShape.GetBoundingBox();
                    CenterCoordinate = Shape.BoundingBox().Center();
                    CenterPoint = GeoShape.GetCenterPoint();
                    ScreenLabelRectSize = new Size();
                    TrimmedText = null;

                    // Watch is created only if performance logging is on when the feature is first
                    // built; otherwise this leaves it unset.
                    if (PerformanceLogger.IsPerformanceLoggingEnabled)
                    {
                        Watch = new System.Diagnostics.Stopwatch();
                    }
                }

                feature = _feature;
            }
            else
            {
                if (_feature == null)
                {
                    _feature = new Feature(GeoShape);
                    Extent = GeoShape.GetBoundingBox();
                    CenterCoordinate = Shape.BoundingBox().Center();
                    CenterPoint = GeoShape.GetCenterPoint();
                    ScreenLabelRectSize = new Size();
                    TrimmedText = null;

                    if (PerformanceLogger.IsPerformanceLoggingEnabled)
                    {
                        Watch = new System.Diagnostics.Stopwatch();
                    }
                }

                feature = _feature;
            }

            // Set on each call that gets this far, so the returned feature's Tag is this item.
            feature.Tag = this;
            return feature;
        }

        /// <summary>
        /// Sets the draw order for a specific interactive state. RenderRenderers has a chance to sort the resulting collection of items.
        /// </summary>
        /// <param name="itemState">Interactive, selected, or normal.</param>
        /// <param name="drawOrder">The assigned draw order, as an integer.</param>
        internal void SetDrawOrder(MapItemState itemState, int drawOrder)
        {
            // Indexed by the state's value; Normal and Default share slot 0.
            _drawOrderByItemState[(int)itemState] = drawOrder;
        }

        /// <summary>
        /// Returns the draw order for the current state.
        /// </summary>
        /// <returns>An Int32.</returns>
        internal int GetDrawOrder()
        {
            // We check the interactive state first since, if it applies, it takes top priority.
            if (_interactiveStateCount > 0)
            {
                return _drawOrderByItemState[(int)MapItemState.Interactive];
            }

            // Then, we check the selected state, which also takes priority over the normal state
            if (_isSelected)
            {
                return _drawOrderByItemState[(int)MapItemState.Selected];
            }

            // We check the normal state last so that Selected and Interactive Items have the chance to take priority, 
            // if applicable. (The layer's highest draw order is 0).
            return _drawOrderByItemState[(int)MapItemState.Normal];
        }
    }
}
