/*
 * Adds and edits layover, maintenance and mid-route depot stops by sending requests to the routing
 * service, and asks that service for suggested layover locations. Each add or update method
 * follows the same path: choose a placement or owning route instance, copy the stop's values into
 * a save-args object, and build a request carrying the region context, session header and
 * retrieval options for the affected route. The service call is wrapped in a doWork delegate and
 * passed to ExecuteWithRetryIfStaleItemError, together with a preExecute delegate that rewrites
 * the request's route instance from a list of updated routes. A null result ends the method
 * without publishing. Otherwise errors go through HandleManipulationErrors and the returned routes
 * are published; SuggestRouteLayovers instead makes one direct call and returns the result or
 * null.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Defines a class to manipulate routes
    /// </summary>
    public partial class RouteManipulationService : IRouteManipulationService
    {
        #region Stop Manipulation
        
        #region Layover/Maintenance

        /// <summary>
        /// Inserts a layover stop on the specified route.
        /// </summary>
        /// <param name="associatedStop">The stop that the layover stop is being added near to. (Physically, what stop on the route is the layover associated to?)</param>
        /// <param name="layoverStop">The layover stop that is being added to the route. This object should also contain the bounding stops the user wishes the insert layover query to be constrained between, as well as a layover location defined in the user's region.</param>
        public void AddLayoverStop(Stop associatedStop, LayoverStop layoverStop)
        {
            // The debug scope covers the whole method and is disposed on every exit, including the
            // early return when no response arrives.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Placement is the base type here, so either kind of placement can be put in the
                // same request field.
                Placement placement;
                // An associated stop that still has the new-entity key has no server-side key to
                // anchor on, so the layover falls back to the end of the route. For example, a
                // stop with a real key of 42 yields a placement after stop 42.
                if (associatedStop.EntityKey != DomainEntity.NewEntityKey) // If this stop has been inserted before...
                {
                    placement = new OnStopPlacement
                    {
                        Place = OnStopPlacement.Position.After,
                        RouteInstance = associatedStop.Route.DomainInstance,
                        StopEntityKey = associatedStop.EntityKey
                    };
                }
                else
                {
                    placement = new OnRoutePlacement
                    {
                        Place = OnRoutePlacement.Position.Last,
                        RouteInstance = associatedStop.Route.DomainInstance
                    };
                }
                // Only these layover fields are sent; any other data on the LayoverStop object
                // does not reach the server.
                SaveLayoverStopArgs args = new SaveLayoverStopArgs
                {
                    EntityKey = layoverStop.EntityKey,
                    Departure = layoverStop.Departure,
                    Paid = layoverStop.Paid,
                    PlacementType = layoverStop.Placement,
                    LayoverLocationEntityKey = layoverStop.LayoverLocationEntityKey,
                };
                // Retrieval options are built from the single affected route, so the response
                // carries that route's refreshed state for PublishRetrievedRoutes.
                InsertLayoverStopRequest request = new InsertLayoverStopRequest
                {
                    context = GetRegionContext(),
                    layoverStopArgs = args,
                    placement = placement,
                    SessionHeader = GetSessionHeader(),
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { associatedStop.Route })
                };

                // The call is deferred in a delegate so the retry helper can invoke it again after
                // preExecute has changed the request.
                System.Func<object> doWork = delegate
                {
                    return _container.Resolve<IRoutingService>().InsertLayoverStop(request);
                };

                // Returning false on a null or empty list tells the helper that no fresher route
                // is available. Otherwise the request's route instance is replaced by the matching
                // updated route's DomainInstance, so a retried call carries the newer version.
                System.Func<List<Route>, bool> preExecute = delegate(List<Route> updatedRoutes)
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                        return false;

                    // request.placement and the local placement refer to the same object, so this
                    // assignment also changes placement.RouteInstance. Later lookups still match,
                    // because the replacement comes from a route with the same entity key.
                    request.placement.RouteInstance = updatedRoutes.Find(r => r.EntityKey == placement.RouteInstance.EntityKey).DomainInstance;

                    return true;
                };

                // The "as" cast yields null both when the helper returns null and when it returns
                // an object of another type; the null check that follows treats both cases alike.
                InsertLayoverStopResponse response = ExecuteWithRetryIfStaleItemError(doWork, preExecute, new List<Route> { associatedStop.Route }, null,
                    "RoutingService.InsertLayoverStop", ProjectResources.AddLayoverError, 1) as InsertLayoverStopResponse;
                // With no response there is no result to check or publish, so the method ends
                // here.
                if (response == null)
                    return;

                // Check for error
                HandleManipulationErrors(new List<Stop> { associatedStop }, response.InsertLayoverStopResult,
                    ProjectResources.AddLayoverError, false);

                // Publishing follows error handling and runs whatever HandleManipulationErrors
                // found, provided that call does not throw.
                PublishRetrievedRoutes(response.InsertLayoverStopResult);
            }
        }

        /// <summary>
        /// Updates the specified layover stop.
        /// </summary>
        /// <param name="layoverStop">The layover stop to update. Should contain all updated information.</param>
        public void UpdateLayoverStop(LayoverStop layoverStop)
        {
            // Unlike the insert methods, an update needs no placement: the stop keeps its place
            // and the request names the owning route instead.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // EntityKey identifies which existing layover is updated; the other values replace
                // the stored ones, so the caller must pass the full edited state.
                SaveLayoverStopArgs args = new SaveLayoverStopArgs
                {
                    EntityKey = layoverStop.EntityKey,
                    Departure = layoverStop.Departure,
                    Paid = layoverStop.Paid,
                    PlacementType = layoverStop.Placement,
                    LayoverLocationEntityKey = layoverStop.LayoverLocationEntityKey
                };

                // owningRouteInstance is taken from the stop's current route, including whatever
                // version that DomainInstance holds.
                UpdateLayoverStopRequest request = new UpdateLayoverStopRequest
                {
                    context = GetRegionContext(),
                    layoverStopArgs = args,
                    owningRouteInstance = layoverStop.Route.DomainInstance,
                    SessionHeader = GetSessionHeader(),
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { layoverStop.Route })
                };

                System.Func<object> doWork = delegate
                {
                    return _container.Resolve<IRoutingService>().UpdateLayoverStop(request);
                };

                // Refreshes owningRouteInstance from the updated routes, keyed by the route entity
                // key the request already holds. A null or empty list returns false and leaves the
                // request unchanged.
                System.Func<List<Route>, bool> preExecute = delegate(List<Route> updatedRoutes)
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                        return false;

                    request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;

                    return true;
                };
                // The stop being updated, rather than a neighbouring stop, is the route source for
                // both the retry helper and the error report below.
                UpdateLayoverStopResponse response = ExecuteWithRetryIfStaleItemError(doWork, preExecute, new List<Route> { layoverStop.Route }, null,
                   "RoutingService.UpdateLayoverStop", ProjectResources.UpdateLayoverError, 1) as UpdateLayoverStopResponse;
                // A null or wrongly typed response ends the update without publishing.
                if (response == null)
                    return;

                // Check for error
                HandleManipulationErrors(new List<Stop> { layoverStop }, response.UpdateLayoverStopResult,
                    ProjectResources.UpdateLayoverError, false);

                // Sends the routes returned by the update to subscribers.
                PublishRetrievedRoutes(response.UpdateLayoverStopResult);
            }
        }

        /// <summary>
        /// Inserts a maintenance stop.
        /// </summary>
        /// <param name="associatedStop">The stop that the maintenance stop is being added near to. (Physically, what stop on the route is the maintenance associated to?)</param>
        /// <param name="maintenanceStop">The maintenance stop that is being added to the route. This object should also contain
        /// the bounding stops the user wishes the insert maintenance query to be constrained between, as well as a maintenance location defined in the user's region.</param>
        public void InsertMaintenanceStop(Stop associatedStop, MaintenanceStop maintenanceStop)
        {
            // The placement rules match AddLayoverStop: after a saved associated stop, otherwise
            // last on the route.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                Placement placement;
                // The new-entity key marks an associated stop the server does not yet know, so it
                // cannot be used as an anchor.
                if (associatedStop.EntityKey != DomainEntity.NewEntityKey) // If this stop has been inserted before...
                {
                    placement = new OnStopPlacement
                    {
                        Place = OnStopPlacement.Position.After,
                        RouteInstance = associatedStop.Route.DomainInstance,
                        StopEntityKey = associatedStop.EntityKey
                    };
                }
                else
                {
                    // Fallback placement at the end of the route for an unsaved associated stop.
                    placement = new OnRoutePlacement
                    {
                        Place = OnRoutePlacement.Position.Last,
                        RouteInstance = associatedStop.Route.DomainInstance
                    };
                }
                // A maintenance stop sends only its key, location key and planned duration; it has
                // no departure or paid values.
                SaveMaintenanceStopArgs args = new SaveMaintenanceStopArgs
                {
                    EntityKey = maintenanceStop.EntityKey,
                    MaintenanceLocationEntityKey = maintenanceStop.MaintenanceLocationEntityKey,
                    PlannedDuration = maintenanceStop.PlannedDuration
                };
                // Retrieval options for the associated stop's route make the response return that
                // route refreshed.
                InsertMaintenanceStopRequest request = new InsertMaintenanceStopRequest
                {
                    context = GetRegionContext(),
                    maintenanceStopArgs = args,
                    SessionHeader = GetSessionHeader(),
                    placement = placement,
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { associatedStop.Route })
                };
                   

                // Deferred so the retry helper controls when, and how often, the service is
                // called.
                System.Func<object> doWork = delegate
                {
                    return _container.Resolve<IRoutingService>().InsertMaintenanceStop(request);
                };

                // Placement is shared with the request, so updating
                // request.placement.RouteInstance also updates the local placement used in the key
                // comparison.
                System.Func<List<Route>, bool> preExecute = delegate(List<Route> updatedRoutes)
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                        return false;

                    request.placement.RouteInstance = updatedRoutes.Find(r => r.EntityKey == placement.RouteInstance.EntityKey).DomainInstance;

                    return true;
                };


                // The string passed here is a label for the helper; the service call itself is the
                // one inside doWork.
                InsertMaintenanceStopResponse response = ExecuteWithRetryIfStaleItemError(doWork, preExecute, new List<Route> { associatedStop.Route }, null,
                    "RoutingService.AddMaintenanceStop", ProjectResources.AddMaintenanceStopError, 1) as InsertMaintenanceStopResponse;
                // A null or wrongly typed response means nothing is checked or published.
                if (response == null)
                    return;

                // Check for error
                HandleManipulationErrors(new List<Stop> { associatedStop }, response.InsertMaintenanceStopResult,
                    ProjectResources.AddMaintenanceStopError, false);

                // Publishes the refreshed routes from the insert result.
                PublishRetrievedRoutes(response.InsertMaintenanceStopResult);
            }
        }

        /// <summary>
        /// Updates the specified maintenance stop.
        /// </summary>
        /// <param name="maintenanceStop">The maintenance stop to update. Should contain all updated information.</param>
        public void UpdateMaintenanceStop(MaintenanceStop maintenanceStop)
        {
            // Mirrors UpdateLayoverStop, but with maintenance-specific arguments.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // EntityKey selects the existing maintenance stop; location and duration are sent
                // as the new values.
                SaveMaintenanceStopArgs args = new SaveMaintenanceStopArgs
                {
                    EntityKey = maintenanceStop.EntityKey,
                    MaintenanceLocationEntityKey = maintenanceStop.MaintenanceLocationEntityKey,
                    PlannedDuration = maintenanceStop.PlannedDuration
                };

                // The owning route instance is read from the stop's Route at call time.
                UpdateMaintenanceStopRequest request = new UpdateMaintenanceStopRequest
                {
                    context = GetRegionContext(),
                    maintenanceStopArgs = args,
                    owningRouteInstance = maintenanceStop.Route.DomainInstance,
                    SessionHeader = GetSessionHeader(),
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { maintenanceStop.Route })
                };

                System.Func<object> doWork = delegate
                {
                    return _container.Resolve<IRoutingService>().UpdateMaintenanceStop(request);
                };

                // Replaces owningRouteInstance with the updated route that has the same entity
                // key, so a retry carries the newer DomainInstance.
                System.Func<List<Route>, bool> preExecute = delegate(List<Route> updatedRoutes)
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                        return false;

                    request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;

                    return true;
                };

                // The maintenance stop itself is the route source for the retry helper and for
                // error reporting.
                UpdateMaintenanceStopResponse response = ExecuteWithRetryIfStaleItemError(doWork, preExecute, new List<Route> { maintenanceStop.Route }, null,
                   "RoutingService.UpdateMaintenanceStop", ProjectResources.UpdateMaintenanceStopError, 1) as UpdateMaintenanceStopResponse;
                // An update that produced no usable response stops here.
                if (response == null)
                    return;

                // Check for error
                HandleManipulationErrors(new List<Stop> { maintenanceStop }, response.UpdateMaintenanceStopResult,
                    ProjectResources.UpdateMaintenanceStopError, false);

                // Publishes the routes returned by the update.
                PublishRetrievedRoutes(response.UpdateMaintenanceStopResult);
            }
        }


        /// <summary>
        /// Searches SuggestLayovers and returns SuggestLayoverResult.
        /// </summary>
        /// <param name="layoverDeparture">The departure type of the layover.</param>
        /// <param name="associatedStopEntityKey">The entity key of the stop where we need to pick up a layover stop.</param>
        /// <param name="routeDomainInstance">The DomainInstance containing the route's persisted entity key and version Id. The entity key is used to retrieve the route, the version Id is used for staleness checking.</param>
        /// <param name="locationsToIncludeWithSuggestions">The locations to include as suggestions.</param>
        /// <param name="isPaid">The layover is paid or not? True means paid, false is not paid.</param>
        /// <param name="maxResults">The maximum number of results to return.</param>
        /// <returns>Returns the suggested layovers, or null if the server call failed.</returns>
        public SuggestLayoverResult SuggestRouteLayovers(LayoverDeparture layoverDeparture, long associatedStopEntityKey,
            DomainInstance routeDomainInstance, List<LayoverLocation> locationsToIncludeWithSuggestions, bool isPaid, int maxResults = 10)
        {
            // The route is not loaded here; only the DomainInstance passed in is put into the
            // placement.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                Placement placement;
                // Uses the same placement rule as the inserts, but on a raw entity key: a key
                // equal to NewEntityKey places the suggestion query at the end of the route.
                if (associatedStopEntityKey != DomainEntity.NewEntityKey) // If this stop has been inserted before...
                {
                    placement = new OnStopPlacement
                    {
                        RouteInstance = routeDomainInstance,
                        Place = OnStopPlacement.Position.After,
                        StopEntityKey = associatedStopEntityKey
                    };
                }
                else
                {
                    placement = new OnRoutePlacement
                    {
                        RouteInstance = routeDomainInstance,
                        Place = OnRoutePlacement.Position.Last
                    };
                }

                // Duplicate location keys are removed before sending, so locations with keys 5, 7
                // and 5 become [5, 7]. maxResults, 10 by default, becomes NumToSuggest.
                SuggestLayoverOptions suggestLayoverOptions = new SuggestLayoverOptions
                {
                    AdditionalLayoverLocationEntityKeys =
                        locationsToIncludeWithSuggestions.Select(l => l.EntityKey).Distinct().ToArray(),
                    DepartureType = layoverDeparture,
                    Paid = isPaid,
                    Placement = placement,
                    NumToSuggest = maxResults
                };

                // Unlike the mutating methods, this request has no retrieval options, because it
                // returns suggestions rather than changed routes.
                SuggestLayoversRequest suggestLayoversRequest = new SuggestLayoversRequest
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    options = suggestLayoverOptions,
                };

                // No retry helper and no preExecute are used here, so a stale route version gets
                // no second attempt in this method.
                SuggestLayoversResponse response;
                try
                {
                    // A nested debug scope times only the server call, separately from the method
                    // scope.
                    using (_logger.CreateDebugScope("Server: RoutingService.SuggestLayovers"))
                        response = _container.Resolve<IRoutingService>().SuggestLayovers(suggestLayoversRequest);
                }
                catch (Exception e)
                {
                    // Any exception from the call is passed to HandleServerException with the
                    // route's entity key and an error resource, and the method returns null
                    // instead of rethrowing.
                    HandleServerException(e, routeDomainInstance.EntityKey, "RoutingService.SuggestLayovers",
                        ProjectResources.UpdateLayoverError, _logger);

                    // Callers must handle null as the result of a failed call.
                    return null;
                }

                // The service result is returned as-is, with no filtering or publishing.
                return response.SuggestLayoversResult;
            }
        }

        #endregion

        #region Depots

        /// <summary>
        /// This adds a depot stop to the route
        /// </summary>
        /// <param name="associatedStop">Stop near to the placement of the depot</param>
        /// <param name="depot">Depot that is being inserted</param>
        /// <param name="position">Should stop be place before or after the selected item</param>
        /// <param name="action">Reload action to be executed</param>
        /// <param name="reloadTimeOverride">The amount of time required for the depot rendezvous visit</param>
        public void AddMidRouteDepotStop(Stop associatedStop, Depot depot, LoadAction action, 
            TimeSpan? reloadTimeOverride, OnStopPlacement.Position position = OnStopPlacement.Position.After)
        {
            // Same flow as the other inserts, plus an optional refresh of unassigned order groups
            // before the routes are published.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // The position argument counts only when the associated stop is saved.
                Placement placement;
                // An unsaved associated stop ignores position. For example, Before with a new stop
                // still puts the depot stop last.
                if (associatedStop.EntityKey != DomainEntity.NewEntityKey) // If this stop has been inserted before...
                {
                    // The caller's position (After by default) sets which side of the associated
                    // stop the depot is placed on.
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
                        Place = OnRoutePlacement.Position.Last,
                        RouteInstance = associatedStop.Route.DomainInstance
                    };
                }
                // No EntityKey is set for an insert. The depot key, load action and optional
                // reload time override describe the new stop, and a null override is sent as null.
                SaveMidRouteDepotStopArgs args = new SaveMidRouteDepotStopArgs
                {
                    DepotEntityKey = depot.EntityKey,
                    LoadAction = action,
                    ReloadTimeOverride = reloadTimeOverride
                };

                // Retrieval options for the associated stop's route make the response return it
                // refreshed.
                InsertMidRouteDepotStopRequest request = new InsertMidRouteDepotStopRequest
                {
                    context = GetRegionContext(),
                    placement = placement,
                    SessionHeader = GetSessionHeader(),
                    midRouteDepotStopArgs = args,
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { associatedStop.Route })
                };

                // Deferred service call, invoked by the retry helper.
                System.Func<object> doWork = delegate
                {
                    return _container.Resolve<IRoutingService>().InsertMidRouteDepotStop(request);
                };

                // Rewrites request.placement.RouteInstance, which is the local placement object as
                // well, from the updated route whose key matches. A null or empty list returns
                // false.
                System.Func<List<Route>, bool> preExecute = delegate(List<Route> updatedRoutes)
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                        return false;

                    request.placement.RouteInstance = updatedRoutes.Find(r => r.EntityKey == placement.RouteInstance.EntityKey).DomainInstance;

                    return true;
                };

                // The associated stop's route is the one the helper works with and the one
                // reported on failure.
                InsertMidRouteDepotStopResponse response =
                    ExecuteWithRetryIfStaleItemError(doWork, preExecute, new List<Route> { associatedStop.Route }, null,
                    "RoutingService.InsertMidRouteDepotStop", ProjectResources.InsertReloadStopError, 1) as InsertMidRouteDepotStopResponse;
                // No usable response means no error check, no order-group refresh and no route
                // publish.
                if (response == null)
                    return;

                // Check for error
                HandleManipulationErrors(new List<Stop> { associatedStop }, response.InsertMidRouteDepotStopResult,
                    ProjectResources.InsertReloadStopError, false);

                // The null-conditional check skips the refresh when there is no current routing
                // context or session. The event is published on the UI with a null payload only
                // when the session's UseSessionResource flag is true, and this happens before the
                // routes are published.
                if (RoutingSessionContext.Current?.Session != null && RoutingSessionContext.Current.Session.UseSessionResource)
                    _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI(null);

                // Route publishing happens whether or not the order-group event was raised.
                PublishRetrievedRoutes(response.InsertMidRouteDepotStopResult);
            }
        }

        /// <summary>
        /// Updates the specified (depot?) reload stop.
        /// </summary>
        /// <param name="stop">The reload stop reference to update.</param>
        public void UpdateMidRouteDepotStop(MidRouteDepotStop stop, Depot depot, LoadAction action, TimeSpan? reloadTimeOverride)
        {
            // The depot, action and override come from the parameters, not from the stop, so the
            // caller supplies the new values.
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // EntityKey from the existing stop tells the server which mid-route depot stop to
                // change; the other fields replace its settings.
                SaveMidRouteDepotStopArgs args = new SaveMidRouteDepotStopArgs
                {
                    DepotEntityKey = depot.EntityKey,
                    LoadAction = action,
                    ReloadTimeOverride = reloadTimeOverride,
                    EntityKey = stop.EntityKey,
                };

                // The owning route instance is taken from the stop's current route.
                UpdateMidRouteDepotStopRequest request = new UpdateMidRouteDepotStopRequest
                {
                    context = GetRegionContext(),
                    midRouteDepotStopArgs = args,
                    owningRouteInstance = stop.Route.DomainInstance,
                    SessionHeader = GetSessionHeader(),
                    retrievalOptions = GetRouteRetrievalOptions(new List<Route> { stop.Route })
                };

                // Deferred call so the retry helper can repeat it after preExecute runs.
                System.Func<object> doWork = delegate
                {
                    return _container.Resolve<IRoutingService>().UpdateMidRouteDepotStop(request);
                };

                // Swaps owningRouteInstance for the updated route with the same entity key. A null
                // or empty list returns false, leaving the request unchanged.
                System.Func<List<Route>, bool> preExecute = delegate(List<Route> updatedRoutes)
                {
                    if (updatedRoutes == null || !updatedRoutes.Any())
                        return false;

                    request.owningRouteInstance = updatedRoutes.Find(r => r.EntityKey == request.owningRouteInstance.EntityKey).DomainInstance;

                    return true;
                };

                // The stop's own route is the source for the retry helper and for error reporting.
                UpdateMidRouteDepotStopResponse response =
                    ExecuteWithRetryIfStaleItemError(doWork, preExecute, new List<Route> { stop.Route }, null,
                    "RoutingService.UpdateMidRouteDepotStop", ProjectResources.UpdateReloadStopError, 1) as UpdateMidRouteDepotStopResponse;
                // Returns without publishing when no usable response is obtained.
                if (response == null)
                    return;

                // Check for error
                HandleManipulationErrors(new List<Stop> { stop }, response.UpdateMidRouteDepotStopResult,
                    ProjectResources.UpdateReloadStopError, false);

                // Unlike the insert, an update does not raise the unassigned order group refresh
                // before the routes are published.
                PublishRetrievedRoutes(response.UpdateMidRouteDepotStopResult);
            }
        }

        #endregion
        #endregion
    }
}
