/*
 * Sends stop- and route-level edits to the routing server and pushes the resulting routes back
 * into the client. Most methods build a request from the region context, the session header and a
 * route's DomainInstance, then pass ExecuteWithRetryIfStaleItemError a server-call lambda and a
 * callback that takes a list of updated routes. The request is captured by both closures, so when
 * the callback writes a new route instance into it, any later run of the server call sends that
 * instance. After a non-null response, each method hands the result to PublishRetrievedRoutes,
 * RefreshRoutes or RefreshRoute so subscribers see the change. CombineRoutes calls the server
 * directly inside its own try/catch and publishes deletion and order-refresh events as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RouteManipulationService : IRouteManipulationService
    {
        /// <summary>
        /// The stops list must hold at least one stop, because the owning route and the retrieval
        /// options come from stops[0].Route only. Every stop key is sent, but all stops are treated
        /// as belonging to that first route. Fixed options go to adjustFixedServiceTimeOptions and
        /// variable options go to adjustPerUnitServiceTimeOptions.
        /// </summary>
        public void AdjustServiceTimesForServiceableStops(List<ServiceableStop> stops, ServiceTimeAdjustmentOptions fixedServiceTimeOptions, ServiceTimeAdjustmentOptions variableServiceTimeOptions)
        {
            // The using block disposes the debug scope when the method ends, including on the
            // early returns below.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var request = new AdjustServiceTimesForStopsRequest
                                  {
                                      context = this.GetRegionContext(), 
                                      SessionHeader = this.GetSessionHeader(), 
                                      stopEntityKeys = stops.Select(c => c.EntityKey).ToArray(), 
                                      adjustFixedServiceTimeOptions = fixedServiceTimeOptions, 
                                      adjustPerUnitServiceTimeOptions = variableServiceTimeOptions, 
                                      owningRouteInstance = stops[0].Route.DomainInstance, 
                                      retrievalOptions = GetRouteRetrievalOptions(new List<Route> { stops[0].Route })
                                  };

                // The service is resolved from the container inside the lambda, so each invocation
                // gets whatever IRoutingService the container returns at that moment.
                Func<object> serverCall = (() => _container.Resolve<IRoutingService>().AdjustServiceTimesForStops(request));
                // Returns false when it is given no routes. Otherwise it replaces the request's
                // route instance with the DomainInstance of the updated route whose EntityKey
                // matches, so the next call carries the newer route.
                Func<List<Route>, bool> serverCallSuccess = delegate(List<Route> updatedRoutes)
                                          {
                                              if (updatedRoutes == null || !updatedRoutes.Any())
                                                  return false;

                                              request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;
                                              return true;
                                          };

                // The "as" cast yields null if the helper returns null or an object of another
                // type, and the method then stops without publishing anything.
                var response = ExecuteWithRetryIfStaleItemError(serverCall, serverCallSuccess, new List<Route>() {stops[0].Route}, null, "RoutingService.AdjustServiceTimesForServiceableStops", ProjectResources.AdjustServiceTimeForServiceableStopsError) as AdjustServiceTimesForStopsResponse;
                if (response == null)
                    return;

                
                // Per-stop errors in the result are handled first, and the same result is then
                // published as retrieved routes.
                HandleManipulationErrors(stops, response.AdjustServiceTimesForStopsResult, ProjectResources.AdjustServiceTimeForServiceableStopsError);
                this.PublishRetrievedRoutes(response.AdjustServiceTimesForStopsResult);
            }    
        }

        /// <summary>
        /// Groups the stops by their route's RoutingSessionEntityKey and sends one lock request per
        /// session. For example, stops A and B in session 10 and stop C in session 20 give the keys
        /// [10, 20], so the requests carry [A, B] and then [C].
        /// </summary>
        public void LockOrdersForStops(List<Stop> stops)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Keys are kept in order of first appearance, and the Contains check keeps each
                // session to one server call.
                var routeSessionKeys = new List<long>();

                // Determine the set of route sessions we are going to call the server for
                foreach (var stop in stops)
                    if (!routeSessionKeys.Contains(stop.Route.RoutingSessionEntityKey))
                        routeSessionKeys.Add(stop.Route.RoutingSessionEntityKey);

                // Collects the routes to reload after every session has been processed.
                var lockedRoutes = new List<Route>();

                // Call the server separately for each routing session with the stops contained in that session
                foreach (var key in routeSessionKeys)
                {
                    // Every stop in this group shares the current key, so the group is never empty
                    // and stopsForOneSession[0] exists.
                    var stopsForOneSession = new List<Stop>();

                    foreach (var stop in stops)
                        if (key == stop.Route.RoutingSessionEntityKey)
                            stopsForOneSession.Add(stop);

                    var stopKeys = new long[stopsForOneSession.Count];
                    for (var i = 0; i < stopsForOneSession.Count; i++)
                        stopKeys[i] = stopsForOneSession[i].EntityKey;

                    // The owning route instance and the KeepRelativeSequenceOfLockedStops option
                    // are both taken from the first stop of the group.
                    var request = new LockOrdersForStopsRequest
                                      {
                                          regionContext = this.GetRegionContext(), 
                                          SessionHeader = this.GetSessionHeader(), 
                                          stopEntityKeys = stopKeys, 
                                          owningRouteInstance = stopsForOneSession[0].Route.DomainInstance,
                                          options = new LockOrderOptions { KeepRelativeSequenceOfLockedStops = stopsForOneSession[0].Route.KeepRelativeSequenceOfLockedStops }
                                      };

                    Func<object> serverCall = (() => _container.Resolve<IRoutingService>().LockOrdersForStops(request));
                    Func<List<Route>, bool> serverCallSuccess = delegate(List<Route> updatedRoutes)
                                              {
                                                  if (updatedRoutes == null || !updatedRoutes.Any())
                                                      return false;

                                                  // Writing the refreshed instance back into the
                                                  // captured request lets a later run of serverCall
                                                  // use it.
                                                  request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;
                                                  return true;
                                              };

                    // A null response returns from the whole method, so RefreshRoutes is not
                    // called, including for sessions whose requests already succeeded.
                    var response = ExecuteWithRetryIfStaleItemError(serverCall, serverCallSuccess, new List<Route>() { stopsForOneSession[0].Route }, null, "RoutingService.LockOrdersForStops", ProjectResources.LockStopError) as LockOrdersForStopsResponse;
                    if (response == null)
                        return;

                    // Adds the route of every input stop, not only this session's stops. Contains
                    // keeps each route once, so repeated passes add nothing new.
                    foreach (var updatedRoute in stops.Select(s => s.Route))
                        if (!lockedRoutes.Contains(updatedRoute))
                            lockedRoutes.Add(updatedRoute);
                }

                // Retrieving the routes updates the UI instead of updating the UI with the routes 
                // returned from the server(since their stops are not fully populated)
                RefreshRoutes(lockedRoutes);
            }
        }

        /// <summary>
        /// Mirrors LockOrdersForStops with an unlock request, using the same grouping by routing
        /// session and the same reload at the end. The request carries no lock options.
        /// </summary>
        public void UnlockOrdersForStops(List<Stop> stops)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Stores each session key in first-seen order, with no duplicates.
                var routeSessionKeys = new List<long>();

                // Determine the set of route sessions we are going to call the server for
                foreach (var stop in stops)
                    if (!routeSessionKeys.Contains(stop.Route.RoutingSessionEntityKey))
                        routeSessionKeys.Add(stop.Route.RoutingSessionEntityKey);

                // Gathers the routes that RefreshRoutes reloads at the end.
                var unlockedRoutes = new List<Route>();

                // Call the server separately for each routing session with the stops contained in that session
                foreach (var key in routeSessionKeys)
                {
                    // Holds the stops of the current session. It has at least one entry because
                    // the key came from one of these stops.
                    var stopsForOneSession = new List<Stop>();

                    foreach (var stop in stops)
                        if (key == stop.Route.RoutingSessionEntityKey)
                            stopsForOneSession.Add(stop);

                    var stopKeys = new long[stopsForOneSession.Count];
                    for (var i = 0; i < stopsForOneSession.Count; i++)
                        stopKeys[i] = stopsForOneSession[i].EntityKey;

                    // The owning route instance comes from the group's first stop.
                    var request = new UnlockOrdersForStopsRequest
                                      {
                                          regionContext = this.GetRegionContext(), 
                                          SessionHeader = this.GetSessionHeader(), 
                                          stopEntityKeys = stopKeys, 
                                          owningRouteInstance = stopsForOneSession[0].Route.DomainInstance
                                      };

                    Func<object> serverCall = (() => _container.Resolve<IRoutingService>().UnlockOrdersForStops(request));
                    Func<List<Route>, bool> serverCallSuccess = delegate(List<Route> updatedRoutes)
                                              {
                                                  if (updatedRoutes == null || !updatedRoutes.Any())
                                                      return false;

                                                  // Swaps in the DomainInstance of the matching
                                                  // updated route so a repeated call uses current
                                                  // route data.
                                                  request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;
                                                  return true;
                                              };

                    // A null or wrong-typed response ends the method before any route is
                    // refreshed.
                    var response = ExecuteWithRetryIfStaleItemError(serverCall, serverCallSuccess, new List<Route>() { stopsForOneSession[0].Route }, null, "RoutingService.UnlockOrdersForStops", ProjectResources.UnlockStopError) as UnlockOrdersForStopsResponse;
                    if (response == null)
                        return;

                    // Takes routes from all input stops and skips any already in the list.
                    foreach (var updatedRoute in stops.Select(s => s.Route))
                        if (!unlockedRoutes.Contains(updatedRoute))
                            unlockedRoutes.Add(updatedRoute);
                }

                // Retrieving the routes updates the UI instead of updating the UI with the routes 
                // returned from the server(since their stops are not fully populated)
                RefreshRoutes(unlockedRoutes);
            }
        }

        /// <summary>
        /// Sends the stop's current Coordinate as an override for that stop on its route, then
        /// publishes the routes from the result.
        /// </summary>
        public void GeocodeStop(ServiceableStop geocodedStop)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Here the route field is routeInstance rather than owningRouteInstance, and the
                // callback below updates that field.
                var request = new OverrideCoordinateForStopRequest
                                  {
                                      context = this.GetRegionContext(), 
                                      coordinate = geocodedStop.Coordinate, 
                                      routeInstance = geocodedStop.Route.DomainInstance, 
                                      stopEntityKey = geocodedStop.EntityKey, 
                                      SessionHeader = this.GetSessionHeader(), 
                                      retrievalOptions = GetRouteRetrievalOptions(new List<Route> { geocodedStop.Route })
                                  };

                Func<object> serverCall = (() => _container.Resolve<IRoutingService>().OverrideCoordinateForStop(request));
                Func<List<Route>, bool> serverCallSuccess = delegate(List<Route> updatedRoutes)
                                              {
                                                  if (updatedRoutes == null || !updatedRoutes.Any())
                                                      return false;

                                                  // Uses the same stale-route handling as the other
                                                  // methods: pick the updated route whose EntityKey
                                                  // matches and store its DomainInstance in the
                                                  // request.
                                                  request.routeInstance = updatedRoutes.Find(r => r.EntityKey == request.routeInstance.EntityKey).DomainInstance;
                                                  return true;
                                              };
                var response = ExecuteWithRetryIfStaleItemError(serverCall, serverCallSuccess, new List<Route>() { geocodedStop.Route }, null, "RoutingService.OverrideCoordinateForStop", ProjectResources.OverrideCoordinateForStopError) as OverrideCoordinateForStopResponse;
                if (response == null)
                    return;

                // Logs the constraints reported by the server before the result is published.
                _logger.LogInfo("GeocodeStop encountered the following Route Constraints: " + response.OverrideCoordinateForStopResult.ConstraintsEncountered.ToString());

                this.PublishRetrievedRoutes(response.OverrideCoordinateForStopResult);
            }
        }

        /// <summary>
        /// Sends the stop's coordinate as a permanent geocode update, marked with
        /// GeocodedEntityType.ServiceableStop. The route instance and retrieval options are nested
        /// inside the parameters object.
        /// </summary>
        public void PermanentGeocodeStop(ServiceableStop geocodedStop)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var request = new UpdateLocationGeocodePermanentRequest
                                  {
                                      SessionHeader = this.GetSessionHeader(),
                                      context = this.GetRegionContext(),
                                      parameters = new UpdateLocationGeocodePermanentParameters
                                                       {
                                                           UpdatedGeocodingEntityType = UpdateLocationGeocodePermanentParameters.GeocodedEntityType.ServiceableStop,
                                                           Coordinate = geocodedStop.Coordinate,
                                                           RouteInstance = geocodedStop.Route.DomainInstance,
                                                           StopEntityKey = geocodedStop.EntityKey,
                                                           RetrievalOptions = GetRouteRetrievalOptions(new List<Route> { geocodedStop.Route })
                                                       }
                                  };

                // The server call takes the whole request, so changes made to request.parameters
                // by the callback reach later calls.
                Func<object> serverCall = (() => _container.Resolve<IRoutingService>().UpdateLocationGeocodePermanent(request));
                Func<List<Route>, bool> serverCallSuccess = delegate(List<Route> updatedRoutes)
                                                     {
                                                         if (updatedRoutes == null || !updatedRoutes.Any())
                                                             return false;

                                                         // The route instance lives in request.parameters, so
                                                         // that is the field this callback replaces.
                                                         request.parameters.RouteInstance = updatedRoutes.Find(r => r.EntityKey == request.parameters.RouteInstance.EntityKey).DomainInstance;
                                                         return true;
                                                     };
                var response = ExecuteWithRetryIfStaleItemError(serverCall, serverCallSuccess, new List<Route>() { geocodedStop.Route }, null, "RoutingService.UpdateLocationGeocodePermanent", ProjectResources.PermanentGeocodeLocationForStopError) as UpdateLocationGeocodePermanentResponse;
                if (response == null)
                    return;

                // The null-conditional operator skips the whole chain when the result is null. In
                // that case the concatenation adds a null string, and the message ends after the
                // colon.
                _logger.LogInfo("GeocodeStop encountered the following Route Constraints: " + response.UpdateLocationGeocodePermanentResult?.ConstraintsEncountered.ToString());

                // Routes are published only when a result exists, and the service location only
                // when the server also returned one.
                if (response.UpdateLocationGeocodePermanentResult != null)
                {
                    PublishRetrievedRoutes(response.UpdateLocationGeocodePermanentResult);

                    //If response successfully updates a ServiceLocation publish the locations through EntitiesUpdatedEvent.
                    if (response.UpdateLocationGeocodePermanentResult.UpdatedServiceLocation != null)
                        _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().PublishOnUI(new List<ServiceLocation> { response.UpdateLocationGeocodePermanentResult.UpdatedServiceLocation });
                }
            }
        }

        /// <summary>
        /// With the default unacknowledge false, acknowledged is sent as true. Passing true sends
        /// false. canceledStops must not be empty, since the owning route comes from
        /// canceledStops[0].
        /// </summary>
        public void AcknowledgeCanceledStops(List<Stop> canceledStops, bool unacknowledge = false)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var request = new AcknowledgeCanceledStopsRequest
                {
                    SessionHeader = this.GetSessionHeader(),
                    context = this.GetRegionContext(),
                    owningRouteInstance = canceledStops[0].Route.DomainInstance,
                    stopEntityKeys = canceledStops.Select(s => s.EntityKey).ToArray(),
                    acknowledged = !unacknowledge
                };

                // The service is resolved on each invocation of the lambda.
                Func<object> serverCall = (() => _container.Resolve<IRoutingService>().AcknowledgeCanceledStops(request));
                Func<List<Route>, bool> serverCallSuccess = delegate(List<Route> updatedRoutes)
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                        return false;

                    // Replaces the owning route instance with the matching updated route's
                    // DomainInstance so a repeat of the call sends it.
                    request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;
                    return true;
                };

                var response = ExecuteWithRetryIfStaleItemError(serverCall, serverCallSuccess, new List<Route>() { canceledStops[0].Route }, null, "RoutingService.AcknowledgeCanceledStops", ProjectResources.AcknowledgeRouteNotesError) as AcknowledgeCanceledStopsResponse;
                if (response == null)
                    return;

                // Only the first stop's route is reloaded, which matches the single owning route
                // sent in the request.
                RefreshRoute(canceledStops[0].Route);
            }
        }

        /// <summary>
        /// Merges the source routes into the destination route. The call runs once, with no
        /// stale-item retry, and the routes come back through retrievalOptions built for the
        /// destination route.
        /// </summary>
        public void CombineRoutes(Route destinationRoute, List<Route> sourceRoutes)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var request = new CombineRoutesRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    destinationRouteInstance = destinationRoute.DomainInstance,
                    sourceRouteInstances = sourceRoutes.Select(r => r.DomainInstance).ToArray(),
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { destinationRoute })
                };

                // Stays null unless the server call returns. The catch block returns, so the code
                // after it only runs with a response.
                CombineRoutesResponse response = null;

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.CombineRoutes"))
                    {
                        response = _container.Resolve<IRoutingService>().CombineRoutes(request);
                    }
                }
                catch (Exception exception)
                {
                    // Builds a new list from the source routes and adds the destination to it, so
                    // the exception handler gets every route involved without changing the
                    // caller's sourceRoutes.
                    var allRoutes = new List<Route>(sourceRoutes);
                    allRoutes.Add(destinationRoute);
                    HandleServerException(exception, allRoutes, "RoutingService.CombineRoutes", ProjectResources.CombineRoutesError, _logger);
                    return;
                }

                // Errors are checked against the source routes. SuccessfulEntities holds the
                // routes that were merged into the destination.
                var responseAndRollbackInfo = HandleManipulationErrors(sourceRoutes, response.CombineRoutesResult, ProjectResources.CombineRoutesError);
                // When no source route succeeded, no event is published.
                if (responseAndRollbackInfo.SuccessfulEntities.Count > 0)
                {
                    // The merged source routes are announced as deleted, then orders are refreshed
                    // with a null payload, and finally the routes from the result are published.
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().PublishOnUI(responseAndRollbackInfo.SuccessfulEntities);
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);
                    PublishRetrievedRoutes(response.CombineRoutesResult);
                }
            }
        }
    }
}
