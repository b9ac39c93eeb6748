using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Tools
{
    /// <summary>
    /// Keeps track of the area that the map has already retrieved its initial data for to know whether this information can be pulled from memory or if it should perform a query
    /// </summary>
    public class SpatialTracker
    {
        private int _maxOuterZoomItemsPerRequest;
        private int _maxInnerZoomItemsPerRequest;
        private int _minZoomLevelToDisplayAllItems;
        /// <summary>
        /// Holds every viewport whose query came back complete, whether requested at inner or outer
        /// zoom.
        /// </summary>
        private MultipolygonShape _innerZoomRegionWithServiceLocationsRetrieved;
        /// <summary>
        /// Holds every viewport requested at outer zoom, complete or not. Completeness there is
        /// tracked by the incomplete-viewport list instead.
        /// </summary>
        private MultipolygonShape _outerZoomRegionWithServiceLocationsRetrieved;
        private List<RectangleShape> _outerZoomLevelIncompleteRequestViewports = new List<RectangleShape>();
        private List<(int,RectangleShape)> _innerZoomLevelIncompleteRequestViewports = new List<(int, RectangleShape)>();

        /// <summary>
        /// Initalizes a new instance of <see cref="SpatialTracker"/>
        /// </summary>
        /// <param name="maxOuterZoomItemsPerRequest">Max number of items returned when querying at outer zoom level</param>
        /// <param name="maxInnerZoomItemsPerRequest">Max number of items returned when querying at inner zoom level</param>
        /// <param name="minZoomLevelToDisplayAllItems">The minimum zoom level where we display all items</param>
        public SpatialTracker(int maxOuterZoomItemsPerRequest, int maxInnerZoomItemsPerRequest, int minZoomLevelToDisplayAllItems)
        {
            _maxOuterZoomItemsPerRequest = maxOuterZoomItemsPerRequest;
            _maxInnerZoomItemsPerRequest = maxInnerZoomItemsPerRequest;
            _minZoomLevelToDisplayAllItems = minZoomLevelToDisplayAllItems;
            _innerZoomRegionWithServiceLocationsRetrieved = new MultipolygonShape();
            _outerZoomRegionWithServiceLocationsRetrieved = new MultipolygonShape();
        }

        /// <summary>
        /// Updates the tracker and performs operations based on the results of a directory service query
        /// </summary>
        /// <param name="viewport">Viewport that the directory service has just been requested for</param>
        /// <param name="zoomLevel">Current zoom level</param>
        /// <param name="nbrItems">Number of items the directory service returned</param>
        public void Update(Viewport viewport, int zoomLevel, int nbrItems)
        {
            var viewportShape = viewport.ToRectangleShape();

            // If we are now inside the inner zoom regime we have zoomed in too much for items to be fully retrieved
            if (zoomLevel >= _minZoomLevelToDisplayAllItems) 
            {
                // If we got all results associated with this viewport we save that we have visited this region
                if (nbrItems < _maxInnerZoomItemsPerRequest)
                {
                    UpdateInnerZoomRegion(viewportShape.ToPolygon());
                }
                // If we got the maximum number of results (we may have gotten incomplete results)
                else
                {
                    // Save the viewport for incomplete results so we can remove it again if we get complete results
                    if (!_innerZoomLevelIncompleteRequestViewports.Any(v => v.Item1 == zoomLevel && v.Item2.Contains(viewportShape)))
                    {
                        _innerZoomLevelIncompleteRequestViewports.Add((zoomLevel, viewportShape));
                    }
                }
            }
            // Outer zoom regime where all items are retrieved from memory
            else
            {
                // Create a multipolygon containing all regions that have been requested at this zoom level
                UpdateOuterZoomRegion(viewportShape.ToPolygon());

                // If we get all results associated with this viewport we save that we have visited this region
                if (nbrItems < _maxOuterZoomItemsPerRequest)
                {
                    // Complete outer results also mark the inner region, so zooming in later over
                    // this area counts as already visited.
                    UpdateInnerZoomRegion(viewportShape.ToPolygon());
                }
                else
                {
                    // Save the zoom level since at higher zoom levels we might get all items for an area
                    if (!_outerZoomLevelIncompleteRequestViewports.Any(v => v.Contains(viewportShape)))
                    {
                        _outerZoomLevelIncompleteRequestViewports.Add(viewportShape);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any viewport overlaps the supplied viewport and is not fully retrieved
        /// </summary>
        /// <param name="viewport">Viewport to check against</param>
        /// <param name="zoomLevel">Zoomlevel to check at</param>
        /// <returns></returns>
        public bool ViewportHasIncompleteResults(Viewport viewport, int zoomLevel)
        {
            // Only the list for the current regime is checked, and inner entries must match the
            // zoom level exactly. Any overlap counts, not just containment.
            return (zoomLevel < _minZoomLevelToDisplayAllItems &&
                    _outerZoomLevelIncompleteRequestViewports.Any(v => v.Intersects(viewport.ToRectangleShape()))) ||
                   (zoomLevel >= _minZoomLevelToDisplayAllItems && 
                    _innerZoomLevelIncompleteRequestViewports.Any(v => v.Item1 == zoomLevel && v.Item2.Intersects(viewport.ToRectangleShape())));
        }

        /// <summary>
        /// Performs union with supplied polygon and the inner zoom region
        /// </summary>
        /// <param name="polygonShape">Polygon to perform union with</param>
        public void UpdateInnerZoomRegion(PolygonShape polygonShape)
        {
            // When the current region fails validation it is discarded and replaced by the new
            // polygon alone. Unioning the polygon with itself only turns it into the
            // MultipolygonShape the field holds.
            if (_innerZoomRegionWithServiceLocationsRetrieved.Validate(ShapeValidationMode.SimpleAndFast).IsValid)
            {
                _innerZoomRegionWithServiceLocationsRetrieved = _innerZoomRegionWithServiceLocationsRetrieved.Union(polygonShape);
            }
            else
            {
                _innerZoomRegionWithServiceLocationsRetrieved = polygonShape.Union(polygonShape);
            }
        }

        /// <summary>
        /// Performs union with supplied polygon and the outer zoom region
        /// </summary>
        /// <param name="polygonShape">Polygon to perform union with</param>
        public void UpdateOuterZoomRegion(PolygonShape polygonShape)
        {
            // Same replace-on-invalid rule as the inner region.
            if (_outerZoomRegionWithServiceLocationsRetrieved.Validate(ShapeValidationMode.SimpleAndFast).IsValid)
            {
                _outerZoomRegionWithServiceLocationsRetrieved = _outerZoomRegionWithServiceLocationsRetrieved.Union(polygonShape);
            }
            else
            {
                _outerZoomRegionWithServiceLocationsRetrieved = polygonShape.Union(polygonShape);
            }
        }

        /// <summary>
        /// Returns true if this region is contained in an already retrieved region
        /// </summary>
        /// <param name="viewport">Viewport to check against retrieved regions</param>
        /// <param name="zoomLevel">Zoomlevel to check</param>
        /// <returns></returns>
        public bool HasVisited(Viewport viewport, int zoomLevel)
        {
            var shapeToCheck = viewport.ToRectangleShape();
            // Uses the same threshold as Update to pick the regime.
            if (zoomLevel >= _minZoomLevelToDisplayAllItems)
            {
                // An empty region never counts as visited; Contains is not reached while it has no
                // polygons.
                return _innerZoomRegionWithServiceLocationsRetrieved.Polygons.Any() && _innerZoomRegionWithServiceLocationsRetrieved.Contains(shapeToCheck);
            }

            return _outerZoomRegionWithServiceLocationsRetrieved.Polygons.Any() && _outerZoomRegionWithServiceLocationsRetrieved.Contains(shapeToCheck);
        }
    }
}
