/*
 * Sends route edits to a routing service resolved from the Unity container: sequencing, flipping,
 * optimizing, deleting, adjusting service times and converting routes into cells. It then reports
 * the outcome to the rest of the client through Prism events. Each method builds a request from
 * the region context, the session header and the routes' domain instances, and runs the server
 * call inside a named debug logging scope. Per-entity failures go to HandleManipulationErrors and
 * thrown exceptions go to HandleServerException, after which refreshed routes or change events are
 * published. Sequencing sends one request per route, while the other operations send every route
 * in a single request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using CreateCellsFromRoutesResult = Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RouteManipulationService : IRouteManipulationService
    {
        #region Public Methods
        /// <summary>
        /// Sequence Selected Routes
        /// </summary>
        public void SequenceRoutes(List<Route> routes, SequencingGoal goal, bool forceSequence = false, bool sequenceByTrip = false)
        {
            // The scope name is a fixed string, while several later methods name their scope from
            // the running method through reflection.
            using (_logger.CreateDebugScope("RoutingManipulationService.SequenceRoutes"))
            {
                // Planner jobs get a start signal before any server work. The same test on the
                // same list is repeated at the end, so the start and complete events are raised as
                // a pair.
                if (routes.Any(r => r.Phase == RoutePhase.Plan))
                {
                    _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(0);
                }
                // The configured ignore flags are the default unless the caller forces sequencing.
                var routeExceptionsToIgnore = _routeManipulationSettings.SequenceIgnoreFlags;

                if (forceSequence)
                {
                    // Forcing sets every low 16 bits of the mask, the same value the retry below
                    // uses after its log line describes it as all exceptions.
                    routeExceptionsToIgnore = (SequenceOptions.IgnoreFlags)0xFFFF;
                }

                // One options object is built here and reused for every route's request in this
                // call.
                var options = new SequenceOptions { Goal = goal, SequenceByTrip = sequenceByTrip, RouteExceptionsToIgnore = routeExceptionsToIgnore };

                // This list gathers the routes the server returns. Its count also drives the
                // progress value, so routes that fail add nothing to it.
                var sequencedRoutes = new List<Route>();
                // Batching does not merge requests: each route in a batch is still sent on its
                // own. Batching only decides how often progress is published.
                foreach (var sublist in routes.Batch(_updateBatchSize))
                {
                    foreach (var route in sublist)
                    {
                        // Retrieval options are computed for this single route, so the response
                        // carries only that route's refreshed data.
                        var parms = new SequenceRouteRequest
                        {
                            context = GetRegionContext(),
                            SessionHeader = GetSessionHeader(),
                            routeInstance = route.DomainInstance,
                            options = options,
                            retrievalOptions = GetRouteRetrievalOptions(new List<Route> { route })
                        };
                        SequenceRouteResponse response = null;

                        try
                        {
                            using (_logger.CreateDebugScope("Server: RoutingService.SequenceRoute"))
                            {
                                response = _container.Resolve<IRoutingService>().SequenceRoute(parms);
                            }

                            // Errors are checked against the whole input list. The true argument
                            // is passed only on this first attempt, and the result's
                            // ForceManipulation flag is what triggers the single retry below.
                            var result = HandleManipulationErrors(routes, response.SequenceRouteResult, ProjectResources.SequenceRouteError, true);
                            if (result.ForceManipulation)
                            {
                                // The retry ignores every exception type by setting the full mask
                                // on the request's options.
                                parms.options.RouteExceptionsToIgnore = (SequenceOptions.IgnoreFlags)0xFFFF;
                                _logger.LogInfo("Retry SequenceRoute with RouteExceptionsToIgnore set to all");

                                using (_logger.CreateDebugScope("Server: RoutingService.SequenceRoute"))
                                {
                                    response = _container.Resolve<IRoutingService>().SequenceRoute(parms);
                                }
                                // The retry passes false and discards its result, so a second
                                // forced retry never happens.
                                HandleManipulationErrors(routes, response.SequenceRouteResult, ProjectResources.SequenceRouteError, false);
                            }
                            // Routes are added only when the sequence call (and any retry)
                            // returned without throwing.
                            sequencedRoutes.AddRange(response.SequenceRouteResult.Routes);
                        }
                        catch (Exception e)
                        {
                            // A failure is reported against this route's key only. The loop then
                            // moves on, so one bad route does not stop the rest of the batch.
                            HandleServerException(e, route.EntityKey, "RoutingService.SequenceRoute", ProjectResources.SequenceRouteError, _logger);
                        }
                    }
                    // Progress is cumulative over all batches, not per batch. For example, with 10
                    // routes, a batch size of 4 and one returned route each, the published values
                    // are 0.4, 0.8 and 1.0. An empty input skips the loop, so there is no division
                    // by zero.
                    var batchCount = Convert.ToDouble(sequencedRoutes.Count) / Convert.ToDouble(routes.Count);
                    // Progress is published once per batch, after every route in that batch has
                    // been sent.
                    _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = batchCount });
                }

                // Publishing is skipped when no route came back, for instance when every request
                // failed.
                if (sequencedRoutes.Any())
                {
                    PublishRetrievedRoutes(sequencedRoutes);
                }
                // This closes the planner job started at the top whenever any Plan-phase route was
                // in the input.
                if (routes.Any(r => r.Phase == RoutePhase.Plan))
                {
                    _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(0);
                }
            }
        }

        /// <summary>
        /// Flip selected routes
        /// </summary>
        /// <param name="routes"></param>
        public void FlipRoutes(List<Route> routes)
        {
            using (_logger.CreateDebugScope("RoutingManipulationService.FlipRoutes"))
            {
                // Every selected route goes into one request, with retrieval options for the full
                // set so the server returns updated routes.
                var parms = new FlipRoutesRequest()
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeInstances = routes.Select(r => r.DomainInstance).ToArray(),
                    retrievalOptions = GetRouteRetrievalOptions(routes)
                };

                var refreshedRoutes = new List<Route>();
                FlipRoutesResponse response = null;
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.FlipRoutes"))
                    {
                        response = _container.Resolve<IRoutingService>().FlipRoutes(parms);
                    }

                    // The default overload is used here, without the force-retry argument that
                    // sequencing passes.
                    var errorHandlingResponse = HandleManipulationErrors(routes, response.FlipRoutesResult,
                        ProjectResources.FlipRouteError);

                    // Routes are taken from every result entry that has any, but only when at
                    // least one entity succeeded. Entries with null or empty route lists are
                    // skipped.
                    if (errorHandlingResponse.SuccessfulEntities.Count > 0 && routes.Count > 0)
                    {
                        refreshedRoutes.AddRange(response.FlipRoutesResult
                            .Where(r => r.Routes != null && r.Routes.Any()).SelectMany(r => r.Routes));
                    }
                }
                catch (Exception e)
                {
                    HandleServerException(e, routes, "RoutingService.FlipRoutes", ProjectResources.FlipRouteError,
                        _logger);
                }

                // Publishing runs even when the list is empty, either after an exception or when
                // nothing succeeded.
                PublishRetrievedRoutes(refreshedRoutes);
            }
        }

        /// <summary>
        ///  Optimize selected routes
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="goal"></param>
        public void OptimizeRoutes(List<Route> routes, OptimizingGoal goal)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // The ignore flags always come from settings here; unlike sequencing, optimization
                // has no forcing option.
                var options = new OptimizeOptions
                {
                    Goal = goal,
                    RouteExceptionsToIgnore = _routeManipulationSettings.OptimizeIgnoreFlags
                };

                // No retrieval options are sent, because surviving routes are reloaded afterwards
                // through RefreshRoutes instead of being read from the response.
                var parms = new OptimizeRoutesRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeInstances = routes.Select(r => r.DomainInstance).ToArray(),
                    options = options
                };

                OptimizeRoutesResponse response = null;
                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.OptimizeRoutes"))
                    {
                        response = _container.Resolve<IRoutingService>().OptimizeRoutes(parms);
                    }

                    // Constraints reached during optimization are only logged, not shown to the
                    // user.
                    _logger.LogInfo("OptimizeRoutes encountered the following Route Constraints: " + response.OptimizeRoutesResult.ConstraintsEncountered);
                }
                catch (Exception e)
                {
                    HandleServerException(e, routes, "RoutingService.OptimizeRoutes", ProjectResources.OptimizeRoutesError, _logger);
                    // Returning early means nothing is refreshed after a failed optimization.
                    return;
                }

                // Optimization can remove routes, so only refresh routes that still exist
                var refreshRoutes = new List<Route>(routes);

                // Deleted routes are matched by entity key. For example, if A, B and C are sent
                // and B is reported deleted, only A and C are refreshed. A deleted key with no
                // match makes Find return null, which Remove then fails to find.
                foreach (var routeResult in response.OptimizeRoutesResult.RouteResults)
                {
                    if (routeResult.Action == RouteResult.ActionType.Deleted)
                    {
                        refreshRoutes.Remove(refreshRoutes.Find(c => c.EntityKey == routeResult.RouteEntityKey));
                    }
                }

                // If optimization deleted every input route, neither orders nor routes are
                // refreshed.
                if (refreshRoutes.Count > 0)
                {
                    // Orders are refreshed before the routes so that both views reflect the
                    // optimization.
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI();
                    RefreshRoutes(refreshRoutes);
                }
            }
        }

        /// <summary>
        /// Deletes all given routes in one request and announces only the routes the server reports
        /// as successfully deleted.
        /// </summary>
        public void DeleteRoutes(List<Route> routes)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var parms = new DeleteRoutesRequest()
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeInstances = routes.Select(r => r.DomainInstance).ToArray()
                };

                try
                {
                    DeleteRoutesResponse response;
                    using (_logger.CreateDebugScope("Server: RoutingService.DeleteRoutes"))
                    {
                        response = _container.Resolve<IRoutingService>().DeleteRoutes(parms);
                        // Error handling and event publishing run inside the server debug scope,
                        // so that scope's timing also covers them.
                        var deletedEntities = HandleManipulationErrors(routes, response.DeleteRoutesResult, ProjectResources.DeleteRoutesError);

                        if (deletedEntities.SuccessfulEntities.Count > 0)
                        {
                            // If any selected route is in the Plan phase, the order and
                            // unassigned-order-group refreshes are skipped entirely.
                            if (!routes.Any(r => r.Phase == RoutePhase.Plan))
                            {
                                _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI();
                                _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI();
                            }
                            // The deleted event carries only the successful entities, which can be
                            // fewer than the routes requested.
                            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Publish(deletedEntities.SuccessfulEntities);
                        }
                    }
                }
                catch (Exception e)
                {
                    HandleServerException(e, routes, "RoutingService.DeleteRoutes", ProjectResources.DeleteRoutesError, _logger);
                }
            }
        }

        /// <summary>
        /// Adjust Fixed and Variable Time on Selected Routes
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="fixedServiceTimeOptions"></param>
        /// <param name="variableServiceTimeOptions"></param>
        public void AdjustServiceTimesForRoutes(List<Route> routes, ServiceTimeAdjustmentOptions fixedServiceTimeOptions,
            ServiceTimeAdjustmentOptions variableServiceTimeOptions)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Fixed and per-unit adjustment options are passed through unchanged. The
                // retrieval options make the server return the updated routes.
                var parms = new AdjustServiceTimesForRoutesRequest()
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    routeInstances = routes.Select(c => c.DomainInstance).ToArray(),
                    adjustFixedServiceTimeOptions = fixedServiceTimeOptions,
                    adjustPerUnitServiceTimeOptions = variableServiceTimeOptions,
                    retrievalOptions = GetRouteRetrievalOptions(routes)
                };
                var refreshedRoutes = new List<Route>();
                AdjustServiceTimesForRoutesResponse response = null;

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.AdjustServiceTimesForRoutes"))
                    {
                        response = _container.Resolve<IRoutingService>().AdjustServiceTimesForRoutes(parms);
                    }
                    var errorHandlingResponse = HandleManipulationErrors(routes, response.AdjustServiceTimesForRoutesResult,
                        ProjectResources.AdjustServiceTimeForRoutesError);

                    // Unlike flipping, there is no separate check on the input count before routes
                    // are collected.
                    if (errorHandlingResponse.SuccessfulEntities.Count > 0)
                    {
                        refreshedRoutes.AddRange(response.AdjustServiceTimesForRoutesResult
                            .Where(r => r.Routes != null && r.Routes.Any()).SelectMany(r => r.Routes));
                    }
                }
                catch (Exception e)
                {
                    HandleServerException(e, routes, "RoutingService.AdjustServiceTimesForRoutes", ProjectResources.AdjustServiceTimeForRoutesError, _logger);
                }

                // As with flipping, publishing runs even when no route was collected.
                PublishRetrievedRoutes(refreshedRoutes);
            }
        }

        /// <summary>
        /// Convert selected Routes to Cells and an optional CellSet.
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="createCellsFromRoutesOptions"></param>
        public void CreateCellsFromRoutes(List<Route> routes, CreateCellsFromRoutesOptions createCellsFromRoutesOptions)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // No retrieval options are sent, because the result reports saved cells and an
                // optional cell set rather than routes.
                var parms = new CreateCellsFromRoutesRequest()
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    routeInstances = routes.Select(c => c.DomainInstance).ToArray(),
                    createCellsFromRoutesOptions = createCellsFromRoutesOptions
                };
                CreateCellsFromRoutesResponse response = null;

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.CreateCellsFromRoutes"))
                    {
                        response = _container.Resolve<IRoutingService>().CreateCellsFromRoutes(parms);
                    }

                    // If any error is reported, only the messages are shown, and none of the saved
                    // cells or the cell set is published.
                    var errors = response.CreateCellsFromRoutesResult.Errors;
                    if (errors.Any())
                    {
                        var errorMessageForUser = new StringBuilder();
                        var errorMessageForLog = new StringBuilder();
                        var errorTitle = ProjectResources.CreateCellsFromRoutesErrorCaption;

                        // Only show a limited number of error messages, preceded by the number of failures.
                        if (errors.Count() > 1)
                        {
                            // With more than one error, a header stating the total count comes
                            // first. For example, 5 errors give a header with 5, followed by a
                            // note that only 3 are listed.
                            errorMessageForUser.Append(string.Format(ProjectResources.CreateCellsFromRoutesErrorPlural, errors.Count()));
                            if (errors.Count() > 3)
                            {
                                // The 3 here matches the cap in the loop below, which stops after
                                // the third message.
                                errorMessageForUser.AppendLine(string.Format(ProjectResources.CreateCellsFromRoutesMoreErrorsFormat, 3));
                            }
                            else
                            {
                                // For two or three errors, the header just ends its line with no
                                // extra note.
                                errorMessageForUser.AppendLine();
                            }
                        }

                        string entityType;
                        var errorIndex = 0;
                        foreach (var error in errors)
                        {
                            errorMessageForUser.AppendLine(); // New line between individual errors 

                            // Entity names are compared exactly. Any name other than Cell or
                            // CellSet is described as a route.
                            if (error.EntityName == "Cell")
                            {
                                entityType = Cell.EntityTypeAttributes.TitleSingular;
                            }
                            else if (error.EntityName == "CellSet")
                            {
                                entityType = CellSet.EntityTypeAttributes.TitleSingular;
                            }
                            else // Route
                            {
                                entityType = Route.EntityTypeAttributes.TitleSingular;
                            }

                            // Reasons other than duplicate data and a route with no stops fall
                            // back to the generic unexpected-error text.
                            var errorMessage = ProjectResources.AnUnexpectedErrorHasOccurredError;
                            if (error.Reason == ErrorCode.DuplicateData) // Duplicate Identifier
                            {
                                errorMessage = string.Format(ProjectResources.CreateCellsFromRoutesDuplicateIdError, entityType, error.Identifier);
                            }
                            else if (error.Reason == ErrorCode.RouteContainsNoStops) // No Stops
                            {
                                errorMessage = string.Format(ProjectResources.CreateCellsFromRoutesNoStopsError, error.Identifier);
                            }

                            errorMessageForUser.AppendLine(errorMessage);
                            errorMessageForLog.AppendLine(errorMessage);

                            //  Limit to three errors
                            errorIndex++;
                            // The counter reaches 3 after the third message, so at most three
                            // errors go to the user and the log.
                            if (errorIndex > 2)
                            {
                                break;
                            }
                        }
                        // The log entry has the caption and up to three messages, but not the
                        // count header shown to the user.
                        _logger.LogError(string.Format("{0}:{1}", errorTitle, errorMessageForLog), false);
                        // The user sees the count header, when present, plus up to three messages,
                        // each preceded by a blank line.
                        _userMessageService.ShowErrorMessage(errorMessageForUser.ToString(), errorTitle);
                    }
                    else
                    {
                        //  If set to add cells to the cellset
                        if (createCellsFromRoutesOptions.AddCellsToCellSet && response.CreateCellsFromRoutesResult.SavedCellSet != null)
                        {
                            // If a new set was created
                            if (createCellsFromRoutesOptions.CreateNewCellSet)
                            {
                                // Created versus updated is chosen from the caller's
                                // CreateNewCellSet option, not from anything in the response.
                                _eventAggregator.GetEvent<EntitiesCreatedEvent<CellSet>>().Publish(new List<CellSet>() { response.CreateCellsFromRoutesResult.SavedCellSet });
                            }
                            else
                            {
                                // If the existing cell set was modified
                                _eventAggregator.GetEvent<EntitiesUpdatedEvent<CellSet>>().Publish(new List<CellSet>() { response.CreateCellsFromRoutesResult.SavedCellSet });
                            }

                        }
                        // Publish the new Cells.
                        _eventAggregator.GetEvent<EntitiesCreatedEvent<Cell>>().Publish(response.CreateCellsFromRoutesResult.SavedCells.ToList());
                    }
                }
                catch (Exception e)
                {
                    // The error caption resource doubles as the message for server exceptions.
                    HandleServerException(e, routes, "RoutingService.CreateCellsFromRoutes", ProjectResources.CreateCellsFromRoutesErrorCaption, _logger);
                }
            }
        }

        #endregion
    }
}
