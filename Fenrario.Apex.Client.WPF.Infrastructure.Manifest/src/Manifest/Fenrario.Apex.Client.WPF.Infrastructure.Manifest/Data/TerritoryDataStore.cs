/*
 * Keeps the in-memory territory data for recurring orders and routes in step with changes, then
 * tells the rest of the client through the local event aggregator. Order updates remove the old
 * order's effects first, from the RecurringOrders, RecurringUnassigneds and RecurringUnrouteds
 * lists and from territory assignments through TerritoryAssigner. They then apply the new order
 * according to its State, loading any route data they need from the route data service or from a
 * supplied payload. Route and territory updates reapply routes to territories and publish
 * freshness events. Shared state such as _territories, _isUpdatingObject and _routesBeingUpdated
 * guards against re-entrant updates, and collections are always changed before the notifications
 * that report them.
 */
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
	/// <summary>
	/// Represents a store for accessing and saving data relating to a manifest.
	/// </summary>
	public partial class TerritoryDataStore : DataStore, ITerritoryDataStore
	{
		#region ITerritoryDataStore Members

		#region Territory Methods

		/// <summary>
		/// Adds a <see cref="RecurringOrder"/> to the Territory data.
		/// </summary>
		/// <param name="entity"></param>
		public void Add(RecurringOrder entity)
		{
			// Wrapping the single order in a list sends it through the batch path, so one add
			// still produces exactly one territory notification and one route-header notification.
			List<RecurringOrder> recurringOrdersToAdd = new List<RecurringOrder>();
			recurringOrdersToAdd.Add(entity);

			AddRecurringOrders(recurringOrdersToAdd);
		}

		/// <summary>
		/// Adds a list of <see cref="RecurringOrder"/> entities to the Territory data in the shortest time possible. Requires all child entities to baloaded to the list of <see cref="RecurringOrder"/> entities has "Tasks" loaded with each .
		/// </summary>
		/// <param name="recurringOrdersToAdd"></param>
		public void AddRecurringOrders(List<RecurringOrder> recurringOrdersToAdd)
		{
			List<Territory> territories = new List<Territory>();

			//We now have tasks, they should be routed if possible
			List<Route> newRoutes = new List<Route>();

			// The territory list is fetched once and used both for assignment and for picking the
			// territories to notify.
			List<Territory> allTerritories = RetrieveTerritories();

			recurringOrdersToAdd.ForEach(ero =>
			{
				RecurringOrders.Add(ero);

				// Assignment runs before TerritoryEntityKeys and State are read below, so the
				// matching and the state switch see the order as it stands after assignment.
				TerritoryAssigner.AssignRecurringOrder(allTerritories, ero, true);

				// A territory is added once per order that references it; for example, two orders
				// both keyed to territory 5 put territory 5 in the list twice.
				territories.AddRange(allTerritories.Where(t =>
				{ return ero.TerritoryEntityKeys.Contains(t.EntityKey); }));

				// Unassigned and Unrouted orders only go into their lists. Any other state
				// contributes one Route wrapper per route header on each of the order's tasks.
				switch (ero.State)
				{
					case OrderState.Unassigned:
						RecurringUnassigneds.Add(ero);
						break;

					case OrderState.Unrouted:
						RecurringUnrouteds.Add(ero);
						break;

					default:
						ero.Tasks.SelectMany(t => t.RouteHeaders).Select(header => new Route(header)).ForEach(route => { newRoutes.Add(route); });
						break;
				}
			});

			// The empty route list means NotifyTerritoriesChanged does no per-route work here, and
			// both flags are false, so only the territory nodes are refreshed.
			NotifyTerritoriesChanged(territories, new List<Route>(), false, false);

			// Routes from orders in other states are handed on separately, after the territories
			// have been notified.
			NotifyRouteHeadersChanged(newRoutes);
		}

		/// <summary>
		/// Updates a <see cref="RecurringOrder"/> with the Territory data in the shortest time possible.
		/// </summary>
		/// <param name="updatedRecurringOrder"></param>
		public void Update(RecurringOrder updatedRecurringOrder)
		{
			List<RecurringOrder> updatedRecurringOrders = new List<RecurringOrder>() { updatedRecurringOrder };

			UpdateRecurringOrders(updatedRecurringOrders);
		}

		/// <summary>
		/// Updates a list of <see cref="RecurringOrder"/> entities with the Territory data in the shortest time possible. Requires all child entities to baloaded to the list of <see cref="RecurringOrder"/> entities has "Tasks" loaded with each .
		/// </summary>
		/// <remarks>
		/// First implementation. Replaces existing <see cref="RecurringOrder"/> with all new <see cref="RecurringOrder"/> data.
		/// </remarks>
		/// <param name="recurringOrdersToUpdate"></param>
		public void UpdateRecurringOrders(List<RecurringOrder> recurringOrdersToUpdate)
		{
			// The null payload makes the private overload load new routes from _routeDataService
			// instead of taking them from a payload.
			UpdateRecurringOrders(recurringOrdersToUpdate, null);
		}

		/// <summary>
		/// Each order's old effects are undone, its new state is applied, and every territory key
		/// it touches is collected. The RecurringOrders swap waits until after the loop, and a
		/// single notification covers the whole batch.
		/// </summary>
		private void UpdateRecurringOrders(List<RecurringOrder> recurringOrdersToUpdate, RecurringOrderPayload payload)
		{
			List<long> territoriesToUpdateKeys = new List<long>();
			List<RecurringOrder> existingRecurringordersToRemove = new List<RecurringOrder>();
			List<RecurringOrder> updatedRecurringordersToAdd = new List<RecurringOrder>();
			List<IDataTreeNode> nodesToUpdate = new List<IDataTreeNode>();
			bool refreshAllOrdersListView = false;
			bool refreshUnassignedOrderListView = false;
			bool updateDataTree = false;

			List<Territory> allTerritories = RetrieveTerritories();

			recurringOrdersToUpdate.ForEach(updatedRecurringOrder =>
			{
				//Remove data related to this existing PO
				RecurringOrder existingOrder = RecurringOrders.FirstOrDefault(ero => ero.EntityKey == updatedRecurringOrder.EntityKey);
				// A null match means the order is new, so nothing is removed and it does not by
				// itself set refreshAllOrdersListView.
				if (existingOrder != null)
				{
					existingRecurringordersToRemove.Add(existingOrder);

					refreshAllOrdersListView = true;

					// Keys of both the old and the new order are collected so territories the
					// order left are refreshed too; for example, an old key of 3 and a new key of
					// 7 notify both 3 and 7.
					existingOrder.TerritoryEntityKeys.ForEach(k => territoriesToUpdateKeys.Add(k));

					switch (existingOrder.State)
					{
						case OrderState.Unassigned:
							RecurringUnassigneds.Remove(existingOrder);
							refreshUnassignedOrderListView = true;
							break;

						case OrderState.Unrouted:
							RecurringUnrouteds.Remove(existingOrder);
							TerritoryAssigner.RemoveRecurringOrder(allTerritories, existingOrder);
							updateDataTree = true;
							break;

						case OrderState.Routed:
						case OrderState.Stranded:
							TerritoryAssigner.RemoveRecurringOrder(allTerritories, existingOrder);

							IEnumerable<Route> routeHeaders = existingOrder.Tasks.SelectMany(t => t.RouteHeaders).Select(header => new Route(header));

							routeHeaders.ForEach(route =>
							{
								IDataTreeNode headerNode = FindNodeForItem(route);
								if (headerNode != null)
								{
									nodesToUpdate.Add(headerNode);
								}
							});

							updateDataTree = true;
							break;
					}
				}

				//Add the given PO
				updatedRecurringordersToAdd.Add(updatedRecurringOrder);

				updatedRecurringOrder.TerritoryEntityKeys.ForEach(k => territoriesToUpdateKeys.Add(k));

				// For Unassigned, only the list is updated, with no territory assignment.
				// Unrouted, Routed and Stranded orders are assigned to territories.
				switch (updatedRecurringOrder.State)
				{
					case OrderState.Unassigned:
						RecurringUnassigneds.Add(updatedRecurringOrder);
						refreshUnassignedOrderListView = true;
						break;

					case OrderState.Unrouted:
						RecurringUnrouteds.Add(updatedRecurringOrder);
						TerritoryAssigner.AssignRecurringOrder(allTerritories, updatedRecurringOrder, true);
						updateDataTree = true;
						break;

					case OrderState.Routed:
					case OrderState.Stranded:
						TerritoryAssigner.AssignRecurringOrder(allTerritories, updatedRecurringOrder, true);

						List<Route> newRouteHeaders = new List<Route>();
						updatedRecurringOrder.Tasks.SelectMany(t => t.RouteHeaders).Select(header => new Route(header)).ForEach(route =>
						{
							// Headers whose route already has a data tree node count as known.
							// Only headers with no node become newRouteHeaders, and these are the
							// only ones loaded below.
							IDataTreeNode headerNode = FindNodeForItem(route);
							if (headerNode != null)
							{
								nodesToUpdate.Add(headerNode);
							}
							else
							{
								newRouteHeaders.Add(route);
							}
						});

						List<Route> newRoutes = new List<Route>();
						// With a payload, new routes come from payload.Routes (none if it is
						// null). Without one, the service is queried only when there are new
						// headers; otherwise newRoutes stays empty.
						if (payload != null)
						{
							if (payload.Routes != null)
							{
								newRoutes = payload.Routes.Where(r => newRouteHeaders.Select(nrh => nrh.EntityKey).Contains(r.EntityKey)).ToList();
							}
						}
						else if (newRouteHeaders.Any())
						{
							List<SimpleExpressionBase> expressions = new List<SimpleExpressionBase>();
							// A single OR of EntityKey equalities is built; for example, headers
							// 11 and 12 give EntityKey = 11 OR EntityKey = 12.
							expressions.Add(new OrExpression() { Expressions = newRouteHeaders.Select(r => new EqualToExpression() { PropertyName = "EntityKey", Value = r.EntityKey }).ToArray<SimpleExpressionBase>() });

							newRoutes = _routeDataService.RetrieveAtDetailNeeded(expressions, false);
						}

						SetRouteDisplayColors(newRoutes);

						List<Territory> updatedTerritories = new List<Territory>();
						if (payload != null)
						{
							// With a payload, the territories listed in it decide the scope.
							// Otherwise it covers territories keyed by the new order or by the old
							// one, if there was one.
							updatedTerritories = allTerritories.Where(t => payload.Territories.Select(pt => pt.EntityKey).Contains(t.EntityKey)).ToList();
						}
						else
						{
							updatedTerritories.AddRange(allTerritories.Where(t => updatedRecurringOrder.TerritoryEntityKeys.Contains(t.EntityKey) || (existingOrder != null && existingOrder.TerritoryEntityKeys.Contains(t.EntityKey))));
						}

						// Routes are assigned before the time units are recalculated for the same
						// territory set.
						TerritoryAssigner.AssignRoutes(updatedTerritories, newRoutes, true);
						TerritoryAssigner.AssignTerritoryTimeUnits(updatedTerritories, true);

						updateDataTree = true;
						break;
				}
			});

			// Doing the swap after the loop means every lookup inside the loop saw RecurringOrders
			// as it was before this batch.
			existingRecurringordersToRemove.ForEach(o => RecurringOrders.Remove(o));
			updatedRecurringordersToAdd.ForEach(o => RecurringOrders.Add(o));

			//Notify the app of the changes.
			List<Territory> changedTerritories = allTerritories.Where(t => territoriesToUpdateKeys.Contains(t.EntityKey)).ToList();
			// Every route of a changed territory is reapplied and republished by
			// NotifyTerritoriesChanged, not only the routes of the updated orders.
			NotifyTerritoriesChanged(changedTerritories, changedTerritories.SelectMany(t => t.Routes).ToList(), refreshUnassignedOrderListView, refreshAllOrdersListView);
		}

		/// <summary>
		/// Updates a <see cref="RecurringOrder"/> in the Territory data in the shortest time possible with preconstructed <see cref="Route"/>s.
		/// </summary>
		/// <param name="payLoad"></param>
		public void UpdateRecurringOrderWithRoutes(RecurringOrderPayload payLoad)
		{
			// A payload with no RecurringOrder does nothing at all.
			if (payLoad.RecurringOrder != null)
			{
				//Remove data related to this existing PO
				RecurringOrder existingOrder = RecurringOrders.FirstOrDefault(ero => ero.EntityKey == payLoad.RecurringOrder.EntityKey);
				// This cleanup works on _territories and re-adds the old order's routes through
				// AddUpdatedAssignedRoute, rather than using a fresh RetrieveTerritories list.
				if (existingOrder != null)
				{
					switch (existingOrder.State)
					{
						case OrderState.Unassigned:
							RecurringUnassigneds.Remove(existingOrder);
							break;

						case OrderState.Unrouted:
							RecurringUnrouteds.Remove(existingOrder);
							TerritoryAssigner.RemoveRecurringOrder(_territories, existingOrder);
							break;

						case OrderState.Routed:
						case OrderState.Stranded:
							TerritoryAssigner.RemoveRecurringOrder(_territories, existingOrder);

							IEnumerable<Route> routeHeaders = existingOrder.Tasks.SelectMany(t => t.RouteHeaders).Select(header => new Route(header));

							routeHeaders.ForEach(route => { AddUpdatedAssignedRoute(_territories, route); });
							break;
					}
				}

				//Add the given PO
				UpdateRecurringOrders(new List<RecurringOrder>() { payLoad.RecurringOrder }, payLoad);

				//Replace the constructed Routes
				if (payLoad.Routes != null)
				{
					// The payload's routes are applied last, after the order update has run.
					payLoad.Routes.ForEach(route => { AddUpdatedAssignedRoute(_territories, route); });
				}
			}
		}

		/// <summary>
		/// The territory gets string timing overrides and is saved inside a global work unit. Map
		/// data is then fetched for its routes that have entries in the dictionary, and one
		/// territory freshness event carries those routes.
		/// </summary>
		public void UpdateTerritoryWithOverrideOptions(Territory territory, Dictionary<long, PropertyOptions> propertyOptionsDictionary)
		{
			RequestPropertyOptionsPayLoad<Route> payload = new RequestPropertyOptionsPayLoad<Route>();

			Territory updatedTerritory = _territoryDataService.PerformInGlobalWorkUnit(s =>
			{
				//add new string timing overrides
				ObservableCollection<StringTimeInfo> stringTimingOverrides = territory.StringTimingOverrides;
				// The dictionary must contain the territory's key, or the indexer throws
				// KeyNotFoundException. The entry must also be a ManifestPropertyOptions whose
				// ExpectedValues is a ReplayProxySettingsCollection, or the casts throw.
				ManifestPropertyOptions propertyOptions = (ManifestPropertyOptions)propertyOptionsDictionary[territory.EntityKey];

				((ReplayProxySettingsCollection)propertyOptions.ExpectedValues).Where(pos => pos.Value > 3).ForEach(pos => stringTimingOverrides.Add(new StringTimeInfo() { StopOrderField = pos.Id, TimeIndex = pos.ValueAsTerritoryTimeUnitIndex() }));

				s.Save(territory);

				return territory;
			});

			// If the work unit returns null, no map data is fetched, and the event is still
			// published with a null territory and an empty payload.
			if (updatedTerritory != null)
			{
				List<Route> batchedRoutes = new List<Route>();

				if (propertyOptionsDictionary != null)
				{
					// Only routes keyed in the dictionary are mapped; for example, routes 1, 2 and
					// 3 with dictionary keys {2} map just route 2.
					batchedRoutes = territory.Routes.Where(r => propertyOptionsDictionary.ContainsKey(r.EntityKey)).ToList();
				}

				MapRetrieveRequestPayload mapPayLoad = null;

				List<Route> mappedRoutes = _mappingService.RetrieveMapDataFromServer(batchedRoutes, mapPayLoad, territory.Terminal, true);

				mappedRoutes.ForEach(r => payload.AddPropertyOptions(r.EntityKey, ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities));

				payload.Routes.AddRange(mappedRoutes);
			}

			PublishTerritoryFreshnessEvent(RefreshAction.Update, updatedTerritory, payload);
		}

		public void UpdateRouteWithOverrideOptions(Route route, Dictionary<long, PropertyOptions> propertyOptionsDictionary)
		{
			RequestPropertyOptionsPayLoad<Route> payload = new RequestPropertyOptionsPayLoad<Route>();

			// A route with no dictionary entry still gets a freshness event, just with an empty
			// payload.
			if (propertyOptionsDictionary.ContainsKey(route.EntityKey))
			{
				payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities);

				MapRetrieveRequestPayload mapPayLoad = null;

				// Unlike the territory version, no terminal is passed for the mapping request.
				List<Route> mappedRoutes = _mappingService.RetrieveMapDataFromServer(new List<Route> { route }, mapPayLoad, null, true);

				payload.Routes.AddRange(mappedRoutes);
			}

			PublishRouteFreshnessEvent(RefreshAction.Update, route, payload, route.Territory);
		}

		public void UpdateRoute(Route updatedRoute, RequestPropertyOptionsPayLoad<Route> payLoad)
		{
			// While an UpdateRoute call on this store is in progress, any nested call, such as one
			// raised by a handler of the published event, returns at once. The finally block
			// clears the flag even if an exception occurs.
			if (_isUpdatingObject) { return; }

			try
			{
				_isUpdatingObject = true;

				AddUpdatedAssignedRoute(_territories, updatedRoute);

				PublishRouteFreshnessEvent(RefreshAction.Update, updatedRoute, payLoad, updatedRoute.Territory);
			}
			finally
			{
				_isUpdatingObject = false;
			}
		}

		/// <summary>		/// Updates a list <see cref="Route"/>s with the Territory data in the shortest time possible.
		/// </summary>		/// 
		/// <remarks>
		/// Supports wcf update service call.
		/// </remarks>		/// 
		/// <param name="updatedRoutes"></param>		
		public void UpdateRoutes(List<Route> updatedRoutes)
		{
			List<Territory> affectedTerritories = RetrieveTerritories();
			RequestPropertyOptionsPayLoad<Route> payload = new RequestPropertyOptionsPayLoad<Route>();

			updatedRoutes.ForEach(updatedRoute =>
			{
				try
				{
					// The key is recorded before any work starts, so a route already in
					// _routesBeingUpdated is skipped, including by a nested call for the same
					// route.
					if (_routesBeingUpdated.Contains(updatedRoute.EntityKey))
					{
						return;
					}
					_routesBeingUpdated.Add(updatedRoute.EntityKey);

					TerritoryAssigner.UpdateRoute(affectedTerritories, updatedRoute);

					SetServiceableStopOrderProperties(new List<Route> { updatedRoute }, updatedRoute.Territory.RecurringOrders);

					PublishRouteFreshnessEvent(RefreshAction.Update, updatedRoute, payload, updatedRoute.Territory);
				}
				catch (Exception ex)
				{
					_logger.LogError(ex.ToString(), false);
				}
			});

			// Tree nodes are refreshed once, after all the routes, for every territory that was
			// retrieved.
			RefreshTerritoryNodes(affectedTerritories);
		}

		public void UpdateTerritories(List<Territory> updatedTerritories)
		{
			updatedTerritories.ForEach(territory =>
			{
				RequestPropertyOptionsPayLoad<Route> payload = new RequestPropertyOptionsPayLoad<Route>();
				// Each territory gets its own payload, holding options only for routes with at
				// least one stop order whose ServiceableState belongs in a territory.
				foreach (Route route in territory.Routes.Where(r => r.StopOrders.Any(so => ServiceableStateHelper.ShouldBeInTerritory(so.ServiceableState))))
				{
					payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities);
				}

				PublishTerritoryFreshnessEvent(RefreshAction.Update, territory, payload);
			});
		}

		#endregion

		#endregion ITerritoryDataStore Members

		/// <summary>
		/// Each route is reapplied to the given territories, gets its serviceable properties and is
		/// published on its own. A failure is logged and skipped. Territory nodes are refreshed
		/// next, and the order-list event goes last.
		/// </summary>
		private void NotifyTerritoriesChanged(List<Territory> updatedTerritories, List<Route> updatedRoutes, bool refreshUnassignedOrderListView, bool refreshAllOrdersListView)
		{
			//Publish events to notify that new data is available.

			IEventAggregator eventAggregator = LocalEventAggregator;

			RefreshDomainEntities<Route> routesRefreshedEvent = eventAggregator.GetEvent<RefreshDomainEntities<Route>>();
			RequestRemoveFromMapEvent removeFromMapEvent = eventAggregator.GetEvent<RequestRemoveFromMapEvent>();

			updatedRoutes.ForEach(route =>
			{
				try
				{
					TerritoryAssigner.UpdateRoute(updatedTerritories, route);

					SetServiceableStopOrderProperties(new List<Route>() { route }, route.Territory.RecurringOrders);

					routesRefreshedEvent.Publish(new List<Route>() { route });
				}
				catch (Exception ex)
				{
					_logger.LogError(ex.ToString(), false);
				}
			});

			RefreshTerritoryNodes(updatedTerritories);

			// The order-list event fires if either flag is set, and it is published with a null
			// payload.
			if (refreshUnassignedOrderListView | refreshAllOrdersListView)
			{
				LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);
			}
		}

		/// <summary>
		/// Holds the keys of routes that the public UpdateRoutes has started on, so it can skip
		/// repeats.
		/// </summary>
		private List<long> _routesBeingUpdated = new List<long>();

		/// <summary>
		/// Updates a <see cref="Route"/>s with the Territory data in the shortest time possible. This implementation will result in the <see cref="Route"/> headers being removed and replaced.
		/// </summary>
		/// <remarks>
		/// First implementation. Replaces existing <see cref="Route"/>s with all new <see cref="Route"/> data.
		/// </remarks>
		/// <param name="updatedRoutes"></param>
		private void UpdateRoutes(List<Route> updatedRoutes, List<Territory> updatedTerritories, bool notify = true)
		{
			updatedRoutes.ForEach(updatedRoute =>
			{
				TerritoryAssigner.UpdateRoute(updatedTerritories, updatedRoute);

				SetServiceableStopOrderProperties(new List<Route>() { updatedRoute }, updatedRoute.Territory.RecurringOrders);
			});

			if ((_payload != null) && (_payload.Territories.IsNotNullOrEmpty()))
			{
				updatedTerritories = RetrieveTerritories().Where(ut => _payload.Territories.Select(t => t.EntityKey).Contains(ut.EntityKey)).ToList();
			}

			//Notify the app of the changes.
			if (notify)
			{
				NotifyTerritoriesChanged(updatedTerritories, updatedRoutes, false, false);
			}
		}
	}
}
