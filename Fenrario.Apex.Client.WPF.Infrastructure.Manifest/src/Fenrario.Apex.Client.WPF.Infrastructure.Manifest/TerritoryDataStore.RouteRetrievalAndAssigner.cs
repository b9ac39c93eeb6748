/*
 * Loads the routes of the current planning session in the background and merges each page of them
 * into the routes and route nodes already held by the store. A paged route call hands every page
 * to a private event. Its handler takes _updateLock, drops pages that are stale or arrive at the
 * wrong time, and rebuilds the stop nodes of each matching route. The nested static
 * TerritoryAssigner links territories, recurring orders, routes and time units in both directions,
 * and builds each territory's plotted convex hull. PopulateTerritoryTimeUnits reads
 * territory.Routes and territory.RecurringOrders, so it gives full results only after AssignRoutes
 * and AssignRecurringOrders have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTree;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore
    {
        /// <summary>
        /// Builds the route filter as a one-item list: RoutingSessionEntityKey must equal the
        /// current session key. The key is read on each call, so every retrieval filters on the
        /// session that is current when it starts.
        /// </summary>
        private List<SimpleExpressionBase> RouteRetrievalExpressions()
        {
            return new List<SimpleExpressionBase>
                {
                    new EqualToExpression
                    {
                        PropertyName = "RoutingSessionEntityKey",
                        Value = PlanningSessionContext.GetCurrentSessionKey()
                    }
                };
        }

        /// <summary>
        /// Builds the same equality filter against SessionEntityKey, as one expression rather than
        /// a list.
        /// </summary>
        private SimpleExpressionBase SessionRetrievalExpression()
        {
            return new EqualToExpression
                {
                    PropertyName = "SessionEntityKey",
                    Value = PlanningSessionContext.GetCurrentSessionKey()
                };
        }

        /// <summary>
        /// Returns the handle from ThreadHelper.RunInBackground. The background delegate gets the
        /// cancellation token and passes it to RetrievePaged, so paging can stop when the token is
        /// cancelled.
        /// </summary>
        private CompletionHandle RetrieveRoutesAsync(PropertyOptions options)
        {
            /* Cancellation/Clean-up mechanism available on termination:
                 * To address a blocked task when the user selects File->Exit during an async task, 
                  a Completion mechanism was implemented run a Task while allowing this thread/method to respond
                  back if the main thread has exited and clean up whatever it can do to release any resources
                  the task is holding on to that will keep the application from exiting.
                The main termination thread will call the Cancel() API on the source of the cancellation token once
                a timeout is reached. If the data retrieval task thread doesn't recognize such a 
                a cancellation request, the main thread will give up waiting and exit the program and
                can kill any thread associated with an unreleased object.
             */
            
            return ThreadHelper.RunInBackground(cancellationToken =>
            {
                using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
                {
                    //Explicitly check if user has logged out before kicking off a retrieval process
                    if (!ApplicationPropertiesTool.IsUserLoggedIn) return;
                    // UseSessionCache follows the user's save-on-demand permission. The event's
                    // current delegate is passed by value, so a handler attached after this call
                    // gets none of these pages.
                    _routeDataService.RetrievePaged(
                        RouteRetrievalExpressions(),
                        options,
                        cancellationToken, new RetrievalInformation
                            {
                                UseSessionCache = UserPermissions.HasSaveOnDemand,
                                FailSilentlyOnMemoryBufferOverflowException = true
                            }, OnAsychRouteBatchRetrieved);
                }
            }
                );
        }

        /// <summary>
        /// Private event whose delegate is handed to RetrievePaged as the per-page callback;
        /// OnAsychRouteBatchRetrievedHandler has the matching signature.
        /// </summary>
        private event EventHandler<RouteDataService.OnRoutePageRetrievedPayload> OnAsychRouteBatchRetrieved;

  
        /// <summary>
        /// Handles one retrieved page. It waits up to 10 seconds for _updateLock, then up to about
        /// 10 more seconds while OperationInProgress is set. It drops the page if the user has
        /// logged out, and marks it cancelled if it should not be applied. Otherwise it sets stop
        /// order properties and merges the page into the existing routes.
        /// </summary>
        private void OnAsychRouteBatchRetrievedHandler(
                        object sender, RouteDataService.OnRoutePageRetrievedPayload payload)
        {
            // Prevent Each batch retrieval from trying to access the lasting APIs
            if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
            {
                // We were unsuccessful in acquiring the lock.
                // We timed out, possibly because a write operation is currently executing.
                // We give up and log the event.
                _logger.LogWarning("Timeout to retrieve update lock has occured in OnAsychRouteBatchRetrievedHandler. Exiting without updating DataTree.");
                // The lock was never acquired on this path, so returning without Monitor.Exit is
                // correct.
                return;
            }
            // Try to wait by exiting if data changes are occurring
            for (var i = 0; OperationInProgress && i < 10; i++)
            {
                // Sleeps while still holding _updateLock, in up to ten one-second steps. After the
                // tenth step it continues even if OperationInProgress is still true.
                Thread.Sleep(1000);
            }
            if (!ApplicationPropertiesTool.IsUserLoggedIn)
            {
                // This return comes before the try/finally, so the lock must be released here by
                // hand.
                Monitor.Exit(_updateLock);
                return;
            }
            try
            {
                var updatedRoutes = payload.Routes;

                // A single route from another session marks the whole page cancelled, for example
                // after the user switched sessions mid-retrieval. The page is also dropped during
                // a refresh or while a planning job key is set.
                if (IsRefreshing
                    || updatedRoutes.Any(r => r.RoutingSessionEntityKey != PlanningSessionContext.GetCurrentSessionKey())
                    || _activePlanningJobEntityKey != null)
                {
                    payload.Cancelled = true;
                    return;
                }

                // RecurringOrders and AllRoutes are copied with ToList, so the helpers work on
                // snapshots rather than the live sequences.
                SetServiceableStopOrderProperties(updatedRoutes, RecurringOrders.ToList());

                // A false result means some route node held a route from another session, and the
                // page is reported as cancelled.
                if (!MergeUpdatedRouteDetailsIntoExistingRoutes(updatedRoutes, AllRoutes.ToList()))
                {
                    payload.Cancelled = true;
                }
            }
            catch (Exception ex)
            {
                // A failed merge is logged and reported as a cancelled page; the finally block
                // still releases the lock.
                _logger.LogError(ex.ToString(), false);
                payload.Cancelled = true;
            }
            finally
            {
                Monitor.Exit(_updateLock);
            }
        }

        /// <summary>
        /// Matches each updated route to an existing one by EntityKey and copies in the new Stops
        /// only when both Version values are equal. It then rebuilds that route's tree node. It
        /// returns false at the first node whose item is not a Route of the current session, and
        /// routes merged before that point stay merged.
        /// </summary>
        private bool MergeUpdatedRouteDetailsIntoExistingRoutes(List<Route> updatedRoutes, List<Route> existingRoutes)
        {
            foreach (var asyncRoute in updatedRoutes)
            {
                var existingRoute = existingRoutes.FirstOrDefault(er => er.EntityKey == asyncRoute.EntityKey);

                // If the route was retrieved in two different threads,
                // the more recent retrieval will bail out and let the DataTree get updated
                // by the thread that has the latest timestamp
                if (existingRoute == null || existingRoute.Version != asyncRoute.Version) continue;
                // The model gets its new stops even when no tree node exists for it below; only
                // the node rebuild is skipped in that case.
                existingRoute.Stops = asyncRoute.Stops;
                Route.PopulateParentReferences(existingRoute);
                IDataTreeNode routeNode = FindNodeForItem(existingRoute);
                if (routeNode == null) continue;

                // Old stop nodes are removed so BuildStopNodes does not add a second set beside
                // them.
                routeNode.Children.Clear();
                var builder = new RouteTreeBuilder(this);

                var routeStops = new List<Stop>();
                // Fixes the node order. For stops A, B (cancelled), C where the last stop is not
                // the destination, the result is departure depot, A, C, arrival depot, B.
                // Cancelled stops always come last.
                routeStops.Add(new DepartureDepotStop(existingRoute));
                routeStops.AddRange(existingRoute.Stops.Where(s => !s.IsCancelled));
                if (!existingRoute.LastStopIsDestination)
                    routeStops.Add(new ArrivalDepotStop(existingRoute));
                routeStops.AddRange(existingRoute.Stops.Where(s => s.IsCancelled));

                var nodeRoute = routeNode.Item as Route;
                // The node's own item is checked, not existingRoute, because the node may hold a
                // route from another session.
                if (nodeRoute == null || nodeRoute.RoutingSessionEntityKey != PlanningSessionContext.GetCurrentSessionKey()) { return false; }

                builder.BuildStopNodes(routeStops, routeNode);
                         
                // Clear the retrieved below on the parent node had to stay because the stopnodes are built
                // when the below is transitioned on the tree builder maintains a flag 
                // within the nodes so that the below goes true again,
                // But, this doesn't work in this async path because after the stopnodes are built, 
                // the below flag HasUnretrievedChildren is not reset to false, so we do it explicitly here. 
                routeNode.HasUnretrievedChildren = false;
            }
            return true;
        }

#region Selection Accessors fur UI
#region IDataSource Impl
        /// <summary>
        /// Passes the sequence straight to SelectedManifestItems with no filtering or null check.
        /// </summary>
        public void SetSelectedItems(IEnumerable<object> items)
        {
            SelectedManifestItems = items;
        }

#endregion

#region IDataSource Impl
        public event SelectedItemsChangedEventHandler SelectedItemsChanged;

#endregion

#endregion


        // Helper methods that do not belong to IDataTreeSource but may be convenient for clients to use
        public static partial class TerritoryAssigner
        {
            /// <summary>
            /// Without updateTerritories, both order lists of every territory are emptied first, so
            /// the plain Add in AssignRecurringOrder cannot create duplicates. In update mode the
            /// existing lists are kept and each order replaces earlier entries with its key.
            /// </summary>
            public static void AssignRecurringOrders(List<Territory> territories, IEnumerable<RecurringOrder> orders, bool updateTerritories = false)
            {
                if (!updateTerritories)
                {
                    territories.ForEach(t => t.RecurringOrders.Clear());
                    territories.ForEach(t => t.UnroutedRecurringOrders.Clear());
                }
                orders.ForEach(order => AssignRecurringOrder(territories, order, updateTerritories));
            }

            /// <summary>
            /// Links one order both ways. For TerritoryEntityKeys {5, 7} and territories 5, 6 and
            /// 7, order.Territories becomes [5, 7], and the order goes into RecurringOrders of 5
            /// and 7. It also goes into UnroutedRecurringOrders of 5 and 7 when its state is
            /// Unrouted.
            /// </summary>
            public static void AssignRecurringOrder(List<Territory> territories, RecurringOrder order, bool updateTerritories)
            {
                if (updateTerritories)
                {
                    // Update mode removes the order by key from every territory, not just the
                    // matching ones, so an order that changed territories drops out of the old
                    // ones.
                    territories.ForEach(t => t.RecurringOrders.RemoveAll(ro => ro.EntityKey == order.EntityKey));
                    territories.ForEach(t => t.UnroutedRecurringOrders.RemoveAll(ro => ro.EntityKey == order.EntityKey));
                }
                // If no territory key matches, order.Territories ends up empty and the order is
                // added to no list.
                var territoriesMatchingOrder = territories.Where(t => order.TerritoryEntityKeys.Contains(t.EntityKey)).ToList();
                if (order.Territories == null)
                {
                    order.Territories = new List<Territory>();
                }
                else
                {
                    order.Territories.Clear();
                }
                order.Territories.AddRange(territoriesMatchingOrder);

                if (updateTerritories)
                {
                    territoriesMatchingOrder.ForEach(t => t.RecurringOrders.AddIfUnique(order));
                    if (order.State == OrderState.Unrouted)
                    {
                        territoriesMatchingOrder.ForEach(t => t.UnroutedRecurringOrders.AddIfUnique(order));
                    }
                }
                else
                {
                    territoriesMatchingOrder.ForEach(t => t.RecurringOrders.Add(order));
                    if (order.State == OrderState.Unrouted)
                    {
                        territoriesMatchingOrder.ForEach(t => t.UnroutedRecurringOrders.Add(order));
                    }
                }
            }

            /// <summary>
            /// Attaches each route to the first territory whose EntityKey equals
            /// route.TerritoryEntityKey. A route with no such territory is skipped and its
            /// Territory is left untouched. In update mode an earlier entry with the same key is
            /// removed, so the route moves to the end of the list.
            /// </summary>
            public static void AssignRoutes(List<Territory> territories, IEnumerable<Route> routes, bool updateRoutes = false)
            {
                if (!updateRoutes)
                {
                    territories.ForEach(t => t.Routes.Clear());
                }
                routes.ForEach(route =>
                {
                    var correspondingTerritory = territories.FirstOrDefault(t => route.TerritoryEntityKey.Equals(t.EntityKey));
                    if (correspondingTerritory == null)
                        return;

                    // This is an update, remove first
                    if (updateRoutes)
                    {
                        int routeIndex = correspondingTerritory.Routes.FindIndex(r => r.EntityKey.Equals(route.EntityKey));
                        if (routeIndex >= 0)
                        {
                            correspondingTerritory.Routes.RemoveAt(routeIndex);
                        }
                    }

                    correspondingTerritory.Routes.Add(route);
                    route.Territory = correspondingTerritory;
                });
            }

            /// <summary>
            /// Works per territory from its Routes and RecurringOrders lists, so those should be
            /// assigned before this call.
            /// </summary>
            public static void AssignTerritoryTimeUnits(List<Territory> territories, bool updateRoutes = false)
            {
                territories.ForEach(t => PopulateTerritoryTimeUnits(t, updateRoutes));
            }

            public static Dictionary<long, WorldTimeZone> RouteTimeZoneByOriginEntityKey = new Dictionary<long, Base.TimeZone.WorldTimeZone>();
            /// <summary>
            /// Files each route into a weekly time unit and derives delivery days, delivery weeks
            /// and route lists for the recurring orders that name it. In update mode nothing is
            /// cleared and no route is re-filed. Only the orders' days and weeks are added to, and
            /// route Actuals are cleared in both modes.
            /// </summary>
            public static void PopulateTerritoryTimeUnits(Territory territory, bool updateRoutes = false)
            {
                // Requires territory.RoutingSession to be set; week numbers count from its start
                // date.
                var startDate = territory.RoutingSession.StartDateValue;

                if (!updateRoutes)
                {
                    territory.ForEachTimeUnitItem((timeUnitList, i) => timeUnitList[i].Routes.Clear());
                    territory.RecurringOrders.ForEach(r =>
                    {
                        r.DeliveryWeeks.Clear();
                        r.DeliveryDays = DayOfWeekFlags.None;
                        r.Routes.Clear();
                    });
                }

                territory.Routes.ForEach(route =>
                {
                    if (route.Actuals != null) {route.Actuals.Clear();}
                    // The cast truncates TotalDays before the integer division. A start 17.5 days
                    // after startDate gives 17 / 7 = 2, the third time unit. Three days before it
                    // gives -3 / 7 = 0.
                    var routeIndex = (int)(route.StartTime.Value - startDate).TotalDays / 7;
                    // An out-of-range index, such as -1 for a route 10 days early, yields null,
                    // and the route falls back to the first time unit.
                    var timeUnitToPopulate = territory.TimeUnitItems.ElementAtOrDefault(routeIndex) ??
                                             territory.TimeUnitItems.FirstOrDefault();
                    if (!updateRoutes)
                    {
                        // TerritoryTimeUnitIndex gets the position of the chosen unit, 0 after a
                        // fallback, or null when the territory has no time units.
                        var timUnitIndex = timeUnitToPopulate != null ? territory.TimeUnitItems.IndexOf(timeUnitToPopulate) : -1;
                        route.TerritoryTimeUnitIndex = timUnitIndex >= 0 ? timUnitIndex : null as int?;
                        if (timeUnitToPopulate != null) timeUnitToPopulate.Routes.Add(route);
                    }
                    // Orders whose RouteEntityKeys include this route.
                    var affectedRecurringOrders = territory.RecurringOrders.Where(s => s.RouteEntityKeys != null && s.RouteEntityKeys.Contains(route.EntityKey))
                                                      .Distinct();

                    affectedRecurringOrders.ForEach(o =>
                        {
                            if (!updateRoutes)
                                o.Routes.Add(route);
                            // Without a time unit the order still gets the route in full mode, but
                            // no delivery day or week.
                            if (timeUnitToPopulate == null) return;

                            // Sets the bit for the route's weekday using the DayOfWeek number; a
                            // Wednesday start (3) ORs in 1 << 3 = 8. Weeks are added only once
                            // each.
                            o.DeliveryDays |= (DayOfWeekFlags)(1 << (int)route.StartTime.Value.DayOfWeek);
                            if (!o.DeliveryWeeks.Contains(timeUnitToPopulate.TimeUnitNumber))
                                o.DeliveryWeeks.Add(timeUnitToPopulate.TimeUnitNumber);
                        }
                    );
                });
            }

            /// <summary>
            /// Removes the order only from territories listed in its TerritoryEntityKeys, from both
            /// its order lists.
            /// </summary>
            public static void RemoveRecurringOrder(List<Territory> territories, RecurringOrder existingOrder)
            {
                territories.Where(t => existingOrder.TerritoryEntityKeys.Contains(t.EntityKey)).ForEach(t =>
                {
                    t.UnroutedRecurringOrders.Remove(existingOrder);
                    t.RecurringOrders.Remove(existingOrder);
                });
            }

            /// <summary>
            /// Swaps in the new route instance, matched by EntityKey, wherever the old one is
            /// referenced in the first territory that holds it: its Routes list, its time units and
            /// its orders' route lists. TerritoryTimeUnitIndex ends on the last time unit that held
            /// the route.
            /// </summary>
            public static void UpdateRoute(List<Territory> territories, Route route)
            {
                foreach (var territory in territories)
                {
                    var routeIndex = territory.Routes.FindIndex(r => r.EntityKey == route.EntityKey);
                    if (routeIndex < 0) continue;
                    territory.Routes[routeIndex] = route;
                    route.Territory = territory;
                    territory.ForEachTimeUnitItem((territoryTimeUnits, i) =>
                        {
                            var timeUnitRouteIndex = territoryTimeUnits[i].Routes.FindIndex(r => r.EntityKey == route.EntityKey);
                            if (timeUnitRouteIndex < 0) return;
                            territoryTimeUnits[i].Routes[timeUnitRouteIndex] = route;
                            route.TerritoryTimeUnitIndex = i;
                        }
                    );
                    territory.RecurringOrders.ForEach(o =>
                        {
                            var orderIndex = o.Routes.FindIndex(r => r.EntityKey == route.EntityKey);
                            if (orderIndex < 0) return;
                            o.Routes[orderIndex] = route;
                        });
                    // Stops after the first territory with the route; other territories are not
                    // searched.
                    return;
                }   
            }
            // Returns true if an existing route exists in one of the territories
            public static bool DeleteRoute(List<Territory> territories, Route route)
            {
                // Mirrors UpdateRoute but removes the route from the first territory that holds
                // it, along with its time units and order route lists.
                foreach (var territory in territories)
                {
                    var routeIndex = territory.Routes.FindIndex(r => r.EntityKey == route.EntityKey);
                    if (routeIndex < 0) continue;
                    territory.Routes.RemoveAt(routeIndex);
                    territory.ForEachTimeUnitItem((territoryTimeUnits, i) =>
                    {
                        var timeUnitRouteIndex = territoryTimeUnits[i].Routes.FindIndex(r => r.EntityKey == route.EntityKey);
                        if (timeUnitRouteIndex < 0) return;
                        territoryTimeUnits[i].Routes.RemoveAt(timeUnitRouteIndex);
                    }
                        );
                    territory.RecurringOrders.ForEach(o =>
                    {
                        var orderIndex = o.Routes.FindIndex(r => r.EntityKey == route.EntityKey);
                        if (orderIndex < 0) return;
                        o.Routes.RemoveAt(orderIndex);
                    });
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Reads the strategic planning map settings from the Unity container through the
            /// service locator. Their IncludeDepotInTerritoryBorder flag applies to every
            /// territory.
            /// </summary>
            public static void AssignPlottedConvextHull(IEnumerable<Territory> territories)
            {
                var mapSettings = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CorePersistableSettings>()
                                    .GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());
                territories.ForEach(t => AssignPlottedConvextHull(t, mapSettings.IncludeDepotInTerritoryBorder));
            }

            /// <summary>
            /// Builds the hull from every coordinate of every recurring order in the territory, so
            /// an order with several coordinates adds each one. When includeDepot is true, the
            /// origin depot's coordinate is added as well.
            /// </summary>
            public static void AssignPlottedConvextHull(Territory territory, bool includeDepot)
            {
                var listOfCoordinates =
                        territory.RecurringOrders.SelectMany(ro => ro.Coordinates.Select(c => c.ToSpatial())).ToList();
                if (includeDepot)
                {
                    listOfCoordinates.Add(territory.OriginDepot.Coordinate.ToSpatial());
                }
                territory.PlottedConvexHull = new ConvexHull(listOfCoordinates);
            }
        }
    }
}
