/*
 * Builds the route part of the tree: route set nodes hold route nodes, which hold stop nodes in
 * display order, and serviceable stops hold recurring order or stop order nodes, the latter
 * holding line item quantity nodes. Wherever a child collection is null, the node is flagged
 * HasUnretrievedChildren instead of being filled. Before stop nodes are made,
 * StopListMaxRunningValues scans the whole stop list and its maxima are written onto every stop.
 * TerritoryTreeBuilder reuses BuildRouteNodes and BuildTree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTree
{
    public class RouteTreeBuilder : DataTreeBuilder<RouteSet, RouteTreeBuilder.RouteSetRoot>
    {
        #region Constructor and Root

        public RouteTreeBuilder(ITerritoryDataStore territoryDataStore)
        {
            _territoryDataStore = territoryDataStore;
        }

        /// <summary>
        /// May be null; BuildStopNodes then skips the recurring order lookup for serviceable stops.
        /// </summary>
        private readonly ITerritoryDataStore _territoryDataStore;

        /// <summary>
        /// Empty placeholder entity used only as the root node's Item when BuildTree gets no
        /// parent.
        /// </summary>
        public class RouteSetRoot : DomainEntity
        {
            public RouteSetRoot()
            {

            }
        }
        #endregion

        protected override void BuildNodes(IEnumerable<RouteSet> routeSets, IDataTreeNode parent)
        {
            BuildRouteSetNodes(routeSets, parent);
        }

        private void BuildRouteSetNodes(IEnumerable<RouteSet> routeSets, IDataTreeNode parent)
        {
            foreach (var routeSet in routeSets)
            {
                IDataTreeNode routeSetNode = BuildNode(routeSet, parent);
                parent.Children.Add(routeSetNode);
                BuildRouteNodes(routeSet.Routes, routeSetNode);
            }
        }

        public void BuildRouteNodes(IEnumerable<Route> routes, IDataTreeNode parent)
        {
            foreach (var route in routes)
            {
                IDataTreeNode routeNode = BuildNode(route, parent);
                parent.Children.Add(routeNode);

                #region Store Children Nodes

                // A null Stops collection means the stops are not loaded; an empty one still
                // yields the depot stop nodes.
                if(route.Stops != null)
                {
                    // Display order is departure depot, active stops, arrival depot unless the
                    // last stop is the destination, then cancelled stops; e.g. stops A
                    // (cancelled), B, C with LastStopIsDestination false give Departure, B, C,
                    // Arrival, A.
                    List<Stop> stops = new List<Stop>(); 

                    stops.Add(new DepartureDepotStop(route));

                    stops.AddRange(route.Stops.Where(s => !s.IsCancelled));

                    if(!route.LastStopIsDestination)
                    {
                        stops.Add(new ArrivalDepotStop(route));
                    }
                    stops.AddRange(route.Stops.Where(s => s.IsCancelled));
                    
                    BuildStopNodes(stops, routeNode);
                }
                else
                {
                    routeNode.HasUnretrievedChildren = true;
                }

					 #endregion
            }

            Route.SetMaximumValues(routes);
        }

        public void BuildStopNodes(IEnumerable<Stop> stops, IDataTreeNode parent)
        {
            // Maxima cover every stop in the list, so the depot stops and cancelled stops added by
            // BuildRouteNodes count too.
            var stopListMaxRunningValues = new StopListMaxRunningValues(stops);

            foreach (var stop in stops)
            {
                IDataTreeNode stopNode = BuildNode(stop, parent);
                parent.Children.Add(stopNode);

                #region Store Children Nodes

                // Stops that are not ServiceableStop get no child nodes and no unretrieved flag,
                // but still receive the maxima below.
                if(stop is ServiceableStop)
                {
                    var serviceableStop = stop as ServiceableStop;
                    // Recurring orders take precedence: stop orders are used only when no data
                    // store was given or Actions is null.
                    if(_territoryDataStore != null && serviceableStop.Actions!= null)
                    {
                        // One entry per distinct OrderEntityKey in order of first appearance, each
                        // the first recurring order from the store whose EntityKey matches;
                        // GetRecurringOrders is called once per group.
                        var recurringOrders = serviceableStop.Actions
                            .GroupBy(a => a.OrderEntityKey)
                            .Select(actionGroup => _territoryDataStore.GetRecurringOrders()
                                .FirstOrDefault(o => o.EntityKey == actionGroup.Key))
                            .ToList();
                        BuildRecurringOrderNodes(recurringOrders, stopNode);
                    }
                    else if(serviceableStop.StopOrders != null)
                    {
                        BuildStopOrderNodes(serviceableStop.StopOrders, stopNode);
                    }
                    else
                    {
                        stopNode.HasUnretrievedChildren = true;
                    }
                }

					 #endregion

					// Every stop of the list gets the same list-wide maxima, while
					// MaxOverallDistanceTo wraps the distance in a new QualityPairedDistance per
					// stop.
					stop.MaxOverallCapacity = stopListMaxRunningValues.maxQuantities;
					stop.MaxOverallPlannedDistanceTo = stopListMaxRunningValues.maxPlannedDistance;
					stop.MaxOverallDistanceTo = new QualityPairedDistance()
					{
						Value = stopListMaxRunningValues.maxDistance
					};
					stop.MaxOverallTotalDuration = stopListMaxRunningValues.maxOverallDuration;
					stop.MaxOverallTotalPlannedDuration = stopListMaxRunningValues.maxOverallPlannedDuration;
            }
        }

        private void BuildRecurringOrderNodes(List<RecurringOrder> recurringOrders, IDataTreeNode parent)
        {
            foreach (var recurringOrder in recurringOrders)
            {
                IDataTreeNode recurringOrderNode = BuildNode(recurringOrder, parent);
                parent.Children.Add(recurringOrderNode);
            }
        }

        private void BuildStopOrderNodes(IEnumerable<StopOrder> stopOrders, IDataTreeNode parent)
        {
            foreach (var stopOrder in stopOrders)
            {
                IDataTreeNode stopOrderNode = BuildNode(stopOrder, parent);
                parent.Children.Add(stopOrderNode);

                #region Store Children Nodes

                if (stopOrder.LineItemQuantities != null)
                {
                    BuildLineItemQuantitiesNodes(stopOrder.LineItemQuantities, stopOrderNode);
                }
                else
                {
                    stopOrderNode.HasUnretrievedChildren = true;
                }

					 #endregion
            }
        }

        private void BuildLineItemQuantitiesNodes(IEnumerable<StopActionLineItemQuantities> lineItemQuantities, IDataTreeNode parent)
        {
            foreach (var lineItemQuantity in lineItemQuantities)
            {
                IDataTreeNode lineItemQuantityNode = BuildNode(lineItemQuantity, parent);
                parent.Children.Add(lineItemQuantityNode);
            }
        }
		  
			/// <summary>
			/// Single pass over a stop list keeping the largest running quantity per size, planned
			/// and actual distance, and planned and actual total duration; each maximum starts from
			/// a new Quantities or Distance or TimeSpan.Zero, and null or missing values are
			/// skipped.
			/// </summary>
			private class StopListMaxRunningValues
			{
				public readonly Quantities maxQuantities = new Quantities();
				public readonly TimeSpan maxOverallPlannedDuration;
				public readonly TimeSpan maxOverallDuration;
				public readonly Distance maxPlannedDistance = new Distance();
				public readonly Distance maxDistance = new Distance();

				public StopListMaxRunningValues(IEnumerable<Stop> stops)
				{
					foreach (var stop in stops)
					{
						#region Quantity
						// Each size is tracked on its own, so maxima may come from different
						// stops; e.g. Size1 values 3, 7, 5 and Size2 values 9, 2, 4 give 7 and 9.
						if (stop.StopRunningQuantityAfter != null)
						{
							if (stop.StopRunningQuantityAfter.Size1 > maxQuantities.Size1)
							{
								maxQuantities.Size1 = stop.StopRunningQuantityAfter.Size1;
							}

							if (stop.StopRunningQuantityAfter.Size2 > maxQuantities.Size2)
							{
								maxQuantities.Size2 = stop.StopRunningQuantityAfter.Size2;
							}

							if (stop.StopRunningQuantityAfter.Size3 > maxQuantities.Size3)
							{
								maxQuantities.Size3 = stop.StopRunningQuantityAfter.Size3;
							}
						}

						#endregion

						#region Distance

						if (stop.PlannedDistanceTo != null && stop.PlannedDistanceTo.Value > maxPlannedDistance.Value)
						{
							maxPlannedDistance = stop.PlannedDistanceTo;
						}

						// DistanceTo holds its Distance in Value, so both levels must be non-null
						// before comparing.
						if (stop.DistanceTo != null && stop.DistanceTo.Value != null && stop.DistanceTo.Value.Value > maxDistance.Value)
						{
							maxDistance = stop.DistanceTo.Value;
						}

						#endregion

						#region Duration

						// Durations compare by Ticks; stops without a value leave the maximum
						// unchanged, so it stays TimeSpan.Zero if none has one.
						if (stop.TotalPlannedDuration.HasValue)
						{
							if (stop.TotalPlannedDuration.Value.Ticks > maxOverallPlannedDuration.Ticks)
							{
								maxOverallPlannedDuration = stop.TotalPlannedDuration.Value;
							}
						}

						if (stop.TotalDuration.HasValue)
						{
							if (stop.TotalDuration.Value.Ticks > maxOverallDuration.Ticks)
							{
								maxOverallDuration = stop.TotalDuration.Value;
							}
						}

						#endregion
					}
				}
			}
    }
}
