/*
 * Composes several map layers into one and routes a single item collection to subclasses through
 * overridable hooks. Items arrive either from a bound ItemsSource, from the single Item property,
 * or by editing Items directly, and all three paths end in OnItemsCollectionChanged, which calls
 * OnRemoveItems, OnNewItems and OnClearItems. Child layers are registered with AddChildLayer,
 * which hands their default and selection overlays to this layer's own collections. Visibility,
 * opacity and parent control set on the composite are pushed down to every child registered so
 * far.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// Base class that represents a layer that is composed of multiple layers.
    /// Handles the ItemsSource, ChildLayer add/removes and updates.
    /// </summary>
    public abstract class CompositeLayer : MapLayer
    {
        #region Fields

        /// <summary>
        /// Bindable source collection; every assignment runs ItemsSource_Changed, which moves the
        /// change subscription and reloads Items.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource",
            typeof(INotifyCollectionChanged), typeof(CompositeLayer),
            new PropertyMetadata(ItemsSource_Changed));

        /// <summary>
        /// Bindable single item; every assignment replaces the contents of Items through
        /// ItemChangedCallback.
        /// </summary>
        public static readonly DependencyProperty ItemProperty = DependencyProperty.Register("Item", typeof(object),
            typeof(CompositeLayer), new PropertyMetadata(null, ItemChangedCallback));

        /// <summary>
        /// Local item store; its own change events feed the same handler as ItemsSource, so
        /// subclasses see one stream of changes whichever way items are supplied.
        /// </summary>
        private readonly ObservableCollectionEx<object> _items = new ObservableCollectionEx<object>();
        /// <summary>
        /// Children in the order they were added; visibility, opacity and parent control are
        /// propagated by iterating this list.
        /// </summary>
        private readonly List<MapLayer> _childLayers = new List<MapLayer>();

        #endregion

        #region Constructors
        
        public CompositeLayer()
        {
            // Wired once for the lifetime of the layer, so direct edits to Items also reach the
            // subclass hooks.
            _items.CollectionChanged += OnItemsCollectionChanged;
        }

        #endregion

        #region Public

        /// <summary>
        /// Add a layer to this composite layer.
        /// </summary>
        /// <param name="childLayer">The child layer to be added.</param>
        public void AddChildLayer(MapLayer childLayer)
        {
            // Each child overlay takes the composite's current visibility, and its ParentLayer
            // points at the child rather than the composite.
            childLayer.DefaultOverlays.ForEach((doverlay) =>
                                               	{
                                               		doverlay.IsVisible = Visible;
                                               		doverlay.ParentLayer = childLayer;
                                               	});
            // The child's overlays are added to the composite's own collections, which makes the
            // composite the layer that hosts them.
            DefaultOverlays.AddRange(childLayer.DefaultOverlays, sendReset: false);
            childLayer.SelectionOverlays.ForEach((soverlay) =>
                                               	{
                                               		soverlay.IsVisible = Visible;
                                               		soverlay.ParentLayer = childLayer;
                                               	});
            SelectionOverlays.AddRange(childLayer.SelectionOverlays, sendReset: false);
            // Visibility and opacity are copied once here; later changes reach the child through
            // VisibilityChangedHandler and OpacityChangedHandler.
            childLayer.Visible = Visible;
            childLayer.Opacity = Opacity;
            _childLayers.Add(childLayer);
        }

        /// <summary>
        /// Get all of the items on the map layer, regardless of the underlying mechanism.
        /// </summary>
        /// <returns>All items.</returns>
        public IEnumerable<object> GetAllItems()
        {
            // A source that enumerates objects is returned as is; otherwise Items is returned,
            // which holds the single Item or a copy taken when ItemsSource was last assigned.
            if (ItemsSource is IEnumerable<object>)
            {
                return (IEnumerable<object>)ItemsSource;
            }

            return Items;
        }

        /// <summary>
        /// Selection enabled pass through.
        /// </summary>
        public bool SelectionEnabled
        {
            get
            {
                // True as soon as any MapItemLayer child has selection on; false when there are no
                // children or none of them are MapItemLayer.
                foreach (var layer in ChildLayers)
                {
                    if (layer is MapItemLayer && ((MapItemLayer)layer).SelectionEnabled)
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                // Only MapItemLayer children are changed; other child types are skipped.
                foreach (var layer in ChildLayers)
                {
                    if (layer is MapItemLayer)
                    {
                        ((MapItemLayer)layer).SelectionEnabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// The child layers that compose this Composite layer.
        /// </summary>
        public IEnumerable<MapLayer> ChildLayers
        {
            get { return _childLayers; }
        }

        /// <summary>
        /// The collection placed in the items source for this layer.
        /// </summary>
        public INotifyCollectionChanged ItemsSource
        {
            get { return (INotifyCollectionChanged)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Moves the change subscription from the old source to the new one. Items is refilled only
        /// here, so after assignment it is a snapshot, while later changes in the source go
        /// straight to OnItemsCollectionChanged.
        /// </summary>
        private static void ItemsSource_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var source = obj as CompositeLayer;
            var oldItems = e.OldValue as INotifyCollectionChanged;
            if (oldItems != null && source != null)
            {
                oldItems.CollectionChanged -= source.OnItemsCollectionChanged;
            }
            var newItems = e.NewValue as INotifyCollectionChanged;
            // Setting the source to null clears Items only when a previous source existed.
            if (newItems == null && oldItems != null && source != null)
            {
                source.Items.Clear();
            }
            if (newItems != null && source != null)
            {
                newItems.CollectionChanged += source.OnItemsCollectionChanged;
                source.Items.Clear();

                // A source that does not enumerate objects is still subscribed to, but Items stays
                // empty.
                if (newItems is IEnumerable<object>)
                {
                    source.Items.AddRange((IEnumerable<object>)newItems, sendReset: false);
                }
            }
        }
        
        /// <summary>
        /// A single item to be used. This will be added to the items source.
        /// </summary>
        public object Item
        {
            get { return GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }

        /// <summary>
        /// Items ends up holding exactly the new Item, or nothing when Item is null; the Clear call
        /// raises a Reset that reaches OnClearItems first.
        /// </summary>
        private static void ItemChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var composite = obj as CompositeLayer;
            if (composite != null)
            {
                composite.Items.Clear();
                if (composite.Item != null)
                {
                    composite.Items.Add(composite.Item);
                }
            }
        }

        /// <summary>
        /// The held Items collection for the layer, which is bound to if composite.ItemsSource is null.
        /// </summary>
        public ObservableCollectionEx<object> Items
        {
            get { return _items; }
        }

        #endregion

        #region Protected

        /// <summary>
        /// Only children already added receive the new control; a child added afterwards is not
        /// given it here.
        /// </summary>
        protected override void OnParentControlChanged(Controls.MapControl parentControl)
        {
            foreach (var childLayer in ChildLayers)
            {
                childLayer.ParentControl = parentControl;
            }
        }

        /// <summary>
        /// Subclass hooks; the base implementations do nothing.
        /// </summary>
        protected virtual void OnNewItems(IEnumerable<object> newItems)
        {
        }

        protected virtual void OnRemoveItems(IEnumerable<object> oldItems)
        {
        }

        protected virtual void OnClearItems()
        {
        }

        protected override void VisibilityChangedHandler()
        {
            foreach (var childItem in ChildLayers)
            {
                childItem.Visible = Visible;
            }
        }

        internal override void OverlaysCollectionChangedHandler()
        {
        }

        protected override void OpacityChangedHandler()
        {
            foreach (var childLayer in ChildLayers)
            {
                childLayer.Opacity = Opacity;
            }
        }

        internal override void LayersCollectionChangedHandler()
        {
            // Reapplies the composite's visibility and opacity to each default overlay; the loop
            // variable type casts every overlay to MapItemStaticOverlay.
            foreach (MapItemStaticOverlay overlay in DefaultOverlays)
            {
                overlay.IsVisible = Visible;
                overlay.Opacity = Opacity;
            }
        }

        internal override void SelectionLayersCollectionChangedHandler()
        {
            foreach (MapItemStaticOverlay overlay in SelectionOverlays)
            {
                overlay.IsVisible = Visible;
                overlay.Opacity = Opacity;
            }
        }


        #endregion

        #region Private

        /// <summary>
        /// Removals are reported before additions, so a Replace reaches OnRemoveItems and then
        /// OnNewItems.
        /// </summary>
        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                OnRemoveItems(e.OldItems.OfType<object>());
            }

            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                OnNewItems(e.NewItems.OfType<object>());
            }

            switch (e.Action)
            {
                // On Reset the subclass clears everything, then, if the sender still holds items,
                // it receives them all again as new; for example, Items.Clear() reaches only
                // OnClearItems because the sender is empty.
                case NotifyCollectionChangedAction.Reset:
                    OnClearItems();
                    if (sender is IEnumerable<object> && ((IEnumerable<object>)sender).Any())
                    {
                        OnNewItems(sender as IEnumerable<object>);
                    }
                    break;
            }
        }

        #endregion
    }    
}
