/*
 * After a save, brings locally held territories, recurring orders and routes up to date with the
 * server copies modified after a given time. It copies version and modification stamps, and local
 * entities with negative keys take the server key of the matching identifier. Routes that still
 * hold stops with keys of zero or less have their stops reloaded under _updateLock, followed by a
 * tree refresh and event publication. The request-property-options handlers add options only for
 * keys this store holds. For routes, the options widen according to which tree nodes are reported
 * as displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Mapping;
using Fenrario.Base.Spatial;
using RoutePageRetrievedPayload = Fenrario.Apex.Client.WPF.Infrastructure.Services.RouteDataService.OnRoutePageRetrievedPayload;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
	/// <summary>
	/// Territory DataStore provides application views with access to Routing Object
	/// </summary>
	public partial class TerritoryDataStore : DataStore, ITerritoryDataStore, ISynchronizedSelectionAware
	{
        #region Fields

        /// <summary>
        /// Runs three filtered retrievals in order: territories, recurring orders, then routes. It
        /// patches matching local entities in place and, for routes with unsaved stops, reloads
        /// stops and republishes before clearing the session's unsaved flag.
        /// </summary>
        private void UpdateSavedCachedEntities(long jobinfoKey, DateTime createdTime)
        {
            // The session filter is AND-ed with ModifiedTime > createdTime, so only entities
            // changed after createdTime are returned.
            var territoryInfoKeyExpression = SessionRetrievalExpression();
            var modifiedTimeExpression = new GreaterThanExpression
            {
                Left = new PropertyExpression { Name = "ModifiedTime" },
                Right = new ValueExpression { Value = createdTime }
            };

            var expression = new AndExpression
            {
                Expressions = new SimpleExpressionBase[] { territoryInfoKeyExpression, modifiedTimeExpression }
            };

            var expressionList = new List<SimpleExpressionBase>() { expression };

            RetrievalInformation retrievalOptions = null;

            // These session-cache options are reused by all three retrievals below.
            retrievalOptions = new RetrievalInformation { UseSessionCache = true };

            _territoryDataService.RetrieveAtDetailNeeded(expressionList, retrievalOptions)
                .ForEach(tu =>
                {
                    // Matching is by key first. Failing that, a local entity with a negative key
                    // and the same identifier is taken as its server counterpart. For example,
                    // local key -3 with identifier "A" adopts server key 512 when the server
                    // returns "A" with key 512.
                    var localTerritory = AllTerritories.FirstOrDefault(et => et.EntityKey == tu.EntityKey);
                    if (localTerritory == default(Territory))
                    {
                        localTerritory = AllTerritories.FirstOrDefault(et => et.EntityKey < 0 && et.Identifier == tu.Identifier);
                        if (localTerritory != default(Territory))
                        {
                            localTerritory.EntityKey = tu.EntityKey;
                        }
                        else
                        {
                            // With no match, nothing is patched for this server entity.
                            _logger.LogWarning($"Could not update version for territory with Identifier: {tu.Identifier}, EntityKey: {tu.EntityKey}");
                        }
                    }
                    if (localTerritory != default(Territory))
                    {
                        // Only the version and modification stamps are copied; other local
                        // property values are left as they are.
                        localTerritory.Version = tu.Version;
                        localTerritory.ModifiedBy = tu.ModifiedBy;
                        localTerritory.ModifiedTime = tu.ModifiedTime;
                    }
                });

            // Recurring orders use the same AND expression, wrapped in RetrievalOptions that
            // request all properties.
            var expressionOptions = new RetrievalOptions
            {
                Expression = expression,
                PropertyInclusionMode = PropertyInclusionMode.All,
                PropertyOptions = ManifestPropertyOptionsTool.RecurringOrdersWithAllProperties
            };

            _recurringOrderDataService.RetrievePaged(expressionOptions, retrievalOptions)
                .ForEach(rou =>
                {
                    var localRecurringOrder = RecurringOrders.FirstOrDefault(ro => ro.EntityKey == rou.EntityKey);
                    if (localRecurringOrder == default(RecurringOrder))
                    {
                        localRecurringOrder = RecurringOrders.FirstOrDefault(ro => ro.EntityKey < 0 && ro.Identifier == rou.Identifier);
                        if (localRecurringOrder != default(RecurringOrder))
                        {
                            localRecurringOrder.EntityKey = rou.EntityKey;
                        }
                        else
                        {
                            _logger.LogWarning($"Could not update version for recurring order with Identifier: {rou.Identifier}, EntityKey: {rou.EntityKey}");
                        }
                    }
                    if (localRecurringOrder != default(RecurringOrder))
                    {
                        localRecurringOrder.Version = rou.Version;
                        localRecurringOrder.ModifiedBy = rou.ModifiedBy;
                        localRecurringOrder.ModifiedTime = rou.ModifiedTime;
                    }
                });

            // The shared expression object is mutated: its members become the route expressions
            // plus the modified-time filter, and expressionList now holds those same items
            // separately rather than the AND.
            var expressionListWithRouteInfoKey = RouteRetrievalExpressions();
            expressionListWithRouteInfoKey.Add(modifiedTimeExpression);
            expression.Expressions = expressionListWithRouteInfoKey.ToArray();

            expressionList.Clear();
            expressionList.AddRange(expressionListWithRouteInfoKey);

            var retrievedDisplayedRoutes = _routeDataService.RetrievePaged(
                expressionList,
                propertyOptions: ManifestPropertyOptionsTool.RoutesWithAllProperties,
                info: retrievalOptions
                );

            // Collects routes whose local stops include any with a key of zero or less.
            List<Route> routesWithNewStops = new List<Route>();

            retrievedDisplayedRoutes.ForEach(ru =>
            {
                var localRoute = AllRoutes.FirstOrDefault(r => r.EntityKey == ru.EntityKey);
                if (localRoute == default(Route))
                {
                    localRoute = AllRoutes.FirstOrDefault(r => r.EntityKey < 0 && r.Identifier == ru.Identifier);
                    if (localRoute != default(Route))
                    {
                        localRoute.EntityKey = ru.EntityKey;
                    }
                    else
                    {
                        _logger.LogWarning($"Could not update version for saved route with Identifier: {ru.Identifier}, EntityKey: {ru.EntityKey}");
                    }
                }
                if (localRoute != default(Route))
                {
                    localRoute.Version = ru.Version;
                    localRoute.ModifiedBy = ru.ModifiedBy;
                    localRoute.ModifiedTime = ru.ModifiedTime;

                    // Stops may be null, which the null-conditional and the null check below both
                    // allow for.
                    var newStops = localRoute.Stops?.Where(s => s.EntityKey <= 0);
                    if (newStops != null && newStops.Any())
                    {
                        routesWithNewStops.Add(localRoute);
                    }
                }
            });

            if (routesWithNewStops.Any())
            {
                // Waits at most 10 seconds for _updateLock. On timeout it returns early, so the
                // unsaved-changes flag at the end is not cleared either.
                if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
                {
                    _logger.LogWarning("Timeout to retrieve update lock has occured in OnAsychRouteBatchRetrievedHandler. Exiting without updating DataTree.");

                    return;
                }
                try
                {
                    // Only routes present in this dictionary get their stops reloaded. Every other
                    // route with new stops has Stops set to null instead.
                    var propertyOptionsDictionary = GeneratePropertyOptionsDictionaryForDisplayedRoutes();

                    routesWithNewStops.Where(r => !propertyOptionsDictionary.ContainsKey(r.EntityKey)).ToList()
                        .ForEach(r => r.Stops = null);

                    var routesWithStops = routesWithNewStops.Where(r => propertyOptionsDictionary.ContainsKey(r.EntityKey)).ToList();

                    // Stops are fetched 20 routes per batch, or one per batch if any route has 100
                    // or more serviceable stops. For routes with 40, 120 and 10 stops, the 120
                    // forces a batch size of 1.
                    var batchQuantity = 20;
                    if (routesWithStops.Any(r => r.NumberOfServiceableStops >= 100))
                    {
                        batchQuantity = 1;
                    }
                    RetrieveAndUpdateRoutesWithStopActionQuantitiesSynchronously(routesWithStops, batchQuantity);

                    var updatedTerritories = new List<Territory>();

                    // Each territory owning at least one route with new stops has its tree node
                    // refreshed.
                    updatedTerritories.AddRange(AllTerritories.Where(t => routesWithNewStops.Select(r => r.TerritoryEntityKey)
                        .Contains(t.EntityKey)));

                    RefreshTerritoryNodes(updatedTerritories);

                    // The refresh event covers every route retrieved in this pass, not only those
                    // with new stops.
                    var routesUpdatedKeys = retrievedDisplayedRoutes.Select(r => r.EntityKey);

                    LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Publish(AllRoutes.Where(r => routesUpdatedKeys.Contains(r.EntityKey)));

                    LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);

                    _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Publish(null);
                }
                catch (Exception e)
                {
                    _logger.LogError(e.ToString());
                    return;
                }
                finally
                {
                    Monitor.Exit(_updateLock);
                }
            }

            // The unsaved-changes flag is cleared only when the user has save-on-demand permission
            // and a session exists.
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                PlanningSessionContext.Current.Session.HasUnsavedChanges = false;
            }
        }

        #endregion

        #region Event Handlers and Methods

        /// <summary>
        /// Handles the request property option event
        /// </summary>
        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<Territory> payload)
        {
            // Adds TerritoriesWithAllProperties for each requested key that matches a territory
            // held here; unknown keys are skipped.
            foreach (var territoryEntityKey in payload.EntityKeys)
            {
                if (AllTerritories.Any(r => r.EntityKey == territoryEntityKey))
                {
                    payload.AddPropertyOptions(territoryEntityKey, ManifestPropertyOptionsTool.TerritoriesWithAllProperties, 0);
                }
            }

            // Publishes RequestDisplayedNodesEvent with a new empty list, which this method does
            // not read afterwards.
            var requestDisplayedTerritories =
                new RequestDisplayedNodesPayload(new List<IDataTreeNode>());

            LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(requestDisplayedTerritories);
        }

        /// <summary>
        /// Handles the request property option event
        /// </summary>
        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<RecurringOrder> payload)
        {
            // A single options object with every property enabled is shared across all matching
            // keys.
            var options = new RecurringOrderPropertyOptions();
            options.EnableAllProperties();
            foreach (var orderEntityKey in payload.EntityKeys)
            {
                if (RecurringOrders.Any(r => r.EntityKey == orderEntityKey))
                {
                    payload.AddPropertyOptions(orderEntityKey, options, 0);
                }
            }
        }

        /// <summary>
        /// Handles the request property option event
        /// </summary>
        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<Route> payload)
        {
            // Every requested route held here first gets RoutesWithStrategicProperties.
            foreach (var routeEntityKey in payload.EntityKeys)
            {
                if (AllRoutes.Any(r => r.EntityKey == routeEntityKey))
                {
                    payload.AddPropertyOptions(routeEntityKey, ManifestPropertyOptionsTool.RoutesWithStrategicProperties, 0);
                }
            }

            var retrievedRoutes = new List<IDataTreeNode>();
            var requestDisplayedRoutes =
                new RequestDisplayedNodesPayload(retrievedRoutes);

            // Subscribers are expected to fill retrievedRoutes with the displayed nodes, which the
            // loop below then reads.
            LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(requestDisplayedRoutes);

            // Distinct keeps a node listed twice from being processed twice. Only keys already in
            // payload.EntityKeys ever receive options.
            foreach (var node in retrievedRoutes.Distinct().ToList())
            {
                // A displayed route needs its stops, and a displayed stop means its route needs
                // orders. A displayed week passes RoutesWithStops to its route children; other
                // node types are ignored.
                switch (node.Item)
                {
                    case Route route:
                        {
                            if (payload.EntityKeys.Contains(route.EntityKey))
                            {
                                payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, 0);
                            }
                            break;
                        }
                    case Stop stop:
                        {
                            if (payload.EntityKeys.Contains(stop.Route.EntityKey))
                            {
                                payload.AddPropertyOptions(stop.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithOrders, 0);
                            }
                            break;
                        }
                    case TerritoryWeek week:
                        {
                            // Only a week's direct children are checked, and only those whose Item
                            // is a Route.
                            if (node.Children.Any())
                            {
                                foreach (var child in node.Children)
                                {
                                    if (child.Item is Route)
                                    {
                                        var childRoute = child.Item as Route;
                                        if (payload.EntityKeys.Contains(childRoute.EntityKey))
                                        {
                                            payload.AddPropertyOptions(childRoute.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, 0);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }
        }
        #endregion
    }

}
