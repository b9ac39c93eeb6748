/*
 * Sends route operations to the routing service resolved from the Unity container at each call:
 * status changes, acknowledging notes and exceptions, travel paths, route calculation, assigning a
 * router or dispatcher, resetting to plan, auto-completion and adjusting actuals. Each method
 * builds a request carrying the region context and session header and makes the call inside a
 * logger scope. On any exception it hands the error to a HandleServerException variant and skips
 * the follow-up work. After a successful call most methods refresh the affected routes, and some
 * also update local objects and publish events through the event aggregator.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Base.SystemExtensions;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;
using System.Reflection;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RouteManipulationService : IRouteManipulationService
    {
        /// <summary>
        /// Sends every passed route to the server, but only the routes whose status differed from
        /// newRouteStatus are refreshed afterwards. For example, three routes with two already at
        /// the target status still produce a request for all three, yet only one is refreshed. When
        /// offloadServerCall is false the call blocks the calling thread and the task completes
        /// without yielding. On a server failure the error is reported and no refresh happens,
        /// whatever the value of refresh.
        /// </summary>
        private async Task ChangeStatusInternal(List<Route> routes, RouteStatus newRouteStatus, bool refresh, bool offloadServerCall)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Computed before the call, so it reflects the statuses the routes had on entry.
                List<Route> routesToUpdate = routes.Where(r => r.Status != newRouteStatus).ToList();
                DomainInstance[] domainInstances = routes.Select(d => d.DomainInstance).ToArray();
                ChangeRouteStatusRequest request = new ChangeRouteStatusRequest
                {
                    context = GetRegionContext(),
                    routeInstances = domainInstances,
                    SessionHeader = GetSessionHeader(),
                    routeStatus = newRouteStatus
                };

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.ChangeRouteStatus"))
                    {
                        // Task.Run moves the blocking service call onto a thread-pool thread, so
                        // an awaiting UI caller stays responsive. Exceptions thrown there surface
                        // at the await and reach the catch below.
                        if (offloadServerCall)
                        {
                            await Task.Run(() => _container.Resolve<IRoutingService>().ChangeRouteStatus(request));
                        }
                        else
                        {
                            _container.Resolve<IRoutingService>().ChangeRouteStatus(request);
                        }
                    }
                }
                catch (Exception e)
                {
                    HandleServerException(e, routes, "RoutingService.ChangeRouteStatus",ProjectResources.ChangeRoutePhaseError , _logger, true);
                    // Returning here skips the refresh, so the local routes keep their pre-call
                    // state after a failure.
                    return;
                }

                if (refresh)
                {
                    RefreshRoutes(routesToUpdate);
                }
            }
        }

        /// <summary>
        /// Only notes not yet acknowledged are sent, each identified by entity key and version. The
        /// route refreshed afterwards is taken from the first note in the array, so at least one
        /// note is required: with an empty array First throws, either in the error handler or at
        /// the final refresh.
        /// </summary>
        public void AcknowledgeRouteNotes(RouteNote[] notes)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                List<DomainInstance> routeNoteInstances = new List<DomainInstance>();
                List<RouteNote> ackNotes = notes.Where(n => !n.IsAcknowledged).ToList();
                // The version travels with the key, so the server gets the exact instance the
                // client holds.
                ackNotes.ForEach(rn => routeNoteInstances.Add(new DomainInstance { EntityKey = rn.EntityKey, Version = rn.Version }));
                AcknowledgeRouteNotesRequest request = new AcknowledgeRouteNotesRequest
                {
                    acknowledged = true,
                    context = GetRegionContext(),
                    routeNoteInstances = routeNoteInstances.ToArray(),
                    SessionHeader = GetSessionHeader()
                };
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.AcknowledgeRouteNotes"))
                        _container.Resolve<IRoutingService>().AcknowledgeRouteNotes(request);
                    // The local flags are set and the update event published only after the server
                    // call returns. Both steps sit inside the try, so an exception from a
                    // subscriber is reported as if the server call had failed, and the refresh is
                    // skipped.
                    ackNotes.ForEach(rn => rn.IsAcknowledged = true);
                    // Only the notes that changed state are published, not the whole input array.
                    _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteNote>>().Publish(ackNotes);
                }
                catch (Exception e)
                {
                    HandleServerException(e, notes.First().RouteEntityKey ,"RoutingService.AcknowledgeRouteNotes", ProjectResources.AcknowledgeRouteNotesError, _logger, true);
                    return;
                }
                RefreshRoutes(notes.First().RouteEntityKey);
            }
        }

        /// <summary>
        /// Acknowledges notes for whole routes on the server, with no note objects needed on the
        /// client. The route list is refreshed only on success.
        /// </summary>
        public void AcknowledgeRouteNotesForRoutes(List<Route> routes)
        {
            AcknowledgeRouteNotesForRoutesRequest request = new AcknowledgeRouteNotesForRoutesRequest
            {
                acknowledged = true,
                context = GetRegionContext(),
                routeInstances = routes.Select(r => r.DomainInstance).ToArray(),
                SessionHeader = GetSessionHeader()
            };
            try
            {
                using (_logger.CreateInfoScope("RouteManipulationService.AcknowledgeRouteNotesForRoutes()"))
                    _container.Resolve<IRoutingService>().AcknowledgeRouteNotesForRoutes(request);
            }
            catch (Exception e)
            {
                // The operation label passed to the handler is the text used in the error report
                // for this call.
                HandleServerException(e, routes, "RoutingService.AcknowledgeRouteExceptionsForRoutes", ProjectResources.AcknowledgeRouteExceptionsForRoutesError, _logger, true);
                return;
            }
            RefreshRoutes(routes);
        }

        /// <summary>
        /// Sends only the exceptions that are still unacknowledged. On success every exception in
        /// the array is flagged acknowledged, including ones that already were. Example: of three
        /// exceptions with one already acknowledged, two go to the server, and all three are
        /// flagged and published.
        /// </summary>
        public void AcknowledgeRouteExceptions(Route route, ResourceException[] exceptions)
        {
            DomainInstance[] domainInstances = exceptions.Where(n => !n.IsAcknowledged).Select(n=>n.DomainInstance).ToArray();
            AcknowledgeResourceExceptionsRequest request = new AcknowledgeResourceExceptionsRequest
            {
                acknowledged = true,
                context = GetRegionContext(),
                exceptionInstances = domainInstances,
                SessionHeader = GetSessionHeader()
            };
            try
            {
                using (_logger.CreateInfoScope("RouteManipulationService.AcknowledgeRouteExceptions()"))
                    _container.Resolve<IRoutingService>().AcknowledgeResourceExceptions(request);
            }
            catch (Exception e)
            {
                // Errors are reported against the single route key, because every exception passed
                // belongs to the route given.
                HandleServerException(e, route.EntityKey, "RoutingService.AcknowledgeRouteExceptions", ProjectResources.AcknowledgeRouteExceptionsError, _logger, true);
                return;
            }
            // Runs only after a successful call, so the flags are never set locally when the
            // server rejected the request.
            for (int i = 0; i < exceptions.Count(); i++)
            {
                exceptions[i].IsAcknowledged = true;
            }
            // The array is copied into a new list for the event, so subscribers receive a list
            // instance separate from the caller's array.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ResourceException>>().Publish(new List<ResourceException>(exceptions));
            RefreshRoutes(route.EntityKey);

        }

        /// <summary>
        /// Acknowledges exceptions for whole routes on the server, then refreshes those routes. On
        /// failure it reports the error and leaves them as they were.
        /// </summary>
        public void AcknowledgeRouteExceptionsForRoutes(List<Route> routes)
        {
            AcknowledgeResourceExceptionsForRoutesRequest request = new AcknowledgeResourceExceptionsForRoutesRequest
            {
                acknowledged = true,
                routeInstances = routes.Select(r => r.DomainInstance).ToArray(),
                SessionHeader = GetSessionHeader(),
                context = GetRegionContext()
            };
            try
            {
                using (_logger.CreateInfoScope("RouteManipulationService.AcknowledgeRouteExceptionsForRoutes()"))
                    _container.Resolve<IRoutingService>().AcknowledgeResourceExceptionsForRoutes(request);
            }
            catch (Exception e)
            {
                HandleServerException(e, routes, "RoutingService.AcknowledgeRouteExceptionsForRoutes", ProjectResources.AcknowledgeRouteExceptionsForRoutesError, _logger, true);
                return;
            }
            RefreshRoutes(routes);
        }

        /// <summary>
        /// Asks the server for a travel path with directions, destination point indices,
        /// destination path errors and the path itself. Returns null when the server gives no
        /// response or the call fails, so callers must check for null.
        /// </summary>
        public TravelPathResult GenerateRouteDriverDirections(Route route)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                RegionContext regionContext = GetRegionContext();

                // Default to server measurement options
                MeasurementOptions measurementOptions = SingleRegionContext.CurrentMeasurementOptions;

                // If the user's region context has a valid business unit with valid measurement options use those options instead.
                if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
                {
                    // The business unit's options win over the server-wide defaults whenever the
                    // current region context has a business unit with measurement options set. The
                    // null-conditional chain drops back to the default if any link is missing.
                    measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
                }
                
                var options = new GenerateRouteTravelPathOptions
                {
                    RouteInstance = route.DomainInstance,
                    MeasurementOptions = measurementOptions,
                    PropertyOptions = new TravelPathResultPropertyOptions
                    {
                        Directions = true,
                        DestinationPointIndices = true,
                        DestinationPathErrors = true,
                        Path = true
                    }
                };
                GenerateRouteTravelPathRequest request2 = new GenerateRouteTravelPathRequest
                {
                    regionContext = regionContext,
                    SessionHeader = GetSessionHeader(),
                    options = options
                };
                GenerateRouteTravelPathResponse response = null;
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.GenerateRouteTravelPath"))
                        response = _container.Resolve<IRoutingService>().GenerateRouteTravelPath(request2);
                    // A null response falls through to the final return null without reporting an
                    // error.
                    if (response != null)
                        return response.GenerateRouteTravelPathResult;
                }
                catch (Exception e)
                {
                    // The error is reported and execution continues to return null instead of
                    // rethrowing.
                    HandleServerException(e, route.EntityKey, "RoutingService.GenerateRouteTravelPath",ProjectResources.GenerateRouteTravelPathError, _logger, true);
                }
                return null;
            }
        }

        /// <summary>
        /// Returns how many routes the server reports as modified, or 0 when the call or its
        /// handling fails. The refresh, though, covers every route key in the result, modified or
        /// not. Example: four results with one marked RouteIsModified return 1 and refresh all four
        /// keys.
        /// </summary>
        public int CalculateRoutes(SimpleExpressionBase routesExpression, long? sessionEntityKey = null)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {

                var calculateRoutesArgs = new CalculateRoutesArgs
                {
                    Expression = routesExpression,
                    SessionEntityKey = sessionEntityKey
                };

                CalculateRoutesRequest request = new CalculateRoutesRequest
                {
                    calculateRouteArgs = calculateRoutesArgs,
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                };

                CalculateRoutesResponse response = null;
                // Starts at 0, so a failure before the count is taken returns 0.
                var result = 0;
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.CalculateRoutes"))
                        response = _container.Resolve<IRoutingService>().CalculateRoutes(request);

                    var updatedRouteKeys = new List<long>();

                    // Any exception in this block, including one from reading the response, lands
                    // in the catch below. If the refresh itself throws, the count has already been
                    // stored in result and is still returned.
                    if (response.CalculateRoutesResult.Length > 0)
                    {
                        result = response.CalculateRoutesResult.Count (rm => rm.RouteIsModified);
                        updatedRouteKeys.AddRange (response.CalculateRoutesResult.Select (rek => rek.RouteEntityKey));
                        if (updatedRouteKeys.Count > 0)
                        {
                            // Refresh goes through the route refresh data service by key, not
                            // through RefreshRoutes, since only keys are available here.
                            _routeRefreshDataService.Refresh (updatedRouteKeys);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Uses the ServiceTool handler, which takes no route argument, since the
                    // routes involved are only known from the response.
                    ServiceTool.HandleServerException(e, "RoutingService.CalculateRoutes", ProjectResources.CalculateRoutesError, _logger, true);
                }
                return result;
            }
        }
        
        /// <summary>
        /// Assigns one user as router for all the routes in a single request, then refreshes the
        /// routes. On failure the error is reported and the routes are not refreshed.
        /// </summary>
        public void AssignRouter(List<Route> routes, User router)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                AssignRouterRequest request = new AssignRouterRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    userEntityKey = router.EntityKey,
                    routeInstances = routes.Select(r => r.DomainInstance).ToArray()
                };

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.AssignRouter"))
                        _container.Resolve<IRoutingService>().AssignRouter(request);
                }
                catch (Exception e)
                {                
                    HandleServerException(e, routes, "RoutingService.AssignRouter", ProjectResources.AssignRouterError, _logger, true);
                    return;
                }
                RefreshRoutes(routes);
            }
        }
        
        /// <summary>
        /// Same flow as AssignRouter, sent to the dispatcher assignment call with the dispatcher's
        /// entity key.
        /// </summary>
        public void AssignDispatcher(List<Route> routes, User dispatcher)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                AssignDispatcherRequest request = new AssignDispatcherRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    userEntityKey = dispatcher.EntityKey,
                    routeInstances = routes.Select(r => r.DomainInstance).ToArray()
                 };

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.AssignDispatcher"))
                        _container.Resolve<IRoutingService>().AssignDispatcher(request);
                }
                catch (Exception e)
                {                
                    HandleServerException(e, routes, "RoutingService.AssignDispatcher", ProjectResources.AssignDispatcherError, _logger, true);
                    return;
                }
                RefreshRoutes(routes);
            }
        }

        /// <summary>
        /// Asks the server to reset the routes to their plan in one request, then refreshes them so
        /// the client picks up the reset state.
        /// </summary>
        public void ResetRoutesToPlan(List<Route> routes)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                ResetRoutesToPlanRequest request = new ResetRoutesToPlanRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeInstances = routes.Select(r => r.DomainInstance).ToArray()
                };

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.ResetRoutesToPlan"))
                        _container.Resolve<IRoutingService>().ResetRoutesToPlan(request);
                }
                catch (Exception e)
                {                
                    HandleServerException(e, routes, "RoutingService.ResetRoutesToPlan", ProjectResources.ResetRoutesToPlanError, _logger, true);
                    return;
                }
                RefreshRoutes(routes);
            }
        }

        /// <summary>
        /// Returns true once the server call succeeds and the route is refreshed, and false when
        /// the call fails, after reporting the error.
        /// </summary>
        public bool AutoCompleteRoute(Route route, AutoCompleteRouteOptions autoCompleteRouteOptions)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                AutoCompleteRouteRequest request = new AutoCompleteRouteRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeInstance = route.DomainInstance,
                    options = autoCompleteRouteOptions
                };
                // A single-item list is built because the error handler and RefreshRoutes both
                // take route lists.
                var routes = new List<Route>() { route };
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.AutoCompleteRoute"))
                        _container.Resolve<IRoutingService>().AutoCompleteRoute(request);
                }
                catch (Exception e)
                {
                    HandleServerException(e, routes, "RoutingService.AutoCompleteRoute", ProjectResources.AutoCompleteRouteError, _logger, true);
                    return false;
                }

                RefreshRoutes(routes);

                // When stops are auto-completed with the Brought option, order data and unassigned
                // order groups may have changed too. Both refresh events are published through
                // PublishOnUI with no payload.
                if (autoCompleteRouteOptions.StopOptions == AutoCompleteRouteStopOptions.Brought)
                {
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);
                    _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI(null);
                }
                return true;
            }
        }

        /// <summary>
        /// Sends the new actuals with retrieval options built for this route, so the response
        /// carries the updated route. The result is published directly from that response instead
        /// of calling RefreshRoutes.
        /// </summary>
        public void AdjustActuals(Route route, RouteActuals routeActuals)
        {
            AdjustActualsRequest request = new AdjustActualsRequest
            {
                SessionHeader = GetSessionHeader(),
                routeActuals = routeActuals,
                routeInstance = route.DomainInstance,
                context = GetRegionContext(),
                retrievalOptions = GetRouteRetrievalOptions(new List<Route>() { route })
            };
            AdjustActualsResponse response;
            try
            {
                using (_logger.CreateDebugScope("Server: RoutingService.AdjustActuals"))
                    response = _container.Resolve<IRoutingService>().AdjustActuals(request);
            }
            catch (Exception e)
            {
                // On failure it returns before any result parsing, so no events are published.
                HandleServerException(e, route.EntityKey, "RoutingService.AdjustActuals", ProjectResources.AdjustActualsError, _logger, true);
                return;
            }

            // Splits the response into successful and failed entities, with the single route as
            // the expected input.
            var parsedRoutes = this.HandleManipulationErrors<Route>(new List<Route>() { route }, response.AdjustActualsResult, ProjectResources.AdjustActualsError, false, null);

            // Exactly one success means this route was adjusted. Only then are orders refreshed
            // and the returned routes published.
            if (parsedRoutes.SuccessfulEntities.Count == 1)
            {
                _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);
                PublishRetrievedRoutes(response.AdjustActualsResult);
            }
        }
    }
}
