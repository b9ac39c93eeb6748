/*
 * These handlers keep the territory data store's territories, routes, recurring orders and
 * planning session in step with changes published elsewhere: territory updates, route creation,
 * strategic route generation, imports, stop moves and route identifier assignment. Handlers that
 * rebuild TerritorySets or update routes in bulk take the shared _updateLock with a 10-second
 * TryEnter, and either show an error or log a warning and return when it can't be had; the lock is
 * always released in a finally block. The usual flow is to merge or retrieve the changed entities,
 * reassign their relationships through TerritoryAssigner, rebuild TerritorySets from the filtered
 * territories, then refresh data tree nodes and publish events. When the user has save-on-demand
 * permission and a planning session exists, several handlers mark the session as having unsaved
 * changes or update its cache instead of refreshing the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid.LookUp;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore, ISynchronizedSelectionAware
    {
        /// <summary>
        /// Merges the incoming territories into a copy of AllTerritories by EntityKey, keeping each
        /// matched territory's existing routes, recurring orders and time units; unmatched ones are
        /// appended. For example, with the store holding keys 1 and 2 and the input holding 2 and
        /// 3, the copy becomes 1, the new 2 carrying the old 2's routes, then 3. The two flags let
        /// callers skip reloading routes and refreshing the tree.
        /// </summary>
        void TerritoriesUpdatedEventHandler(List<Territory> territories, bool updateRoutes = true,
            bool refreshDataTree = true)
        {
            using (_logger.CreateDebugScope("TerritoryDataStore: TerritoriesUpdatedEventHandler"))
            {
                // Waits at most 10 seconds for the shared lock; on timeout the user sees an error
                // and nothing in the store is changed.
                if (!System.Threading.Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
                {
                    ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IUserMessageService>()
                        .ShowErrorMessage(ProjectResources.RequestCannotBeHandledAtThisTimeError);
                    return;
                }

                try
                {
                    // The merge works on a copy, so the store itself only changes when
                    // TerritorySets is replaced below.
                    var allTerritoriesDataStoreCopy = AllTerritories.ToList();

                    /* When the edits are saved/updated, routes will be reloaded into the territory.
                     * Therefore store the routes of the updated territories prior to the call to retrieve the edited territories.
                     * Next, update a datastore copy with the retrieved updated territories,
                     * but use the previously stored routes so that they are not immediately freed.
                     * Edits and saves to the routes should still update them in the datastore.
                     */
                    var routesFromUpdatedTerritories = new List<Route>();
                    foreach (var territory in territories)
                    {
                        // FindIndex returns -1 when no stored territory has this key, which sends
                        // the territory to the append branch.
                        var foundExistingTerrIndex = allTerritoriesDataStoreCopy.FindIndex(t => t.EntityKey == territory.EntityKey);
                        if (foundExistingTerrIndex >= 0)
                        {
                            var foundExistingTerr = allTerritoriesDataStoreCopy[foundExistingTerrIndex];

                            // Only territories already in the store contribute routes to reload;
                            // new territories add none.
                            routesFromUpdatedTerritories.AddRange(foundExistingTerr.Routes);
                            territory.Routes = foundExistingTerr.Routes;
                            territory.RecurringOrders = foundExistingTerr.RecurringOrders;
                            territory.UnroutedRecurringOrders = foundExistingTerr.UnroutedRecurringOrders;
                            territory.TimeUnitItems = foundExistingTerr.TimeUnitItems;

                            // Replaces the entry in place, so the territory keeps its position in
                            // the list.
                            allTerritoriesDataStoreCopy[foundExistingTerrIndex] = territory;
                        }
                        else
                        {
                            allTerritoriesDataStoreCopy.Add(territory);
                        }
                    }

                    var recurringOrdersToUpdate = new List<RecurringOrder>();
                    // Gathers every recurring order whose TerritoryEntityKeys include an incoming
                    // territory; an order linked to two incoming territories is added once per
                    // territory.
                    territories.ForEach(t => recurringOrdersToUpdate.AddRange(RecurringOrders.Where(ro => ro.TerritoryEntityKeys.Contains(t.EntityKey))));
                    TerritoryAssigner.AssignRecurringOrders(territories, recurringOrdersToUpdate, true);

                    // The store's territory sets are replaced with sets built from the filtered
                    // merged copy, which is where the incoming territories take effect.
                    var filteredTerritories = FilterItemsByExpressions(allTerritoriesDataStoreCopy);
                    TerritorySets = _territoryDataService.CreateTerritorySets(filteredTerritories);

                    /* Update the refreshed territories with the previous route data.
                     * Next, after the territories are refreshed in the datastore, refresh the routes
                     * via the RetrieveAndUpdateRoutes method to bind territory references.
                     */
                    if (updateRoutes && routesFromUpdatedTerritories.Any())
                    {
                        // Routes are reloaded in batches of _synchronousRouteRetrievalBatchSize;
                        // with a size of 100, for example, 250 routes take three calls of 100, 100
                        // and 50.
                        foreach (var batch in routesFromUpdatedTerritories.Batch(_synchronousRouteRetrievalBatchSize))
                            RetrieveAndUpdateRoutes(batch.ToList(), ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities, false);
                    }

                    if (refreshDataTree)
                    {
                        // Only the nodes of the incoming territories are refreshed, not the whole
                        // tree.
                        RefreshTerritoryNodes(territories);
                    }
                }
                finally
                {
                    // Releasing in finally keeps an exception in the merge from leaving the lock
                    // held, which would make later handlers time out.
                    System.Threading.Monitor.Exit(_updateLock);
                }
            }
        }

        /// <summary>
        /// Removes the cached route time zone entry keyed by each changed or deleted depot's
        /// EntityKey.
        /// </summary>
        void DepotUpdatedOrDeletedEventHandler(List<Depot> depots)
        {
            depots.ForEach(d => TerritoryAssigner.RouteTimeZoneByOriginEntityKey.Remove(d.EntityKey));
        }

        void RoutesCreatedEventHandler(List<Route> newRoutes)
        {
            // The handler only acts when every new route is in the StrategicPlanning phase; one
            // route in any other phase makes it return at once. An empty list passes this check.
            if (newRoutes.Any(r => r.Phase != RoutePhase.StrategicPlanning)) return;

            SetRouteDisplayColors(newRoutes);

            // The HashSet removes duplicates, so a territory shared by several new routes is
            // refreshed once.
            var territoriesToUpdate = new HashSet<long>();
            newRoutes.Where(r => r.TerritoryEntityKey.HasValue).ForEach(r => territoriesToUpdate.Add(r.TerritoryEntityKey.Value));

            var updatedTerritories = new List<Territory>();

            if (territoriesToUpdate.Any())
            {
                // When no new route has a territory key, updatedTerritories stays empty and the
                // assigners below receive an empty territory list.
                updatedTerritories = RefreshTerritories(territoriesToUpdate.ToList());
            }

            // Update route relationships AFTER updating import changes (since they reference each other)
            TerritoryAssigner.AssignRoutes(updatedTerritories, newRoutes, true);
            TerritoryAssigner.AssignTerritoryTimeUnits(updatedTerritories, true);

            // The data trees are rebuilt even when no territory was refreshed.
            RebuildDataTrees(true);

            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                // Mark session as dirty
                // This is here to account for Route generation (via autogeneration)
                PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
            }

            if (updatedTerritories.Any())
            {
                // Territory refresh is published only when at least one territory was reloaded.
                PublishRefreshTerritories(updatedTerritories);
            }
        }

        /// <summary>
        /// Reloads the listed territories with their recurring orders and routes under the update
        /// lock, or refreshes the whole tree when the payload is null or lists no keys. The session
        /// is marked dirty before either path.
        /// </summary>
        void StrategicRoutesCreatedEventHandler(StrategicRoutesPayload payload)
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                // Mark session as dirty
                // This is here to account for Route generation (via autogeneration)
                PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
            }

            if (payload?.UpdatedTerritoryEntityKeys != null &&
                payload.UpdatedTerritoryEntityKeys.Any())
            {
                // Unlike TerritoriesUpdatedEventHandler, a timeout here only logs a warning; the
                // session has already been marked dirty above.
                if (!System.Threading.Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
                {
                    _logger.LogWarning(
                        "Timeout to retrieve update lock has occurred in StrategicRoutesCreatedEventHandler. Exiting without updating DataTree.");
                    return;
                }

                try
                {
                    RetrievalInformation sessionContextCache = null;
                    // With save-on-demand, retrievals below request the session cache; otherwise
                    // the info passed is null.
                    if (UserPermissions.HasSaveOnDemand)
                    {
                        sessionContextCache = new RetrievalInformation
                        {
                            UseSessionCache = true
                        };
                    }

                    var updatedTerritoryEntityKeys = payload.UpdatedTerritoryEntityKeys;
                    var recurringOrderEntityKeys = new List<long>(); //declare here once to avoid allocations in the foreach

                    // Order keys are gathered before the territories are handed to
                    // TerritoriesDeletedEventHandler below, while the store still links them to
                    // these territories.
                    foreach (var entityKey in updatedTerritoryEntityKeys)
                    {
                        recurringOrderEntityKeys.AddRange(RecurringOrders.Where(ro => ro.TerritoryEntityKeys.Contains(entityKey)).Select(o => o.EntityKey));
                    }

                    // Remove from data store first to avoid null reference exceptions when filtering
                    if (updatedTerritoryEntityKeys.Any())
                    {
                        // Selects the store's current versions of the updated territories, which
                        // are then passed to the delete handler before their fresh versions are
                        // retrieved.
                        var uncommittedTerritoryUpdatesToRemove =
                            AllTerritories.Where(t => updatedTerritoryEntityKeys.Contains(t.EntityKey)).ToList();

                        TerritoriesDeletedEventHandler(uncommittedTerritoryUpdatesToRemove, false);
                    }

                    var retrievedTerritories = _territoryDataService.RetrieveEntitiesByKeys(payload.UpdatedTerritoryEntityKeys,
                        info: sessionContextCache);
                    var recurringOrders = RetrieveRecurringOrderByEntityKeys(recurringOrderEntityKeys);
                    // Recurring orders are attached to the freshly retrieved territories, not to
                    // the ones just removed.
                    TerritoryAssigner.AssignRecurringOrders(retrievedTerritories, recurringOrders, false);

                    var updatedOrderEntityKeys = recurringOrders.Select(o => o.EntityKey).ToList();

                    if (updatedOrderEntityKeys.Any())
                    {
                        // Swaps the store's copies of the reloaded orders: instances with matching
                        // keys are removed and the retrieved ones added in their place.
                        var order = RecurringOrders.Where(o => updatedOrderEntityKeys.Contains(o.EntityKey)).ToList();
                        RecurringOrders.RemoveRange(order,false);
                        RecurringOrders.AddRange(recurringOrders, false);
                    }

                    // Get route keys for all recurring orders regardless of if they are routed
                    var routeEntityKeys = recurringOrders.SelectMany(o => o.RouteEntityKeys).Distinct().ToList();

                    // Retrieve Routes
                    var retrievedRoutes = new List<Route>();

                    // Retrieve in batches to avoid OutOfMemoryException
                    foreach (var batch in routeEntityKeys.Batch(_synchronousRouteRetrievalBatchSize))
                    {
                        // Each batch passes sessionContextCache, so save-on-demand users read
                        // routes from the session cache as well.
                        List<Route> newBatch = _routeDataService.RetrieveEntitiesByKeys(batch.ToList(),
                            ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities,
                            sessionContextCache);

                        retrievedRoutes.AddRange(newBatch);
                    }

                    // Update Territory Sets
                    var territoriesToUpdate = AllTerritories.ToList();
                    // The retrieved territories are appended to the store's current list after the
                    // old versions were handed to the delete handler above.
                    territoriesToUpdate.AddRange(retrievedTerritories);
                    var filteredTerritories = FilterItemsByExpressions(territoriesToUpdate);
                    TerritorySets = _territoryDataService.CreateTerritorySets(filteredTerritories);

                    // Assign Properties and Relationships
                    SetRouteDisplayColors(retrievedRoutes);
                    // Display colors and stop order properties are set on the retrieved routes
                    // before AssignRoutes links them to territories.
                    SetServiceableStopOrderProperties(retrievedRoutes, recurringOrders);
                    TerritoryAssigner.AssignRoutes(retrievedTerritories, retrievedRoutes, false);
                    TerritoryAssigner.AssignTerritoryTimeUnits(retrievedTerritories, false);

                    // Update Route Sets
                    AllRouteSets = _routeDataService.CreateRouteSets(AllRoutes.ToList());

                    // Update UI/Parent
                    RefreshTerritoryNodes(retrievedTerritories);
                    // These four events tell listeners to resync recurring orders, the retrieved
                    // routes and territories, and the territory data tree; two of them carry a
                    // null payload.
                    LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);
                    LocalEventAggregator.GetEvent<SyncDomainEntities<Route>>().Publish(retrievedRoutes);
                    LocalEventAggregator.GetEvent<SyncDomainEntities<Territory>>().Publish(retrievedTerritories);
                    LocalEventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Publish(null);
                }
                finally
                {
                    System.Threading.Monitor.Exit(_updateLock);
                }
            }
            else
            {
                // Without territory keys, the whole tree is refreshed instead of a targeted
                // reload.
                RefreshTree();
            }
        }

        //When Strategic plan cache is updated,
        //refresh the territory tree, clearing licensing information
        void ImportPlanningSolutionCompletedEventHandler(object o)
        {
            // Cached planning license info is cleared on every completion, whichever branch
            // follows.
            _licenseInfoService.ClearCachedPlanningLicenseInfo();

            // With save-on-demand and an open session, the session's strategic cache is updated
            // instead of refreshing the tree here.
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                //An update to normal import will always require the session to be on strategic cache
                _planningSessionDataService.UpdatePlanningSessionCache(false, PlanningSessionContext.Current.Session,
                    UpdateStrategicPlanningSessionCacheJobInfo.JobContext.ImportProcessCompletion, true);
            }
            else
                RefreshTree();
        }

        /// <summary>
        /// Follows the same branching as ImportPlanningSolutionCompletedEventHandler but leaves the
        /// cached license info untouched.
        /// </summary>
        void ImportRecurringOrdersCompletedEventHandler(object o)
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                //An update to normal import will always require the session to be on strategic cache
                _planningSessionDataService.UpdatePlanningSessionCache(false, PlanningSessionContext.Current.Session,
                    UpdateStrategicPlanningSessionCacheJobInfo.JobContext.ImportProcessCompletion, true);
            }
            else
                RefreshTree();
        }

        /// <summary>
        /// Always does a full tree refresh, with no session branch.
        /// </summary>
        void ImportOnboardCompletedEventHandler(object o)
        {
            RefreshTree();
        }

        /// <summary>
        /// Records the most recently active strategic planner job; a later active event overwrites
        /// the key.
        /// </summary>
        private void HandleStrategicPlannerJobActiveEvent(long jobEntityKey)
        {
            _activePlanningJobEntityKey = jobEntityKey;
        }

        private void HandleStrategicPlannerJobCompleteEvent(long jobEntityKey)
        {
            // Clears the key only when the completed job is the one recorded; with job 42 active,
            // completion of job 7 leaves 42 in place.
            if (_activePlanningJobEntityKey.HasValue && _activePlanningJobEntityKey == jobEntityKey)
            {
                _activePlanningJobEntityKey = null;
            }
        }

        /// <summary>
        /// Update routes and territories after service locations on the SM tab have been moved between routes
        /// </summary>
        void MoveStrategicStopsCompletedEventHandler(MoveStrategicStopsCompletedEventPayload payload)
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                // Mark session as dirty
                PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
            }

            foreach (var route in payload.Routes)
            {
                // Parent references are populated for every moved route before the territory
                // update runs.
                Route.PopulateParentReferences(route);

                // With save-on-demand, each moved route's cached path is removed from the
                // RoutePathService.
                if (UserPermissions.HasSaveOnDemand)
                    ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<RoutePathService>()
                    .RemoveRoutePathFromCache(route);
            }

            // The territory update runs off the UI thread; only when it finishes is
            // RecurringOrderUpdatedEventHandler dispatched to the UI thread, with a payload
            // carrying the same routes, territories and orders.
            ThreadHelper.RunInBackground(() =>
            {
                UpdateTerritoriesInDataStore(payload.Territories);

                ThreadHelper.RunOnUI(() =>
                {
                    RecurringOrderUpdatedEventHandler(payload.RecurringOrders, new MoveRecurringOrdersCompletedEventPayload
                    {
                        Routes = payload.Routes,
                        Territories = payload.Territories,
                        RecurringOrders = payload.RecurringOrders
                    });
                });
            }, false);
        }

        /// <summary>
        /// Assign the generated strategic route ids to the newly created routes on the backend, then update them in the datastore
        /// </summary>
        void AssignSequentialStrategicRouteIdsEventHandler(AssignSequentialStrategicRouteIdsPayload payload)
        {
            // Takes the same 10-second lock, and shows the same error on timeout, as
            // TerritoriesUpdatedEventHandler.
            if (!System.Threading.Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
            {
                ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IUserMessageService>()
                    .ShowErrorMessage(ProjectResources.RequestCannotBeHandledAtThisTimeError);
                return;
            }

            try
            {
                // Distinct drops duplicate keys, so each route is requested once.
                var routeEntityKeys = payload.RouteEntityKeys.Distinct().ToList();

                var newRoutes = _routeDataService.RetrieveEntitiesByKeys(
                    routeEntityKeys,
                    ManifestPropertyOptionsTool.RoutesWithIdentifiers,
                    null
                );

                var updatedExistingRoutes = new List<Route>();

                // Only routes already in AllRoutes are updated; retrieved routes with no stored
                // match are dropped. Identifier and Version are copied onto the stored instances,
                // so every holder of those instances sees the new values.
                newRoutes.ForEach(r =>
                {
                    var existingRoute = AllRoutes.FirstOrDefault(er => er.EntityKey == r.EntityKey);
                    if (existingRoute != null)
                    {
                        existingRoute.Identifier = r.Identifier;
                        existingRoute.Version = r.Version;
                        updatedExistingRoutes.Add(existingRoute);
                    }
                });

                // Publishes the stored instances that were updated, not the freshly retrieved
                // ones.
                LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Publish(updatedExistingRoutes);

                // Notify the DataTree
                LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
                // This event goes through _eventAggregator, while the other notifications here use
                // LocalEventAggregator.
                _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Publish(null);

                // The session is marked dirty while the lock is still held, after the
                // notifications are published.
                if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
                {
                    // Mark session as dirty
                    // This is here to account for Route generation (via autogeneration)
                    PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(_updateLock);
            }
        }
    }
}
