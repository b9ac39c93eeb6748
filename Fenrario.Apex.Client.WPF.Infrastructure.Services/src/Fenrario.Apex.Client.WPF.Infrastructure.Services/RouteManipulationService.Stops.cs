using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RouteManipulationService : IRouteManipulationService
    {
        /// <summary>
        /// Sequences the stops between two stops on the starting stop's route. The retry overload
        /// reloads the route before calling the server.
        /// </summary>
        private void SequenceStops(Stop startingStop, Stop endingStop, SequencingGoal goal, bool retry = false, bool forceSequence = false)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                SequenceOptions.IgnoreFlags sequenceIgnoreFlags = _routeManipulationSettings.SequenceIgnoreFlags;
                if (forceSequence)
                {
                    // forceSequence discards the configured ignore flags and uses this fixed mask
                    // in their place.
                    sequenceIgnoreFlags = (SequenceOptions.IgnoreFlags)65535L;
                }
                SequenceOptions options = new SequenceOptions
                {
                    Goal = goal,
                    RouteExceptionsToIgnore = sequenceIgnoreFlags
                };
                
                var request = new SequenceRangeRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeInstance = startingStop.Route.DomainInstance,
                    startingStopEntityKey = startingStop.EntityKey,
                    endingStopEntityKey = endingStop.EntityKey,
                    options = options,
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { startingStop.Route })
                };

                if (retry)
                {
                    _logger.LogInfo("Retry SequenceStops with RouteExceptionsToIgnore set to all");
                    // On a retry the route is reloaded by key, so the request carries the server's
                    // current instance rather than the one held by the stop. If the route no
                    // longer exists, the method returns without publishing anything.
                    Route updatedRoute = _routeDataService.RetrieveEntityByKey(request.routeInstance.EntityKey, new RoutePropertyOptions(), false, null);
                    if (updatedRoute == null)
                    {
                        return;
                    }
                    request.routeInstance = updatedRoute.DomainInstance;
                }

                SequenceRangeResponse response = null;
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.SequenceStops"))
                    {
                        // The routing service is resolved from the container on every call rather
                        // than held in a field.
                        response = _container.Resolve<IRoutingService>().SequenceRange(request);                        
                    }
                }
                catch (Exception exception)
                {
                    // Server failures are reported against the starting stop's route, and nothing
                    // is published.
                    HandleServerException(exception, startingStop.Route.EntityKey, "RoutingService.SequenceRange", ProjectResources.SequenceRouteError, _logger);
                    return;
                }
                // Errors are checked against the route's current stops. The trailing true lets the
                // handler ask for a forced rerun.
                HandleManipulationErrorsResponse<Stop> manipulationErrorsData = HandleManipulationErrors(startingStop.Route.Stops.ToList(), response.SequenceRangeResult, ProjectResources.SequenceRouteError, true);
                if (manipulationErrorsData.ForceManipulation)
                {
                    // A forced manipulation reruns the whole sequence with retry and forceSequence
                    // both set. The route is reloaded first, and the override flag mask replaces
                    // the configured one. This call returns right after, so routes are published
                    // only by the inner call.
                    SequenceStops(startingStop, endingStop, goal, true, true);
                    return;
                }
                PublishRetrievedRoutes(response.SequenceRangeResult);
            }
        }

        /// <summary>
        /// Moves stops depending on the destination route's phase
        /// </summary>
        /// <param name="stops">Stops to move.</param>
        /// <param name="destinationRoute">Destination route.</param>
        /// <param name="placement">Stop placement.</param>
        /// <param name="tempGeocode">Indicate temporary geocode</param>
        public void MoveStops(List<Stop> stops, Route destinationRoute, Placement placement, bool tempGeocode = false)
        {
            // Only strategic routes move whole stops. Every other phase moves the stops as order
            // containers.
            if (destinationRoute.Phase == RoutePhase.Strategic)
            {
                MoveStrategicStops(stops, placement, destinationRoute);
            }
            else
            {
                // Every stop must implement IOrderContainer, because Cast throws
                // InvalidCastException on the first one that does not.
                List<IOrderContainer> orderContainers = stops.Cast<IOrderContainer>().ToList();
                MoveOrderContainers(orderContainers, placement, destinationRoute, tempGeocode);
            }
        }

        /// <summary>
        /// moves stops to the route instance on the placement
        /// </summary>
        /// <param name="stops">stops to move</param>
        /// <param name="placement">placement of stop</param>
        public void MoveStops(List<Stop> stops, Placement placement)
        {
            // The destination route is built from the placement's route key alone, with no other
            // data loaded. Phase selection in the overload below therefore depends only on what
            // this bare Route reports.
            Route destinationRoute = new Route { EntityKey = placement.RouteInstance.EntityKey };
            MoveStops(stops, destinationRoute, placement);
        }

        /// <summary>
        /// Moves stops to be placed after the specified stop. Stops must be on the same route.
        /// </summary>
        /// <param name="stops">stops to move</param>
        /// <param name="precedingStop">stop tat will be before the stop being moved</param>
        public void MoveStopsAfterStop(List<Stop> stops, Stop precedingStop, bool tempGeocode = false)
        {
            MoveStopsToStop(stops, precedingStop, OnStopPlacement.Position.After, tempGeocode);
        }

        /// <summary>
        /// Moves stops to be placed just before the specified stop. Stops must be on the same route.
        /// </summary>
        /// <param name="stops">stops to move</param>
        /// <param name="followingStop">stop that will be after the stop being moved</param>
        public void MoveStopsBeforeStop(List<Stop> stops, Stop followingStop, bool tempGeocode = false)
        {
            if (tempGeocode)
            {
                // The stop at index 0 has no predecessor, so the stops go to the first position on
                // its route instead.
                if (followingStop.Index == 0)
                {
                    // The tempGeocode flag is passed on, so the route placement also treats the
                    // stops as temporarily geocoded.
                    MoveStopsToRoute(stops, followingStop.Route, OnRoutePlacement.Position.First, tempGeocode);
                    return;
                }

                // With a temporary geocode, "before" is recast as "after the preceding stop",
                // found by index. For example, a following stop at Index 3 places the moved stops
                // after the stop at Index 2. SingleOrDefault throws if two stops share that index,
                // and yields null if none has it.
                Stop startStop = followingStop.Route.Stops.SingleOrDefault(s => s.Index == followingStop.Index - 1);
                MoveStopsToStop(stops, startStop, OnStopPlacement.Position.After, tempGeocode);
                
            }
            else
            {
                MoveStopsToStop(stops, followingStop, OnStopPlacement.Position.Before, tempGeocode);
            }
        }

        /// <summary>
        /// Moves stops to stop placement position 
        /// </summary>
        /// <param name="stops">stops to be moved</param>
        /// <param name="stop">stop which will adjacent or where moved stops will combine with</param>
        public void CombineStops(List<Stop> stops, Stop stop)
        {
            // Combining never uses a temporary geocode.
            MoveStopsToStop(stops, stop, OnStopPlacement.Position.Combine, false);
        }


        /// <summary>
        /// Moves stops to the specified route occupying the first position in the route.
        /// </summary>
        /// <param name="stops">Stop list of stops to be moved.</param>
        /// <param name="route">route where stops will be moved onto.</param>
        /// <param name="tempGeocode">Indicate temporary geocode</param>
        public void MoveStopsToStartOfRoute(List<Stop> stops, Route route, bool tempGeocode = false)
        {
            MoveStopsToRoute(stops, route, OnRoutePlacement.Position.First, tempGeocode);
        }


        /// <summary>
        /// Moves stops to the specified route occupying the last position in the route.
        /// </summary>
        /// <param name="stops">Stop list of stops to be moved.</param>
        /// <param name="route">route where stops will be moved onto.</param>
        /// <param name="tempGeocode">Indicate temporary geocode</param>
        public void MoveStopsToEndOfRoute(List<Stop> stops, Route route, bool tempGeocode = false)
        {
            MoveStopsToRoute(stops, route, OnRoutePlacement.Position.Last, tempGeocode);
        }


        /// <summary>
        /// Moves stops to a specified route, determining a placement based on the input.  This determination 
        /// is made server side.
        /// </summary>
        /// <param name="stops">stops to be moved</param>
        /// <param name="destinationRoute">route to move stops to</param>
        /// <param name="goal">placement goal to use</param>
        /// <param name="ignoreAllConstraints">Ignores all of the constraints when making a placement.  If no valid
        /// placement is available, the service will will ignore as many constraints as possible to create a placement</param>
        public void MoveStopsToRoute(List<Stop> stops, Route destinationRoute, AutomaticPlacement.AutomaticPlacementGoal goal, bool ignoreAllConstraints = false)
        {
            OnRouteAutomaticPlacement placement = new OnRouteAutomaticPlacement
            {
                Goal = goal,
                RouteExceptionsToIgnore = ignoreAllConstraints ? (AutomaticPlacement.IgnoreFlags)524287L : this._routeManipulationSettings.PlacementIgnoreFlags,
                RouteInstance = destinationRoute.DomainInstance,
                ShouldForcePlacement = ignoreAllConstraints
            };
            MoveStops(stops, placement, destinationRoute);
        }

        


        /// <summary>
        /// Removes the specified stops from the routing contexts.
        /// Names and demand, etc. are cleared, and the stop is considered "off-route".
        /// </summary>
        /// <param name="stops">Stops to remove from route.</param>
        /// <param name="unassignOrders">called mainly after Move to Unassigned operations to apply operation settings in this method</param>
        public void RemoveStops(List<Stop> stops, bool unassignOrders = false, bool quantitiesOnVehicle = false)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // A stop list spread over several routes yields one entry per distinct route.
                // Retrieval options cover all of them.
                List<Route> routes = stops.Select(s => s.Route).Distinct().ToList();

                // If any selected stop is on a strategic route, all the stops go through territory
                // removal, including those on other routes. quantitiesOnVehicle plays no part on
                // that path.
                if (routes.Any(r => r.Phase == RoutePhase.Strategic))
                {
                    RemoveStrategicStopsFromTerritories(stops, unassignOrders);
                    return;
                }
                RemoveStopOptions options = new RemoveStopOptions
                {
                    CancelledStopDeliveryQuantitiesOnVehicle = quantitiesOnVehicle,
                    MakeOrdersUnassignedOnCancelledStops = unassignOrders
                };
                
                var request = new RemoveStopsRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    stops = GetRouteStopInstances(stops),
                    removeStopOptions = options,
                    retrievalOptions = GetRouteRetrievalOptions(routes)
                };

                IRoutingService routingService = _container.Resolve<IRoutingService>();
                // Wrapping the call lets the retry helper invoke it again after updateInstances
                // has rewritten the request.
                Func<object> serviceMethod = () => routingService.RemoveStops(request);

                Func<List<Route>, bool> updateInstances = updatedRoutes =>
                {
                    // Returning false tells the retry helper there are no refreshed routes to
                    // retry with.
                    if (updatedRoutes == null || !updatedRoutes.Any())
                    {
                        return false;
                    }

                    foreach (RouteStopInstances stopInstancesToUpdate in request.stops)
                    {
                        // Each stop group's owning route is swapped for the refreshed instance
                        // with the same entity key, so a retried call does not send stale route
                        // data. Every owning route must appear in updatedRoutes, or Find returns
                        // null and the DomainInstance access throws.
                        stopInstancesToUpdate.OwningRoute = updatedRoutes.Find(r => r.EntityKey == stopInstancesToUpdate.OwningRoute.EntityKey).DomainInstance;
                    }
                    return true;
                };

                // A null result from the helper, or a response of another type, ends the method
                // with no refresh events and no route publishing.
                var response = ExecuteWithRetryIfStaleItemError(serviceMethod, updateInstances, routes, null, "RoutingService.RemoveStops", ProjectResources.RemoveStopsError, 1) as RemoveStopsResponse;
                if (response == null)
                {
                    return;
                }
                HandleManipulationErrors(stops, response.RemoveStopsResult, ProjectResources.RemoveStopsError);
                // Order and unassigned-group views are refreshed before the updated routes are
                // published.
                _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI();
                _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI();
                PublishRetrievedRoutes(response.RemoveStopsResult);
            }
        }

        /// <summary>
        /// This method changes StopOrder's cancellation status.
        /// </summary>
        /// <param name="stopOrders">List of StopOrders to modify</param>
        /// <param name="cancel">True (cancel) or False (un-cancel)</param>
        public void ChangeStopOrderCancellationState(List<StopOrder> stopOrders, bool cancel)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                List<Route> routes = stopOrders.Select(so => so.Route).Distinct().ToList();

                ChangeTaskCancellationStateRequest request = new ChangeTaskCancellationStateRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    tasks = GetRouteStopTaskInstances(stopOrders),
                    cancel = cancel,
                    retrievalOptions = GetRouteRetrievalOptions(routes)
                };

                ChangeTaskCancellationStateResponse response = null;
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.ChangeTaskCancellationState"))
                    {
                        response = _container.Resolve<IRoutingService>().ChangeTaskCancellationState(request);
                    }
                }
                catch (Exception serverException)
                {
                    // The first stop order's route is reported on failure, so the list must hold
                    // at least one entry when the call throws.
                    HandleServerException(serverException, stopOrders[0].Route.EntityKey,
                        "RoutingService.ChangeTaskCancellationState", ProjectResources.ChangeTaskCancellationStateError, _logger);
                    return;
                }

                // The cancellation result is checked for errors before orders are refreshed and
                // routes published.
                HandleManipulationErrors(stopOrders, response.ChangeTaskCancellationStateResult,
                    ProjectResources.ChangeTaskCancellationStateError);
                _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI();
                PublishRetrievedRoutes(response.ChangeTaskCancellationStateResult);
            }
        }
       
        #region IRouteManipulationService Members

        
        /// <summary>
        /// Sequence the stops from startingStop to endingStop based on goal
        /// </summary>
        /// <param name="startingStop">Stop to be moved from.</param>
        /// <param name="endingStop">Stop to be moved to.</param>
        /// <param name="goal">Sequencing goal.</param>
        /// <param name="forceSequence">Indicate whether to force sequencing</param>
        public void SequenceStops(Stop startingStop, Stop endingStop, SequencingGoal goal, bool forceSequence)
        {
            SequenceStops(startingStop, endingStop, goal, false, forceSequence);
        }

        /// <summary>
        /// Adds a break associated to another stop or after depot.
        /// </summary>
        /// <param name="associatedStop">This is the stop to which the break will be associated.</param>
        /// <param name="coordinate">This is where the stop will be placed.</param>
        /// <param name="duration">This is the duration of the stop.</param>
        /// <param name="paid">This indicates whether stop is paid or unpaid.</param>
        /// <param name="position">This indicates whether the break will be added before/after the associatedStop.</param>
        public void AddBreak(Stop associatedStop, Coordinate coordinate, WorldTimeZone timeZone, TimeSpan duration, bool paid, OnStopPlacement.Position position = OnStopPlacement.Position.After)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                Placement placement;
                // A key of -1 marks an associated stop with no server entity. The break then goes
                // first on the route, and the position argument is ignored.
                if (associatedStop.EntityKey != -1L)
                {
                    placement = new OnStopPlacement
                    {
                        Place = position,
                        RouteInstance = associatedStop.Route.DomainInstance,
                        StopEntityKey = associatedStop.EntityKey
                    };
                }
                else
                {
                    placement = new OnRoutePlacement
                    {
                        Place = OnRoutePlacement.Position.First,
                        RouteInstance = associatedStop.Route.DomainInstance
                    };
                }

                SaveNonServiceableStopArgs nonServiceableStopArgs = new SaveNonServiceableStopArgs
                {
                    Coordinate = coordinate,
                    Duration = duration,
                    Paid = paid,
                    PlacementType = PlacementType.Manual,
                    TimeZone = timeZone
                };
              
                var request = new InsertNonServiceableStopRequest
                {
                    context = GetRegionContext(),
                    nonServiceableStopArgs = nonServiceableStopArgs,
                    placement = placement,
                    SessionHeader = GetSessionHeader(),
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { associatedStop.Route })
                };

                // The request object is captured, so a retry sends it with the refreshed route
                // instance.
                Func<object> serviceMethod = () => { return _container.Resolve<IRoutingService>().InsertNonServiceableStop(request); };

                Func<List<Route>, bool> updateInstances = updatedRoutes =>
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                    {
                        return false;
                    }

                    // Only the placement's route instance is refreshed. placement and
                    // request.placement refer to the same object, so the key lookup uses the
                    // instance sent on the failed attempt.
                    request.placement.RouteInstance = updatedRoutes.Find(r => r.EntityKey == placement.RouteInstance.EntityKey).DomainInstance;
                    return true;
                };

                // The route list passed here is the one the helper refreshes on a stale-item error
                // before calling updateInstances.
                var response = ExecuteWithRetryIfStaleItemError(serviceMethod, updateInstances, new List<Route> { associatedStop.Route }, null, "RoutingService.AddBreak", ProjectResources.AddBreakError, 1) as InsertNonServiceableStopResponse;
                if (response == null)
                {
                    return;
                }
                HandleManipulationErrors(new List<Stop> { associatedStop }, response.InsertNonServiceableStopResult, ProjectResources.AddBreakError);
                PublishRetrievedRoutes(response.InsertNonServiceableStopResult);

            }
        }

        /// <summary>
        /// Updates an existing break.
        /// </summary>
        /// <param name="stop">This is the stop that we want to update.</param>
        /// <param name="duration">This is the duration of the stop.</param>
        /// <param name="paid">This indicates whether stop is paid or unpaid.</param>
        public void UpdateBreak(NonServiceableStop stop, TimeSpan duration, bool paid)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                SaveNonServiceableStopArgs nonServiceableStopArgs = new SaveNonServiceableStopArgs
                {
                    Coordinate = stop.Coordinate,
                    Duration = duration,
                    Paid = paid,
                    PlacementType = PlacementType.Manual,
                    TimeZone = stop.TimeZone,
                    EntityKey = stop.EntityKey
                };

                var request = new UpdateNonServiceableStopRequest
                {
                    context = GetRegionContext(),
                    nonServiceableStopArgs = nonServiceableStopArgs,
                    owningRouteInstance = stop.Route.DomainInstance,
                    SessionHeader = GetSessionHeader(),
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { stop.Route })
                };

                Func<object> serviceMethod = () => { return _container.Resolve<IRoutingService>().UpdateNonServiceableStop(request); };

                Func<List<Route>, bool> updateInstances = updatedRoutes =>
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                    {
                        return false;
                    }

                    // The owning route is replaced by the refreshed instance with the same key, so
                    // the retry sends the server's current version.
                    request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;
                    return true;
                };

                var response = ExecuteWithRetryIfStaleItemError(serviceMethod, updateInstances, new List<Route> { stop.Route }, null, "RoutingService.UpdateNonServiceableStop", ProjectResources.UpdateBreakError, 1) as UpdateNonServiceableStopResponse;
                if (response == null)
                {
                    return;
                }
                HandleManipulationErrors(new List<Stop> { stop }, response.UpdateNonServiceableStopResult, ProjectResources.UpdateBreakError);
                PublishRetrievedRoutes(response.UpdateNonServiceableStopResult);
            }
        }
      
        #endregion IRouteManipulationService Members

    }
}
