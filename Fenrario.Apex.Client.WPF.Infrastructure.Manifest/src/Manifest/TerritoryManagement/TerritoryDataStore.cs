/*
 * Places a territory's routes into the week slots of its recurring plan, and refreshes the
 * manifest data tree after recurring orders have moved. AssignTerritoryToOrders takes each route's
 * UTC start time into local time, using a time zone cached per origin depot in
 * RouteTimeZoneByOriginEntityKey. From the territory start date it derives a week slot, a weekday
 * flag and a day offset, and writes them onto every recurring order that references the route and
 * onto the matching time unit. RecurringOrderUpdateEventHandler holds _updateLock while it gathers
 * updated territories and routes, either from the event payload or by refetching what
 * territoriesToUpdateKeys and nodesToUpdate hold. It then applies them to _dataTreeViewModel on
 * the UI thread, with OperationInProgress raised for the duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.TimeZone;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore
    {
        #region TerritoryAssigner

        public static partial class TerritoryAssigner
        {
            /// <summary>
            /// Assigns Territory to recurring orders given a territory and start date
            /// </summary>
            /// <param name="startDate">The start Date of the territory in the specified time zone</param>
            /// <param name="territory">The territory to add to the orders recurringly</param>
            /// <param name="updateRoutes">If true, the associated routes will be updated as well</param>
            public static void AssignTerritoryToOrders(DateTime startDate, Territory territory, bool updateRoutes)
            {
                // A null territory leaves every order, route and time unit unchanged.
                if (territory == null)
                {
                    return;
                }

                territory.Routes.ForEach(route =>
                {
                    // The first route seen from a depot fixes that depot's zone: its own
                    // OriginTimeZone, or the current region's zone if it has none. Later routes
                    // from the same depot reuse the cached value even if their OriginTimeZone
                    // differs.
                    if (!RouteTimeZoneByOriginEntityKey.TryGetValue(route.OriginDepotEntityKey, out WorldTimeZone bwtz))
                    {
                        bwtz = route.OriginTimeZone?.ToBaseWorldTimeZone() ??
                               SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone();

                        RouteTimeZoneByOriginEntityKey.Add(route.OriginDepotEntityKey, bwtz);
                    }

                    //convert start Time to the regions local time
                    var startTime = bwtz.FromUniversalTime(route.StartTime.Value);
                    
                    //calculate the difference between the start date of the territory and the start Date of the route
                    var difference = startTime - startDate;

                    //divide the difference between the start of the territory and the start of the route in a calendar week
                    //this is the number of the territory time unit that the recurring order should have the route in
                    var weekNumber = (int)(difference.TotalDays / 7);

                    //determine the day of the week to which the route will be assigned
                    //the route day of the week
                    var dayOfWeek = startTime.DayOfWeek.ToDayOfWeekFlags();

                    //calculate the time period offset (the number of days between the start day of the territory plan and the route

                    int timePeriodOffset = (int)difference.TotalDays;

                    // Routes falling beyond the plan's length are skipped; this return leaves only
                    // the lambda for this route, and ForEach goes on with the next route.
                    if (weekNumber >= territory.TimeUnitItems.Count)
                    {
                        return;
                    }

                    // Time units are indexed by week, so week 0 maps to the first item.
                    TerritoryTimeUnit timeUnitItem = territory.TimeUnitItems[weekNumber];

                    //Assign the stuff
                    territory.RecurringOrders.FindAll(t => t.RouteEntityKeys != null && t.RouteEntityKeys.Contains(route.EntityKey)).ForEach(order =>
                    {
                        //add the number of the timeUnitNumber to the deliverWeeks List
                        if (!order.DeliveryWeeks.Contains(timeUnitItem.TimeUnitNumber))
                        {
                            // The Contains check keeps each time unit number at most once in
                            // DeliveryWeeks.
                            order.AddTerritoryTimeUnitNumber(timeUnitItem.TimeUnitNumber);
                        }

                        if (!order.DeliveryDays.HasFlag(dayOfWeek))
                        {
                            // The flag is known to be absent at this point, so the XOR only sets
                            // it and acts like a bitwise OR.
                            order.DeliveryDays ^= dayOfWeek;
                        }

                        // Across all routes of an order, the smallest offset wins, so the order's
                        // offset follows its earliest route.
                        if (!order.TimePeriodOffset.HasValue || order.TimePeriodOffset.Value > timePeriodOffset)
                        {
                            order.TimePeriodOffset = timePeriodOffset;
                        }

                        if (updateRoutes)
                        {
                            // With updateRoutes, an existing route with the same EntityKey is
                            // dropped first so the Add below replaces it. Without updateRoutes the
                            // Add always appends, so repeated calls list the route again.
                            var routeIndex = order.Routes.FindIndex(r => r.EntityKey.Equals(route.EntityKey));
                            if (routeIndex >= 0)
                            {
                                order.Routes.RemoveAt(routeIndex);
                            }
                        }

                        order.Routes.Add(route);
                    });

                    if (updateRoutes)
                    {
                        // Same replace-by-key rule for the time unit's own route list.
                        var index = timeUnitItem.Routes.FindIndex(r => r.EntityKey.Equals(route.EntityKey));
                        if (index >= 0)
                        {
                            timeUnitItem.Routes.RemoveAt(index);
                        }
                    }

                    //set the TerritoryTimeUnitIndex on the route
                    route.TerritoryTimeUnitIndex = timeUnitItem.TimeUnitNumber - 1;

                    //add the route to the timeUnitItem.
                    timeUnitItem.Routes.Add(route);
                });
            }
        }

        #endregion

        /// <summary>
        /// Applies moved recurring orders to the data tree. A non-null payload supplies the changed
        /// data directly; a null payload means the queued territory keys and displayed route nodes
        /// are reloaded from the services.
        /// </summary>
        private void RecurringOrderUpdateEventHandler(MoveRecurringOrdersCompletedEventPayload payload)
        {
            var startTime = DateTime.Now;

            // Every exit path clears OperationInProgress again: the timeout branch, the finally
            // block and the normal end.
            this.OperationInProgress = true;

            _logger.LogInfo("RecurringOrderUpdatedEventHandler Started");

            // Waits at most ten seconds for another update to finish. On timeout nothing is
            // applied and nothing queued is cleared.
            if (!System.Threading.Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
            {
                _logger.LogWarning("Timeout to retrieve update lock has occured in RecurringOrderUpdateEventHandler (Background Update). Exiting without updating DataTree.");
                this.OperationInProgress = false;
                return;
            }

            try
            {
                List<Territory> updatedTerritories = new List<Territory>();
                List<Route> updatedRoutes = new List<Route>();

                if (payload != null)
                {
                    updatedTerritories = payload.Territories;

                    // Routes arriving without stops are refetched with stops and action quantities
                    // in batches of four, using the session cache. Each fetched route replaces the
                    // payload copy with the same EntityKey.
                    updatedRoutes = payload.Routes.Distinct().ToList();

                    if (updatedRoutes.Any(r => r.Stops == null))
                    {
                        var pendingRoutes = updatedRoutes.Where(r => r.Stops == null);

                        var propertyOptionsDictionary = GeneratePropertyOptionsDictionaryForDisplayedRoutes();

                        foreach (var batchedPendingRoutes in pendingRoutes.ToList().Batch(4))
                        {
                            var batchedRoutes = _routeDataService.RetrieveEntitiesByKeys(batchedPendingRoutes.Select(r => r.EntityKey).ToList(), ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities, new RetrievalInformation { UseSessionCache = true }, false);
                            updatedRoutes.RemoveAll(r => batchedRoutes.Any(br => br.EntityKey == r.EntityKey));
                            updatedRoutes.AddRange(batchedRoutes);
                        }
                    }
                }
                else
                {
                    // Reloads the queued territories and every route shown in nodesToUpdate,
                    // fetched in batches of 100 keys.
                    updatedTerritories = RefreshTerritories(territoriesToUpdateKeys.ToList());

                    var displayedRoutes =
                        nodesToUpdate.Select(n => n.Item)
                                     .OfType<Route>()
                                     .Select(r => r.EntityKey)
                                     .Distinct()
                                     .ToList();

                    foreach (var displayedRoutesBatch in displayedRoutes.Batch(100))
                    {
                        var batchedRoutes = _routeDataService.RetrieveEntitiesByKeys(displayedRoutesBatch.ToList(), ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities);
                        updatedRoutes.AddRange(batchedRoutes);
                    }

                    // Links each freshly retrieved route's children back to it before the routes
                    // are shown.
                    updatedRoutes.ForEach(Route.PopulateParentReferences);
                }

                // A territory from another planning session aborts the whole update. Because this
                // return sits inside try, finally still releases the lock, but the closing
                // duration log is not written.
                if (updatedTerritories.Any(t => t.SessionEntityKey != PlanningSessionContext.GetCurrentSessionKey()))
                {
                    Territory t = updatedTerritories.FirstOrDefault(ut => ut.SessionEntityKey != PlanningSessionContext.GetCurrentSessionKey());
                    _logger.LogWarning($"Retrieved Territory {t.Identifier} Sesssion Key: {t.SessionEntityKey}, Does not match Current Session Key {PlanningSessionContext.GetCurrentSessionKey()}");
                    return;
                }

                SetRouteDisplayColors(updatedRoutes);

                ThreadHelper.RunOnUIAndWait(() =>
                {
                    // Runs when an updated route touches an order pending removal or addition.
                    // With a payload, the list and tree refresh flags are raised. Without one,
                    // this return ends the UI lambda, so this pass applies nothing to the tree.
                    if (updatedRoutes.Exists(r => existingRecurringordersToRemove.Exists(x => x.RouteEntityKeys.Contains(r.EntityKey))) ||
                        updatedRoutes.Exists(r => updatedRecurringordersToAdd.Exists(x => x.RouteEntityKeys.Contains(r.EntityKey))))
                    {
                        if (payload != null)
                        {
                            refreshUnassignedOrderListView = true;
                            refreshAllOrdersListView = true;
                            updateDataTree = true;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // This query is deferred and runs again at each use. Only tree territories of
                    // the current session whose Version differs count as existing; every other
                    // updated territory goes to AddNewTerritoryNodes.
                    var existingTerritories = updatedTerritories.Where(t => _dataTreeViewModel.Territories.Any(ut => t.EntityKey == ut.EntityKey
                                                                                          && t.Version != ut.Version
                                                                                          && ut.SessionEntityKey == PlanningSessionContext.GetCurrentSessionKey()));

                    var newTerritories = updatedTerritories.Where(t => !existingTerritories.Any(et => et.EntityKey == t.EntityKey));

                    if (existingTerritories.Any())
                    {
                        UpdateExistingEntities(existingTerritories, _dataTreeViewModel);
                    }
                    if (newTerritories.Any())
                    {
                        AddNewTerritoryNodes(newTerritories);
                    }

                    // Merges by EntityKey: the union is taken, every updated key is removed from
                    // it, and then the updated instances are appended. Untouched territories
                    // therefore stay first and the new instances replace the old.
                    var allTerritories = _dataTreeViewModel.Territories.Union(updatedTerritories).ToList();

                    var updatedTerritoriesToUpdateKeys = updatedTerritories.Select(u => u.EntityKey).ToList();

                    allTerritories.RemoveAll(a => updatedTerritoriesToUpdateKeys.Contains(a.EntityKey));

                    allTerritories.AddRange(updatedTerritories);

                    // The tree's territory list is swapped only when updateDataTree was set, here
                    // or earlier.
                    if (updateDataTree)
                    {
                        _dataTreeViewModel.Territories.Clear();
                        _dataTreeViewModel.Territories.AddRange(allTerritories);
                    }

                    if (nodesToUpdate != null)
                    {
                        foreach (var node in nodesToUpdate)
                        {
                            // Each displayed route node gets the freshly loaded route with its
                            // key. SingleOrDefault throws if two updated routes share an
                            // EntityKey.
                            var updatedRoute = updatedRoutes.SingleOrDefault(r => r.EntityKey == node.Item.EntityKey);
                            if (updatedRoute != null)
                            {
                                node.Item = updatedRoute;
                            }
                        }

                        // Refresh makes the tree view re-read the nodes whose Item was swapped.
                        _dataTreeViewModel.Nodes.Refresh();
                    }
                });

            }
            finally
            {
                // Releasing in finally frees the lock even when retrieval or the UI work throws.
                System.Threading.Monitor.Exit(_updateLock);
                this.OperationInProgress = false;
            }

            this.OperationInProgress = false;
            _logger.LogInfo($"Exiting RecurringOrderUpdatedEventHandler, Duration: {DateTime.Now - startTime}");
        }
    }
}
