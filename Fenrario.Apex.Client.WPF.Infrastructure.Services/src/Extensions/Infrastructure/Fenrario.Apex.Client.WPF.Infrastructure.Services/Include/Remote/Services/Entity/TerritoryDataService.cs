/*
 * Manages territory data for the WPF client by wrapping the generic entity data service with calls
 * to a routing service and a query service. Reads go through the overridden Retrieve,
 * MultiRetrieve and RetrieveResults, which run the base query and then prepare every returned
 * territory with Territory.InitializeClientProperties. Writes (create, update, delete) build
 * requests carrying the shared session header and region context, send them to IRoutingService,
 * and then publish Prism events so other parts of the UI can react. When the save-on-demand
 * permission, the session cache flag and a current planning session are all present, each
 * successful write marks that session as having unsaved changes. The async variants run the
 * synchronous writes on a background thread and report the outcome through callbacks on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class TerritoryDataService : EntityDataService<Territory>
    {
		#region Fields
        /// <summary>
        /// Kept so routing and query service proxies can be resolved again on each call, such as
        /// when adjusting their timeouts or sending write requests.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// The session header sent with every request
        /// </summary>
        private SessionHeader _sessionHeader;

        /// <summary>
        /// Read once when the type is initialized; if the application property is absent or not a
        /// boxed int, the "as int?" cast yields null and 500 is used, so a value stored as the
        /// string "700" would still give 500.
        /// </summary>
        private static int _maxRoutes = Application.Current.Properties["ManifestExplorerMaxRoutes"] as int? ??  500;
		#endregion

		#region Constructor

		public TerritoryDataService(IEventAggregator eventAggregator,
                                    IQueryService queryService,
                                    SingleRegionContext regionContext,
                                    IUnityContainer container,
                                    IUserMessageService userMessageService,
									ICustomLogger logger,
                                    UserSession userSession)
            : base(eventAggregator, queryService, regionContext, container,userMessageService,logger)
        {
            _container = container;

            // Built once per service instance, so every request made by this instance carries the
            // same session GUID taken from the user session at construction time.
            _sessionHeader = new SessionHeader
            {
                SessionGuid = userSession.Guid
            };
			
			// This flag is one of the three conditions checked after each successful write before
			// the planning session is flagged as having unsaved changes.
			RetrieveFromSessionCache = true;
		}
        #endregion

		#region Overridden Methods

        #region Territories


        public List<Territory> RetrieveAtDetailNeeded(List<SimpleExpressionBase> expressions, RetrievalInformation info = null)
        {
            // Delegates to the paged retrieval, so the result holds every page gathered until an
            // empty page comes back or the user logs off.
            var routes = RetrieveTerritoriesUsingExpressionsPaged(expressions, info);

            return routes;
        }

        public List<TerritorySet> CreateTerritorySets(List<Territory>territories)
        {
            List<TerritorySet>sets = new List<TerritorySet>();
            // Wraps the whole input list in a single set with key 0; the set holds the same list
            // instance, so later changes to that list show up in the set as well.
            var set = new TerritorySet
            {
                EntityKey = 0,
                Territories = territories
            };
            sets.Add(set);
            return sets;

        }


        /// <summary>
        /// Requests that the UI returns the PropertyOptions
        /// for all the routes in the list.  The listener is expected to fill the 
        /// dictionary mapping route entity key to PropertyOptions.
        /// </summary>
        /// <param name="territories">The routes to retrieve the detail for.</param>
        /// <returns></returns>
        private Dictionary<long, PropertyOptions> RequestRouteDetailNeeded(List<Route>territories)
        {
            var PropertyOptionsDictionary = new Dictionary<long, PropertyOptions>();

           // Only the keys are passed in the payload; listeners receive the dictionary that this
           // method then returns.
           var entityKeys =  territories.Select(c=>c.EntityKey).ToList();
            var payLoad = new RequestPropertyOptionsPayLoad<Route>(PropertyOptionsDictionary, entityKeys);
            // The dictionary is returned only after this publish call has come back; if no
            // listener adds entries it is returned empty.
            EventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().PublishOnUIAndWait(payLoad);

            return PropertyOptionsDictionary;
        }

        #region RetrieveTerritoriesUsingExpressions

        /// <summary>
        /// This method is used to perform a retrieval and returns back a list of territories.
        /// </summary>
        /// <returns></returns>
        private List<Territory> RetrieveTerritoriesUsingExpressions(List<SimpleExpressionBase> expressions, RetrievalInformation info)
        {            
            var orderOfRetrieval = new[]
                                     {
                                         new SortingDetail
                                         {
                                             // Sorting by Identifier gives a stable ascending
                                             // order across pages.
                                             Property = "Identifier",
                                             Direction = SortingDetail.OrderType.Ascending
                                         }
                                     };

            // Asks only for the first page, whose size comes from the configured maximum, so at
            // most that many territories are returned by this single call.
            var options = new RetrievalOptions
            { 
                ReturnTotalItems = true,
                ReturnTotalPages = true,
                PageIndex = 0,
                Paged = true,
                PageSize = _maxRoutes,
                Type = typeof(Territory).Name,                
                Order = orderOfRetrieval,
                Expression = new AndExpression { Expressions = expressions.ToArray() },
                PropertyInclusionMode = PropertyInclusionMode.ExcludeByDefault,
                PropertyOptions = ManifestPropertyOptionsTool.TerritoriesWithAllProperties
            };

            return Retrieve(options, info);
        }


        /// <summary>
        /// This method is used to perform a paged retrieval and returns back a list of territories. The
        /// operation time out is raised while each page is retrieved.
        /// </summary>
        /// <returns></returns>
        private List<Territory> RetrieveTerritoriesUsingExpressionsPaged(List<SimpleExpressionBase> expressions, RetrievalInformation info)
        {
            // Pages are fetched in ascending Identifier order so that increasing PageIndex walks
            // through the full result set in a consistent sequence.
            var orderOfRetrieval = new[]
                                     {
                                         new SortingDetail
                                         {
                                             Property = "Identifier",
                                             Direction = SortingDetail.OrderType.Ascending
                                         }
                                     };

            // PageIndex starts at 0 and is raised after each page; PageSize is fixed at 1000
            // regardless of the configured maximum.
            var options = new RetrievalOptions
            {
                ReturnTotalItems = true,
                ReturnTotalPages = true,
                PageIndex = 0,
                Paged = true,
                PageSize = 1000,
                Type = typeof(Territory).Name,
                Order = orderOfRetrieval,
                Expression = new AndExpression { Expressions = expressions.ToArray() },
                PropertyInclusionMode = PropertyInclusionMode.ExcludeByDefault,
                PropertyOptions = ManifestPropertyOptionsTool.TerritoriesWithAllProperties
            };

            // Accumulates every page; this partial list is what is returned if the user logs off
            // midway.
            List<Territory> resultsTotal = new List<Territory>();
            List<Territory> result;
            // Loops until a page comes back empty. For example, 2,350 matching territories give
            // pages of 1000, 1000 and 350, and then an empty page 3, so four server calls are
            // made.
            do
            {
                // We want to break out if the user logs off during this multi-retrieval.
                if (!ApplicationPropertiesTool.IsUserLoggedIn)
                {
                    return resultsTotal;
                }

                // The current timeouts of both channels are saved so they can be put back after
                // this page, because the same proxies are resolved from the container and used by
                // other callers.
                TimeSpan oldRoutingTimeout = ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout;
                TimeSpan oldQueryTimeout = ((IClientChannel)_container.Resolve<IQueryService>()).OperationTimeout;
                ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout =TimeSpan.FromMinutes(2);
                ((IClientChannel)_container.Resolve<IQueryService>()).OperationTimeout = TimeSpan.FromMinutes(2);

                // Goes through the overridden Retrieve, so each page's territories already have
                // their client properties initialized.
                result = Retrieve(options, info);

                ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = oldRoutingTimeout;
                ((IClientChannel)_container.Resolve<IQueryService>()).OperationTimeout = oldQueryTimeout;

                resultsTotal.AddRange(result);

                // Checked again after the page is added so no further page is requested once the
                // user has logged off, while the page just fetched is still kept.
                if (!ApplicationPropertiesTool.IsUserLoggedIn)
                {
                    break;
                }

                options.PageIndex++;

            } while (result.Any());

            return resultsTotal;


        }
        #endregion
        #region RetieveDetailForRoutes(Dictionary<long, PropertyOptions> propertyOptionsDictionary)

        private List<Territory> RetieveDetailForRoutes(Dictionary<long, PropertyOptions> propertyOptionsDictionary)
        {
            List<RetrievalOptions> optionsList = new List<RetrievalOptions>();
            // Builds one single-entity query per dictionary entry, each matching one EntityKey and
            // asking only for the properties named in that entry's PropertyOptions.
            foreach (var routeKeyValuePair in propertyOptionsDictionary)
            {           
                EqualToExpression expr = new EqualToExpression { PropertyName = "EntityKey", Value = routeKeyValuePair.Key};
              

                RetrievalOptions options = new RetrievalOptions
                {
                    ReturnTotalItems = true,                    
                    Type = typeof (Route).Name,                    
                    Expression = expr,                                                           
                    PropertyInclusionMode = PropertyInclusionMode.ExcludeByDefault,
                    PropertyOptions = routeKeyValuePair.Value                    
                };

                optionsList.Add(options);
            }

            // Without save-on-demand all queries are sent together in one multi-retrieve; with it,
            // each query is sent separately through Retrieve and the results are concatenated in
            // dictionary order.
            if (!UserPermissions.HasSaveOnDemand)
            {
                return MultiRetrieve(optionsList.ToArray());
                
            }
            else
            {
                List<Territory> routes = new List<Territory>();

                foreach (var options in optionsList)
                {
                    List<Territory> retList = Retrieve(options);
                    
                    routes.AddRange(retList);
                }

                return routes;
            }

        }
        #endregion
        #region RefreshTerritories(List<long> entityKeys)

        /// <summary>
        /// Performs a hard retrieval of the data for the given territory keys.
        /// This will also update the client cache.
        /// </summary>
        /// <param name="entityKeys">the keys of the territories we want to refresh</param>
        private void RefreshTerritories(List<long> entityKeys)
        {
            // Resolved on every call; per the summary, the refresh service performs a hard
            // retrieval and updates the client cache for these keys.
            var entityRefreshDataService = Container.Resolve<IEntityRefreshDataService<Territory>>();
            entityRefreshDataService.Refresh(entityKeys);
        }
        #endregion
        #region RefreshRoutes(List<long> entityKeys)

        /// <summary>
        /// Performs a hard retrieval of the data for the given route keys.
        /// This will also update the client cache.
        /// </summary>
        /// <param name="entityKeys">the keys of the routes we want to refresh</param>
        private void RefreshRoutes(List<long> entityKeys)
        {
            // Same pattern as RefreshTerritories, but the refresh service is resolved for the
            // Route entity type.
            var entityRefreshDataService = Container.Resolve<IEntityRefreshDataService<Route>>();
            entityRefreshDataService.Refresh(entityKeys);
        }
        #endregion
        #endregion
        #region Routes
        #region Retrieve

        /// <summary>
        /// Retrieves a a collection of  <see cref="Territory"/>
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        public override List<Territory> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // The base implementation runs the query; every territory returned then gets its
            // client-side properties set up before the list reaches callers.
            List<Territory> territories = base.Retrieve(options, info);

            foreach (Territory territory in territories)
            {
                Territory.InitializeClientProperties(territory);
            }

            return territories;


        }

        #endregion

        #region MultiRetrieve

        public override List<Territory> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null)
        {
            // The info argument is not forwarded to the base call; every returned territory is
            // initialized the same way as in Retrieve.
            var territories = base.MultiRetrieve(optionsCollection);

            foreach (var territory in territories)
            {
                Territory.InitializeClientProperties(territory);
            }

            return territories;

        }

        #endregion

        #region RetrieveResults

        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            var territoryResults = base.RetrieveResults(options, info);

            // A null result is passed back unchanged; otherwise each item is cast to Territory, so
            // the results are expected to contain only territories.
            if (territoryResults != null)
            {
                foreach (var entity in territoryResults.Items)
                {
                    Territory.InitializeClientProperties((Territory)entity);
                }
            }

            return territoryResults;
        }

        #endregion


        #endregion
        #region Delete
        /// <summary>
        /// Deletes a collection of <see cref="Territory"/>.
        /// </summary>
        /// <returns>A <see cref="bool"/> value indicating success/failure.</returns>
        public override bool Delete(List<Territory> territories)
        {
            // The debug scope wraps the whole method, while a separate info scope below covers
            // only the service call.
            using (Logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
            {
                // All territories are deleted in one request, sent as their domain instances
                // together with the region context and session header.
                DeleteTerritoriesRequest request = new DeleteTerritoriesRequest
                {
                    context = RegionContext,
                    SessionHeader = _sessionHeader,
                    territoryInstances = territories.Select(t => t.DomainInstance).ToArray()
                };

                DeleteTerritoriesResponse response;
                try
                {
                    using (Logger.CreateInfoScope("TerritoryDataService.Delete"))
                    {
                        response = _container.Resolve<IRoutingService>().DeleteTerritories(request);
                    }
                }
                catch (Exception e)
                {
                    // Any exception from resolving the service or from the call is passed to the
                    // shared handler with the delete error text, and the method returns false
                    // without publishing any event.
                    ServiceTool.HandleServerException(e, "DeleteTerritories",
                        ProjectResources.DeleteTerritoriesError,
                        Logger);
                    return false;
                }

                // Marks the planning session dirty only when save-on-demand is allowed,
                // session-cache retrieval is on and a current session exists.
                if (UserPermissions.HasSaveOnDemand && RetrieveFromSessionCache && PlanningSessionContext.Current.Session != null)
                {
                    PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                }

                //Raise the event to let subscribers know the entity was removed.
                EventAggregator.GetEvent<EntitiesDeletedEvent<Territory>>().Publish(territories);


                // Get the list of recurring orders affected by the deletion and raise listener events.
                var allDeletedRecurringOrders = response.DeleteTerritoriesResult.OfType<RecurringOrderManipulationResult>().SelectMany(result => result.RecurringOrders).ToList();
                // Collects recurring orders from only those results that are
                // RecurringOrderManipulationResult, flattens them into one list and publishes it
                // on the UI so listeners can update those orders.
                EventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().PublishOnUI(allDeletedRecurringOrders);

                return true;
            }
        }

        #endregion

        #region Create

        public override bool Create(List<Territory> items)
        {
            // Only the first territory in the list is sent; the list must hold at least one
            // element or the indexer throws.
            var territory = items[0];
            SaveTerritoryArgs territoryArgs = Territory.ToSaveTerritoryArgs(territory);

            var request = new CreateTerritoryRequest
            {
                context = RegionContext,
                territoryArgs = territoryArgs,
                SessionHeader =_sessionHeader
            };

            CreateTerritoryResponse response;
            try
            {
                using (Logger.CreateInfoScope("TerritoryDataService.Create"))
                {
                    // Creation is a single routing-service call; the new key is read back from the
                    // result below.
                    response = _container.Resolve<IRoutingService>().CreateTerritory(request);
                }
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "CreateTerritory",
                    ProjectResources.CreateRouteError,
                    Logger);
                return false;
            }

            // A null Error means success; the created territory is then read back by its new key,
            // so subscribers receive the server's copy rather than the passed-in object.
            if (response.CreateTerritoryResult.Error == null)
            {
                if (UserPermissions.HasSaveOnDemand && RetrieveFromSessionCache && PlanningSessionContext.Current.Session != null)
                {
                    PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                }

                Territory createdRoute = RetrieveEntityByKey(response.CreateTerritoryResult.EntityKey);
                Territory.InitializeClientProperties(createdRoute);

                EventAggregator.GetEvent<EntitiesCreatedEvent<Territory>>().PublishOnUI(new List<Territory>
                {
                    createdRoute
                });
            }
            else
            {
                // On failure the error is logged and shown to the user together with the original
                // territory, and the success list passed is empty.
                Logger.LogError("Error creating Route - " + response.CreateTerritoryResult.Error, false);
                var saveResult = new SaveResult
                {
                    EntityKey = response.CreateTerritoryResult.EntityKey,
                    Error = response.CreateTerritoryResult.Error,
                    Object = territory
                };

                var saveResults = new List<SaveResult> { saveResult };
                ServiceTool.ShowSaveFailureResultsMessage(ActionType.CreateAndUpdateTerritories, new List<Territory>(), saveResults, Logger);
                return false;
            }

            return true;
        }

        #endregion

        #region Update

        public override bool Update(List<Territory> items, PropertyOptions updatePropertyOptions = null)
        {
            List<SaveTerritoryArgs> territoryArgs = new List<SaveTerritoryArgs>();
            // One save-args entry is built per item, in the same order as items.
            territoryArgs.AddRange(items.Select(Territory.ToSaveTerritoryArgs));

            var request = new UpdateTerritoriesRequest
            {
                context = RegionContext,
                territoryArgsList = territoryArgs.ToArray(),
                SessionHeader = _sessionHeader,
                propertyOptions = updatePropertyOptions as TerritoryPropertyOptions
            };

            UpdateTerritoriesResponse response;
            try
            {
                using (Logger.CreateInfoScope("TerritoryDataService.Update"))
                {
                    response = _container.Resolve<IRoutingService>().UpdateTerritories(request);
                }
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "UpdateTerritories",
                    ProjectResources.UpdateTerritoryError,
                    Logger);
                return false;
            }

            // A null result list counts as failure and returns false without refreshing anything
            // or showing a message.
            if (response.UpdateTerritoriesResult != null)
            {
                List<SaveResult> saveResults = new List<SaveResult>();

                List<long> refreshTerritories = new List<long>();
                // Splits the results: successful keys are collected for a cache refresh, and
                // failures become SaveResults paired with the matching item, or null if no item
                // has that key.
                foreach (SaveTerritoryResult saveTerritoryResult in response.UpdateTerritoriesResult)
                {
                    if (saveTerritoryResult.Error == null)
                    {
                        refreshTerritories.Add(saveTerritoryResult.EntityKey);
                    }
                    else
                    {
                        var saveResult = new SaveResult
                        {
                            EntityKey = saveTerritoryResult.EntityKey,
                            Error = saveTerritoryResult.Error,
                            Object = items.FirstOrDefault(r => r.EntityKey == saveTerritoryResult.EntityKey)
                        };
                        saveResults.Add(saveResult);
                    }
                }

                // Successful territories are refreshed from the server even when other entries in
                // the same batch failed.
                if (refreshTerritories.Count > 0)
                {
                    if (UserPermissions.HasSaveOnDemand && RetrieveFromSessionCache && PlanningSessionContext.Current.Session != null)
                    {
                        PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                    }

                    RefreshTerritories(refreshTerritories);
                }

                if (saveResults.Count > 0)
                {
                    // Passes the items that did succeed along with the failures; for example, with
                    // three items where one fails, two are refreshed, the message lists those two
                    // and the single failure, and the method returns false.
                    ServiceTool.ShowSaveFailureResultsMessage(ActionType.UpdateTerritories, items.Where(r => refreshTerritories.Contains(r.EntityKey)).ToList(), saveResults, Logger);
                    return false;
                }

                return true;
            }
            return false;
        }
        
        #endregion

        #region Create / Update Async
        public override void CreateAsync(List<Territory> items, Action successCallback, Action failureCallback)
        {
            // Create runs off the UI thread; the wait service is disposed when its using block
            // ends, before either callback runs.
            ThreadHelper.RunInBackground(() =>
            {
                bool success = false;
                using (new ApplicationWaitService())
                {
                    success = Create(items);
                }
            
                // The background thread blocks until the chosen callback finishes on the UI
                // thread; a null callback is skipped.
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    if (success)
                    {
                        successCallback?.Invoke();                
                    }
                    else
                    {
                        failureCallback?.Invoke();
                    }           
                });  

            });
        }

        public override void UpdateAsync(List<Territory> items, Action successCallback, Action failureCallback, PropertyOptions updatePropertyOptions = null)
        {
            // Same background and callback flow as CreateAsync, but it runs Update and passes the
            // property options through to it.
            ThreadHelper.RunInBackground(() =>
            {
                 bool success = false;
                 using (new ApplicationWaitService())
                 {
                     success = Update(items, updatePropertyOptions);
                 }
            
                    ThreadHelper.RunOnUIAndWait(() =>
                    {
                        if (success)
                        {
                            successCallback?.Invoke();                
                        }
                        else
                        {
                            failureCallback?.Invoke();
                        }           
                });  

            });
        }
        #endregion
        #endregion
    }
}
