/*
 * Wraps a mapping web service for the map client: each public method builds a request that carries
 * the current region context and a session header made once from the user session. It calls the
 * service, usually inside a logger info scope and often inside an ApplicationWaitService, and
 * passes any exception to ServiceTool.HandleServerException. It then turns the response into a
 * list, an object, null or a success flag. Arc lookups all go through the private RetrieveArcs,
 * and UpdateArcs reports per-arc failures through HandleArcUpdateErrors. Travel paths and polygons
 * are cached in two lists guarded by two static locks: the parameterless retrieve fills the cache
 * once, and each save clears its own cache and publishes an update or delete event through the
 * event aggregator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class MapService : IMapService
    {
        private IUnityContainer _container;
        /// <summary>
        /// Built once in the constructor from the user session's Guid and attached to every
        /// request, so all calls made by this instance share one session.
        /// </summary>
        private SessionHeader _sessionHeader;
        private IMappingService _mappingService;
        private IUserMessageService _userMessageService;
        private ICustomLogger _logger;
        private EventAggregator _eventAggregator;
        /// <summary>
        /// Null means not loaded or cleared by a save. The parameterless
        /// RetrieveTravelPathsAndPolygons reloads both lists when either this or the polygon cache
        /// is null.
        /// </summary>
        private List<NetworkRestrictedPath> _travelPathCache;
        private List<NetworkTravelPolygon> _travelPolygonCache;
        /// <summary>
        /// Both lock objects are static, so all MapService instances serialize on them. _cacheLock
        /// guards assignment of the two cache lists, and _retrieveLock serializes whole cached
        /// retrievals.
        /// </summary>
        private static object _cacheLock = new object();
        private static object _retrieveLock = new object();
        /// <summary>
        /// Set by the viewport overload of RetrieveTravelPathsAndPolygons when its service call
        /// throws, and read by the caching overload to skip storing a partial result. It is
        /// volatile so the write is seen by the reader without extra locking.
        /// </summary>
        private volatile bool _travelRetrieveFailed;

        public MapService(
            IMappingService mappingService,
            UserSession userSession,
            IUnityContainer container,
            IUserMessageService userMessageService,
            EventAggregator eventAggregator,
            ICustomLogger logger)
        {
            _container = container;

            // Only the session Guid is copied; a later change to the UserSession object is not
            // reflected in this header.
            _sessionHeader = new SessionHeader()
            {
                SessionGuid = userSession.Guid,
            };

            _mappingService = mappingService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            _logger = logger;

            // Names the logger after the runtime type, so a subclass logs under its own name.
            _logger.SetLoggerName(GetType());
        }

        /// <summary>
        /// Gets the region context.
        /// </summary>
        /// <returns></returns>
        private RegionContext GetRegionContext()
        {
            // Read fresh on each call, so every request uses the region selected at the moment it
            // is built, not the one at construction.
            return SingleRegionContext.Current;
        }

        /// <summary>
        /// Retrieves the arcs based on the provided criteria and options
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        private List<NetworkArc> RetrieveArcs(RetrieveArcsCriteria criteria, RetrieveArcsOptions options)
        {
            // Shared by RetrieveArcsByAddress, RetrieveArcsByLocation and, through the latter,
            // RetrieveClosestVisualArc; only criteria and options differ between them.
            var request = new RetrieveArcsRequest
            {
                regionContext = GetRegionContext(),
                criteria = criteria,
                options = options,
                SessionHeader = _sessionHeader
            };

            // The wait service is disposed when the using block ends, including on the exception
            // path, so the busy indicator is cleared however the call finishes.
            using (new ApplicationWaitService())
            {
                RetrieveArcsResults results = null;
                try
                {
                    using (_logger.CreateInfoScope("MapService.RetrieveArcs"))
                    {
                        results = _mappingService.RetrieveArcs(request).RetrieveArcsResult;
                    }
                }
                catch (Exception ex)
                {
                    // If the handler returns rather than throwing, results stays null and the
                    // method falls through to return an empty list.
                    ServiceTool.HandleServerException(ex, "MapService.RetrieveArcs",
                        ProjectResources.AnUnexpectedErrorHasOccurredError, _logger);
                }

                // Callers get a new list copied from the response array. A null result or null
                // NetworkArcs gives an empty list, so this return path never yields null.
                return results != null && results.NetworkArcs != null
                    ? new List<NetworkArc>(results.NetworkArcs)
                    : new List<NetworkArc>();
            }
        }

        /// <summary>
        /// Handles the arc update errors, formats and logs them.
        /// </summary>
        /// <param name="proposedArcChanges">The proposed arc changes.</param>
        /// <param name="results">The results of the update.</param>
        private void HandleArcUpdateErrors(List<NetworkArc> proposedArcChanges, UpdateArcsResults results)
        {
            // Detect any errors from updating the arcs
            bool hasErrors = results.UpdatedArcsResults.Any(r => r.ErrorInfo != null);

            // A result set with no ErrorInfo on any entry means the whole batch succeeded, and
            // nothing is logged or shown.
            if (!hasErrors)
            {
                return;
            }

            var details = new StringBuilder("The following errors were found while updating arcs:");
            // Results are matched to proposed changes by position: the nth UpdatedArcsResults
            // entry is taken to describe proposedArcChanges[n], so the two sequences must be in
            // the same order.
            var index = 0;
            // Iterate through the results, matching them back up with the proposed changes
            // for details if errors occurred.
            foreach (var updateResult in results.UpdatedArcsResults)
            {
                if (updateResult.ErrorInfo != null)
                {
                    // Each failing arc is identified by its Range and Street, and its validation
                    // failures follow as tab-indented lines.
                    details.AppendLine(string.Format("{0} {1}",
                        proposedArcChanges[index].Range, proposedArcChanges[index].Street));

                    if (updateResult.ErrorInfo.ValidationFailures != null)
                    {
                        foreach (var validationFailure in updateResult.ErrorInfo.ValidationFailures)
                        {
                            details.AppendLine(string.Format("\t{0}", validationFailure));
                        }
                    }

                    // Trims the newline that the last AppendLine left, so the block for this arc
                    // does not end with a blank line; a later failing arc appends its own line
                    // after it.
                    if (details.ToString().EndsWith(Environment.NewLine))
                    {
                        details.Remove(details.ToString().LastIndexOf(Environment.NewLine),
                            Environment.NewLine.Length);
                    }

                    var errorCode = updateResult.ErrorInfo.ErrorCode;
                }

                // Incremented for successful entries too, which keeps index aligned with
                // proposedArcChanges.
                index++;
            }

            // The full per-arc detail goes only to the log; the user sees the summary messages
            // below.
            _logger.LogInfo(details.ToString());

            // Example: 3 failures out of 10 results gives errorsCount 3, and the multi-arc message
            // is formatted with 3 and 10. A single failure takes the else branch with the fixed
            // single-arc message.
            int errorsCount = results.UpdatedArcsResults.Count(r => r.ErrorInfo != null);

            if (errorsCount > 1)
            {
                _userMessageService.ShowErrorMessage(
                    String.Format(
                        ProjectResources.MapMultiArcUpdateError,
                        errorsCount, results.UpdatedArcsResults.Count(),
                        ProjectResources.NetworkDataExceptionError));
            }
            else
            {
                _userMessageService.ShowErrorMessage(
                    ProjectResources.MapArcUpdateError,
                    ProjectResources.NetworkDataExceptionError);
            }
        }

        /// <summary>
        /// Find a list of locations, roads or Points of Interest
        /// </summary>
        /// <param name="serachString"></param>
        /// <param name="searchCoordinate"></param>
        /// <returns></returns>
        public List<MapLocalSearchResultData> PerformSearch(string serachString, Coordinate searchCoordinate)
        {
            // Builds a local search for a place name, starting from searchCoordinate and limited
            // to 20 results per search.
            var request = new PerformSearchRequest();
            request.SessionHeader = _sessionHeader;
            request.regionContext = GetRegionContext();
            request.criteria = new MapLocalSearchCriteria();
            request.criteria.PlaceToSearch = serachString;
            request.criteria.PointToBeginSearch = searchCoordinate;
            request.options = new MapLocalSearchOptions();
            request.options.MaxNumberResultsPerSearch = 20;
            request.options.PropertyInclusionMode =
                PropertyInclusionMode.Specified;

            PerformSearchResponse performSearchResponse = null;

            try
            {
                using (_logger.CreateInfoScope("MapService.PerformSearch"))
                {
                    performSearchResponse = _mappingService.PerformSearch(request);
                }
            }
            catch (Exception ex)
            {
                // On an exception this returns null once the handler returns, unlike a
                // service-reported error, which returns an empty list.
                ServiceTool.HandleServerException(ex, "MapService.PerformSearch",
                    ProjectResources.PerformSearchError, _logger);
                return null;
            }

            // A response whose Error is anything but None is shown to the user as a localized
            // message and yields an empty list, even if ResultsData were filled.
            if ((performSearchResponse != null)
                && (performSearchResponse.PerformSearchResult != null)
                && (performSearchResponse.PerformSearchResult.Error != MapLocalSearchResult.ErrorCode.None))
            {
                _userMessageService.ShowErrorMessage(
                    performSearchResponse.PerformSearchResult.Error
                        .ToLocalizedString(), ProjectResources.PerformSearchErrorTitle);

                return new List<MapLocalSearchResultData>();
            }

            // Stays null when the response, its result or ResultsData is null, so callers must
            // handle both null and empty lists.
            List<MapLocalSearchResultData> results = null;

            if ((performSearchResponse != null)
                && (performSearchResponse.PerformSearchResult != null)
                && (performSearchResponse.PerformSearchResult.ResultsData != null))
            {
                results = new List<MapLocalSearchResultData>(performSearchResponse.PerformSearchResult.ResultsData);
            }

            return results;
        }

        /// <summary>
        /// Retrieves a list of arcs based on the specified address criteria
        /// </summary>
        /// <param name="addressCriteria"></param>
        /// <param name="viewport"></param>
        /// <param name="maxResults"></param>
        /// <param name="limitToMapView"></param>
        /// <returns></returns>
        public List<NetworkArc> RetrieveArcsByAddress(
            AddressCriteria addressCriteria, Viewport viewport, int maxResults, bool limitToMapView)
        {
            // Criteria - We have a max number of results to return and the address
            var criteria = new RetrieveArcsCriteria
            {
                MaxNumberArcs = maxResults,
                AddressCriteria = addressCriteria
            };

            // Optionally add spatial criteria
            if (limitToMapView)
            {
                // The viewport is only sent when limitToMapView is true; otherwise it is ignored
                // and the search covers whatever the address criteria match.
                var spatialCriteria = new SpatialCriteria
                {
                    Viewport = viewport
                };

                criteria.SpatialCriteria = spatialCriteria;
            }

            // Options - We are doing a partial retrieve based on our address
            var options = new RetrieveArcsOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Specified
            };

            // Errors are handled inside RetrieveArcs, so this returns an empty list rather than
            // null on failure.
            return RetrieveArcs(criteria, options);
        }

        /// <summary>
        /// Retrieves the arcs based on the specified spatial criteria
        /// </summary>
        /// <param name="spatialCriteria"></param>
        /// <param name="maxResults"></param>
        /// <returns></returns>
        public List<NetworkArc> RetrieveArcsByLocation(SpatialCriteria spatialCriteria, int maxResults)
        {
            // maxResults goes straight into MaxNumberArcs; RetrieveClosestVisualArc passes 1 here.
            var criteria = new RetrieveArcsCriteria
            {
                MaxNumberArcs = maxResults,
                SpatialCriteria = spatialCriteria
            };

            // Options - We have a retrieve based on our location
            var options = new RetrieveArcsOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Specified
            };

            return RetrieveArcs(criteria, options);
        }

        /// <summary>
        /// Updates the arcs on the underlying mapping service.
        /// </summary>
        /// <param name="arcsToUpdate">The arcs to update</param>
        /// <returns>array of UpdateArcResult containing the results of the update</returns>
        public UpdateArcsResults UpdateArcs(NetworkArc[] arcsToUpdate)
        {
            UpdateArcsOptions options;
            // Both flags present: the request uses Specified inclusion with no PropertyOptions.
            // Otherwise it switches to NoneByDefault with an explicit NetworkArcPropertyOptions
            // object that names the properties to send.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.TimeOfDayTravelSpeeds) &&
                PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.TimeOfDayTravelSpeedsEditing))
            {
                // Update network permissions have been granted so no further filtering is needed.
                options = new UpdateArcsOptions
                {
                    PropertyInclusionMode = PropertyInclusionMode.Specified,
                    ReturnArcsPropertyInclusionMode = PropertyInclusionMode.Specified,
                    SplitArcsPropertyInclusionMode = PropertyInclusionMode.Specified,
                    ReturnUpdatedArcs = true
                };
            }
            else
            {
                // Update network permissions have NOT been granted, so the PropertyOptions must be sent.
                var propertyOptions = new NetworkArcPropertyOptions
                {
                    InstanceID = true,
                    IsEnabled = true,
                    TravelRules = true
                };

                // With only the TimeOfDayTravelSpeeds flag, EnableAllProperties(null) is called on
                // the options first. The WeeklyTravelSpeeds assignment below then runs after it,
                // so that line decides the value of that property.
                if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.TimeOfDayTravelSpeeds))
                {
                    // Must stay before the WeeklyTravelSpeeds assignment. Otherwise that
                    // assignment could be replaced by whatever this call sets.
                    propertyOptions.EnableAllProperties(null);
                }

                // The WeeklyTravelSpeeds are only sent when their editing is permitted
                propertyOptions.WeeklyTravelSpeeds =
                    PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.TimeOfDayTravelSpeedsEditing);

                // The return and split inclusion modes and ReturnUpdatedArcs are the same as in
                // the other branch; only the outgoing property selection differs.
                options = new UpdateArcsOptions
                {
                    PropertyInclusionMode = PropertyInclusionMode.NoneByDefault,
                    PropertyOptions = propertyOptions,
                    ReturnArcsPropertyInclusionMode = PropertyInclusionMode.Specified,
                    SplitArcsPropertyInclusionMode = PropertyInclusionMode.Specified,
                    ReturnUpdatedArcs = true
                };
            }

            var request = new UpdateArcsRequest
            {
                arcsToUpdate = arcsToUpdate,
                options = options,
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader
            };

            UpdateArcsResults results = null;

            using (new ApplicationWaitService())
            {
                try
                {
                    using (_logger.CreateInfoScope("MapService.UpdateArcs"))
                    {
                        // results is assigned before HandleArcUpdateErrors runs. If the error
                        // reporting itself throws, the catch still handles it and the method can
                        // return the service results.
                        results = _mappingService.UpdateArcs(request).UpdateArcsResult;
                        // The array is copied to a list only so HandleArcUpdateErrors can index it
                        // alongside the results.
                        HandleArcUpdateErrors(arcsToUpdate.ToList(), results);
                    }
                }
                catch (Exception ex)
                {
                    ServiceTool.HandleServerException(
                        ex, "MapService.UpdateArcs", ProjectResources.NetworkDataExceptionError, _logger);
                }
            }

            // Null when the service call threw and the handler returned, otherwise the service
            // result with per-arc errors already logged and shown.
            return results;
        }
        /// <summary>
        /// Retrieves the closest visual arc
        /// </summary>
        /// <param name="viewport">The area to search in</param>
        /// <param name="searchPt"></param>
        /// <returns>The arc.</returns>
        public NetworkArc RetrieveClosestVisualArc(Viewport viewport, Coordinate searchPt)
        {
            // ClosestPointCriteria for the passed in point.
            var closestPointCriteria = new ClosestPointCriteria
            {
                ClosePoint = searchPt,
                MaxSearchRadius = ClosestPointCriteria.ClosestVisualArcSearchRadius
            };

            // spatialCriteria is for finding the closest point to the searchPt
            var spatialCriteria = new SpatialCriteria
            {
                ClosestPointCriteria = closestPointCriteria,
                Viewport = viewport
            };

            // Asks for one arc nearest searchPt, within ClosestVisualArcSearchRadius and the given
            // viewport, and returns it or null when nothing is found.
            var arcs = RetrieveArcsByLocation(spatialCriteria, 1);

            if (arcs != null && arcs.Count > 0)
            {
                return arcs[0];
            }

            return null;
        }

        /// <summary>
        /// Retrieves the nodes based on the specified map node criteria object
        /// </summary>
        /// <param name="zoomLevel"></param>
        /// <param name="viewport">The viewport boundary</param>
        /// <param name="nodeType"></param>
        /// <param name="attachedArcs"></param>
        /// <returns></returns>
        public List<MapNode> RetrieveNodes(Viewport viewport, int zoomLevel, MapNodeTypeFlags nodeType = MapNodeTypeFlags.ImpassedIntersection | MapNodeTypeFlags.Impasse | MapNodeTypeFlags.Intersection, bool attachedArcs = false)
        {
            // The zoom level is converted to a tile scale with ZoomLevelHelper.ScaleFromZoomLevel
            // before sending. The default nodeType asks for impassed intersections, impasses and
            // plain intersections together.
            var criteria = new RetrieveNodesCriteria
            {
                Viewport = viewport,
                TileZoomLevelScale = ZoomLevelHelper.ScaleFromZoomLevel(zoomLevel),
                NodeType = nodeType
            };

            var impasseNodePropertyOptions = new ImpasseNodePropertyOptions
            {
                AttachedArcs = attachedArcs
            };

            // attachedArcs controls whether both node kinds come back with their arcs, while
            // PenalizedTurns is always left out of intersection nodes.
            var intersectionNodePropertyOptions = new IntersectionNodePropertyOptions
            {
                AttachedArcs = attachedArcs,
                PenalizedTurns = false
            };

            //Set to none by default with no selected attributes
            //This will ensure that the MapNodePropertyOptions inherits from PropertyOptions property EnableAllProperties
            //Which will return all properties of a MapNode without an attached arcs collection
            var options = new RetrieveNodesOptions
            {
                ImpasseNodePropertyInclusionMode = PropertyInclusionMode.NoneByDefault,
                ImpasseNodePropertyOptions = impasseNodePropertyOptions,
                IntersectionNodePropertyInclusionMode = PropertyInclusionMode.NoneByDefault,
                IntersectionNodePropertyOptions = intersectionNodePropertyOptions
            };

            var request = new RetrieveNodesRequest
            {
                criteria = criteria,
                options = options,
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader
            };

            // Pre-filled with an empty results object so the null check below works when the call
            // throws; Nodes is then read from that object.
            var results = new RetrieveNodesResults();

            try
            {
                using (_logger.CreateInfoScope("MapService.RetrieveNodes"))
                {
                    results = _mappingService.RetrieveNodes(request).RetrieveNodesResult;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, error handling is passed through ThreadHelper.RunOnUI,
                // and this method uses no ApplicationWaitService.
                ThreadHelper.RunOnUI(() =>
                    ServiceTool.HandleServerException(ex, "MapService.RetrieveNodes",
                        ProjectResources.AnUnexpectedErrorHasOccurredError, _logger)
                );
            }

            return results != null && results.Nodes != null
                ? new List<MapNode>(results.Nodes)
                : new List<MapNode>();
        }

        /// <summary>
        /// Retrieves the details of a given Node
        /// </summary>
        /// <param name="intersectionNode"></param>
        /// <returns></returns>
        public RetrieveNodesDetailResults RetrieveNodeDetails(IntersectionNode intersectionNode)
        {
            // Changes the caller's node: any attached arcs are replaced with an empty array before
            // the node is sent, and the caller's object keeps that change after the call.
            if (intersectionNode.AttachedArcs != null && intersectionNode.AttachedArcs.Length > 0)
            {
                intersectionNode.AttachedArcs = new NetworkArc[0];
            }

            // Sends only this one node and asks for Specified properties for both intersection and
            // impasse nodes.
            var criteria = new RetrieveNodesDetailCriteria { Nodes = new MapNode[] { intersectionNode } };

            var options = new RetrieveNodesDetailOptions
            {
                IntersectionNodePropertyInclusionMode = PropertyInclusionMode.Specified,
                ImpasseNodePropertyInclusionMode = PropertyInclusionMode.Specified
            };

            var request = new RetrieveNodesDetailRequest
            {
                criteria = criteria,
                options = options,
                SessionHeader = _sessionHeader,
                regionContext = GetRegionContext()
            };

            // On an exception this method returns this empty results object rather than null.
            var results = new RetrieveNodesDetailResults();

            try
            {
                using (_logger.CreateInfoScope("MapService.RetrieveNodeDetails"))
                {
                    results = _mappingService.RetrieveNodesDetail(request).RetrieveNodesDetailResult;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "MapService.RetrieveNodeDetails",
                    ProjectResources.AnUnexpectedErrorHasOccurredError, _logger);
            }

            return results;
        }

        /// <summary>
        /// Updates the Node
        /// </summary>
        /// <param name="intersectionNode"></param>
        public void UpdateNode(IntersectionNode intersectionNode)
        {
            // Nothing comes back to the caller, so a failed update shows only through
            // HandleServerException.
            var request = new UpdateNodeRequest()
            {
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader,
                criteria = new UpdateNodeCriteria { Node = intersectionNode }
            };

            using (new ApplicationWaitService())
            {
                try
                {
                    using (_logger.CreateInfoScope("MapService.UpdateNode"))
                    {
                        _mappingService.UpdateNode(request);
                    }
                }
                catch (Exception ex)
                {
                    ServiceTool.HandleServerException(ex, "MapService.UpdateNode",
                        ProjectResources.AnUnexpectedErrorHasOccurredError, _logger);
                }
            }
        }

        /// <summary>
        /// Gets the list of route shields from the web service
        /// </summary>
        /// <returns></returns>
        public List<RouteShield> RetrieveRouteShields()
        {
            // Starts empty, so an empty service result or a handled exception both return an empty
            // list.
            var shields = new List<RouteShield>();

            try
            {
                // This request carries no region context, unlike the other requests built here.
                var request = new RetrieveRouteShieldsRequest
                {
                    SessionHeader = _sessionHeader
                };

                var response = _mappingService.RetrieveRouteShields(request);

                if (response.RetrieveRouteShieldsResult.Any())
                    shields = response.RetrieveRouteShieldsResult.ToList();
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "MapService.RetrieveRouteShields",
                    ProjectResources.AnUnexpectedErrorHasOccurredError, _logger);
            }

            return shields;
        }

        /// <summary>
        /// Add an Impasse to the network
        /// </summary>
        /// <param name="impasse"></param>
        /// <returns></returns>
        public bool AddImpasse(ImpasseNode impasse)
        {
            // Changes the caller's object. Adding and removing share the UpdateImpasse call, and
            // the Action value set here is the only difference between the two requests.
            impasse.Action = ActionType.Insert;

            var request = new UpdateImpasseRequest()
            {
                SessionHeader = _sessionHeader,
                regionContext = GetRegionContext(),
                impasseDto = impasse
            };

            using (new ApplicationWaitService())
            {
                try
                {
                    using (_logger.CreateInfoScope("MapService.AddImpasse"))
                    {
                        _logger.LogInfo(string.Format("Adding Impasse at {0}", impasse.Point));
                        _mappingService.UpdateImpasse(request);
                    }
                }
                catch (Exception ex)
                {
                    ServiceTool.HandleServerException(ex, "MapService.AddImpasse",
                        ProjectResources.AnUnexpectedErrorHasOccurredError, _logger);
                    // false only when the call threw and the handler returned; a call that returns
                    // normally reports true whatever the service did.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Remove an Impasse to the network
        /// </summary>
        /// <param name="impasse"></param>
        /// <returns></returns>
        public bool RemoveImpasse(ImpasseNode impasse)
        {
            // Mirrors AddImpasse with Action set to Delete on the caller's object.
            impasse.Action = ActionType.Delete;

            var request = new UpdateImpasseRequest()
            {
                SessionHeader = _sessionHeader,
                regionContext = GetRegionContext(),
                impasseDto = impasse
            };

            using (new ApplicationWaitService())
            {
                try
                {
                    using (_logger.CreateInfoScope("MapService.RemoveImpasse"))
                    {
                        _logger.LogInfo(string.Format("Removing Impasse at {0}", impasse.Point));
                        _mappingService.UpdateImpasse(request);
                    }
                }
                catch (Exception ex)
                {
                    ServiceTool.HandleServerException(ex, "MapService.RemoveImpasse",
                        ProjectResources.AnUnexpectedErrorHasOccurredError, _logger);

                    return false;
                }
            }
            return true;
        }

        #region ITravelRestrictionCapableMapService implementation

        /// <summary>
        /// Retrieves the closest restricted path data.
        /// </summary>
        /// <param name="viewport">The viewport boundary</param>
        /// <param name="travelPaths">The travel paths.</param>
        /// <param name="travelPolygons">The travel polygons.</param>
        public void RetrieveTravelPathsAndPolygons(
            Viewport viewport,
            ref List<NetworkRestrictedPath> travelPaths,
            ref List<NetworkTravelPolygon> travelPolygons)
        {
            // The caching overload passes a null viewport here.
            var criteria = new RetrieveTravelPathsAndPolygonsCriteria { Viewport = viewport };

            var options = new RetrieveRestrictedPathsAndPolygonsOptions
            {
                TravelPathPropertyInclusionMode = PropertyInclusionMode.Specified,
                TravelPolygonPropertyInclusionMode = PropertyInclusionMode.Specified
            };

            var request = new RetrieveRestrictedPathsAndPolygonsRequest
            {
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader,
                options = options,
                criteria = criteria
            };

            RetrieveRestrictedPathsAndPolygonsResponse response;
            try
            {
                response = _mappingService.RetrieveRestrictedPathsAndPolygons(request);
            }
            catch (Exception exception)
            {
                // Sets the failure flag after handling, and returns before touching the caller's
                // lists, so they keep whatever they held on entry.
                ServiceTool.HandleServerException(exception,
                    "MapService.RetrieveRestrictedPathsAndPolygons",
                    ProjectResources.RetrieveTravelPathsAndPolygonsError,
                    _logger);
                _travelRetrieveFailed = true;
                return;
            }

            if (response != null && response.RetrieveRestrictedPathsAndPolygonsResult != null)
            {
                // Appends to the caller's lists instead of replacing them, so items already in
                // those lists are kept.
                travelPaths.AddRange(response.RetrieveRestrictedPathsAndPolygonsResult.TravelPaths);
                travelPolygons.AddRange(response.RetrieveRestrictedPathsAndPolygonsResult.TravelPolygons);
            }
        }

        /// <summary>
        /// Retrieves the travel paths and polygons.
        /// </summary>
        /// <param name="travelPaths">The travel paths.</param>
        /// <param name="travelPolygons">The travel polygons.</param>
        public void RetrieveTravelPathsAndPolygons(
            ref List<NetworkRestrictedPath> travelPaths,
            ref List<NetworkTravelPolygon> travelPolygons)
        {
            // Serializes whole retrievals, so two threads arriving with an empty cache make one
            // service call, and the second reads the cache once the first has filled it.
            lock (_retrieveLock)
            {
                // if there are no data in the cache, then make
                // a service call and cache the results
                if ((_travelPathCache == null) || (_travelPolygonCache == null))
                {
                    // Reset before the call so a failure left from an earlier attempt is not
                    // mistaken for this one.
                    _travelRetrieveFailed = false;
                    RetrieveTravelPathsAndPolygons(null, ref travelPaths, ref travelPolygons);
                    // A failed fetch leaves both caches as they were, so the next call tries the
                    // service again.
                    if (_travelRetrieveFailed)
                        return;

                    lock (_cacheLock)
                    {
                        // The caches are copies of the caller's lists after the fetch, including
                        // any items those lists held before the call.
                        _travelPathCache = new List<NetworkRestrictedPath>(travelPaths);
                        _travelPolygonCache = new List<NetworkTravelPolygon>(travelPolygons);
                    }
                }
                else
                {
                    // Cached items are appended to the caller's lists, and the caller never gets
                    // the cache lists themselves.
                    travelPaths.AddRange(_travelPathCache);
                    travelPolygons.AddRange(_travelPolygonCache);
                }
            }
        }

        /// <summary>
        /// Saves the travel path.
        /// </summary>
        /// <param name="travelPath">The travel path.</param>
        public NetworkRestrictedPath SaveTravelPath(NetworkRestrictedPath travelPath)
        {
            // Only the path cache is cleared, but the next cached retrieve sees one null cache and
            // reloads both lists.
            lock (_cacheLock)
            {
                // Cleared before the service call, so a failed save still forces a reload on the
                // next cached retrieve.
                _travelPathCache = null;
            }

            var options = new UpdateRestrictedPathOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Specified,
                ReturnUpdatedTravelPath = true
            };

            var request = new UpdateRestrictedPathRequest
            {
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader,
                travelPath = travelPath,
                options = options
            };

            UpdateRestrictedPathResponse response;
            try
            {
                response = _mappingService.UpdateRestrictedPath(request);
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception,
                    "MapService.UpdateRestrictedPath",
                    ProjectResources.SaveTravelPathError,
                    _logger);

                return null;
            }

            // A returned path is published as updated and handed back to the caller; listeners get
            // the server's copy, not the argument.
            if (response != null
                && response.UpdateRestrictedPathResult != null
                && response.UpdateRestrictedPathResult.UpdatedTravelPath != null)
            {
                NetworkRestrictedPath returnAfterPublish = response.UpdateRestrictedPathResult.UpdatedTravelPath;
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<NetworkRestrictedPath>>().Publish(new List<NetworkRestrictedPath> { returnAfterPublish });
                return returnAfterPublish;
            }
            
            // A result with no updated path is treated as a deletion, and the deleted event
            // carries the argument that was passed in, since nothing else came back.
            if (response != null
                && response.UpdateRestrictedPathResult != null
                && response.UpdateRestrictedPathResult.UpdatedTravelPath == null)
            {
                _eventAggregator.GetEvent<EntitiesDeletedEvent<NetworkRestrictedPath>>().Publish(new List<NetworkRestrictedPath> { travelPath });
                return null;
            }

            // Reached only when the response or its result is null; no event is published then.
            return null;
        }

        /// <summary>
        /// Saves the travel polygon.
        /// </summary>
        /// <param name="travelPolygon">The travel polygon.</param>
        public NetworkTravelPolygon SaveTravelPolygon(NetworkTravelPolygon travelPolygon)
        {
            // Like SaveTravelPath, clears only the polygon cache before the call, which is enough
            // to force both caches to reload on the next cached retrieve.
            lock (_cacheLock)
            {
                _travelPolygonCache = null;
            }

            var options = new UpdateTravelPolygonOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Specified,
                ReturnUpdatedTravelPolygon = true
            };

            var request = new UpdateTravelPolygonRequest
            {
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader,
                travelPolygon = travelPolygon,
                options = options
            };

            UpdateTravelPolygonResponse response;
            try
            {
                response = _mappingService.UpdateTravelPolygon(request);
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception,
                    "MapService.UpdateTravelPolygon",
                    ProjectResources.SaveTravelPolygonError,
                    _logger);

                return null;
            }


            // A returned polygon is published as updated and returned to the caller.
            if (response != null
                && response.UpdateTravelPolygonResult != null
                && response.UpdateTravelPolygonResult.UpdatedTravelPolygon != null)
            {
                NetworkTravelPolygon returnAfterPublish = response.UpdateTravelPolygonResult.UpdatedTravelPolygon;
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<NetworkTravelPolygon>>().Publish(new List<NetworkTravelPolygon> { returnAfterPublish });
                return returnAfterPublish;
            }
            
            // A result without an updated polygon publishes a deleted event for the argument and
            // returns null.
            if (response != null
                && response.UpdateTravelPolygonResult != null
                && response.UpdateTravelPolygonResult.UpdatedTravelPolygon == null)
            {
                _eventAggregator.GetEvent<EntitiesDeletedEvent<NetworkTravelPolygon>>().Publish(new List<NetworkTravelPolygon> { travelPolygon });
                return null;
            }

            // A null response or result gives null with no event, the same as the exception path.
            return null;
        }

        /// <summary>
        /// Retrieves the travel measurement unit settings for the currently selected region.
        /// </summary>
        /// <returns>Travel measurement unit settings for the currently selected region.</returns>
        public NetworkTravelModel RetrieveTravelModel()
        {
            var request = new RetrieveTravelModelRequest
            {
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader
            };

            RetrieveTravelModelResponse response;
            try
            {
                response = _mappingService.RetrieveTravelModel(request);
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception,
                    "MapService.RetrieveTravelModel",
                    ProjectResources.RetrieveTravelModelError,
                    _logger);

                return null;
            }

            // Null comes back for a thrown call, a null response or a null result, so callers
            // cannot tell these cases apart.
            if (response != null
                && response.RetrieveTravelModelResult != null)
            {
                return response.RetrieveTravelModelResult.TravelModel;
            }

            return null;
        }

        /// <summary>
        /// update the travel model for the currently selected region.
        /// </summary>
        /// <param name="travelModel">Travel model object</param>
        public void SaveTravelModel(NetworkTravelModel travelModel)
        {
            var request = new UpdateTravelModelRequest
            {
                regionContext = GetRegionContext(),
                SessionHeader = _sessionHeader,
                travelModelDto = travelModel
            };

            try
            {
                _mappingService.UpdateTravelModel(request);
                // Published only when UpdateTravelModel returns without throwing. The event
                // carries the model that was passed in, since the update returns nothing used
                // here.
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<NetworkTravelModel>>().Publish(new List<NetworkTravelModel> {travelModel});
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception,
                    "MapService.UpdateTravelModel",
                    ProjectResources.SaveTravelModelError,
                    _logger);
            }
        }

        /// <summary>
        /// Requests the travel path from the saas.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <param name="calculatorOptions">The path calculator options.</param>
        /// <returns>The travel path result</returns>
        public TravelPathResult GetShortestPath(Coordinate start, Coordinate end,
            TravelPathCalculatorOptions calculatorOptions)
        {
            // Asks only for the path geometry and the IDs of the arcs it uses.
            var travelPathResultOptions = new TravelPathResultPropertyOptions
            {
                Path = true,
                ArcIDs = true
            };

            var regionContext = GetRegionContext();

            // Starts from the region-wide measurement options and switches to the business unit's
            // options when the current context has a business unit with options set.
            MeasurementOptions measurmentOptions = SingleRegionContext.CurrentMeasurementOptions;
            if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
                measurmentOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }

            // Sends exactly two coordinates, start then end, so the service computes a single leg
            // between them.
            var travelScenarioOptions = new GenerateTravelPathOptions
            {
                Coordinates = new Coordinate[] {start, end},
                CalculatorOptions = calculatorOptions,
                MeasurementOptions = measurmentOptions,
                PropertyOptions = travelPathResultOptions
            };

            var request = new GenerateTravelPathRequest
            {
                regionContext = regionContext,
                SessionHeader = _sessionHeader,
                options = travelScenarioOptions,
            };

            GenerateTravelPathResponse response = null;
            try
            {
                response = _mappingService.GenerateTravelPath(request);
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "MapService.GenerateTravelPath",
                   ProjectResources.GetShortestPathError, _logger);
            }

            // Null when the call threw and the handler returned, or when the service gave no
            // response.
            return response?.GenerateTravelPathResult;
        }

        #endregion
    }
}
