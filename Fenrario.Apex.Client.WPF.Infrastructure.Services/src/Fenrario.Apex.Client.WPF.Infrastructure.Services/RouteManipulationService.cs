/*
 * Moves stops and unassigned order groups onto a destination route by sending a move request to
 * the routing service. The public entry points build a placement and pass it to one of two
 * MoveOrderContainers overloads, which the compiler picks by the placement's static type: explicit
 * positions go to the Placement overload, and automatic best-position placements go to the
 * AutomaticPlacement overload. Each overload splits the containers into stops and unassigned
 * groups and collects the affected routes. It then sends the request through
 * ExecuteWithRetryIfStaleItemError, reports per-item errors, publishes refresh events and
 * publishes the routes returned. The automatic overload can call itself again with all route
 * exceptions ignored for items whose errors allow forcing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Security;
using System.ServiceModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using AutomaticPlacementGoal = Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement.AutomaticPlacementGoal;
using DomainInstance = Fenrario.Apex.Client.Common.Core.Models.DomainInstance;
using IgnoreFlags = Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement.IgnoreFlags;
using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RouteManipulationService : IRouteManipulationService
    {
        /// <summary>
        /// Places the containers relative to destinationStop, using the stop's entity key and its
        /// route's domain instance, and treats that stop's route as the destination route.
        /// </summary>
        public void MoveOrderContainersToStop(List<IOrderContainer> orderContainers, Stop destinationStop, OnStopPlacement.Position position)
        {
            var placementInstance = new OnStopPlacement
            {
                StopEntityKey = destinationStop.EntityKey,
                RouteInstance = destinationStop.Route.DomainInstance,
                Place = position
            };

            MoveOrderContainers(orderContainers, placementInstance, destinationStop.Route);
        }

        /// <summary>
        /// With ignoreAllConstraints true, thirteen specific IgnoreFlags are OR-ed together and
        /// ShouldForcePlacement is set. With false, the configured PlacementIgnoreFlags are used
        /// and placement is not forced.
        /// </summary>
        public void MoveOrderContainersToRoute(List<IOrderContainer> orderContainers, Route destinationRoute, AutomaticPlacementGoal goal, bool ignoreAllConstraints = false)
        {
            var onRouteAutomaticPlacement = new OnRouteAutomaticPlacement
            {
                Goal = goal,
                RouteExceptionsToIgnore = ignoreAllConstraints ? (IgnoreFlags.MaxStopSequence | IgnoreFlags.MaxVolume
                                                                  | IgnoreFlags.MaxWeight | IgnoreFlags.EarliestServiceTime
                                                                  | IgnoreFlags.LatestServiceTime | IgnoreFlags.NonServicedDayTime
                                                                  | IgnoreFlags.StopDuration | IgnoreFlags.RestrictionZone
                                                                  | IgnoreFlags.ReturnViolation | IgnoreFlags.OutOfWindowTime
                                                                  | IgnoreFlags.MaxDrivingTime | IgnoreFlags.TimeWarpCapacity
                                                                  | IgnoreFlags.StopTypeRestriction) : _routeManipulationSettings.PlacementIgnoreFlags,
                RouteInstance = destinationRoute.DomainInstance,
                ShouldForcePlacement = ignoreAllConstraints
            };

            MoveOrderContainers(orderContainers, onRouteAutomaticPlacement, destinationRoute);
        }

        /// <summary>
        /// Builds an OnRoutePlacement at an explicit position on the route rather than letting the
        /// service choose the best position.
        /// </summary>
        private void MoveOrderContainersToRoute(List<IOrderContainer> orderContainers, Route destinationRoute, OnRoutePlacement.Position position)
        {
            var placementInstance = new OnRoutePlacement
            {
                RouteInstance = destinationRoute.DomainInstance,
                Place = position
            };

            MoveOrderContainers(orderContainers, placementInstance, destinationRoute);
        }

        /// <summary>
        /// Handles placements with an explicit position. Unlike the automatic overload, it
        /// validates the stops before building the request, and tempGeocode is passed through as
        /// TemporaryGeocode.
        /// </summary>
        private void MoveOrderContainers(List<IOrderContainer> orderContainers, Placement placement, Route destinationRoute, bool tempGeocode = false)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Containers that are neither Stop nor UnassignedOrderGroup are dropped without
                // notice.
                var stops = orderContainers.Where(s => s is Stop).Cast<Stop>().ToList();
                var unassignedOrderGroups = orderContainers.Where(s => s is UnassignedOrderGroup).Cast<UnassignedOrderGroup>().ToList();
                var unassignedOrderGroupInstances = unassignedOrderGroups.Select(s => s.DomainInstance).ToList();
                // Origin routes plus the destination make up the retrieval set, so the response
                // carries every route whose stop list changes.
                var routes = stops.Select(s => s.Route).Distinct().ToList();
                if (!routes.Contains(destinationRoute)) routes.Add(destinationRoute);

                // A failed lock check ends the move before any service call is made.
                if (!ValidateStopsAreUnlocked(stops, destinationRoute)) return;

                // The placement is passed in, so this check can depend on the kind of placement
                // requested.
                if (!ValidateStopsForUnplannedOriginRoute(stops, destinationRoute, placement))
                {
                    Tools.ServiceTool.MessageService.ShowMessage(Resources.ProjectResources.MoveStopOnUnplannedOriginRouteError, Resources.ProjectResources.MoveStopError, null);
                    return;
                }

                var request = new MoveToRouteRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    placement = placement,
                    retrievalOptions = GetRouteRetrievalOptions(routes),
                    moveToRouteParameters = new MoveToRouteParameters
                    {
                        Stops = GetRouteStopInstances(stops),
                        UnassignedOrderGroups = unassignedOrderGroupInstances.ToArray(),
                        TemporaryGeocode = tempGeocode
                    }
                };

                // IRoutingService is resolved inside the lambda, so each attempt gets its instance
                // from the container. The result is cast with as, so any failure or other response
                // type ends up as null and ends the method.
                var response = ExecuteWithRetryIfStaleItemError(
                    () => { return _container.Resolve<IRoutingService>().MoveToRoute(request); },
                    routesRetrieved => { return true; },
                    routes, unassignedOrderGroups,
                    "RoutingService.MoveToRoute",
                    Resources.ProjectResources.MoveStopError) as MoveToRouteResponse;
                if (response == null) return;

                // Errors are reported separately for stops and unassigned groups, each with its
                // own message resource.
                HandleManipulationErrors(stops, response.MoveToRouteResult, Resources.ProjectResources.MoveStopError);
                HandleManipulationErrorsForUnassigneds(unassignedOrderGroups, response.MoveToRouteResult, Resources.ProjectResources.MoveOrderError);

                var requestStopInstaces = request.moveToRouteParameters.Stops;
                var requestUnassignedInstances = request.moveToRouteParameters.UnassignedOrderGroups;
                // Stops holds one entry per origin route, so Length > 1 means the stops came from
                // several routes. For example, one stop moved from route A to B gives Length 1
                // with a different key, so orders refresh; three stops reordered within B give one
                // entry with B's key, so no refresh.
                if (requestStopInstaces.Length > 1 || (requestStopInstaces.Length != 0 && requestStopInstaces[0].OwningRoute.EntityKey != destinationRoute.EntityKey))
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);
                // Unassigned groups are refreshed when any were moved, or always when the current
                // session uses a session resource.
                if (requestUnassignedInstances.Length != 0 || (RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null && RoutingSessionContext.Current.Session.UseSessionResource))
                    _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI(null);

                // Publishing happens last, after the error messages and refresh events.
                PublishRetrievedRoutes(response.MoveToRouteResult);
            }
        }

        /// <summary>
        /// Handles automatic best-position placement. It skips the unlock and unplanned-origin
        /// validation of the other overload, and when retryAndIgnoreRouteExceptions is true it
        /// forces placement.
        /// </summary>
        private void MoveOrderContainers(List<IOrderContainer> orderContainers, AutomaticPlacement placement, Route destinationRoute, bool retryAndIgnoreRouteExceptions = false)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var stops = orderContainers.Where(s => s is Stop).Cast<Stop>().ToList();
                var unassignedOrderGroups = orderContainers.Where(s => s is UnassignedOrderGroup).Cast<UnassignedOrderGroup>().ToList();
                var unassignedOrderGroupInstances = unassignedOrderGroups.Select(s => s.DomainInstance).ToList();
                var routes = stops.Select(s => s.Route).Distinct().ToList();
                if (!routes.Contains(destinationRoute)) routes.Add(destinationRoute);

                var request = new MoveToBestPositionOnRouteRequest
                { 
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    placement = placement,
                    retrievalOptions = GetRouteRetrievalOptions(routes),
                    moveToRouteParameters = new MoveToRouteParameters
                    {
                        Stops = GetRouteStopInstances(stops),
                        UnassignedOrderGroups = unassignedOrderGroupInstances.ToArray()
                    }
                };

                // On a retry the first call has already changed the routes, so fresh copies are
                // retrieved. The placement's route instance and each stop group's owning route are
                // swapped for the fresh instances, matched by planning level and by entity key.
                // The placement object is mutated in place, so the caller's instance keeps the
                // forced settings.
                if (retryAndIgnoreRouteExceptions)
                {
                    _logger.LogInfo("Retry MoveOrderContainers with RouteExceptionsToIgnore set to all");
                    var updatedRoutes = RetrieveRoutes(routes);
                    placement.RouteInstance = updatedRoutes.Find(r => r.AreAtSameRoutePlanningLevel(destinationRoute)).DomainInstance;
                    foreach (var routeStopInstancesToUpdate in request.moveToRouteParameters.Stops)
                    {
                        routeStopInstancesToUpdate.OwningRoute = updatedRoutes.Find(r => r.EntityKey == routeStopInstancesToUpdate.OwningRoute.EntityKey).DomainInstance;
                    }
                    placement.ShouldForcePlacement = true;
                    placement.RouteExceptionsToIgnore = IgnoreFlags.All;
                }

                var response = ExecuteWithRetryIfStaleItemError(
                    () => { return _container.Resolve<IRoutingService>().MoveToBestPositionOnRoute(request); },
                    routesRetrieved => { return true; },
                    routes, unassignedOrderGroups,
                    "RoutingService.MoveToBestPositionOnRoute",
                    Resources.ProjectResources.MoveStopError) as MoveToBestPositionOnRouteResponse;

                if (response == null) return;

                // Passing true returns a result holding the failed entities and whether forcing
                // them is allowed, instead of only showing messages.
                var forceResultStopManipulation = HandleManipulationErrors(stops, response.MoveToBestPositionOnRouteResult, Resources.ProjectResources.MoveStopError, true);
                var forceResultUnassignedManipulation = HandleManipulationErrorsForUnassigneds(unassignedOrderGroups, response.MoveToBestPositionOnRouteResult, Resources.ProjectResources.MoveOrderError, true);

                var orderContainersToRetry = new List<IOrderContainer>();
                if (forceResultStopManipulation.ForceManipulation)
                    orderContainersToRetry.AddRange(forceResultStopManipulation.FailedEntities.Cast<IOrderContainer>().ToList());
                if (forceResultUnassignedManipulation.ForceManipulation)
                    orderContainersToRetry.AddRange(forceResultUnassignedManipulation.FailedEntities.Cast<IOrderContainer>().ToList());
                // The destination route and the origin routes of the stops to retry are removed
                // from this response, because the retry call retrieves and publishes them itself.
                // Publishing them here as well would put out route states from before the retry.
                if (orderContainersToRetry.Count > 0)
                {
                    var stopsToRetry = orderContainersToRetry.OfType<Stop>().ToList();
                    var routesToRetry = stopsToRetry.Select(s => s.Route).Distinct().ToList();

                    //all failed stops were ignored in this call, so we do not return them
                    var routesOfStopsToRetry = response.MoveToBestPositionOnRouteResult.Routes.ToList();
                    routesOfStopsToRetry.RemoveAll(rresult => rresult.AreAtSameRoutePlanningLevel(destinationRoute));
                    routesOfStopsToRetry.RemoveAll(rresult => routesToRetry.Select(rretry => rretry.EntityKey).Contains(rresult.EntityKey));
                    response.MoveToBestPositionOnRouteResult.Routes = routesOfStopsToRetry.ToArray();

                    // The same placement object is reused, and its flags are overwritten to All
                    // inside the retry branch.
                    MoveOrderContainers(orderContainersToRetry, placement, destinationRoute, true);
                }

                // The refresh checks use the request as sent, so they reflect every item in this
                // call and not only the ones retried.
                var requestStopInstaces = request.moveToRouteParameters.Stops;
                var requestUnassignedInstances = request.moveToRouteParameters.UnassignedOrderGroups;
                if (requestStopInstaces.Length > 1 || (requestStopInstaces.Length != 0 && requestStopInstaces[0].OwningRoute.EntityKey != destinationRoute.EntityKey))
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);
                if (requestUnassignedInstances.Length != 0 || (RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null && RoutingSessionContext.Current.Session.UseSessionResource))
                    _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI(null);

                // This publishes the route list trimmed above when a retry happened, otherwise the
                // full result.
                PublishRetrievedRoutes(response.MoveToBestPositionOnRouteResult);
            }
        }

        /// <summary>
        /// Groups stops by route, producing one RouteStopInstances per distinct route in first-seen
        /// order, with stop keys in list order. For example, stops s1(A), s2(B), s3(A) give
        /// [A:{s1,s3}, B:{s2}]. An empty list gives an empty array.
        /// </summary>
        private RouteStopInstances[] GetRouteStopInstances(List<Stop> stops)
        {
            var routes = stops.Select(s => s.Route).Distinct().ToList();
            var domainInstances = routes.Select(r => r.DomainInstance);
            var stopArrayInstances = new List<RouteStopInstances>();
            foreach (var routeInstance in domainInstances)
            {
                // Matching uses EntityKey rather than reference equality, so stops whose Route
                // objects differ but share a key fall into the same group.
                var sk = stops.Where(s => s.Route.EntityKey == routeInstance.EntityKey).Select(s => s.EntityKey).ToArray();
                var send = new RouteStopInstances { OwningRoute = routeInstance, StopEntityKeys = sk };
                stopArrayInstances.Add(send);
            }
            return stopArrayInstances.ToArray();
        }
    }
}
