/*
 * Reloads territory planning data into the data trees and fetches deeper route or recurring-order
 * detail on request. RefreshTree checks the planning session first, then queues a background
 * refresh: territories, routes, route detail and recurring orders are loaded and assigned to each
 * other, and the new sets are swapped in on the UI thread. RefreshingTerritoryDataTreeEvent is
 * published before the work and RefreshedTerritoryDataTreeEvent after it, including on early
 * exits. The refresh compares the current session key against the one captured at its start and
 * drops results from a session the user has left. RetrieveChildren loads the next level of route
 * detail for tree nodes, and the FindClosest methods map a node from an old tree onto the rebuilt
 * one.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTree;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;
using ApexProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources.ProjectResources;
using CoreProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore, ISynchronizedSelectionAware
    {
        public override void RefreshTree()
        {
            // The session checks below apply only with save-on-demand; without it the refresh goes
            // straight to retrieval.
            if (UserPermissions.HasSaveOnDemand)
            {
                if (PlanningSessionContext.Current.Session == null)
                {
                    // With no current session the user is told and nothing is refreshed.
                    ServiceLocator.Current.GetInstance<IUserMessageService>().ShowMessage(ProjectResources.NoCurrentPlanningSessionMessage, ApexProjectResources.PlanningSessionErrorTitle);
                    return;
                }

                // This case and the next show the same message; either way the tree keeps its old
                // contents.
                if (PlanningSessionContext.CurrentSessionIsLockedByAnotherUser)
                {
                    ServiceLocator.Current.GetInstance<IUserMessageService>()
                        .ShowMessage(ProjectResources.PlanningSessionLockedByOtherUserMessage, ApexProjectResources.PlanningSessionErrorTitle);
                    return;
                }

                if (PlanningSessionContext.FailedToUnlockUsersPriorSession)
                {
                    ServiceLocator.Current.GetInstance<IUserMessageService>()
                        .ShowMessage(ProjectResources.PlanningSessionLockedByOtherUserMessage, ApexProjectResources.PlanningSessionErrorTitle);
                    return;
                }


                // The refresh continues only when the session is locked by the signed-in user,
                // whose key comes from the container's UserSession. In any other case it returns
                // without a message.
                if (PlanningSessionContext.Current.Session == null || (!PlanningSessionContext.Current.Session.LockedByUserEntityKey.HasValue || PlanningSessionContext.Current.Session.LockedByUserEntityKey.Value != ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<UserSession>().User.EntityKey))
                {
                    return; //area being refreshed is locked by another user.
                }

                // A cache that is not yet set up is filled here with the LoadingDataTree context,
                // and this call returns without building the tree.
                if (!PlanningSessionContext.CacheInitialized)
                {
                    _planningSessionDataService.UpdatePlanningSessionCache(saveChanges: false, lockedSession: PlanningSessionContext.Current.Session, context: UpdateStrategicPlanningSessionCacheJobInfo.JobContext.LoadingDataTree);
                    return;
                }
            }


            // The session filter is built on the calling thread, before any background work
            // starts.
            var retrievalExpressions = new List<SimpleExpressionBase> { SessionRetrievalExpression() };




            // The outer background task keeps the caller from blocking while an earlier refresh
            // finishes.
            ThreadHelper.RunInBackground(() =>
            {
                // The lock plus the wait on the previous handle means a new refresh body starts
                // only after the last one has ended. Later calls queue up behind the lock.
                lock (_refreshTreeLock)
                {
                    if (_refreshTreeCompletionHandle != null)
                    {
                        _refreshTreeCompletionHandle.Wait();
                    }

                    // Listeners hear that a refresh is starting before any data is fetched.
                    ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
                    {
                        _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Publish(null);
                    });

                    // The handle is stored so the next RefreshTree call can wait on this run.
                    _refreshTreeCompletionHandle = ThreadHelper.RunInBackground(() =>
                    {
                        // IsRefreshing stays true until one of the exit paths below clears it.
                        IsRefreshing = true;
                        _activePlanningCacheLoadingJobInfo = null;
                        OperationInProgress = false;

                        // The session key is captured here so CurrentSessionHasChanged can detect
                        // a session switch while the slow steps run.
                        long? currentEntityKey = PlanningSessionContext.GetCurrentSessionKey();

                        var territories = _territoryDataService.RetrieveAtDetailNeeded(retrievalExpressions);

                        // Territories from another session mean the data is stale. The refresh
                        // logs the first mismatch, clears the refreshed key and still publishes
                        // the refreshed event, so listeners waiting on it do not hang.
                        if (territories.Any(t => t.SessionEntityKey != PlanningSessionContext.GetCurrentSessionKey()))
                        {
                            Territory terr = territories.FirstOrDefault(t => t.SessionEntityKey != PlanningSessionContext.GetCurrentSessionKey());
                            _logger.LogWarning($"Retrieved Territory {terr.Identifier} Sesssion Key: {terr.SessionEntityKey}, Does not match Current Session Key {PlanningSessionContext.GetCurrentSessionKey()}");
                            IsRefreshing = false;
                            // A value of 0 marks that no valid refresh exists for the current
                            // session.
                            LastRefreshedSessionEntityKey = 0l;
                            ThreadHelper.RunOnUI(() =>
                                    {
                                        _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Publish(null);
                                    }
                                );
                            return;
                        }

                        // Territory sets are built now, but they are only put on TerritorySets in
                        // the UI step further down.
                        var territorySets = _territoryDataService.CreateTerritorySets(territories);

                        List<Route> routes = new List<Route>();


                        //always retrieve routes first without children
                        _logger.LogInfo("Retrieving routes without children.");
                        DateTime startDateTime = DateTime.Now;
                        // Routes are fetched in pages of 500 without cancellation, carrying only
                        // the strategic properties and none of their children.
                        routes = _routeDataService.RetrievePaged(RouteRetrievalExpressions(),
                            ManifestPropertyOptionsTool.RoutesWithStrategicProperties, cancellationToken: null, pageSize: 500).ToList();
                        DateTime endDateTime = DateTime.Now;
                        _logger.LogInfo($"Total time to retrieve routes without children: {endDateTime - startDateTime}");


                        //now retrieve details for those routes that have simple route knowledge.
                        var displayedRoutePropertyOptions = GeneratePropertyOptionsDictionaryForDisplayedRoutes();


                        // Each detailed route replaces the matching entry in the list, found by
                        // IndexOf. A detailed route that has no match in the list is ignored.
                        foreach (var route in _routeDataService.RetrieveDetailForRoutes(displayedRoutePropertyOptions))
                        {
                            var routeIndex = routes.IndexOf(route);

                            if (routeIndex >= 0)
                            {
                                routes[routeIndex] = route;
                            }
                        }

                        SetRouteDisplayColors(routes);

                        try
                        {
                            // The session check is repeated after each costly stage, so a switch
                            // is caught as early as possible. Each abort path resets the same
                            // state and publishes the refreshed event.
                            if (CurrentSessionHasChanged(currentEntityKey))
                            {
                                IsRefreshing = false;
                                LastRefreshedSessionEntityKey = 0l;
                                ThreadHelper.RunOnUI(() =>
                                        {
                                            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Publish(null);
                                        }
                                    );
                                return;
                            }

                            // AllRouteSets is assigned here, before the trees are rebuilt, so a
                            // later abort leaves it set from this run.
                            AllRouteSets = _routeDataService.CreateRouteSets(routes);

                            RetrieveRecurringOrders();

                            if (CurrentSessionHasChanged(currentEntityKey))
                            {
                                IsRefreshing = false;
                                LastRefreshedSessionEntityKey = 0l;
                                ThreadHelper.RunOnUI(() =>
                                        {
                                            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Publish(null);
                                        }
                                    );
                                return;
                            }

                            // assign new recurring orders and routes
                            TerritoryDataStore.TerritoryAssigner.AssignRecurringOrders(territories, RecurringOrders, updateTerritories: false);
                            // The assigner is called with updateRoutes set to false. Recurring
                            // orders are assigned first, and the time units below are computed
                            // after both assignments.
                            TerritoryDataStore.TerritoryAssigner.AssignRoutes(territories, routes, updateRoutes: false);

                            if (CurrentSessionHasChanged(currentEntityKey))
                            {
                                IsRefreshing = false;
                                LastRefreshedSessionEntityKey = 0l;
                                ThreadHelper.RunOnUI(() =>
                                        {
                                            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Publish(null);
                                        }
                                    );
                                return;
                            }

                            // update territory tree note --occurs regardless of retrieval level --occurs after retrieving new recurring orders and routes
                            TerritoryDataStore.TerritoryAssigner.AssignTerritoryTimeUnits(territories, updateRoutes: false);

                            // Recalculate the serviceable stop order properties
                            SetServiceableStopOrderProperties(routes, RecurringOrders);
                        }
                        catch (SystemException e)
                        {
                            // Unlike the other early exits, this path logs the exception and
                            // returns without publishing the refreshed event.
                            IsRefreshing = false;
                            LastRefreshedSessionEntityKey = 0l;
                            _logger.LogError(e.ToString());
                            return;
                        }

                        // The set swap, tree rebuild and sync events run on the UI thread. Waiting
                        // here ensures LastRefreshedSessionEntityKey is set only after the new
                        // trees exist.
                        ThreadHelper.RunOnUIAndWait(() =>
                        {
                            TerritorySets = territorySets;

                            RebuildDataTrees();

                            LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);
                            //global sync data
                            LocalEventAggregator.GetEvent<SyncDomainEntities<Route>>().Publish(routes);
                            LocalEventAggregator.GetEvent<SyncDomainEntities<Territory>>().Publish(territories);
                        });

                        // With no current session key, LastRefreshedSessionEntityKey keeps its
                        // previous value.
                        if (PlanningSessionContext.GetCurrentSessionKey().HasValue)
                        {
                            LastRefreshedSessionEntityKey = PlanningSessionContext.GetCurrentSessionKey().Value;
                        }

                        IsRefreshing = false;
                        ThreadHelper.RunOnUI(() =>
                                {
                                    _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Publish(null);
                                    ;
                                }
                            );

                        //if we don't have save on demand syncing of routes, we must have bulk loaded routes upfront and when new search fields have been applied
                        if (!UserPermissions.HasSaveOnDemand)
                        {
                            //Attempt to cancel a previous routes retreival
                            if (_loadRoutesCompletionHandle != null)
                            {
                                // Any earlier bulk route load is cancelled and awaited first, so
                                // two loads never fill the routes at once.
                                _loadRoutesCompletionHandle.CancelAndWait();
                            }

                            _loadRoutesCompletionHandle =
                                RetrieveRoutesAsync(ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities);
                        }

                        // Planning license info is requested after the refreshed event has been
                        // queued on the UI.
                        _licenseInfoService.RetrievePlanningLicenseInfo();


                    }, true);
                }
            });
        }


        /// <summary>
        /// Returns true only when the captured key is non-null and differs from the current one. A
        /// null captured key never counts as a change, even if a session has started since.
        /// </summary>
        private bool CurrentSessionHasChanged(long? refreshedSessionEntityKey)
        {
            if (refreshedSessionEntityKey != null && refreshedSessionEntityKey != PlanningSessionContext.GetCurrentSessionKey())
            {
                _logger.LogWarning($"Retrieved Planning Session Entity Key: {refreshedSessionEntityKey}, Does not match Current Session Key {PlanningSessionContext.GetCurrentSessionKey()}");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pass publish as false to rebuild the three trees without raising DataTreeUpdatedEvent.
        /// </summary>
        public void RebuildDataTrees(bool publish = true)
        {
            DataTreeRoot = _territoryTreeBuilder.BuildTree(TerritorySets);
            UnroutedTreeRoot = _territoryTreeBuilder.BuildUnroutedTree(TerritorySets);
            RecurringOrderTreeRoot = _territoryTreeBuilder.BuildRecuringOrderTree(TerritorySets);

            if (publish)
            {
                LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
            }
        }

        public List<DomainEntity> RetrieveChildren(IEnumerable<IDataTreeNode> nodes)
        {
            // The wait for _updateLock lasts at most 10 seconds. On timeout the user sees an error
            // and null is returned, so callers must handle null.
            if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
            {
                ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IUserMessageService>().ShowErrorMessage(CoreProjectResources.RequestCannotBeHandledAtThisTimeError);
                return null;
            }

            try
            {
                // The retrieval runs synchronously so the tree already holds the updated items
                // before the lookups below.
                RetrieveChildren(nodes, true);
                // Each requested node is mapped to the node that now holds its item. Items no
                // longer in the tree are dropped, so the result may be shorter than the input.
                return nodes.Select(node =>
                                {
                                    return FindNodeForItem(node.Item);
                                }).Where(n => n != null)
                        .Select(ni => ni.Item)
                        .ToList();
            }
            finally
            {
                Monitor.Exit(_updateLock);
            }

        }

        public override void RetrieveChildren(IEnumerable<IDataTreeNode> nodes, bool synchronous)
        {
            // The nodes are materialized once so they are not enumerated more than once.
            IList<IDataTreeNode> nodeList = nodes as IList<IDataTreeNode> ?? nodes.ToList();

            if (!nodeList.Any()) return;

            var routes = new List<Route>();

            // The first node's item type decides the depth to fetch, one level below the node. For
            // example, Stop nodes fetch RoutesWithOrders and StopOrder nodes fetch
            // RoutesWithLineItems.
            var item = nodeList.First().Item;

            // For any other item type the options stay null, no route is collected, and nothing is
            // retrieved.
            RoutePropertyOptions propertyOptions = null;

            if (item is Route)
            {
                propertyOptions = ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities;
            }
            else if (item is Stop)
            {
                propertyOptions = ManifestPropertyOptionsTool.RoutesWithOrders;
            }
            else if (item is StopOrder)
            {
                propertyOptions = ManifestPropertyOptionsTool.RoutesWithLineItems;
            }

            // Each node must be a DataTreeNode, or the cast in the foreach throws.
            foreach (DataTreeNode node in nodeList)
            {
                // A node whose item type differs from the first one aborts the whole request
                // before any retrieval.
                if (node.Item.GetType() != item.GetType())
                {
                    return;
                }

                if (node.Item is Route)
                {
                    routes.Add((Route)node.Item);
                }
                else if (node.Item is Stop)
                {
                    // Stops and stop orders are resolved to their owning route, because detail is
                    // always fetched per route.
                    routes.Add(((Stop)node.Item).Route);
                }
                else if (node.Item is StopOrder)
                {
                    routes.Add(((StopOrder)node.Item).Route);
                }
            }

            if (routes.Count > 0)
            {
                Action retrieveProcedure = () =>
                {

                    RetrieveAndUpdateRoutes(routes, propertyOptions, true);
                };

                // With synchronous set, the retrieval runs on the calling thread. Otherwise it is
                // queued in the background and this method returns at once.
                if (synchronous)
                {
                    retrieveProcedure();
                }
                else
                {
                    ThreadHelper.RunInBackground(retrieveProcedure);
                }
            }

        }

        public List<RecurringOrder> RetrieveRecurringOrderByEntityKeys(IEnumerable<long> recurringOrderEntityKeys)
        {
            var retrievedOrders = new List<RecurringOrder>();

            // Keys are sent in batches of _synchronousOrderRetrievalBatchSize. If that size were
            // 100, 250 keys would make three requests of 100, 100 and 50.
            foreach (var keyBatch in recurringOrderEntityKeys.Batch(_synchronousOrderRetrievalBatchSize))
            {
                List<SimpleExpressionBase> filterExpressions = new List<SimpleExpressionBase>();

                foreach (long entityKey in keyBatch)
                {
                    // One EqualTo expression per key, joined below by an OR, matches any recurring
                    // order whose EntityKey is in this batch.
                    filterExpressions.Add(new EqualToExpression()
                    {
                        PropertyName = "EntityKey",
                        Value = entityKey
                    });
                }

                // This guard skips the call to the service when a batch produced no filter
                // expressions.
                if (filterExpressions.Any())
                {
                    RetrievalOptions validationOptions = new RetrievalOptions
                    {
                        Expression = new OrExpression
                        {
                            Expressions = filterExpressions.ToArray()
                        },
                        PropertyInclusionMode = PropertyInclusionMode.IncludeOnly
                    };

                    //Retreive all recurring orders
                    IList<RecurringOrder> retrievedRecurringOrders = _recurringOrderDataService.RetrieveResults(validationOptions).Items.Cast<RecurringOrder>().ToList();

                    if (retrievedRecurringOrders.Any())
                    {
                        retrievedOrders.AddRange(retrievedRecurringOrders);
                    }
                }
            }

            // The results follow batch order. An empty key sequence yields an empty list, never
            // null.
            return retrievedOrders;
        }

        /// <summary>
        /// Walks the old node's ancestors up to topmostType and returns the first one whose item
        /// has a node in the rebuilt unrouted tree. Returns null if there is none. The old node
        /// must be a DataTreeNode.
        /// </summary>
        public IBreadcrumbNode FindClosestUpdatedNodeFromUnroutedTree(IBreadcrumbNode oldNode, Type topmostType)
        {
            foreach (IDataTreeNode ancestorNode in GetAncestorsByType((DataTreeNode)oldNode, topmostType))
            {
                IDataTreeNode newNode = FindNodeForItemFromUnroutedTree(ancestorNode.Item);
                if (newNode != null)
                {
                    return newNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Same walk as the unrouted lookup, but it searches the rebuilt recurring-order tree and
        /// takes the old node as it is, without a cast.
        /// </summary>
        public IDataTreeNode FindClosestUpdatedNodeFromRecurringOrderTree(IDataTreeNode oldNode, Type topmostType)
        {
            foreach (IDataTreeNode ancestorNode in GetAncestorsByType(oldNode, topmostType))
            {
                IDataTreeNode newNode = FindNodeForItemFromRecurringOrderTree(ancestorNode.Item);
                if (newNode != null)
                {
                    return newNode;
                }
            }
            return null;
        }
    }
}
