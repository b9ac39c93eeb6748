/*
 * Sends route changes to a routing service resolved from the Unity container and then updates the
 * client's view of the affected routes. Each request carries the region context and session header
 * from GetRegionContext and GetSessionHeader. Server exceptions go to HandleServerException. After
 * a successful call, the methods either refresh routes or publish events through the event
 * aggregator. Lock, unlock and phase changes split the routes into batches, and the first failed
 * batch ends the whole operation. The synchronous ChangePhase and ChangeStatus block on the same
 * internal methods that their Async versions return.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// This class is used for manipulating the Route either locally (to pass the information to the client when it requests
    /// the data) or on the server with a service request (to send any changes that were performed to the server).
    /// </summary>
    public partial class RouteManipulationService : IRouteManipulationService
    {
        /// <summary>
        /// Sends every route in one request. On server-reported errors it shows at most three of
        /// them to the user and logs them. On success it publishes the saved cells as an
        /// EntitiesUpdatedEvent&lt;Cell&gt;, and the routes themselves are not refreshed here.
        /// </summary>
        public void UpdateCellsFromRoutes(List<Route> routes, UpdateCellsFromRoutesOptions updateCellsFromRoutesOptions)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                UpdateCellsFromRoutesRequest request = new UpdateCellsFromRoutesRequest
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    routeInstances = routes.Select(c => c.DomainInstance).ToArray(),
                    updateCellsFromRoutesOptions = updateCellsFromRoutesOptions
                };

                // Stays null until the server call inside the try returns. Anything thrown while
                // reading the response is handled by the same catch below.
                UpdateCellsFromRoutesResponse routingServiceResponse = null;

                // call.
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.UpdateCellsFromRoutes"))
                    {
                        routingServiceResponse = _container.Resolve<IRoutingService>().UpdateCellsFromRoutes(request);
                    }

                    // The request succeeded at the transport level, but the result may still list
                    // per-route errors. Any non-empty error array takes the message branch and
                    // publishes no cells.
                    UpdateCellsFromRoutesResult.UpdateCellsFromRoutesError[] errors = routingServiceResponse.UpdateCellsFromRoutesResult.Errors;
                    if (errors.Any())
                    {
                        // Build up the message to display to the user.
                        StringBuilder userMessage = new StringBuilder();
                        StringBuilder errorMessage = new StringBuilder();
                        string caption = ProjectResources.UpdateCellsFromRoutesErrorCaption;
                        // The plural header appears only for two or more errors. For example, 5
                        // errors give the count 5 plus the "more errors" note with 3, 2 errors
                        // give the header and a blank line, and a single error gets no header at
                        // all.
                        if (errors.Count() > 1)
                        {
                            userMessage.Append(string.Format(ProjectResources.CreateCellsFromRoutesErrorPlural, errors.Count()));
                            if (errors.Count() > 3)
                            {
                                userMessage.AppendLine(string.Format(ProjectResources.CreateCellsFromRoutesMoreErrorsFormat, 3));
                            }
                            else
                            {
                                userMessage.AppendLine();
                            }
                        }
                        // Counts errors already written so that the loop can stop after the third
                        // one, matching the 3 passed to the "more errors" format above.
                        int indexOfError = 0;
                        foreach (UpdateCellsFromRoutesResult.UpdateCellsFromRoutesError error in errors)
                        {
                            userMessage.AppendLine();
                            // Every reason other than RouteContainsNoStops falls back to the
                            // generic unexpected-error text. The no-stops case is formatted with
                            // the route's identifier.
                            string specificErrorMessage = ProjectResources.AnUnexpectedErrorHasOccurredError;
                            if (error.Reason == ErrorCode.RouteContainsNoStops)
                            {
                                specificErrorMessage = string.Format(ProjectResources.CreateCellsFromRoutesNoStopsError, error.Identifier);
                            }
                            userMessage.AppendLine(specificErrorMessage);
                            // The log text gets the same per-error lines as the user message, but
                            // without the plural header and blank lines.
                            errorMessage.AppendLine(specificErrorMessage);
                            ++indexOfError;
                            // Limit number of errors we report.
                            if (indexOfError > 2)
                            {
                                // indexOfError reaches 3 after the third error, and 3 > 2 ends the
                                // loop, so errors four and beyond are neither shown nor logged.
                                break;
                            }
                        }
                        // The caption is prefixed to the collected error lines so that the log
                        // entry names the operation.
                        _logger.LogError(string.Format("{0}:{1}", caption, errorMessage), false);
                        _userMessageService.ShowErrorMessage(userMessage.ToString(), caption);
                    }
                    else
                    {
                        // Only reached when Errors is empty. Subscribers receive the server's
                        // saved cells as a list.
                        _eventAggregator.GetEvent<EntitiesUpdatedEvent<Cell>>().Publish(routingServiceResponse.UpdateCellsFromRoutesResult.SavedCells.ToList());
                    }
                }
                catch (Exception lfe)
                {
                    // The full route list is handed to the shared handler together with the server
                    // operation name and the caption shown to the user.
                    HandleServerException(lfe,
                        routes, "RoutingService.UpdateCellsFromRoutes", ProjectResources.UpdateCellsFromRoutesErrorCaption, _logger);
                }
            }
        }

        /// <summary>
        /// Groups routes by RoutingSessionEntityKey, then sends each group in chunks of
        /// _lockOrdersToRouteBatchSize, with one server request per chunk. The first failing chunk
        /// stops all further chunks and groups, and routes are refreshed only when every request
        /// succeeded. Chunks sent before a failure are not undone.
        /// </summary>
        public void LockOrdersForRoutes(List<Route> routes)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Collects the distinct session keys in the order each first appears among the
                // routes, so groups are sent in that order.
                List<long> sessionEntityKeys = new List<long>();
                foreach (Route route in routes)
                {
                    if (!sessionEntityKeys.Contains(route.RoutingSessionEntityKey))
                    {
                        sessionEntityKeys.Add(route.RoutingSessionEntityKey);
                    }
                }

                foreach (long key in sessionEntityKeys)
                {
                    // Gathers the routes sharing this session key. For example, routes A(key 1),
                    // B(key 2), C(key 1) give the groups [A, C] and then [B].
                    List<Route> tempList = new List<Route>();
                    foreach (Route route in routes)
                    {
                        if (key == route.RoutingSessionEntityKey)
                        {
                            tempList.Add(route);
                        }
                    }
                    // Copies the group's domain instances in group order, and this array is what
                    // gets split into batches.
                    DomainInstance[] routeInstances = new DomainInstance[tempList.Count];
                    for (int tempCount = 0; tempCount < tempList.Count; tempCount++)
                    {
                        routeInstances[tempCount] = tempList[tempCount].DomainInstance;
                    }

                    // Batch (from Fenrario.Base.SystemExtensions) yields the instance groups sent
                    // below, one request each.
                    IEnumerable<IEnumerable<DomainInstance>> routeBatches = routeInstances.Batch(_lockOrdersToRouteBatchSize);

                    foreach (IEnumerable<DomainInstance> routeBatch in routeBatches)
                    {
                        // KeepRelativeSequenceOfLockedStops is read from the first route of the
                        // session group and applied to every batch of that group. The values of
                        // other routes in the group are not consulted. tempList is never empty
                        // here because each key came from at least one route.
                        LockOrdersForRoutesRequest request = new LockOrdersForRoutesRequest
                        {
                            regionContext = GetRegionContext(),
                            SessionHeader = GetSessionHeader(),
                            routeInstances = routeBatch.ToArray(),
                            options = new LockOrderOptions
                            {
                                KeepRelativeSequenceOfLockedStops = tempList[0].KeepRelativeSequenceOfLockedStops
                            }
                        };

                        // call.
                        try
                        {
                            using (_logger.CreateDebugScope("Server: RoutingService.LockOrdersForRoutes"))
                            {
                                _container.Resolve<IRoutingService>().LockOrdersForRoutes(request);
                            }
                        }
                        catch (Exception lfe)
                        {
                            // Passes the whole input list, not just the failing batch, to the
                            // handler. The return below also skips RefreshRoutes.
                            HandleServerException(lfe,
                                routes, "RoutingService.LockOrdersForRoutes", ProjectResources.LockStopError, _logger);

                            // Do not continue to next batch after error.
                            return;
                        }
                    }
                }
                // Refreshes all input routes only after every batch of every session group has
                // been sent without an exception.
                RefreshRoutes(routes);
            }
        }

        /// <summary>
        /// Mirrors LockOrdersForRoutes: the same grouping by session key, the same batch size, the
        /// same stop-on-first-failure rule and the same final refresh. The request carries no lock
        /// options.
        /// </summary>
        public void UnlockOrdersForRoutes(List<Route> routes)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Distinct session keys in first-seen order, exactly as in the lock path.
                List<long> sessionEntityKeys = new List<long>();
                foreach (Route route in routes)
                {
                    if (!sessionEntityKeys.Contains(route.RoutingSessionEntityKey))
                    {
                        sessionEntityKeys.Add(route.RoutingSessionEntityKey);
                    }
                }

                foreach (long key in sessionEntityKeys)
                {
                    List<Route> tempList = new List<Route>();
                    foreach (Route route in routes)
                    {
                        if (key == route.RoutingSessionEntityKey)
                        {
                            tempList.Add(route);
                        }
                    }

                    // One instance array per session group, split into batches below.
                    DomainInstance[] routeInstances = new DomainInstance[tempList.Count];
                    for (int tempCount = 0; tempCount < tempList.Count; tempCount++)
                    {
                        routeInstances[tempCount] = tempList[tempCount].DomainInstance;
                    }
                    IEnumerable<IEnumerable<DomainInstance>> routeBatches = routeInstances.Batch(_lockOrdersToRouteBatchSize);

                    foreach (IEnumerable<DomainInstance> routeBatch in routeBatches)
                    {
                        // Unlike the lock request, no options object is set, so nothing is read
                        // from the group's first route.
                        UnlockOrdersForRoutesRequest request = new UnlockOrdersForRoutesRequest
                        {
                            regionContext = GetRegionContext(),
                            SessionHeader = GetSessionHeader(),
                            routeInstances = routeBatch.ToArray()
                        };

                        // call.
                        try
                        {
                            using (_logger.CreateDebugScope("Server: RoutingService.UnlockOrdersForRoutes"))
                            {
                                _container.Resolve<IRoutingService>().UnlockOrdersForRoutes(request);
                            }
                        }
                        catch (Exception lfe)
                        {
                            // The handler receives the full route list, and returning here leaves
                            // later batches unsent and the routes unrefreshed.
                            HandleServerException(lfe,
                                routes, "RoutingService.UnlockOrdersForRoutes", ProjectResources.UnlockStopError, _logger);

                            // Do not continue to the next batch after error.
                            return;
                        }
                    }
                }
                // Reached only when all unlock requests completed without an exception.
                RefreshRoutes(routes);
            }
        }

        /// <summary>
        /// Sends all routes in a single identifier-assignment request with the given seed. After
        /// success, the client is updated either through an event or through a direct refresh,
        /// depending on the routes' phase.
        /// </summary>
        public void AssignIdentifiersForRoutes(List<Route> routes, string seed, string prefix)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                DomainInstance[] routeInstances = new DomainInstance[routes.Count];
                for (int i = 0; i < routes.Count; i++)
                {
                    routeInstances[i] = routes[i].DomainInstance;
                }
                AssignIdentifierForRoutesRequest request = new AssignIdentifierForRoutesRequest
                {
                    context = GetRegionContext(),
                    routeInstances = routeInstances,
                    SessionHeader = GetSessionHeader(),
                    seed = seed
                };
                // The prefix is copied only when it has content. For a null or empty prefix, the
                // request keeps whatever value its prefix property had after construction.
                if (!string.IsNullOrEmpty(prefix))
                {
                    request.prefix = prefix;
                }

                // call.
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.AssignIdentifierForRoutes"))
                    {
                        _container.Resolve<IRoutingService>().AssignIdentifierForRoutes(request);
                    }
                }
                catch (Exception lfe)
                {
                    HandleServerException(lfe,
                        routes, "RoutingService.AssignIdentifierForRoutes", ProjectResources.AssignIdentifierForRoutesError, _logger);
                    // Skips both the event and the refresh below when the server call failed.
                    return;
                }

                // Refresh assigned routes
                if (routes.Any(r => r.Phase == RoutePhase.Frozen))
                {
                    // If even one route is Frozen, the event carries the entity keys of every
                    // route in the call, not only the frozen ones, and no direct refresh is done.
                    List<long> entityKeysToRefresh = routes.Select(c => c.EntityKey).ToList();
                    _eventAggregator.GetEvent<AssignSequentialStrategicRouteIdsEvent>()
                                                     .PublishOnUI(new AssignSequentialStrategicRouteIdsPayload { RouteEntityKeys = entityKeysToRefresh });
                }
                else
                {
                    // When no route is Frozen, the routes are refreshed directly instead of
                    // publishing the event.
                    RefreshRoutes(routes);
                }
            }
        }

        /// <summary>
        /// Sends one text message for one route. If the server reports stale data and retryIfStale
        /// is true, it reloads the route by entity key and calls itself once with retryIfStale
        /// false, so at most two sends are attempted.
        /// </summary>
        public void SendMessageToDriver(Route route, string message, bool retryIfStale = true)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                SendTextMessageToDriverRequest request = new SendTextMessageToDriverRequest
                {
                    context = GetRegionContext(),
                    routeInstance = route.DomainInstance,
                    SessionHeader = GetSessionHeader(),
                    message = message
                };

                // call.
                bool isStaleDataError = false;
                // isStaleDataError is set only from the caught exception and decides between
                // retrying and reporting the error.
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.SendMessageToDriver"))
                    {
                        _container.Resolve<IRoutingService>().SendTextMessageToDriver(request);
                    }
                }
                catch (Exception lfe)
                {
                    // Check if the exception is a stale data error
                    isStaleDataError = IsStaleDataError(lfe);

                    // Retry if data is stale
                    if (isStaleDataError && retryIfStale)
                    {
                        // Reloads the route with default property options so that the retry
                        // carries the server's current domain instance.
                        Route refetchedRoute = _routeDataService.RetrieveEntityByKey(route.EntityKey,
                                                                                     new RoutePropertyOptions());
                        if (refetchedRoute == null)
                        {
                            // A route that can no longer be found ends the call silently: nothing
                            // is reported and nothing is refreshed.
                            return;
                        }
                        // The nested call has retryIfStale false, so a second stale error is
                        // reported through HandleServerException instead of retried again.
                        SendMessageToDriver(refetchedRoute, message, false);
                    }
                    else
                    {
                        // Non-stale errors, and stale errors when retrying is disabled, are
                        // reported with the route's entity key and end the call without a refresh.
                        HandleServerException(lfe, route.EntityKey, "RoutingService.SendMessageToDriver", ProjectResources.SendTextMessageToDriverError, _logger);
                        return;
                    }
                }

                // Reached after a successful first send, and also after the stale-data retry has
                // returned, whatever its outcome, because execution leaves the catch block.
                RefreshRoute(route);
            }
        }

        /// <summary>
        /// Changes phase of route. Excludes routes already in the desired phase from the request.
        ///
        /// Will not automatically refresh Routes if refresh parameter is false, will allow successfully
        /// changed routes to be refreshed where this method is called to avoid multiple refreshes.
        ///
        /// </summary>
        public void ChangePhase(List<Route> routes, RoutePhase routePhase, bool refresh)
        {
            // With offloadServerCall false, the only await in ChangePhaseInternal is never
            // reached, so the method runs to completion synchronously and GetResult returns an
            // already finished task. No blocking wait on a continuation happens here.
            ChangePhaseInternal(routes, routePhase, refresh, false).GetAwaiter().GetResult();
        }

        public Task ChangePhaseAsync(List<Route> routes, RoutePhase routePhase, bool refresh = true)
        {
            // Runs each batch's server call on the thread pool via Task.Run. Because the await has
            // no ConfigureAwait, the code after each call resumes on the caller's captured
            // context.
            return ChangePhaseInternal(routes, routePhase, refresh, true);
        }

        /// <summary>
        /// Drops routes already in the target phase, then sends the remaining routes in chunks of
        /// _changePhaseBatchSize. Successes and failures from all chunks are collected, and the
        /// failures are reported to the user in one message at the end. Both the synchronous and
        /// the async entry points use this method.
        /// </summary>
        private async Task ChangePhaseInternal(List<Route> routes, RoutePhase routePhase, bool refresh, bool offloadServerCall)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Remove any routes already in the desired phase
                for (int i = routes.Count - 1; i >= 0; i--)
                {
                    // Removes entries from the caller's own list, so the caller sees it shrink.
                    // Walking from the end keeps RemoveAt from shifting entries that have not been
                    // visited yet.
                    if (routes[i].Phase == routePhase)
                    {
                        routes.RemoveAt(i);
                    }
                }

                // These lists accumulate across all batches and are only acted on after the loop
                // ends.
                List<Route> successRoutes = new List<Route>();
                List<Route> failedRoutes = new List<Route>();
                List<SaveResult> failedResults = new List<SaveResult>();

                // Each batch is turned into a List so that ClassifyBatchResults can enumerate it
                // twice without re-running Batch.
                foreach (List<Route> routeBatch in routes.Batch(_changePhaseBatchSize).Select(b => b.ToList()))
                {
                    ChangeRoutePhaseRequest request = new ChangeRoutePhaseRequest()
                    {
                        context = this.GetRegionContext(),
                        routeInstances = routeBatch.Select(r => r.DomainInstance).ToArray(),
                        SessionHeader = this.GetSessionHeader(),
                        routePhase = routePhase
                    };

                    ChangeRoutePhaseResponse response = null;
                    try
                    {
                        using (_logger.CreateDebugScope("Server: RoutingService.ChangeRoutePhase"))
                        {
                            if (offloadServerCall)
                            {
                                // The server call runs on a pool thread so that a UI caller of
                                // ChangePhaseAsync is not blocked while waiting.
                                response = await Task.Run(() =>
                                {
                                    return _container.Resolve<IRoutingService>().ChangeRoutePhase(request);
                                });
                            }
                            else
                            {
                                response = _container.Resolve<IRoutingService>().ChangeRoutePhase(request);
                            }
                        }
                    }
                    catch (Exception lfe)
                    {
                        // An exception ends the whole operation. Routes that succeeded in earlier
                        // batches are neither reported nor refreshed, because the summary steps
                        // after the loop are skipped.
                        HandleServerException(lfe,
                            routes, "RoutingService.ChangeRoutePhase", ProjectResources.ChangeRoutePhaseError, _logger);
                        return;
                    }

                    // Without a result array there is no way to tell which routes changed phase,
                    // so the user is asked to retry and any later batches are not sent.
                    if (response == null || response.ChangeRoutePhaseResult == null)
                    {
                        _logger.LogError("ChangeRoutePhaseResponse or ChangeRoutePhaseResult is null. Unable to determine which routes were successful.");
                        _userMessageService.ShowMessage(ProjectResources.ChangeRoutePhaseError, ProjectResources.AnUnexpectedErrorHasOccurredErrorPleaseRetry);
                        return;
                    }

                    // Adds this batch's outcome to the shared success and failure lists.
                    ClassifyBatchResults(routeBatch, response.ChangeRoutePhaseResult, successRoutes, failedRoutes, failedResults);
                }

                // Show detailed user message for all failed routes
                if (failedRoutes.Any())
                {
                    // Failed routes are reported together with the successful ones in a single
                    // message covering all batches.
                    ServiceTool.ShowSaveFailureResultsMessage(ActionType.UpdateManually, successRoutes, failedResults, _logger);
                }

                // Refresh all successful Routes and Orders
                if (successRoutes.Any())
                {
                    // Published with a null payload whenever at least one route succeeded, even
                    // when refresh is false.
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);

                    if (refresh)
                    {
                        // Only routes that actually changed phase are refreshed. With refresh
                        // false, the caller is left to refresh them.
                        RefreshRoutes(successRoutes.ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Will classify batch of Routes before calling ChangeRoutePhase on the WCF service as successful or failed based on the provided
        /// batch results. Any Route that failed will be included in the list of failed Routes and the Route.Error property will be set based
        /// on the result.Error.
        /// </summary>
        internal static void ClassifyBatchResults(List<Route> routeBatch, SaveRouteResult[] changeRoutePhaseResult,
                                                  List<Route> successRoutes,
                                                  List<Route> failedRoutes,
                                                  List<SaveResult> failedResults)
        {
            // Only results with a non-null Error are kept, and the first one per EntityKey wins so
            // that duplicate keys cannot make ToDictionary throw. For example, results {1, err},
            // {1, err2}, {2, no error} give {1: err}, so in a batch of routes 1, 2 and 3, route 1
            // fails while routes 2 and 3 succeed. A route with no matching result counts as a
            // success.
            Dictionary<long, SaveRouteResult> failedResultsByEntityKey = changeRoutePhaseResult
                                                                        .Where(sr => sr.Error != null)
                                                                        .GroupBy(sr => sr.EntityKey)
                                                                        .Select(g => g.First())
                                                                        .ToDictionary(sr => sr.EntityKey);

            // Failed routes keep their batch order, and every route lands in exactly one of the
            // two lists.
            List<Route> failedRoutesResults = routeBatch.Where(r => failedResultsByEntityKey.ContainsKey(r.EntityKey)).ToList();
            successRoutes.AddRange(routeBatch.Where(r => !failedResultsByEntityKey.ContainsKey(r.EntityKey)).ToList());

            failedRoutes.AddRange(failedRoutesResults);
            if (failedRoutesResults.Any())
            {
                failedResults.AddRange(failedRoutesResults
                                       .Select(route =>
                                               {
                                                   // The lookup cannot miss, because
                                                   // failedRoutesResults was filtered on ContainsKey
                                                   // against this same dictionary.
                                                   SaveRouteResult result = failedResultsByEntityKey[route.EntityKey];
                                                   return new SaveResult
                                                          {
                                                              EntityKey = result.EntityKey,
                                                              Error = result.Error,
                                                              Object = route
                                                          };
                                               }));
            }
        }

        /// <summary>
        /// Changes status of route. Excludes routes already in the desired status from the request.
        ///
        /// Will not automatically refresh Routes if refresh parameter is false, will allow successfully
        /// changed routes to be refreshed where this method is called to avoid multiple refreshes.
        ///
        /// </summary>
        public void ChangeStatus(List<Route> routes, RouteStatus newRouteStatus, bool refresh)
        {
            // Like ChangePhase, this passes offloadServerCall false, so GetResult is called on
            // ChangeStatusInternal's task with no server call offloaded to the thread pool.
            ChangeStatusInternal(routes, newRouteStatus, refresh, false).GetAwaiter().GetResult();
        }

        public Task ChangeStatusAsync(List<Route> routes, RouteStatus routeStatus, bool refresh = true)
        {
            // The async version passes offloadServerCall true and returns the internal task
            // without awaiting it.
            return ChangeStatusInternal(routes, routeStatus, refresh, true);
        }
    }
}
