using System;
using System.Reflection;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RouteManipulationService : IRouteManipulationService
    {
        #region Methods

        /// <summary>
        /// PRIVATE: Move unassigned order groups to the given stop location position
        /// </summary>
        /// <param name="unassignedOrderGroups"></param>
        /// <param name="stop"></param>
        /// <param name="position"></param>
        /// <param name="tempGeocode"></param>
        private void MoveUnassignedOrderGroupsToStop(List<UnassignedOrderGroup> unassignedOrderGroups, Stop stop, OnStopPlacement.Position position, bool tempGeocode = false)
        {
            // The anchor is the stop's key plus its own route's instance, so the stop must have a
            // Route.
            var placement = new OnStopPlacement()
            {
                StopEntityKey = stop.EntityKey,
                RouteInstance = stop.Route.DomainInstance,
                Place = position
            };

            // The destination route is always the stop's route.
            MoveUnassignedOrderGroups(unassignedOrderGroups, stop.Route, placement, tempGeocode);
        }

        /// <summary>
        /// Handles Manipulation Result validation for each order.
        /// Returns the SuccessfulEntities and FailedEntities from the manipulation result.
        /// </summary>
        /// <param name="unassigneds"></param>
        /// <param name="result"></param>
        /// <param name="errorTitle"></param>
        /// <param name="allowForce"></param>
        /// <returns></returns>
        private HandleManipulationErrorsResponse<UnassignedOrderGroup> HandleManipulationErrorsForUnassigneds(List<UnassignedOrderGroup> unassigneds, ManipulationResult result, string errorTitle, bool allowForce = false)
        {
            var response = new HandleManipulationErrorsResponse<UnassignedOrderGroup>();
            // Every group starts out as successful and is moved to FailedEntities only when an
            // order error points at it. With no errors, all groups are returned as successful.
            response.SuccessfulEntities.AddRange(unassigneds);

            if (result.Errors != null && result.Errors.Any())
            {
                // Validate that there is at least one error with an associated order entity key
                if (result.Errors.Any(e => e.OrderEntityKey > 0))
                {
                    // Retrieve the errored orders
                    var errorOrderKeys = result.Errors.Where(e => e.OrderEntityKey.HasValue).Select(e => e.OrderEntityKey.Value);
                    // The lookup takes every error with a key, but it runs only when some key is
                    // above zero. A null key compares false there.
                    var erroredOrders = _orderDataService.RetrieveEntitiesByKeys(errorOrderKeys.ToList());

                    // Process the order errors
                    var errorResults = HandleManipulationErrors(erroredOrders, result, errorTitle, allowForce);

                    // For each failed order, archive the appropriate unassigned
                    foreach (var failed in errorResults.FailedEntities)
                    {
                        // Failed orders that have no group key cannot be matched to a group, so
                        // they stay counted as successful.
                        if (failed == null || !failed.UnassignedOrderGroupEntityKey.HasValue)
                        {
                            _logger.LogInfo("Skipping failed entity result which is null or missing entity key.");
                            continue;
                        }

                        // If several failed orders share one group, the group is added to
                        // FailedEntities once per order.
                        var unassigned = unassigneds.Find(u => u.EntityKey == failed.UnassignedOrderGroupEntityKey.Value);
                        response.SuccessfulEntities.Remove(unassigned);
                        response.FailedEntities.Add(unassigned);
                    }

                    // ForceManipulation is set only when some error is tied to an order. Otherwise
                    // it keeps the response default.
                    response.ForceManipulation = errorResults.ForceManipulation;
                }
            }

            return response;
        }

        // this is a wrapper around an API function
        /// <summary>
        /// Moves the given <c>UnassignedOrderGroup</c> to the given destination <c>Route</c> at the position described in the <c>placement</c> parameter.
        /// </summary>
        /// <param name="unassignedOrderGroups">The <c>UnassignedOrderGroup</c>s to move.</param>
        /// <param name="destinationRoute">The <c>Route</c> to place the <c>UnassignedOrderGroup</c>s on.</param>
        /// <param name="placement"></param>
        /// <param name="tempGeocode">Geocode the coordinates in the placement along with the Unassigned Order Group.  The updated coordinate
        /// will only be used if the <c>UnassignedOrderGroup</c> is successfully placed.</param>
        public void MoveUnassignedOrderGroups(List<UnassignedOrderGroup> unassignedOrderGroups, Route destinationRoute, 
            Placement placement, bool tempGeocode = false)
        {
            // The scope is named after this method.
            using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
            {
                // make the call
                var request = new MoveUnassignedOrderGroupsExRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    unassignedOrderGroupInstances = unassignedOrderGroups.Select(u => u.DomainInstance).ToArray(),
                    placement = placement,
                    moveUnassignedOrderGroupsOptions = new MoveUnassignedOrderGroupsOptions { TemporaryGeocode = tempGeocode },
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { destinationRoute })
                };

                // The predicate treats the destination as changed when its local Version differs
                // from the first route passed in. The 'as' cast yields null for any other response
                // type.
                var response = ExecuteWithRetryIfStaleItemError(() => _container.Resolve<IRoutingService>().MoveUnassignedOrderGroupsEx(request),
                    (routes) => destinationRoute.Version != routes.First().Version,
                    new List<Route>() {destinationRoute},
                    unassignedOrderGroups,
                    "RoutingService.MoveUnassignedOrderGroupsEx",
                    ProjectResources.MoveOrderError
                    ) as MoveUnassignedOrderGroupsExResponse;

                // Without a typed response nothing is refreshed or published.
                if (response == null)
                {
                    return;
                }

                // This must run before the events below, because only the groups it leaves in
                // SuccessfulEntities are published as deleted.
                var resultsHandler = HandleManipulationErrorsForUnassigneds(unassignedOrderGroups, response.MoveUnassignedOrderGroupsExResult, ProjectResources.MoveOrderError);
                // Orders are refreshed even when some groups failed to move.
                _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);

                // A session resource reloads the whole unassigned list. Otherwise only the
                // successfully placed groups are removed locally, and failed ones stay visible.
                if (RoutingSessionContext.Current.Session.UseSessionResource)
                {
                    _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI(null);
                }
                else
                {
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Publish(resultsHandler.SuccessfulEntities);
                }

                // Route updates are published after the order and unassigned events.
                PublishRetrievedRoutes(response.MoveUnassignedOrderGroupsExResult);
            }
        }

        /// <summary>
        /// Moves the given <c>UnassignedOrderGroup</c> to the top of the given destination <c>Route</c>.
        /// </summary>
        /// <param name="unassignedOrderGroups">The <c>UnassignedOrderGroup</c>s to move.</param>
        /// <param name="route">The <c>Route</c> to place the <c>GenericStop</c></param>
        /// <param name="tempGeocode">Geocode the coordinates in the placement along with the Unassigned Order Group.  The updated coordinate
        /// will only be used if the <c>UnassignedOrderGroup</c> is successfully placed.</param>
        public void MoveUnassignedOrderGroupsToStartOfRoute(List<UnassignedOrderGroup> unassignedOrderGroups, Route route, bool tempGeocode = false)
        {
            MoveUnassignedOrderGroupsToRoute(unassignedOrderGroups, route, OnRoutePlacement.Position.First, tempGeocode);
        }

        /// <summary>
        /// Moves the given <c>UnassignedOrderGroup</c> to the end of the given destination <c>Route</c>.
        /// </summary>
        /// <param name="unassignedOrderGroups">The <c>UnassignedOrderGroup</c>s to move.</param>
        /// <param name="route">The <c>Route</c> to place the <c>UnassignedOrderGroup</c></param>
        /// <param name="tempGeocode">Geocode the coordinates in the placement along with the Unassigned Order Group.  The updated coordinate
        /// will only be used if the <c>UnassignedOrderGroup</c> is successfully placed.</param>
        public void MoveUnassignedOrderGroupsToEndOfRoute(List<UnassignedOrderGroup> unassignedOrderGroups, Route route, bool tempGeocode = false)
        {
            MoveUnassignedOrderGroupsToRoute(unassignedOrderGroups, route, OnRoutePlacement.Position.Last, tempGeocode);
        }

        /// <summary>
        /// Moves the given <c>UnassignedOrderGroup</c> to the position in the stop sequence before the given <c>Stop</c>.
        /// </summary>
        /// <param name="unassignedOrderGroups">The <c>UnassignedOrderGroup</c> to move.</param>
        /// <param name="stop">The <c>Stop</c> to place <c>UnassignedOrderGroup</c> before.</param>
        /// <param name="tempGeocode">Geocode the coordinates in the placement along with the Unassigned Order Group.  The updated coordinate
        /// will only be used if the <c>UnassignedOrderGroup</c> is successfully placed.</param>
        public void MoveUnassignedOrderGroupsBeforeStop(List<UnassignedOrderGroup> unassignedOrderGroups, Stop stop, bool tempGeocode = false)
        {
            // With a temporary geocode, "before this stop" is sent as "after the previous stop",
            // or as the start of the route for the first stop. Without it, the Before position is
            // sent directly.
            if (tempGeocode)
            {
                // Index 0 has no previous stop to anchor on.
                if (stop.Index == 0)
                {
                    MoveUnassignedOrderGroupsToStartOfRoute(unassignedOrderGroups, stop.Route, tempGeocode);
                }
                else
                {
                    // get the previous stop
                    var beforeStop = stop.Route.Stops.SingleOrDefault(s => s.Index == stop.Index - 1);
                    // This "order", when assigned to the previous stop, should be placed beginning of that stop.
                    MoveUnassignedOrderGroupsToStop(unassignedOrderGroups, beforeStop, OnStopPlacement.Position.After,
                        tempGeocode);
                }
            }
            else
            {
                // Without a temporary geocode the stop itself is the anchor.
                MoveUnassignedOrderGroupsToStop(unassignedOrderGroups, stop, OnStopPlacement.Position.Before, tempGeocode);
            }
        }

        /// <summary>
        /// Moves the given <c>UnassignedOrderGroup</c> to the position in the stop sequence after the given <c>Stop</c>.
        /// </summary>
        /// <param name="unassignedOrderGroups">The <c>UnassignedOrderGroup</c> to move.</param>
        /// <param name="stop">The <c>Stop</c> to place <c>GenericStop</c> after.</param>
        /// <param name="tempGeocode">Geocode the coordinates in the placement along with the Unassigned Order Group.  The updated coordinate
        /// will only be used if the <c>UnassignedOrderGroup</c> is successfully placed.</param>
        public void MoveUnassignedOrderGroupsAfterStop(List<UnassignedOrderGroup> unassignedOrderGroups, Stop stop, bool tempGeocode = false)
        {
            MoveUnassignedOrderGroupsToStop(unassignedOrderGroups, stop, OnStopPlacement.Position.After, tempGeocode);
        }

        /// <summary>
        /// Automatic placement variant. The server chooses the position according to the goal.
        /// </summary>
        public void MoveUnassignedOrderGroupsToRoute(List<UnassignedOrderGroup> unassignedOrderGroups, 
            Route destinationRoute, 
            AutomaticPlacement.AutomaticPlacementGoal goal, 
            bool ignoreAllConstraints = false )
        {
            // A null route is ignored silently.
            if (destinationRoute == null)
            {
                return;
            }

            // Ignoring all constraints both sets every ignore flag and forces placement. Otherwise
            // the flags come from settings, or 0 when settings are absent.
            var placement = new OnRouteAutomaticPlacement
            {
                Goal = goal,
                RouteExceptionsToIgnore = ignoreAllConstraints ? AutomaticPlacement.IgnoreFlags.All : _routeManipulationSettings?.PlacementIgnoreFlags ?? 0,
                RouteInstance = destinationRoute.DomainInstance,
                ShouldForcePlacement = ignoreAllConstraints
            };

            MoveUnassignedOrderGroups(unassignedOrderGroups, placement, false);
        }

        /// <summary>
        /// Geocodes the location for the given <c>UnassignedOrderGroup</c> to the new value and prepares a <c>Command</c> to execute the action.
        /// </summary>
        /// <param name="geocodedUnassignedOrderGroup">The <c>UnassignedOrderGroup</c> to geocode.</param>
        public void GeocodeUnassignedOrderGroup(UnassignedOrderGroup geocodedUnassignedOrderGroup)
        {
            // On a failure the method returns without refreshing, so subscribers keep the old
            // coordinate.
            using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
            {
                // make the call
                var request = new OverrideCoordinateForUnassignedOrderGroupRequest
                {
                    context = GetRegionContext(),
                    coordinate = geocodedUnassignedOrderGroup.Coordinate,
                    groupInstance = geocodedUnassignedOrderGroup.DomainInstance,
                    SessionHeader = GetSessionHeader()
                };

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.OverrideCoordinateForUnassignedOrderGroup"))
                    {
                        _container.Resolve<IRoutingService>().OverrideCoordinateForUnassignedOrderGroup(request);
                    }
                }
                catch (Exception ex)
                {
                    HandleServerException(ex, geocodedUnassignedOrderGroup, "RoutingService.OverrideCoordinateForUnassignedOrderGroup", ProjectResources.OverrideCoordinateForUnassignedOrderGroup, _logger, true);
                    return;
                }

                // refresh unassigned order group
                var unassignedOrderGroup =_unassignedsDataService.RetrieveEntityByKey(geocodedUnassignedOrderGroup.EntityKey);                
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Publish(new List<UnassignedOrderGroup>() { unassignedOrderGroup });
            }
        }

        /// <summary>
        /// Permanently geocodes a location to the new value and prepares a <c>Command</c> to execute the action.
        /// </summary>
        /// <param name="geocodedUnassignedOrderGroup">The <c>UnassignedOrderGroup</c> to geocode.</param>
        public void PermanentGeocodeUnassignedOrderGroup(UnassignedOrderGroup geocodedUnassignedOrderGroup)
        {
            using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
            {
                // make the call
                var request = new UpdateLocationGeocodePermanentRequest
                {
                    context = GetRegionContext(),
                    parameters = new UpdateLocationGeocodePermanentParameters
                    {
                        UpdatedGeocodingEntityType = UpdateLocationGeocodePermanentParameters.GeocodedEntityType.UnassignedOrderGroup,
                        Coordinate = geocodedUnassignedOrderGroup.Coordinate,
                        UnassignedOrderGroupInstance = geocodedUnassignedOrderGroup.DomainInstance
                    },
                    SessionHeader = GetSessionHeader()
                };

                // The result may carry an updated group, an updated service location, both or
                // neither. Only the parts that are present are published.
                UpdateLocationGeocodePermanentResponse response = null;
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.UpdateLocationGeocodePermanent"))
                    {
                        response = _container.Resolve<IRoutingService>().UpdateLocationGeocodePermanent(request);
                    }
                }
                catch (Exception ex)
                {
                    HandleServerException(ex, geocodedUnassignedOrderGroup, "RoutingService.UpdateLocationGeocodePermanent", ProjectResources.PermanentGeocodeLocationForUnassignedError, _logger, true);
                    return;
                }

                // publish updated entity event
                if (response.UpdateLocationGeocodePermanentResult != null)
                {
                    if (response.UpdateLocationGeocodePermanentResult.UpdatedUnassignedOrderGroup != null)
                        _eventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Publish(new List<UnassignedOrderGroup> { response.UpdateLocationGeocodePermanentResult.UpdatedUnassignedOrderGroup });

                    // Unlike the group update above, this one goes through PublishOnUI.
                    if (response.UpdateLocationGeocodePermanentResult.UpdatedServiceLocation != null)
                        _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().PublishOnUI(new List<ServiceLocation> { response.UpdateLocationGeocodePermanentResult.UpdatedServiceLocation });
                }
            }
        }

        /// <summary>
        /// Moves the given <c>Stop</c>s to the given destination <c>Route</c>.
        /// </summary>
        /// <param name="stops">Collection of <c>Stops</c> to move.</param>
        /// <param name="placement"></param>
        /// <param name="destinationRoute">The <c>Route</c> to place the <c>Stop</c></param>
        /// <param name="retryAndIgnoreRouteExceptions">if true, retries placement attempt and ignores route exceptions</param>
        private void MoveStops(List<Stop> stops, AutomaticPlacement placement, Route destinationRoute, bool retryAndIgnoreRouteExceptions = false)
        {
            // Strategic routes take their own path. All other phases move the stops as order
            // containers.
            if (destinationRoute.Phase == RoutePhase.Strategic)
            {
                MoveStrategicStops(stops, placement, destinationRoute, retryAndIgnoreRouteExceptions);
            }
            else
            {
                // ToList forces the cast, so any stop that does not implement IOrderContainer
                // throws InvalidCastException before anything is sent.
                var orderContainers = stops.Cast<IOrderContainer>().ToList();
                MoveOrderContainers(orderContainers, placement, destinationRoute, retryAndIgnoreRouteExceptions);
            }

        }


        /// <summary>
        /// Moves the given <c>Stop</c>s to the given destination <c>Route</c>.
        /// </summary>
        /// <param name="stops">Collection of <c>Stops</c> to move.</param>
        /// <param name="destinationRoute">The <c>Route</c> to place the <c>Stop</c></param>
        /// <param name="position"></param>
        /// <param name="tempGeocode"></param>
        private void MoveStopsToRoute(List<Stop> stops, Route destinationRoute, OnRoutePlacement.Position position, bool tempGeocode = false)
        {
            // The placement is relative to the start or end of the whole route.
            var placement = new OnRoutePlacement
            {
                RouteInstance = destinationRoute.DomainInstance,
                Place = position
            };

            MoveStops(stops, destinationRoute, placement, tempGeocode);
        }

        /// <summary>
        /// PRIVATE: Moves stop to be before or after the given <c>Stop</c>.
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="destinationStop"></param>
        /// <param name="position"></param>
        /// <param name="tempGeocode"></param>
        private void MoveStopsToStop(List<Stop> stops, Stop destinationStop, OnStopPlacement.Position position, bool tempGeocode = false)
        {
            // The placement is relative to destinationStop, on the route that stop belongs to.
            var placement = new OnStopPlacement
            {
                StopEntityKey = destinationStop.EntityKey,
                RouteInstance = destinationStop.Route.DomainInstance,
                Place = position
            };

            MoveStops(stops, destinationStop.Route, placement, tempGeocode);
        }

        /// <summary>
        /// PRIVATE: returns true if stops not locked
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="destinationRoute"></param>
        /// <returns></returns>
        private bool ValidateStopsAreUnlocked(List<Stop> stops, Route destinationRoute)
        {
            // A locked stop may be reordered within its own route but not moved to another. The
            // first offender shows one message and ends the check.
            foreach (var stop in stops)
            {
                // User is not allowed to move locked stops outside of the given route
                if (stop is ServiceableStop serviceableStop 
                    && serviceableStop.OrdersLocked 
                    && !serviceableStop.Route.Equals(destinationRoute))
                {
                    // The message names the locked stop's current route, not the destination.
                    _userMessageService.ShowMessage(string.Format(ProjectResources.MoveLockedStopsMsg, serviceableStop.Route.Identifier));
                    return false;
                } 
            }

            return true;
        }

        /// <summary>
        /// Return false when moving a delivery order onto a route whose origin has not been planned
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="destinationRoute"></param>
        /// <param name="placement"></param>
        /// <returns></returns>
        private bool ValidateStopsForUnplannedOriginRoute(List<Stop> stops, Route destinationRoute, Placement placement)
        {
            // route origin needs to be planned
            if (destinationRoute.FirstStopIsOrigin)
            {
                // Only the first moved stop's type is examined.
                var originStop = stops.FirstOrDefault() as ServiceableStop;
                var originUnknownStop = stops.FirstOrDefault() as UnknownStop;
                var dropPlacement = placement as OnStopPlacement;

                // disallow undesired placement
                if (originStop == null
                    && originUnknownStop == null
                    && dropPlacement != null
                    && dropPlacement.Place == OnStopPlacement.Position.Before
                    && destinationRoute.Stops[0].EntityKey == dropPlacement.StopEntityKey)
                {
                    return false;
                }
                // check where origin orders are dropped onto a route with existing planned stops
                else if (stops.Any(x => x.StopSequenceNumber.GetValueOrDefault() == 1) && dropPlacement != null && dropPlacement.Place == OnStopPlacement.Position.After)
                {
                    // Except removes the moved stops and any duplicates, so for example moving
                    // stop 1 leaves stop 2 first.
                    var otherStopsOnRoute = destinationRoute.Stops.Except(stops).ToList();

                    // if the route's first remaining stop is a non-serviceable stop that is not unknown, prevent the move
                    if (otherStopsOnRoute.Any() && !(otherStopsOnRoute.First() is UnknownStop)
                                                && otherStopsOnRoute.First() is NonServiceableStop)
                    {
                        return false;
                    }
                }
            }

            return true;
        }


        #endregion
    }
}
