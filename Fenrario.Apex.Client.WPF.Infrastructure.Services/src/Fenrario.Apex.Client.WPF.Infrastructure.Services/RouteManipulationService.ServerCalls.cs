using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
   public partial class RouteManipulationService : IRouteManipulationService
   {
      /// <summary>
      /// A collections of open manipulation calls made by this service
      /// </summary>
      public static readonly BlockingCollection<object> OpenManipulationCalls = new BlockingCollection<object>(1000);

      /// <summary>
      /// Splits a batch into entities the server rejected and those it accepted. CombineRoutes
      /// deletes only the accepted ones from the UI.
      /// </summary>
      private class HandleManipulationErrorsResponse<T>
      {
         public HandleManipulationErrorsResponse()
         {
            FailedEntities = new List<T>();
            SuccessfulEntities = new List<T>();
         }

         public List<T> FailedEntities { get; private set; }

         public List<T> SuccessfulEntities { get; private set; }

         public bool ForceManipulation { get; set; }
      }

      /// <summary>
      /// A stale-data error refreshes the route, the unassigned groups and the orders, then shows
      /// the stale-item message. That message appears even when showMessage is false. Any other
      /// error goes to ServiceTool.
      /// </summary>
      private void HandleServerException(Exception e, List<Order> orders, long routeEntityKey, string serviceCall, string errorTitle, ICustomLogger logger, bool showMessage = true)
      {
         if (IsStaleDataError(e))
         {
            RefreshRoutes(routeEntityKey);
            _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI(null);
            // Refreshes the current list of orders
            _eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI(null);
            _userMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
         }
         else
         {
            ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
         }
      }

      /// <summary>
      /// Like the overload above, but a stale error refreshes only the unassigned order groups.
      /// </summary>
      private void HandleServerException(Exception e, UnassignedOrderGroup unassigned, string serviceCall, string errorTitle, ICustomLogger logger, bool showMessage = true)
      {
         if (IsStaleDataError(e))
         {
            _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI(null);
            _userMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
         }
         else
         {
            ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
         }
      }

      /// <summary>
      /// Builds one retrieval option per route. Subscribers to RequestPropertyOptionsEvent supply
      /// the options. Every route key must be in the dictionary after the event, or the indexer
      /// below throws KeyNotFoundException.
      /// </summary>
      private RouteRetrievalOptions[] GetRouteRetrievalOptions(List<Route> routes)
      {
         Dictionary<long, PropertyOptions> propertyOptionsDictionary = new Dictionary<long, PropertyOptions>();
         RequestPropertyOptionsPayLoad<Route> req = new RequestPropertyOptionsPayLoad<Route>(propertyOptionsDictionary, routes.Select(r => r.EntityKey).ToList());

         // The wait is required, because the dictionary is read right after this call. A plain
         // publish could leave it unfilled.
         _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().PublishOnUIAndWait(req);

         List<RouteRetrievalOptions> retrievalOptions = new List<RouteRetrievalOptions>();
         routes.ForEach(r =>
         {
            RouteRetrievalOptions opts = new RouteRetrievalOptions
            {
               EntityKey = r.EntityKey,
               PropertyOptions = (RoutePropertyOptions)propertyOptionsDictionary[r.EntityKey],
               InclusionMode = PropertyInclusionMode.ExcludeDescendants
            };

            // Only the first missing level is filled, using a preset; deeper levels are assumed to
            // come with it. The last branch only switches on OrderEntityKey when task options are
            // already given.
            if (opts.PropertyOptions == null)
            {
               //If no property options are provided: include Stop Actions Flags With Pods and Signatures
               opts.PropertyOptions = ManifestPropertyOptionsTool.RoutesWithStopsWithActions;
            }
            else if (opts.PropertyOptions.StopsOptions == null)
            {
               //If no Stops options are provided: include Stop Actions Flags With Pods and Signatures
               opts.PropertyOptions.Stops = true;
               opts.PropertyOptions.StopsOptions = ManifestPropertyOptionsTool.StopsWithActions;
            }
            else if (opts.PropertyOptions.StopsOptions.ActionsOptions == null)
            {
               //If Stops Options are provided without actions, then include Actions with pods and signatures
               opts.PropertyOptions.StopsOptions.Actions = true;
               opts.PropertyOptions.StopsOptions.ActionsOptions = ManifestPropertyOptionsTool.StopActionsWithTasks;
            }
            else if (opts.PropertyOptions.StopsOptions.ActionsOptions.TaskOptions == null)
            {
               //If only Actions Options are provided then Include the TaskOwningEntityKey along with tasks
               opts.PropertyOptions.StopsOptions.ActionsOptions.Task = true;
               opts.PropertyOptions.StopsOptions.ActionsOptions.OrderEntityKey = true;
               opts.PropertyOptions.StopsOptions.ActionsOptions.TaskOptions = ManifestPropertyOptionsTool.TasksWithOrderEntityKey;
            }
            else if (!opts.PropertyOptions.StopsOptions.ActionsOptions.TaskOptions.OrderEntityKey)
            {
               opts.PropertyOptions.StopsOptions.ActionsOptions.TaskOptions.OrderEntityKey = true;
            }

            retrievalOptions.Add(opts);
         });

         return retrievalOptions.ToArray();
      }

      /// <summary>
      /// A null or empty Routes skips publishing, so subscribers never get an empty
      /// EntitiesUpdatedEvent.
      /// </summary>
      private void PublishRetrievedRoutes(ManipulationResult result)
      {
         if (result.Routes != null && result.Routes.Any())
         {
            PublishRetrievedRoutes(result.Routes.ToList());
         }
      }

      private void PublishRetrievedRoutes(List<Route> routes)
      {
         foreach (Route route in routes)
         {
            // Parent references are set before the event, so subscribers see stops linked back to
            // their route.
            Route.PopulateParentReferences(route);
            if (UserPermissions.HasSaveOnDemand)
            {
               //We just have to clear the route path cache when we save, since we are sending routePathOptions in most requests
               var routePathService = _container.Resolve<RoutePathService>();
               routePathService.RemoveRoutePathFromCache(route);
            }
         }

         // One event is raised for the whole batch after every route is prepared, not one per
         // route.
         _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().PublishOnUI(routes.ToList());
      }

      /// <summary>
      /// Runs action and returns its result. Returns null after a failure, which has already been
      /// reported to the user. Only stale-data errors are retried, and only while
      /// _retryAfterStaleItemError is set. With the default timesToRetry = 1: the first stale
      /// failure makes retryCount 1 (1 &lt;= 1, so retry). A second failure makes it 2 (2 &gt; 1),
      /// so the error is reported.
      /// </summary>
      private object ExecuteWithRetryIfStaleItemError(Func<object> action, Func<List<Route>, bool> updateRequest,
                                                      List<Route> routes, List<UnassignedOrderGroup> unassigneds, string actionName,
                                                      string errorTitle, int timesToRetry = 1)
      {
         bool retry = false;
         int retryCount = 0;
         object retVal = null;
         do
         {
            try
            {
               // Each attempt adds one token and the finally block removes one, so the collection
               // counts calls in flight. With 1000 tokens present, Add blocks until one is taken.
               OpenManipulationCalls.Add(new object());
               using (_logger.CreateDebugScope("Server: " + actionName))
               {
                  retVal = action();
               }

               // Clears the flag after a success, so the loop ends even if an earlier attempt set
               // it.
               retry = false;
            }
            catch (Exception e)
            {
               if (_retryAfterStaleItemError && IsStaleDataError(e))
               {
                  retryCount++;
                  retry = retryCount <= timesToRetry;
                  if (retry)
                  {
                     _logger.LogError("Error thrown by server. Will retry", e, false);

                     // toss out the entire list from routes parameter
                     // in case the exception details only one route (memory issue or other
                     // that caused this exception and the original routerequest
                     // might have not been updated to the version in Store
                     List<Route> latestData = routes.Select(GetLatestVersionFromDataStore).ToList();

                     // this can be true if ui request did not know about current server version in store but Store has now refreshed.
                     bool foundNewerVersionInDataStore = false;

                     // Only a strictly higher Version counts. A store copy at the same version
                     // means the store knew nothing newer than the request.
                     foreach (Route route in routes)
                     {
                        Route latestVersionFoundInStore =
                           latestData.Find(
                              ur => ur.EntityKey == route.EntityKey);
                        if (latestVersionFoundInStore != null &&
                            latestVersionFoundInStore.Version > route.Version)
                        {
                           _logger.LogInfo(string.Format("Using route from DataStore for route '{0}' - old Version = {1} - new Version {2}", route, route.Version, latestVersionFoundInStore.Version));
                           foundNewerVersionInDataStore = true;
                           break;
                        }
                     }

                     // The exception is not caused by out of date updaterequest/route details in Store but
                     // by the server itself, possibly a deadlock or out of memory error or even duplicate entry?
                     // Go to the database and get latest version and try update again.
                     if (!foundNewerVersionInDataStore)
                     {
                        // The store had nothing newer, so the database is read directly. Its
                        // versions are checked to see whether someone else changed the routes.
                        latestData = RetrieveRoutes(routes);
                        // We found no update in Store and we found no newer updates in the DB.
                        // This means we simply could not update on the sever.
                        // Double-check for possibility someone else has modified routes. If so,
                        // show stale error. Otherwise show exception details.
                        bool otherUserModifiedDbInLastFewMinutes = false;
                        string modifier = String.Empty;
                        foreach (Route route in routes)
                        {
                           Route latestVersionFoundInStore = latestData.Find(ur => ur.EntityKey == route.EntityKey);
                           // A newer version saved by CurrentUser does not count. In that case the
                           // retry goes ahead with the database data.
                           if (latestVersionFoundInStore != null && latestVersionFoundInStore.Version > route.Version && latestVersionFoundInStore.ModifiedBy != CurrentUser)
                           {
                              otherUserModifiedDbInLastFewMinutes = true;
                              modifier = latestVersionFoundInStore.ModifiedBy;
                              break;
                           }
                        }
                        if (otherUserModifiedDbInLastFewMinutes)
                        {
                           // Another user's change is reported as stale data instead of being
                           // retried. The break leaves the loop, and the finally block still runs.
                           HandleStaleDataError(routes, errorTitle, modifier);
                           retVal = null;
                           break;
                        }
                     }

                     // The returned bool is ignored. If the delegate returns false, the request is
                     // sent again unchanged. The continue goes to the while check, where retry is
                     // still true.
                     updateRequest(latestData);
                     continue;
                  }
               }

               // Reached for errors that are not stale, when retries are disabled, or once the
               // retries are used up.
               HandleServerException(e, unassigneds, routes, actionName, errorTitle, _logger);
               retVal = null;
            }
            finally
            {
               object blah;
               // Takes any token, waiting up to 100 ms. Tokens are interchangeable, so it need not
               // be the one this attempt added.
               OpenManipulationCalls.TryTake(out blah, 100);
            }
         } while (retry);

         return retVal;
      }

      /// <summary>
      /// Subscribers fill the list with what the store holds. The store copy is returned only when
      /// its Version is strictly newer; otherwise the given route is returned as is.
      /// </summary>
      private Route GetLatestVersionFromDataStore(Route route)
      {
         var routes = new List<Route>();
         _eventAggregator.GetEvent<RequestEntitiesEvent<Route>>().Publish(routes);
         Route latestVersionInStore = routes.FirstOrDefault(r => r.EntityKey == route.EntityKey);
         if (latestVersionInStore != null && latestVersionInStore.Version > route.Version)
            return latestVersionInStore;
         return route;
      }


      // Just get freshest version of routes from db. No checking in DAL.
      private List<Route> RetrieveRoutes(List<Route> routes)
      {
         // Keys come from DomainInstance, not the Route's own EntityKey.
         List<long> routeEntityKeys = routes.Select(s => s.DomainInstance.EntityKey).ToList();
         // Default options are enough here, because callers compare only Version and ModifiedBy.
         return _routeDataService.RetrieveEntitiesByKeys(routeEntityKeys, new RoutePropertyOptions());
      }

      /// <summary>
      /// Server errors are reported through ServiceTool and not rethrown. The wait service lasts
      /// for the whole call.
      /// </summary>
      public void EnableAdvancedLogging(AdvancedLoggingOptions options)
      {
         var request = new ConfigureAdvancedLoggingRequest
         {
            options = options,
            SessionHeader = GetSessionHeader()
         };

         try
         {
            using (new ApplicationWaitService())
            {
               string publishLogMessage = string.Format("Enabling advance logging");
               using (_logger.CreateDebugScope(publishLogMessage))
               {
                  IRoutingService _proxyClient = _container.Resolve<IRoutingService>();
                  _proxyClient.ConfigureAdvancedLogging(request);
               }
            }
         }
         catch (Exception e)
         {
            ServiceTool.HandleServerException(e, "RoutingService.ConfigureAdvancedLogging", ProjectResources.EnableAdvancedLoggingAction, _logger);
         }
      }

      /// <summary>
      /// There is no try/catch and no wait service here, so server exceptions reach the caller.
      /// </summary>
      public void SetWorkerMobilePassword(Worker worker, string password)
      {
         var request = new SetWorkerPasswordRequest
         {
            newPassword = password,
            SessionHeader = GetSessionHeader(),
            workerEntityKey = worker.EntityKey
         };

         IRoutingService _proxyClient = _container.Resolve<IRoutingService>();
         _proxyClient.SetWorkerPassword(request);
      }
   }
}
