/*
 * Refreshes routes held in the territory data store from the route data service, merges them back
 * into the territory hierarchy, and offers breadth-first lookups over the store's data trees.
 * RetrieveAndUpdateRoutes fetches behind a wait indicator, then does all territory changes and
 * event publishing on the UI thread, treating routes the service no longer returns as deleted.
 * RetrieveAndUpdateRoutesWithStopActionQuantitiesSynchronously fetches in batches on the calling
 * thread and merges into the DataTree only while holding _updateLock. It skips the merge during a
 * refresh, after logout, or when any route belongs to another planning session. The three Find
 * methods share the Descendants walk and return the first node whose item equals the input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.Persistence;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore, ISynchronizedSelectionAware
    {
        #region ITerritoryDataStore Members

        /// <summary>
        /// This method is primarily used to update the route portion of the S&amp;DT
        /// </summary>	
        public List<Route> RetrieveAndUpdateRoutes(List<Route> routes, PropertyOptions propertyOptions, bool rebuildDataTrees = true)
        {
            // The wait service is disposed when the using block exits, so the indicator also
            // clears on the early error return.
            using (new ApplicationWaitService())
            {
                List<Route> updatedRoutes = new List<Route>();

                RetrievalInformation retrievalInformation = new RetrievalInformation();
                // Distinct drops equal duplicates, so each key is requested once and each route is
                // processed once in the UI loop below.
                List<Route> uniqueRoutes = routes.Distinct().ToList();
                List<long> keyList = uniqueRoutes.Select(r => r.EntityKey).ToList();

                List<Route> routeResults = _routeDataService.RetrieveEntitiesByKeys(keyList, propertyOptions, retrievalInformation);
                // Colors are set before the error check, so on failure the colored results are
                // still discarded.
                SetRouteDisplayColors(routeResults);

                if (retrievalInformation.ErrorOccurred)
                {
                    // On a retrieval error the caller gets an empty list, the same result an empty
                    // input would produce.
                    return new List<Route>();
                }

                // RunOnUIAndWait blocks until the delegate finishes, so updatedRoutes is fully
                // populated before it is returned below.
                ThreadHelper.RunOnUIAndWait(() =>
                                                {
                                                    // The assigner works against this one list copied
                                                    // from AllTerritories for the whole loop.
                                                    List<Territory> allTerritories = AllTerritories.ToList();
                                                    List<Route> routesForRemoval = new List<Route>();
                                                    var refreshDomainEntitiesEvent =
                                                        LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>();
                                                    var requestRemoveFromMapEvent =
                                                        LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>();
                                                    // Each affected territory is recorded once, so three
                                                    // updated routes in the same territory trigger a
                                                    // single node rebuild for it.
                                                    List<Territory> territoriesThatNeedToRebuild = new List<Territory>();
                                                    foreach (Route route in uniqueRoutes)
                                                    {
                                                        // Matching uses Equals against the retrieved
                                                        // results; a requested route with no match is
                                                        // handled as removed.
                                                        Route updatedRoute = routeResults.FirstOrDefault(r => r.Equals(route));

                                                        if (updatedRoute != null)
                                                        {
                                                            TerritoryAssigner.UpdateRoute(allTerritories, updatedRoute);
                                                            if (updatedRoute.Territory != null)
                                                            {
                                                                // The territory is read after UpdateRoute has
                                                                // assigned the route, so the orders come from the
                                                                // route's current territory.
                                                                SetServiceableStopOrderProperties(new List<Route> { updatedRoute }, updatedRoute.Territory.RecurringOrders);
                                                            }
                                                            refreshDomainEntitiesEvent.Publish(new List<Route> { updatedRoute });
                                                            updatedRoutes.Add(updatedRoute);

                                                            if (updatedRoute.Territory != null && !territoriesThatNeedToRebuild.Contains(updatedRoute.Territory))
                                                            {
                                                                territoriesThatNeedToRebuild.Add(updatedRoute.Territory);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The route's territory is recorded before
                                                            // DeleteRoute runs, so the territory it belonged to
                                                            // is still rebuilt.
                                                            if (route.Territory != null && !territoriesThatNeedToRebuild.Contains(route.Territory))
                                                            {
                                                                territoriesThatNeedToRebuild.Add(route.Territory);
                                                            }
                                                            TerritoryAssigner.DeleteRoute(allTerritories, route);

                                                            routesForRemoval.Add(route);
                                                            requestRemoveFromMapEvent.Publish(new List<DomainEntity> { route });
                                                        }
                                                    }

                                                    // When rebuildDataTrees is false, the territory
                                                    // nodes are not refreshed here and the caller is
                                                    // left to do it.
                                                    if (rebuildDataTrees)
                                                    {
                                                        RefreshTerritoryNodes(territoriesThatNeedToRebuild);
                                                    }

                                                });

                return updatedRoutes;
            }
        }

        /// <summary>
        /// Fetches routes with stops, actions and quantities in batches, assigns them to
        /// territories, then merges them into the existing routes under the update lock; returns
        /// the retrieved routes on success or an empty list otherwise.
        /// </summary>
        public List<Route> RetrieveAndUpdateRoutesWithStopActionQuantitiesSynchronously(List<Route> routes, int batchSize = 0)
        {
            List<Route> routeResults = new List<Route>();
            List<long> keyList = routes.Select(r => r.EntityKey).ToList();
            // Without save-on-demand permission no retrieval information is passed; with it, the
            // session cache is requested.
            RetrievalInformation retrievalInformation = null;
            if (UserPermissions.HasSaveOnDemand)
            {
                retrievalInformation = new RetrievalInformation { UseSessionCache = true };
            }

            // A batch size of zero, the default, means the configured
            // _synchronousRouteRetrievalBatchSize is used.
            if (batchSize == 0)
            {
                batchSize = _synchronousRouteRetrievalBatchSize;
            }

            // Keys are fetched in chunks, for example 250 keys with a batch size of 100 make three
            // calls of 100, 100 and 50 keys.
            foreach (IEnumerable<long> batchOfRouteKeys in keyList.Batch(batchSize))
            {
                List<Route> routeResultsBatch =
                _routeDataService.RetrieveEntitiesByKeys(batchOfRouteKeys.ToList(),
                    ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities, retrievalInformation);

                routeResults.AddRange(routeResultsBatch);
            }

            SetRouteDisplayColors(routeResults);

            // Territory assignment happens here, before the lock is taken, so it has already been
            // applied when any later check returns an empty list.
            List<Territory> allTerritories = AllTerritories.ToList();
            foreach (Route updatedRoute in routeResults)
            {
                TerritoryAssigner.UpdateRoute(allTerritories, updatedRoute);
            }

            // Only one caller at a time can be updating the DataTree.
            const int timeoutSeconds = 10;
            // Waits up to ten seconds for the lock; on timeout it logs a warning and returns an
            // empty list without merging.
            if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(timeoutSeconds)))
            {
                _logger.LogWarning("Timeout to retrieve update lock has occured in OnAsychRouteBatchRetrievedHandler. Exiting without updating DataTree.");
                return new List<Route>();
            }

            //User may go to login screen during current method execution, so must check
            if (!ApplicationPropertiesTool.IsUserLoggedIn)
            {
                // This return comes before the try block, so the lock must be released here; the
                // finally below does not cover it.
                Monitor.Exit(_updateLock);
                return new List<Route>();
            }

            try
            {
                //We ignore updating the DataTree if the user is refreshing.
                //The routes we just retrieved could have been removed from the territory tree
                //during refresh and not yet re-added.  In this case, merging them back in
                //would cause routes to add back that shouldn't be there yet.
                if (IsRefreshing || routeResults.Any(r => r.RoutingSessionEntityKey != PlanningSessionContext.GetCurrentSessionKey()))
                {
                    // A single route from a session other than the current one discards the merge
                    // for the whole batch.
                    return new List<Route>();
                }
                SetServiceableStopOrderProperties(routeResults, RecurringOrders.ToList());
                
                // A false result from the merge also yields an empty list for the caller.
                if (!MergeUpdatedRouteDetailsIntoExistingRoutes(routeResults, routes))
                {
                    return new List<Route>();
                }
            }
            catch(Exception exception)
            {
                // Exceptions from the merge steps are logged and not rethrown; the caller only
                // sees an empty list.
                _logger.LogError(exception.ToString());

                return new List<Route>();
            }
            finally
            {
                // Runs on every path out of the try, including the early returns, so the lock
                // taken above is always released here.
                Monitor.Exit(_updateLock);
            }

            // A non-empty result means every check passed and the merge succeeded.
            return routeResults;
        }

        public IDataTreeNode FindNodeForItemFromUnroutedTree(DomainEntity item)
        {
            // Searches only the unrouted tree, starting from UnroutedTreeRoot.
            return Descendants(UnroutedTreeRoot).FirstOrDefault(n => n.Item.Equals(item));
        }

        public IDataTreeNode FindNodeForItemFromRecurringOrderTree(DomainEntity item)
        {
            // Searches only the recurring order tree, starting from RecurringOrderTreeRoot.
            return Descendants(RecurringOrderTreeRoot).FirstOrDefault(n => n.Item.Equals(item));
        }

        /// <summary>
        /// Search recursively for the IDataTreeNode containing the input item.
        /// </summary>
        public override IDataTreeNode FindNodeForItem(DomainEntity item)
        {
            // Stops at the first node in breadth-first order whose item equals the input, or
            // returns null if there is none.
            return Descendants(DataTreeRoot).FirstOrDefault(n => n.Item.Equals(item));
        }

        /// <summary>
        /// Lazy breadth-first walk that yields the root first and then each level in turn, so
        /// FirstOrDefault callers stop expanding nodes once a match is found.
        /// </summary>
        private static IEnumerable<IDataTreeNode> Descendants(IDataTreeNode root)
        {
            var nodes = new Queue<IDataTreeNode>(new[] { root });
            while (nodes.Any())
            {
                IDataTreeNode node = nodes.Dequeue();
                yield return node;

                // Children are copied with ToArray at the moment their parent is yielded, so the
                // walk enqueues the children present at that point.
                foreach (IDataTreeNode n in node.Children.ToArray())
                {
                    nodes.Enqueue(n);
                }
            }
        }

        #endregion

    }
}
