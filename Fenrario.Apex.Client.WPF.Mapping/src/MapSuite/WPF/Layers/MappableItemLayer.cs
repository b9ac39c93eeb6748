/*
 * Turns business objects (mappables) into map items and keeps the two in step. Mappables come from
 * an external ItemsSource collection or from the layer's own Items collection, which the single
 * Item property also fills. Every change to the active collection goes through
 * OnMappableItemsCollectionChanged. That handler picks a builder by the mappable's runtime type,
 * tags each built map item with its source, records the mapping, and adds or removes the map items
 * on the base layer's collection. RecreateMapItems rebuilds the whole set through a reset and
 * keeps the parent control's selection.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.Specialized;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    public class MappableItemLayer : MapItemLayer
    {
        #region Private fields

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(@"ItemsSource", typeof(INotifyCollectionChanged), typeof(MappableItemLayer), new PropertyMetadata(OnItemsSourceChanged));

        public static readonly DependencyProperty ItemProperty = DependencyProperty.Register("Item", typeof(object), typeof(MappableItemLayer),
            new UIPropertyMetadata(null, ItemChangedCallback));

        /// <summary>
        /// Maps each mappable to the map items built from it, so removing a mappable removes
        /// exactly those items; a mappable with no builder or an empty result gets no entry.
        /// </summary>
        private readonly Dictionary<Object, List<MapItem>> _mappableToMapItemsDictionary = new Dictionary<object, List<MapItem>>();
        /// <summary>
        /// Builders keyed by mappable type, each wrapping a typed builder in a cast from object.
        /// </summary>
        private readonly Dictionary<Type, Func<object, List<MapItem>>> _mapItemBuilders = new Dictionary<Type, Func<object, List<MapItem>>>();

        /// <summary>
        /// Holds mappables only until an ItemsSource is set; the layer then unsubscribes from it
        /// and sets it to null.
        /// </summary>
        private ObservableCollectionEx<object> _mappableItems = new ObservableCollectionEx<object>();

        #endregion
        #region Constructors and initializers

        public MappableItemLayer(bool isInteractive = false) : base(isInteractive)
        {
            // Map item collection changed events are handled by the base MapItemLayer class
            _mappableItems.CollectionChanged += OnMappableItemsCollectionChanged;

            // Each default builder turns a list into one map item per element: a List<Coordinate>
            // of three points yields three MapPoints, all linked to that one list.
            AddMapItemBuilder<List<Coordinate>>(points => points.Select(point => new MapPoint(point)).Cast<MapItem>().ToList());
            AddMapItemBuilder<List<Viewport>>(viewports => viewports.Select(viewport => new MapRectangle(viewport)).Cast<MapItem>().ToList());
            AddMapItemBuilder<List<Polygon>>(polygons => polygons.Select(polygon => new MapPolygon(polygon)).Cast<MapItem>().ToList());
            AddMapItemBuilder<List<PointPath>>(pointPaths => pointPaths.Select(pointPath => new MapLine(pointPath)).Cast<MapItem>().ToList());
        }

        #endregion

        public delegate List<MapItem> MapItemBuilder<T>(T businessObject);

        public void AddMapItemBuilder<T>(MapItemBuilder<T> builder)
        {
            // Registering a second builder for the same T replaces the first.
            _mapItemBuilders[typeof(T)] = (obj) => builder((T)obj);
        }

        public List<MapItem> GetMapItemsFromMappable(object mappable)
        {
            // Returns null when the mappable has no recorded map items.
            _mappableToMapItemsDictionary.TryGetValue(mappable, out List<MapItem> mapItems);
            return mapItems;
        }

        public IEnumerable<object> GetAllMappables()
        {
            // An ItemsSource that cannot be enumerated as objects falls back to Items; collections
            // of reference types qualify through covariance.
            if (ItemsSource is IEnumerable<object> mappables)
            {
                return mappables;
            }
            return Items;
        }

        public INotifyCollectionChanged ItemsSource
        {
            get { return (INotifyCollectionChanged)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        private static void OnItemsSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var parentLayer = obj as MappableItemLayer;

            // Moves the subscription from the old source to the new one, so the layer follows only
            // the current ItemsSource.
            if (e.OldValue is INotifyCollectionChanged oldNotifyCollection)
            {
                oldNotifyCollection.CollectionChanged -= parentLayer.OnMappableItemsCollectionChanged;
            }

            if (e.NewValue is INotifyCollectionChanged newNotifyCollection)
            {
                newNotifyCollection.CollectionChanged += parentLayer.OnMappableItemsCollectionChanged;
                if (newNotifyCollection is IEnumerable<object>)
                {
                    // Replays the new source's current contents as a reset, which builds map items
                    // for everything already in it.
                    parentLayer.OnMappableItemsCollectionChanged(newNotifyCollection, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }

                // Once an external source is set, the internal collection is detached and Items
                // returns null.
                if (parentLayer._mappableItems != null)
                {
                    parentLayer._mappableItems.CollectionChanged -= parentLayer.OnMappableItemsCollectionChanged;
                    parentLayer._mappableItems = null;
                }
            }
        }

        public object Item
        {
            get { return GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }

        private static void ItemChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var parentLayer = dependencyObject as MappableItemLayer;

            if (parentLayer != null)
            {
                // Item changes go through Items, so the Items change handler builds and removes
                // the map items; a null Item leaves Items empty.
                parentLayer.Items.Clear();

                if (parentLayer.Item != null)
                {
                    parentLayer.Items.Add(parentLayer.Item);
                }
            }
        }

        public ObservableCollectionEx<object> Items
        {
            get { return _mappableItems; }
        }

        #region Private methods

        protected void RecreateMapItems()
        {
            // Note: the selection won't be copied from the parent control to/from this selection so we need to do it
            var oldSelection = ParentControl.SelectedItems.Select(s => (s as MapItem)?.SourceObject ?? s).ToList();
            ParentControl.SelectedItems.Clear();

            // Recreate the map items from the mappables
            OnMappableItemsCollectionChanged(GetAllMappables(), new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

            // Select the new map items - this needs to be done after all the base class collection changed handlers are called
            var newMapItemsToSelect = ParentControl.GetAllMapItems().Where(m => oldSelection.Contains(m.SourceObject));
            ParentControl.SelectedItems.AddRange(newMapItemsToSelect, false);
        }

        private void OnMappableItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removal runs before addition, so a Replace event drops the old map items before the
            // new ones are added.
            if (e.OldItems != null)
            {
                var oldMapItems = new List<MapItem>();

                foreach (var mappable in e.OldItems)
                {
                    // Remove the mapping from mappable item to map items
                    if (_mappableToMapItemsDictionary.TryGetValue(mappable, out List<MapItem> mappedMapItems))
                    {
                        _mappableToMapItemsDictionary.Remove(mappable);
                        oldMapItems.AddRange(mappedMapItems);
                    }
                }

                // Remove all corresponding map items
                base.Items.RemoveRange(oldMapItems, false);
            }

            if (e.NewItems != null)
            {
                var newMapItems = new List<MapItem>();
                foreach (var mappable in e.NewItems)
                {
                    // Create new map items associated with this business object
                    var mapItems = BuildMapItem(mappable);

                    // Add the new mapping from mappable item to map items
                    if (mapItems != null && mapItems.Any())
                    {
                        newMapItems.AddRange(mapItems);
                        // A mappable added twice overwrites its entry, so only its latest map
                        // items stay linked to it.
                        _mappableToMapItemsDictionary[mappable] = mapItems;
                    }
                }

                // Add all map items
                base.Items.AddRange(newMapItems, false);
            }

            // A Reset carries no old or new items, so the blocks above do nothing and the rebuild
            // happens here: all map items are cleared, then the sender's current contents are
            // replayed as a single Add. If the sender is not an IEnumerable<object>, the layer
            // stays empty.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Reset:
                    base.Items.Clear();

                    var mappables = sender as IEnumerable<object>;
                    if (mappables != null)
                    {
                        if (mappables.Any())
                        {
                            OnMappableItemsCollectionChanged(sender, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, mappables.ToList()));
                        }
                    }
                    break;
            }
        }

        protected virtual List<MapItem> BuildMapItem(object mappable)
        {
            // The mappable must not be null, because its runtime type selects the builder through
            // TryGetValueForType.
            if (_mapItemBuilders.TryGetValueForType(mappable.GetType(), out Func<object, List<MapItem>> builder))
            {
                var mapItems = builder(mappable);

                if (mapItems != null && mapItems.Any())
                {
                    // SourceObject links each map item back to its mappable; RecreateMapItems uses
                    // this link to restore selection.
                    mapItems.ForEach(newMapItem => newMapItem.SourceObject = mappable);
                }

                return mapItems;
            }

            return null;
        }

        #endregion
    }
}
