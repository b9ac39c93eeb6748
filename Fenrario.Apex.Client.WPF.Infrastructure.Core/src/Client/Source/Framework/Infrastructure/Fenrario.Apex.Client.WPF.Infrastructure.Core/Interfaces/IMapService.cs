namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all MapService classes.
    /// </summary>
    public interface IMapService
    {
        /// <summary>
        /// Performs the search and updates all listening MapLocalListSearchResult elements
        /// </summary>
        /// <param name="searchString">The search string</param>
        /// <param name="searchCoordinate">Optional search coordinate used to position the results</param>
        /// <returns>A MapLocalSearchResultCollection (empty if no results)</returns>
        List<MapLocalSearchResultData> PerformSearch(string searchString, Coordinate searchCoordinate);
        
        /// <summary>
        /// Retrieves arcs that match the provided address criteria
        /// </summary>
        /// <param name="addressCriteria">The address to search for</param>
        /// <param name="viewport">The Viewport within which any results must lie</param>
        /// <param name="maxResults">The maximum number of results to return</param>
        /// <param name="limitToMapView">Whether to narrow the search area to the map view or not</param>
        /// <returns>A list of visual arc data limited to 1 result</returns>
        List<NetworkArc> RetrieveArcsByAddress(AddressCriteria addressCriteria, Viewport viewport, int maxResults, bool limitToMapView);

        /// <summary>
        /// Retrieves arcs within the specified distance of the given spatial location
        /// </summary>
        /// <param name="spatialCriteria">The criteria defining the spatial location and range to search for arcs in</param>
        /// <param name="maxResults">The maximum number of results to return</param>
        /// <returns>A list of arc data</returns>
        List<NetworkArc> RetrieveArcsByLocation(SpatialCriteria spatialCriteria, int maxResults);

        /// <summary>
        /// Retrieves the closest arc to the give point
        /// </summary>
        /// <param name="viewport">The viewport to include</param>
        /// <param name="searchPt">The point to use for comparison</param>
        /// <returns>The closest visual arc to the point provided</returns>
        NetworkArc RetrieveClosestVisualArc(Viewport viewport, Coordinate searchPt);

        /// <summary>
        /// Update or deletes arcs in the FenraRio network.
        /// </summary>
        /// <param name="arcsToUpdate">The arcs to update</param>        
        UpdateArcsResults UpdateArcs(NetworkArc[] arcsToUpdate);

        /// <summary>
        /// Retrieves the nodes in the given viewport, if the nodes don't exist in the viewport nothing can be retrieved
        /// </summary>
        /// <param name="viewport">Viewport</param>
        /// <param name="zoomLevel">The Current Map Zoom Level</param>
        /// <param name="nodeType">The map node type(s) to retrieve.</param>
        /// <param name="attachArcs">Indicates whether or not connecting arcs should be returned with every location.</param>
        /// <returns>List of Nodes.</returns>
        List<MapNode> RetrieveNodes(Viewport viewport, int zoomLevel, MapNodeTypeFlags nodeType = MapNodeTypeFlags.All, bool attachArcs = false);

        /// <summary>
        /// Retrieves the stops and detour count in the given viewport, if the nodes don't exist in the viewport nothing can be retrieved
        /// </summary>
        /// <param name="intersectionNode">The intersection node</param>
        /// <returns>Returns the results for intersection node, restricted path, once way and connecting location count</returns>
        RetrieveNodesDetailResults RetrieveNodeDetails(IntersectionNode intersectionNode);

        /// <summary>
        /// Updates the node within the FenraRio network
        /// </summary>
        /// <param name="intersectionNode">The intersection node model to update</param>
        void UpdateNode(IntersectionNode intersectionNode);

        /// <summary>
        /// Adds the impasse.
        /// </summary>
        /// <param name="impasse">The impasse data to use when saving.</param>
        /// <returns>True if added, otherwise false.</returns>
        bool AddImpasse(ImpasseNode impasse);

        /// <summary>
        /// Removes the impasse.
        /// </summary>
        /// <param name="impasse">The impasse data to remove.</param>
        /// <returns>True if saved, otherwise false.</returns>
        bool RemoveImpasse(ImpasseNode impasse);

        /// <summary>
        /// Retrieves a list of available route shields.
        /// </summary>
        /// <returns>All available route shields. (Null is returned when something went wrong on the server.)</returns>
        List<RouteShield> RetrieveRouteShields();

        /// <summary>
        /// Retrieves a filtered list of travel restricted paths and polygons.
        /// </summary>
        /// <param name="viewport">The viewport to use for filtering.</param>
        /// <param name="travelPaths">Filtered list of encoded and non-encoded travel restricted paths for the given viewport</param>
        /// <param name="travelPolygons">Filtered list of encoded and non-encoded travel restricted polygons for the given viewport.</param>
        void RetrieveTravelPathsAndPolygons(Viewport viewport, ref List<NetworkRestrictedPath> travelPaths, ref List<NetworkTravelPolygon> travelPolygons);

        /// <summary>
        /// Retrieves a list of travel restricted paths and polygons.
        /// </summary>
        /// <param name="travelPaths">List of all encoded and non-encoded travel restricted paths.</param>
        /// <param name="travelPolygons">List of all encoded and non-encoded travel restricted polygons.</param>
        void RetrieveTravelPathsAndPolygons(ref List<NetworkRestrictedPath> travelPaths, ref List<NetworkTravelPolygon> travelPolygons);

        /// <summary>
        /// Saves the travel restricted path.
        /// </summary>
        /// <param name="travelPath">The travel path.</param>
        /// <returns>The updated travel path.</returns>
        NetworkRestrictedPath SaveTravelPath(NetworkRestrictedPath travelPath);

        /// <summary>
        /// Saves the travel restricted polygon.
        /// </summary>
        /// <param name="travelPolygon">The travel polygon.</param>
        /// <returns>The updated travel polygon.</returns>
        NetworkTravelPolygon SaveTravelPolygon(NetworkTravelPolygon travelPolygon);

        /// <summary>
        /// Retrieves the travel model.
        /// </summary>
        /// <returns>The travel model</returns>
        NetworkTravelModel RetrieveTravelModel();

        /// <summary>
        /// Saves the travel model.
        /// </summary>
        /// <param name="travelModel">The travel model</param>
        void SaveTravelModel(NetworkTravelModel travelModel);

        /// <summary>
        /// Gets the shortest path between two locations
        /// </summary>
        /// <param name="start">The start location</param>
        /// <param name="end">The end location</param>
        /// <param name="options">The calculator options</param>
        /// <returns>The travel path results</returns>
        TravelPathResult GetShortestPath(Coordinate start, Coordinate end, TravelPathCalculatorOptions options);          
    }
}
