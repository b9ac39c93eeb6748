/*
 * Sends strategic-stop moves and territory removals to the routing service, then turns the
 * server's results into Prism events for the rest of the client. The automatic-placement overload
 * of MoveStrategicStops calls the server with a temporary two-minute timeout and handles errors on
 * the UI thread. Stops that come back as failed with forced manipulation requested go through a
 * recursive call that reloads the routes and ignores every route exception. The Placement overload
 * checks locks first, marks the territory data store as busy and allows eight minutes.
 * RemoveStrategicStopsFromTerritories reloads the routes of the affected territories before
 * publishing, and the order-container helpers hand off to MoveOrderContainersToRoute with a fixed
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Contains operations that allow manipulation of routes.
    /// </summary>
    public partial class RouteManipulationService : IRouteManipulationService
    {
        /// <summary>
        /// Both overloads of MoveStrategicStops resolve the routing service and the territory data
        /// store from this container on every call instead of keeping them in fields.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly RouteManipulationSettings _routeManipulationSettings;
        private readonly IEntityRefreshDataService<Common.Core.Models.Route> _routeRefreshDataService;
        private readonly IEntityDataService<Common.Core.Models.Route> _routeDataService;
        private readonly IEntityDataService<UnassignedOrderGroup> _unassignedsDataService;
        private readonly IUserMessageService _userMessageService;
        private readonly IEntityDataService<Common.Core.Models.Order> _orderDataService;
        private readonly bool _retryAfterStaleItemError;

        #region IRouteManipulationService Members

        

        /// <summary>
        /// Move the strategic stops to a location relative to the provided placement target.
        /// </summary>
        /// <param name="stops">The stops to move.</param>
        /// <param name="placement">The target placement indicator.</param>
        /// <param name="destinationRoute">Destination route.</param>
        /// <param name="retryAndIgnoreRouteExceptions">Determins whether the operation should be 
        /// immediately retried using all exceptions as ignorable</param>
        public void MoveStrategicStops(List<Stop> stops, AutomaticPlacement placement, Common.Core.Models.Route destinationRoute, bool retryAndIgnoreRouteExceptions = false)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Involved routes are the distinct routes of the stops plus the destination. For
                // example, stops on routes A, A and B with destination C give [A, B, C]. The list
                // goes to HandleServerException on failure, and on the retry path it supplies the
                // keys of the routes to reload.
                var routes = stops.Select(s => s.Route).Distinct().ToList();

                if (!routes.Contains(destinationRoute))
                {
                    routes.Add(destinationRoute);
                }

                var request = new MoveStrategicStopsToBestPositionRequest
                {
                    context = this.GetRegionContext(),
                    SessionHeader = this.GetSessionHeader(),
                    moveStrategicStopsParameters = new MoveStrategicStopsParameters
                    {
                        Stops = this.GetRouteStopInstances(stops)
                    },
                    placementDto = placement
                };

                // The retry path reloads every involved route so that the placement route and each
                // stop's owning route point at fresh domain instances. It then forces placement
                // and ignores all route exceptions. These flags are written onto the caller's
                // placement object, so they stay set after the call returns.
                if (retryAndIgnoreRouteExceptions)
                {
                    _logger.LogInfo("Retry MoveStrategicStopsToBestPosition with RouteExceptionsToIgnore set to all");
                    var retrievedRouteKeys = routes.Select(s => s.DomainInstance.EntityKey).ToList();

                    var retrievedRoutes = _routeDataService.RetrieveEntitiesByKeys(retrievedRouteKeys, new RoutePropertyOptions());

                    // The lookup matches by entity key, so the placement's route has to be among
                    // the involved routes that were just retrieved.
                    placement.RouteInstance = retrievedRoutes.Find(r => r.EntityKey == placement.RouteInstance.EntityKey).DomainInstance;

                    foreach (var routeStopInstancesToUpdate in request.moveStrategicStopsParameters.Stops)
                    {
                        routeStopInstancesToUpdate.OwningRoute = retrievedRoutes.Find(r => r.EntityKey == routeStopInstancesToUpdate.OwningRoute.EntityKey).DomainInstance;
                    }

                    placement.ShouldForcePlacement = true;
                    placement.RouteExceptionsToIgnore = AutomaticPlacement.IgnoreFlags.All;
                }

                MoveStrategicStopsToBestPositionResponse response = null;

                var routingService = _container.Resolve<IRoutingService>();
                // The current timeout is saved so the finally block can put it back whether the
                // server call succeeds or throws.
                var originalTimeout = ((IClientChannel)routingService).OperationTimeout;

                try
                {
                    ((IClientChannel)routingService).OperationTimeout = TimeSpan.FromMinutes(2);

                    using (_logger.CreateDebugScope("Server: RoutingService.MoveStrategicStopsToBestPositionRequest"))
                    {
                        response = routingService.MoveStrategicStopsToBestPosition(request);
                    }
                }
                catch (Exception ex)
                {
                    // A server failure is reported against the involved routes, and the method
                    // returns before any error handling or event publishing takes place.
                    HandleServerException(ex, routes, "RoutingService.MoveToBestPositionOnRoute",
                                          ProjectResources.MoveStopError, _logger);
                    return; //If an unhandled exception occurs stop execution of the function.
                }
                finally
                {
                    ((IClientChannel)routingService).OperationTimeout = originalTimeout;
                }

                HandleManipulationErrorsResponse<Stop> response2 = null;
                // Error handling runs on the UI thread, and the call blocks until it finishes, so
                // response2 is assigned before the checks below read it. The Placement built here
                // carries only the route instance from the automatic placement.
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    var placement2 = new Placement { RouteInstance = placement.RouteInstance };

                    response2 = HandleManipulationErrors(stops, response.MoveStrategicStopsToBestPositionResult,
                        ProjectResources.MoveStopError, true, placement2);
                });

                var stopsToRetry = new List<Stop>();

                // Failed stops are retried only when the error handling asks for forced
                // manipulation. Otherwise they are left as they are, and no second server call is
                // made.
                if (response2.ForceManipulation)
                {
                    stopsToRetry.AddRange(response2.FailedEntities);
                }

                var op = stopsToRetry.Count > 0;

                if (op)
                {
                    // The routes of the stops being retried are removed from this response,
                    // together with the destination route, because the recursive call publishes
                    // fresh versions of them. For example, result routes A, B and C with
                    // destination C and retried stops on B leave only A here.
                    var routesToRetry = stopsToRetry.Select(s => s.Route).Distinct().ToList();

                    //Remove the results of routes we will retry as we are necessarily replacing those routes.
                    if (response.MoveStrategicStopsToBestPositionResult.Routes != null)
                    {
                        var routesMinusDestinationAndRetryRoutes = response.MoveStrategicStopsToBestPositionResult.Routes.ToList();

                        routesMinusDestinationAndRetryRoutes.RemoveAll(rresult => rresult.EntityKey == destinationRoute.EntityKey);
                        routesMinusDestinationAndRetryRoutes.RemoveAll(rresult => routesToRetry.Select(rretry => rretry.EntityKey).Contains(rresult.EntityKey));
                        response.MoveStrategicStopsToBestPositionResult.Routes = routesMinusDestinationAndRetryRoutes.ToArray();
                    }

                    // The recursive call publishes its own completion event. After it returns,
                    // this call carries on and publishes the trimmed result from the first
                    // attempt.
                    MoveStrategicStops(stopsToRetry, placement, destinationRoute, retryAndIgnoreRouteExceptions: true);
                }

                // If there were errors then don't publish to event aggregator.
                if (UserPermissions.HasSaveOnDemand)
                {
                    if (response.MoveStrategicStopsToBestPositionResult.Errors.Any())
                    {
                        return;
                    }
                }
                // The event payload takes recurring orders and territories from the result viewed
                // as a RecurringOrderManipulationResult, and takes the routes from the route list,
                // which may have been trimmed above.
                var result = response.MoveStrategicStopsToBestPositionResult as RecurringOrderManipulationResult;

                _eventAggregator.GetEvent<MoveStrategicStopsCompletedEvent>().PublishOnUI(
                    new MoveStrategicStopsCompletedEventPayload
                    {
                        RecurringOrders = result.RecurringOrders.ToList(),
                        Territories = result.Territories.ToList(),
                        Routes = response.MoveStrategicStopsToBestPositionResult.Routes.ToList()
                    });
            }
        }

        /// <summary>
        /// Move the strategic stops to a location relative to the provided placement target.
        /// </summary>
        /// <param name="stops">The stops to move.</param>
        /// <param name="placement">The target placement indicator.</param>
        /// <param name="destinationRoute">Destination route.</param>
        public void MoveStrategicStops(List<Stop> stops, Placement placement, Common.Core.Models.Route destinationRoute)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // The territory data store is flagged as busy before validation starts. Each early
                // exit below clears the flag again before returning.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                var routes = stops.Select(s => s.Route).Distinct().ToList();

                if (!routes.Contains(destinationRoute))
                {
                    routes.Add(destinationRoute);
                }

                // If ValidateStopsAreUnlocked returns false for these stops and the destination,
                // the move ends here without a request to the server.
                if (!ValidateStopsAreUnlocked(stops, destinationRoute))
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;
                    return;
                }

                var request = new MoveStrategicStopsRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    moveStrategicStopsParameters = new MoveStrategicStopsParameters
                    {
                        Stops = GetRouteStopInstances(stops)
                    },
                    placementDto = placement
                };
                MoveStrategicStopsResponse response = null;

                var routingService = _container.Resolve<IRoutingService>();
                var originalTimeout = ((IClientChannel)routingService).OperationTimeout;
                try
                {
                    ((IClientChannel)routingService).OperationTimeout = TimeSpan.FromMinutes(8);

                    using (_logger.CreateDebugScope("Server: RoutingService.MoveStrategicStops"))
                    {
                        response = routingService.MoveStrategicStops(request);
                    }
                }
                catch (Exception ex)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;
                    HandleServerException(ex, routes, "RoutingService.MoveStrategicStops", ProjectResources.MoveStopError,
                                          _logger);
                    return; //If an unhandled exception occurs stop execution of the function.
                }
                finally
                {
                    ((IClientChannel)routingService).OperationTimeout = originalTimeout;
                }

                // This overload hands the placement to the error handling directly, does not
                // switch to the UI thread and has no retry step.
                HandleManipulationErrors(stops, response.MoveStrategicStopsResult, ProjectResources.MoveStopError, placement);

                // If there were errors then don't publish to event aggregator.
                if (UserPermissions.HasSaveOnDemand)
                {
                    if (response.MoveStrategicStopsResult.Errors.Any())
                    {
                        return;
                    }
                }
                var result = response.MoveStrategicStopsResult as RecurringOrderManipulationResult;

                _eventAggregator.GetEvent<MoveStrategicStopsCompletedEvent>().PublishOnUI(
                    new MoveStrategicStopsCompletedEventPayload
                    {
                        RecurringOrders = result.RecurringOrders.ToList(),
                        Territories = result.Territories.ToList(),
                        Routes = response.MoveStrategicStopsResult.Routes.ToList()
                    });
            }
        }

        /// <summary>
        /// Remove the strategic stops that associated with a recurring order from their relative territories.
        /// </summary>
        /// <param name="stops">The strategic stops to to move.</param>
        public void RemoveStrategicStopsFromTerritories(List<Stop> stops, bool unassignOrders = false)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var request = new RemoveStrategicStopsFromTerritoriesRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    moveStrategicStopsParameters = new MoveStrategicStopsParameters
                    {
                        Stops = GetRouteStopInstances(stops)
                    },
                    territoryInstances = stops.Select(s => s.Route).Select(r => r.Territory.DomainInstance).ToArray()
                };
                RemoveStrategicStopsFromTerritoriesResponse response = null;

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.RemoveStrategicStopsFromTerritories"))
                    {
                        response = _container.Resolve<IRoutingService>().RemoveStrategicStopsFromTerritories(request);
                    }
                }
                catch (Exception ex)
                {
                    // No routes are collected for this operation, so the exception handler
                    // receives an empty list.
                    HandleServerException(ex, new List<Common.Core.Models.Route>(), "RoutingService.RemoveStrategicStopsFromTerritories",
                                          ProjectResources.MoveStopError, _logger);
                    return; //If an unhandled exception occurs stop execution of the function.
                }

                // Errors are processed before the result is checked. A server error therefore
                // still reaches the user even when no event is published.
                HandleManipulationErrors(stops, response.RemoveStrategicStopsFromTerritoriesResult,
                                         ProjectResources.MoveStopError);

                var result = response.RemoveStrategicStopsFromTerritoriesResult as RecurringOrderManipulationResult;

                // The event is published only when the result really is a
                // RecurringOrderManipulationResult.
                if (result != null)
                {
                    // The affected territories follow the stops one for one, so duplicates from
                    // shared routes carry through into the retrieval expressions.
                    List<Territory> affectedTerritories = stops.Select(s => s.Route).Select(r => r.Territory).ToList();

                    List<Common.Core.Models.Route> routesForAffectedTerritories = new List<Common.Core.Models.Route>();

                    if (affectedTerritories.Any())
                    {
                        // The cast to RouteDataService is needed because RetrievePaged is called
                        // on the concrete type rather than on the interface.
                        var ds = _routeDataService as RouteDataService;

                        RetrievalInformation ri = null;
                        // Save-on-demand users read the routes through the session cache. For
                        // other users the retrieval information stays null.
                        if (UserPermissions.HasSaveOnDemand) ri =
                                new RetrievalInformation() { UseSessionCache = true };

                        routesForAffectedTerritories = ds.RetrievePaged(
                            RoutesForTerritoriesRetrievalExpressions(affectedTerritories),
                            ManifestPropertyOptionsTool
                                .RoutesWithStopsWithActionsQuantities, null, ri);

                        // Parent references are filled in on each freshly retrieved route before
                        // the routes are handed to subscribers.
                        routesForAffectedTerritories.ForEach(r => Common.Core.Models.Route.PopulateParentReferences(r));
                    }

                    _eventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(
                        new MoveRecurringOrdersCompletedEventPayload
                        {
                            RecurringOrders = result.RecurringOrders.ToList(),
                            Territories = result.Territories.ToList(),
                            Routes = routesForAffectedTerritories
                        });
                }
            }
        }

        //Routes for updated territories
        private List<SimpleExpressionBase> RoutesForTerritoriesRetrievalExpressions(
            List<Territory> territories)
        {
            var retrievalExpressions = new List<SimpleExpressionBase>();

            // Each territory becomes one equality test on TerritoryEntityKey. An empty list
            // therefore yields no expressions, although the caller only asks when territories
            // exist.
            territories.ForEach(t => retrievalExpressions.Add(new EqualToExpression()
            {
                PropertyName = "TerritoryEntityKey",
                Value = t.EntityKey
            }));

            return retrievalExpressions;
        }

        #endregion

        /// <summary>
        /// Moves order containers to the start of a route.
        /// </summary>
        /// <param name="orderContainers">The order containers to move.</param>
        /// <param name="route">The route to move to.</param>
        public void MoveOrderContainersToStartOfRoute(List<IOrderContainer> orderContainers, Common.Core.Models.Route route)
        {
            // Moving to the start is the general route move with the position fixed to First. The
            // end-of-route method below uses Last.
            MoveOrderContainersToRoute(orderContainers, route, Common.Core.Models.OnRoutePlacement.Position.First);
        }

        /// <summary>
        /// Moves order containers to the end of a route.
        /// </summary>
        /// <param name="orderContainers">The order containers to move.</param>
        /// <param name="route">The route to move to.</param>
        public void MoveOrderContainersToEndOfRoute(List<IOrderContainer> orderContainers, Common.Core.Models.Route route)
        {
            MoveOrderContainersToRoute(orderContainers, route, Common.Core.Models.OnRoutePlacement.Position.Last);
        }
        /// <summary>
        /// Nothing is published for a null result or an empty recurring-order list. For
        /// save-on-demand users with an open planning session, the session is marked as having
        /// unsaved changes before the update event is published.
        /// </summary>
        public void PublishRetrievedRecurringOrders(RecurringOrderManipulationResult result)
        {
            if (result != null)
            {
                if (result.RecurringOrders != null && result.RecurringOrders.Any())
                {
                    if (UserPermissions.HasSaveOnDemand)
                    {
                        if (PlanningSessionContext.Current.Session != null)
                        {
                            PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                        }
                    }

                    _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().PublishOnUI(
                    result.RecurringOrders.ToList());
                }
            }
        }

    }
}
