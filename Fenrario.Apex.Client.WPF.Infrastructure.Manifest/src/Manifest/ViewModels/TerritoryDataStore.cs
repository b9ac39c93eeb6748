using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTree;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Fenrario.Apex.Client.Common.Core.Resources;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore
    {
        /// <summary>
        /// Handles updating the display for territories returned from the app server
        /// after new sequential ids have been assigned to one or more of them
        /// </summary>
        /// <param name="payload">Targeted territories.</param>
        void AssignSequentialTerritoryIdsHandler(AssignedSequentialTerritoryIdsPayload payload)
        {
            // Waits at most 10 seconds for the update lock. On timeout the user sees an error and
            // no territory is changed.
            if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
            {
                ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IUserMessageService>().ShowErrorMessage(ProjectResources.RequestCannotBeHandledAtThisTimeError);
                return;
            }

            try
            {
                // These territories already exist inside of our dataStore and have not been updated to refect the
                // ids given to them by the server. We can refresh these objects from Server by first getting the EntityKeys
                // from the passed in payload
                var territoryKeys = payload.TerritoryEntityKeys.Distinct().ToList();
                RetrievalInformation retrievalInfo = null;
                // Under save-on-demand the refresh is read through the session cache.
                if (UserPermissions.HasSaveOnDemand)
                {
                    retrievalInfo = new RetrievalInformation {UseSessionCache = true};
                }
                var refreshedTerritories = _territoryDataService.RetrieveEntitiesByKeys(territoryKeys, ManifestPropertyOptionsTool.TerritoriesWithAllProperties,retrievalInfo);

                // Now that they have been retrieved, we need to update our current collection to have the ids
                // from the retrieved set.
                refreshedTerritories.ForEach(t =>
                {
                    // Only territories already in the store are touched. Only Identifier and
                    // Version are copied, so existing object references held by views stay the
                    // same.
                    var territory = AllTerritories.FirstOrDefault(et => et.EntityKey == t.EntityKey);
                    if (territory != null)
                    {
                        territory.Identifier = t.Identifier;
                        territory.Version = t.Version;
                    }
                });

                // The tree update is announced before the territory refresh is published.
                LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);

                PublishRefreshTerritories(refreshedTerritories);
                _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Publish(null);

                if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
                {
                    PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                }
            }
            finally
            {
                // Released in finally so a failed retrieval does not leave the lock held.
                Monitor.Exit(_updateLock);
            }
            OperationInProgress = false;
        }

        /// <summary>
        /// Handles moving recurring orders to the specified territory.
        /// </summary>
        /// <param name="payload">Targeted territory.</param>
        void MoveRecurringOrdersCompletedEventHandler(MoveRecurringOrdersCompletedEventPayload payload)
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
            }

            foreach (var route in payload.Routes)
            {
               
                // Parent references are rebuilt for each moved route before the territories and
                // orders are merged.
                Route.PopulateParentReferences(route);

                if (UserPermissions.HasSaveOnDemand)
                {
                    // Remove the cached RoutePath of the route to allow Cache 
                    // Invalidation under SOD
                    ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<RoutePathService>().RemoveRoutePathFromCache(route);
                }
            }

            // We can just update the territories that were passed into this event handler, instead of trying to find the intersection of
            // the territories that we currently have in our data store
            UpdateTerritoriesInDataStore(payload.Territories);

            // Continue updating current list of Recurring Orders with the payload Recurring Orders
            RecurringOrderUpdatedEventHandler(payload.RecurringOrders, payload);
        }

        void RecurringOrderUpdatedEventHandler(List<RecurringOrder> updatedRecurringOrders)
        {
            // Same as the two-argument form with no payload, so a synchronous tree refresh
            // re-reads territories from the server.
            RecurringOrderUpdatedEventHandler(updatedRecurringOrders, null);
        }
        /// <summary>
        /// Runs in two phases. The first, under the lock, collects changes and swaps order
        /// instances. The second either pushes node updates in the background or, if none are
        /// pending, refreshes the tree synchronously. Pool-stop changes only reach the tree when no
        /// nodes were queued.
        /// </summary>
        void RecurringOrderUpdatedEventHandler(List<RecurringOrder> updatedRecurringOrders, MoveRecurringOrdersCompletedEventPayload payload = null)
        {
            var startTime = DateTime.Now;
            _recurringOrderUpdateInProgress = true;
            var nodesToUpdate = new List<IDataTreeNode>();
            var refreshUnassignedOrderListView = false;
            var refreshAllOrdersListView = false;
            var updateDataTree = false;
            var territoriesToUpdateKeys = new HashSet<long>();
            var existingRecurringordersToRemove = new List<RecurringOrder>();
            var updatedRecurringordersToAdd = new List<RecurringOrder>();

            _logger.LogDebug(string.Format("Entering RecurringOrderUpdatedEventHandler"));

            // On a 20 second timeout nothing is updated and the in-progress flag is cleared before
            // returning.
            if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(20)))
            {
                _logger.LogWarning("Timeout to retrieve update lock has occured in RecurringOrderUpdateEventHandler - Initial Order Update. Exiting without updating DataTree.");
                _recurringOrderUpdateInProgress = false;
                return;
            }
            _logger.LogDebug(string.Format("Locking RecurringOrderUpdatedEventHandler, Updating {0} Orders", updatedRecurringOrders.Count));
            try
            {
                var allTerritories = AllTerritories.ToList();

                // From here on updatedRecurringOrders holds the converted client orders; these are
                // what get added and what are passed to SetServiceableStopOrderProperties.
                updatedRecurringOrders = updatedRecurringOrders.Select(o => o.ConvertToClientOrder()).ToList();

                updatedRecurringOrders.ForEach(updatedRecurringOrder =>
                {
                    // Remove all new Recurring Orders from cache for SOD. These should always be new Recurring Orders, or existing recurring orders that we do not have in our cache, thus
                    // no need to update the territorySets.
                    if (UserPermissions.HasSaveOnDemand
                        && updatedRecurringOrder.State == OrderState.New)
                    {
                        // New orders under save-on-demand are added as is, without searching the
                        // territory sets for an older copy.
                        updatedRecurringordersToAdd.Add(updatedRecurringOrder);
                    }
                    else
                    {
                        // Get a flat list of all territorySets that contain the updatedRecurringOrder and the index of the orginal recurringOrder for that territorySet.
                        var recurringOrderLocators = from territorySet in TerritorySets
                            let territoryFlatList = Fenrario.Apex.Client.Common.Core.Tools.TerritoryTool.FlattenTerritoryList(territorySet.Territories)
                            let existingRecurringOrderIndex = territoryFlatList.FindIndex(t => t.RecurringOrders.Any(ro => ro.EntityKey == updatedRecurringOrder.EntityKey))
                            where existingRecurringOrderIndex >= 0
                            select new {RecurringOrderIndex = existingRecurringOrderIndex, TerritorySetIndex = TerritorySets.IndexOf(territorySet)};

                        // Can't iterate through the IEnumerable from the linq query above because we are removing recurring orders that exist in more than one,
                        // so we cut down the volume here by putting it in a List.
                        var recurringOrderLocatorList = recurringOrderLocators.ToList();
                        // RecurringOrderIndex is the index of the territory within the flattened
                        // territory list, not an index into RecurringOrders.
                        recurringOrderLocatorList.ForEach(recurringOrderLocator =>
                        {
                            var territorySet = TerritorySets[recurringOrderLocator.TerritorySetIndex];
                            var territoryFlatList = Fenrario.Apex.Client.Common.Core.Tools.TerritoryTool.FlattenTerritoryList(territorySet.Territories);
                            // Index 0 always exists because the locator only matched territories
                            // holding this key. If the key appears twice in one territory, only
                            // the first match is used.
                            var recurringOrder = territoryFlatList[recurringOrderLocator.RecurringOrderIndex].RecurringOrders.Where(ro => ro.EntityKey == updatedRecurringOrder.EntityKey).ToList()[0];
                            Territory currentTerritory;

                            switch (updatedRecurringOrder.State)
                            {
                                // These states swap the old instance for the new one in
                                // RecurringOrders after the loop. The territory key is kept for a
                                // later refresh.
                                case OrderState.New:
                                case OrderState.Planned:
                                case OrderState.Replanned:
                                    currentTerritory = territoryFlatList[recurringOrderLocator.RecurringOrderIndex];

                                    // If we are doing flex, we always need to update the nodes as the display on the grid is highly influenced by data states of routes and orders.
                                    if (updatedRecurringOrder.IsConsideredForAssignDays)
                                    {
                                        nodesToUpdate.Add(FindNodeForItem(currentTerritory));
                                    }

                                    // If we haven't already, add the Territory that this recurring order belongs to to our set of Territory keys.
                                    territoriesToUpdateKeys.Add(currentTerritory.EntityKey);

                                    // These order states require us to update the TerritorySet that they are apart of, so we add them to an updates list to be applied later.
                                    existingRecurringordersToRemove.Add(recurringOrder);
                                    updatedRecurringordersToAdd.Add(updatedRecurringOrder);
                                    break;
                                // Deleted orders are taken off the territory immediately and
                                // announced one at a time.
                                case OrderState.Deleted:
                                    // Updates to these two lists
                                    refreshUnassignedOrderListView = true;
                                    nodesToUpdate.Add(FindNodeForItem(territoryFlatList[recurringOrderLocator.RecurringOrderIndex]));

                                    // Updates the TerritorySets because they have recently been deleted from the System
                                    territoryFlatList[recurringOrderLocator.RecurringOrderIndex].RecurringOrders.Remove(recurringOrder);

                                    _eventAggregator.GetEvent<DeletedRecurringOrderEvent>().Publish(new[] { recurringOrder });
                                    break;
                                // Any other state marks both order lists for refresh before the
                                // checks below, even when the method then stops with an error.
                                default:
                                    // Updates to these two lists
                                    refreshUnassignedOrderListView = true;
                                    refreshAllOrdersListView = true;
                                    currentTerritory = territoryFlatList[recurringOrderLocator.RecurringOrderIndex];

                                    var toolBarController = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IRoutingLeftToolBarController>();

                                    // Removing a stop from a checked-out route is refused with a
                                    // message, and the order is left unchanged.
                                    if (toolBarController.SelectedToolType == PlannerToolType.UnassignStop
                                        && currentTerritory.FirstRoute.State == RouteState.CheckedOut)
                                    {
                                        ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IUserMessageService>().ShowErrorMessage(
                                            ProjectResources.CannotRemoveStopfromCheckedOutroute);
                                        break;
                                    }

                                    if (updatedRecurringOrder.IsConsideredForAssignDays)
                                    {
                                        // The new instance takes the old one's position in the
                                        // territory's list. IndexOf finds it because the locator
                                        // matched this territory on the same key.
                                        currentTerritory.RecurringOrders[currentTerritory.RecurringOrders.IndexOf(recurringOrder)] = updatedRecurringOrder;
                                        nodesToUpdate.Add(FindNodeForItem(currentTerritory));
                                    }
                                    // This is a legacy nugget that effectively ensures that we only run this if we are handling a pool order that does not already exist on any route,
                                    // otherwise performing this extra maintenance would cause all sorts of duplicated objects.
                                    else if (updatedRecurringOrder.CurrentPoolStop != null)
                                    {
                                        // Every stop on the territory's routes that has a pool
                                        // stop gets the updated one. The result is materialised
                                        // before mutation.
                                        var poolOrdersToUpdate = (from r in currentTerritory.Routes
                                            from s in r.StopsOrderedByStopNumber()
                                            where s.CurrentPoolStop != null
                                            select s).ToList();

                                        poolOrdersToUpdate.ForEach(po =>
                                        {
                                            po.CurrentPoolStop = updatedRecurringOrder.CurrentPoolStop;
                                        });

                                        // Every recurring order in every territory set that has a
                                        // pool stop is also pointed at the updated one.
                                        var recurringOrdersToUpdate = from rus in TerritorySets
                                            from t in Fenrario.Apex.Client.Common.Core.Tools.TerritoryTool.FlattenTerritoryList(rus.Territories)
                                            from ro in t.RecurringOrders
                                            where ro.CurrentPoolStop != null
                                            select ro;

                                        recurringOrdersToUpdate.ToList().ForEach(ro =>
                                        {
                                            ro.CurrentPoolStop = updatedRecurringOrder.CurrentPoolStop;
                                        });

                                        updateDataTree = true;
                                    }
                                    break;
                            }
                        });
                    }
                });

                // If there were any objects that we need to update, then we do it in a very defined way so that the PropertyChanged events are easily handled and bugs can be avoided.
                RecurringOrders.RemoveRange(existingRecurringordersToRemove);
                // Removing before adding means the collection never holds the old and new instance
                // of the same order at once.
                RecurringOrders.AddRange(updatedRecurringordersToAdd);
            }
            finally
            {
                Monitor.Exit(_updateLock);
            }

            _logger.LogDebug(string.Format("RecurringOrderUpdatedEventHandler - Finished first phase of updatinging"));

            if (nodesToUpdate.Any())
            {
                // Node updates run in the background and the UI work is marshalled back. The
                // in-progress flag is cleared at the end of this method, possibly before this work
                // finishes.
                ThreadHelper.RunInBackground(() =>
                {
                    OperationInProgress = true;
                    _logger.LogDebug(string.Format("RecurringOrderUpdatedEventHandler - Starting update of updating DataTreeNodes."));
                    _eventAggregator.GetEvent<RecurringOrderUpdatedEvent>().Publish(nodesToUpdate);
                    ThreadHelper.RunOnUI(() =>
                    {
                        OperationInProgress = false;
                        LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);
                        _logger.LogInfo(string.Format("Exiting RecurringOrderUpdatedEventHandler, Duration: {0}", DateTime.Now - startTime));
                    });
                }, true);
            }
            else if (updateDataTree)
            {

                // The lock was released after phase one, so it is taken again, with a 10 second
                // limit, for the tree rebuild.
                if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
                {
                    _logger.LogWarning("Timeout to retrieve update lock has occured in RecurringOrderUpdateEventHandler (Synchronous Update). Exiting without updating DataTree.");
                    _recurringOrderUpdateInProgress = false;
                    return;
                }
                try
                {
                    List<Territory> updatedTerritories = new List<Territory>();

                    // Use the payload instead of refreshing the tree again
                    if (payload != null)
                    {
                        updatedTerritories = payload.Territories;
                    }
                    else
                    {
                        // Re-reads only the territories collected for New, Planned or Replanned
                        // orders.
                        updatedTerritories = RefreshTerritories(territoriesToUpdateKeys.ToList());
                    }

                    RefreshTerritoryNodes(updatedTerritories); // This refreshes the tree

                    SetServiceableStopOrderProperties(updatedTerritories.SelectMany(x => x.Routes).AsEnumerable(), updatedRecurringOrders);
                }
                finally
                {
                    Monitor.Exit(_updateLock);
                }

                OperationInProgress = false;

                // Check to see if we need to update the views 
                if (refreshUnassignedOrderListView || refreshAllOrdersListView)
                {
                    LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);
                }
                _logger.LogInfo(string.Format("Exiting RecurringOrderUpdatedEventHandler, Duration: {0}", DateTime.Now - startTime));
            }
            _recurringOrderUpdateInProgress = false;
        }
        

        private void PublishRefreshTerritories(List<Territory> updatedTerritories)
        {
            ThreadHelper.RunOnUI(() => LocalEventAggregator.GetEvent<RefreshDomainEntities<Territory>>().Publish(updatedTerritories));
        }

        void RecurringOrderDeletedEventHandler(List<RecurringOrder> deletedRecurringOrders)
        {
            // Sized for the worst case where every passed order is found.
            var foundOrdersToDelete = new List<RecurringOrder>(deletedRecurringOrders.Count);

            // This is very specific to how we remove orders from our Tree, as doing it like this makes the UI smooth when exploring large manifests.  This was specifically added as a part of BUG 971, but
            // can probably be safely generalized. If you change the foreach block to a LINQ query remember to call ToList() at the end or the query will be run multiple times, instead of being cached.
            foreach (var deletedRecurringOrder in deletedRecurringOrders)
            {
                // Matched by EntityKey so the store's own instances are removed, not the passed
                // ones. Orders the store does not hold are skipped.
                var foundRecurringOrder = RecurringOrders.FirstOrDefault(r => r.EntityKey == deletedRecurringOrder.EntityKey);
                if (foundRecurringOrder != null)
                {
                    foundOrdersToDelete.Add(foundRecurringOrder);
                }
            }

            // By running each remove operation across an entire range instead of each individually we maintain the order of our list and keep the UI nice and smooth.
            RecurringOrders.RemoveRange(foundOrdersToDelete);
            // The same store instances are removed from the unassigned list as well.
            RecurringUnassigneds.RemoveRange(foundOrdersToDelete);
            LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);
        }

        private void CreateTerritoriesPassUpdatedEventHandler(List<CreateTerritoriesPass> updatedCreateTerritoriesPasses)
        {
            // Each territory pointing at a pass with the same key is given the new pass instance.
            // ToList materialises the matches before they are modified.
            updatedCreateTerritoriesPasses.ForEach(pass => AllTerritories
                                                           .Where(t => t.CreateTerritoriesPass.EntityKey == pass.EntityKey)
                                                           .ToList()
                                                           .ForEach(t => t.CreateTerritoriesPass = pass));

            LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
        }

        /// <summary>
        /// This replaces the <see cref="RefreshTerritories"/> 
        /// methods to replace existing territories in the current datastore and not add extra references.
        /// </summary>
        private void UpdateTerritoriesInDataStore(List<Territory> territories)
        {
            // Blocks until the UI thread has finished, so callers such as RefreshTerritories
            // return territories that are already in the store.
            ThreadHelper.RunOnUIAndWait(()=>
            {
                foreach (var territory in territories)
                {
                    foreach (var territorySet in TerritorySets)
                    {
                        // Only the top-level Territories of each set are searched. Territories not
                        // found there are not added.
                        var existingTerritoryIndex = territorySet.Territories.FindIndex(r => r.EntityKey == territory.EntityKey);
                        if (existingTerritoryIndex >= 0)
                        {
                            var foundTerritory = territorySet.Territories[existingTerritoryIndex];
                            // The incoming territory takes over the existing child collections so
                            // routes, orders and time units keep their identity. Time units are
                            // then re-pointed at the new territory.
                            territory.Routes = foundTerritory.Routes;
                            territory.RecurringOrders = foundTerritory.RecurringOrders;
                            territory.UnroutedRecurringOrders = foundTerritory.UnroutedRecurringOrders;
                            territory.TimeUnitItems = foundTerritory.TimeUnitItems;
                            territory.TimeUnitItems.ForEach(t => t.Territory=territory);
                            territorySet.Territories[existingTerritoryIndex] = territory;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// This method removes the input territory from the current datastore.
        /// </summary>
        private bool DeleteTerritoryFromDataStore(Territory territory)
        {
            var territoryExist = false;
            foreach (var territorySet in TerritorySets)
            {
                 // Removal uses the list's equality on the territory instance and stops at the
                 // first set that held it. Returns false when no set contained it.
                 territoryExist = territorySet.Territories.Remove(territory);
                if(territoryExist)
                {
                    break;
                }
            }

            return territoryExist;
        }

        private void RetrieveRecurringOrders()
        {
            var options = new RetrievalOptions
                          {
                              Expression =
                                  new AndExpression
                                  {
                                      Expressions = new SimpleExpressionBase[]
                                                    {
                                                        new EqualToExpression
                                                        {
                                                            // Limits the retrieval to recurring orders of the
                                                            // current planning session.
                                                            PropertyName = "SessionEntityKey",
                                                            Value = PlanningSessionContext.GetCurrentSessionKey()
                                                        }
                                                    }
                                  },
                              PropertyInclusionMode = PropertyInclusionMode.Specified,
                              PropertyOptions = ManifestPropertyOptionsTool.RecurringOrdersWithAllProperties
                          };
            // Cleared before retrieval, so if retrieval throws the store is left with no recurring
            // orders.
            RecurringOrders.Clear();
            var newRecurringOrders = _recurringOrderDataService.RetrievePaged(options, null);
            if (_locationOriginSummary != null && _locationOriginSummary.Any())
            {
                foreach (var originSummary in _locationOriginSummary)
                {
                    // Origin results apply only when both key and version match. A summary with no
                    // OrderInstance matches nothing.
                    var updatedRecurringOrder = newRecurringOrders.FirstOrDefault(r =>
                                                                     r.EntityKey == originSummary.OrderInstance?.EntityKey
                                                                     && r.Version == originSummary.OrderInstance?.Version);
                    if (updatedRecurringOrder != null)
                    {
                        updatedRecurringOrder.DistanceFromOrigin = originSummary.Result.DistanceFromOrigin;
                        updatedRecurringOrder.PreviousDistanceFromOrigin = originSummary.Result.PreviousDistanceFromOrigin;
                        updatedRecurringOrder.TravelTimeFromOrigin = originSummary.Result.TravelTimeFromOrigin;
                        updatedRecurringOrder.PreviousTravelTimeFromOrigin = originSummary.Result.PreviousTravelTimeFromOrigin;
                    }
                }
            }

            if (newRecurringOrders != null && newRecurringOrders.Any())
            {
                RecurringOrders.AddRange(newRecurringOrders);
            }
            // The unassigned and unrouted lists are rebuilt from RecurringOrders. Excluded orders
            // count as unrouted.
            RecurringUnassigneds.Clear();
            RecurringUnassigneds.AddRange(RecurringOrders.Where(ro => ro.State == OrderState.Unassigned));
            RecurringUnrouteds.Clear();
            RecurringUnrouteds.AddRange(RecurringOrders.Where(ro => ro.State == OrderState.Excluded || ro.State == OrderState.Unrouted));
        }

        /// <summary>
        /// Loads recurring order data from the server based on a given list of entity keys.
        /// </summary>
        /// <param name="recurringOrderEntityKeys">A list of entity keys to load recurring orders for.</param>
        private void RefreshRecurringOrders(IEnumerable<long> recurringOrderEntityKeys)
        {
            // Retrieve RecurringOrders by Keys
            var recurringOrdersByKeys = RetrieveRecurringOrderByEntityKeys(recurringOrderEntityKeys);
            // Nothing is processed when the server returns no orders for the keys.
            if (recurringOrdersByKeys.Any())
            {
                RecurringOrderUpdatedEventHandler(recurringOrdersByKeys);
            }
        }

        public List<Territory> RefreshTerritories(List<long> territoriesToUpdate)
        {
            // Duplicate keys are removed before the server call.
            var territories = _territoryDataService.RetrieveEntitiesByKeys(territoriesToUpdate.Distinct().ToList());
            UpdateTerritoriesInDataStore(territories);
            return territories;
        }

        private void RefreshTerritoryNodes(List<Territory> territories)
        {
            // First remove all parent references and nodes so the tree will be regenerated with no previously existing nodes
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            // All territories are rebuilt under one parent: the parent of the last existing node
            // found.
            IDataTreeNode parentNode = null;
            territories.ForEach(territory =>
            {
                var existingTerritoryNode = FindNodeForItem(territory);
                if (existingTerritoryNode != null)
                 {
                     parentNode = existingTerritoryNode.Parent;
                     parentNode.Children.Remove(existingTerritoryNode);
                 }
            });
            // When no territory had a node, the first territory set's node is used. First() throws
            // if there are no territory sets.
            if (parentNode == null)
            {
                var firstTerritorySet = TerritorySets.First();
                parentNode = FindNodeForItem(firstTerritorySet);
            }

            _territoryTreeBuilder.BuildTerritoryNodes(territories, parentNode);
            // Overlap is recalculated across all territories, not just the rebuilt ones.
            Fenrario.Apex.Client.Common.Core.Models.TerritoryCalculator.CalculateOverlap(AllTerritories.ToList());

            LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(this);
            _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Publish(null);
            PublishRefreshTerritories(territories);
            stopWatch.Stop();
        }
        public void RefreshDepots()
        {
            Depots.Clear();
            // The cache is reset before Depots is refilled, so the list reflects a fresh load.
            _depotCache.ResetCache();
            Depots.AddRange(_depotCache.Cache);
        }

        protected void MapOptionsChangedHandler(object o)
        {
            var routes = AllRoutes;
            SetRouteDisplayColors(routes);
            PublishRefreshTerritories(AllTerritories.ToList());
            LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Publish(routes);
        }

        private void RequestTerritoriesEventHandler(List<Territory> territories)
        {
            // Request-style handler: the caller's list is filled in place rather than a new list
            // being returned.
            territories.AddRange(AllTerritories);
        }

        private void RequestRecurringOrderEventHandler(List<RecurringOrder> recurringOrders)
        {
            recurringOrders.AddRange(RecurringOrders);
        }

        private void HandleEntityDataServiceContextChanged()
        {
            // A context change rebuilds the tree only when RefreshOnContextChanged is set.
            if (RefreshOnContextChanged)
            {
                RefreshTree();
            }
        }
    }
}
