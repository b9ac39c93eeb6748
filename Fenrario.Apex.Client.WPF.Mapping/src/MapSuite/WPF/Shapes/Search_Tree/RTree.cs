/*
 * Spatial index that keeps shape and object pairs both in a list and in an STR-packed tree, and
 * answers viewport, polygon and nearest-to-centre queries. Each query first filters by bounding
 * box through the tree, then tests every candidate's exact shape. The list is the master copy:
 * when an insert follows a query or a removal, the tree is rebuilt from it, because an STRtree
 * that has been built rejects further inserts.
 */
using GisSharpBlog.NetTopologySuite.Index.Strtree;
using System;
using System.Collections.Generic;

using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.SearchTree
{
    public class RTree
    {
        private readonly List<SpatialItem> _items;
        private STRtree _strTree;

        /// <summary>
        /// True after a query or a removal; the next AddItem then rebuilds the tree instead of
        /// inserting, and clears the flag.
        /// </summary>
        private bool _isBuilt;

        public RTree()
        {
            _strTree = new STRtree();
            _items = new List<SpatialItem>();
        }

        public void Clear()
        {
            _items.Clear();
            _strTree = new STRtree(10);

            _isBuilt = false;
        }

        public void AddItem(ISpatial shape, object item)
        {
            var newItem = new SpatialItem(shape, item);

            _items.Add(newItem);


            if (!_isBuilt)
            {
                // trying to insert directly since tree is Read|Major mode
                _strTree.Insert(newItem.Envelope, newItem);
            }
            else
            {
                // Setting tree to Write|Major mode and insert the item
                _strTree = new STRtree(_items.Count + 10);

                // The list already holds newItem, so this loop reinserts it along with the rest;
                // the new tree's constructor argument is the item count plus 10, e.g. 5 items give
                // 15.
                foreach (var spatialItem in _items)
                {
                    _strTree.Insert(spatialItem.Envelope, spatialItem);
                }

                _isBuilt = false;
            }
        }

        public void RemoveItem(ISpatial shape, object item)
        {
            for (int i = 0; i < _items.Count; ++i)
            {
                var spatialItem = _items[i];

                // Only the first pair whose shape and object both match by Equals is removed; with
                // no match nothing changes, yet the flag below still turns on.
                if (shape.Equals(spatialItem.Shape) && (item.Equals(spatialItem.Item)))
                {
                    _strTree.Remove(spatialItem.Envelope, spatialItem);
                    _items.RemoveAt(i);
                    break;
                }
            }

            _isBuilt = true;
        }

        public IEnumerable<object> FindItems(Viewport bounds)
        {
            // FindItems is an iterator, so this flag is set and the query runs only once the
            // caller starts enumerating.
            _isBuilt = true;

            var result = _strTree.Query(new ViewportEnvelope(bounds));

            foreach (SpatialItem item in result)
            {
                if (item.Intersects(bounds))
                {  
                    yield return item.Item;
                }
            }
        }

        public IEnumerable<object> FindItems(Polygon area)
        {
            _isBuilt = true;

            var result = _strTree.Query(new ViewportEnvelope(area.BoundingBox()));

            foreach (SpatialItem item in result)
            {
                if (item.Intersects(area))
                {
                    yield return item.Item;
                }
            }
        }

        public object FindClosestItem(Viewport bounds)
        {
            object closestItem = null;

            _isBuilt = true;

            // Candidates must intersect the viewport; among them the shape nearest its centre
            // wins, the first one found keeps a tie, and null comes back when none intersect.
            Coordinate point = bounds.Center();
            var result = _strTree.Query(new ViewportEnvelope(bounds));

            double minDistance = double.MaxValue;

            foreach (SpatialItem item in result)
            {
                if (item.Intersects(bounds))
                {
                    double distance = item.Shape.DistanceTo(point);

                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        closestItem = item.Item;
                    }
                }
            }
            return closestItem;
        }
    }
}
