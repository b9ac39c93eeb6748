using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	public partial class RouteManipulationService : IRouteManipulationService
	{
		/// <summary>
		/// Retrieving RouteStopTaskInstances for every route in the list of stop orders
		/// </summary>
		/// <param name="stopOrders"></param>
		/// <returns></returns>
		private RouteStopTaskInstances[] GetRouteStopTaskInstances(List<StopOrder> stopOrders)
		{
			// Routes are de-duplicated by Route equality, while the task filter below matches stop
			// orders to a route by EntityKey.
			var assocRoutes = stopOrders.Select(so => so.Route).Distinct();
			var instances = new List<RouteStopTaskInstances>();

			foreach (var route in assocRoutes)
			{
				// Flattens the task keys of every stop action of every stop order on this route,
				// in stop-order sequence. Duplicate keys are kept.
				var taskKeys = (from so in stopOrders where so.Route.EntityKey == route.EntityKey select so.StopActions.Select(sa => sa.Task.EntityKey))
					.SelectMany(taskKeysForSo => taskKeysForSo);
				instances.Add(new RouteStopTaskInstances()
				{
					OwningRoute = route.DomainInstance,
					TaskEntityKeys = taskKeys.ToArray()
				});
			}

			return instances.ToArray();
		}

		/// <summary>
		/// Calls the RoutingService . MoveOrdersToBestPosition method to move the specified orders to the new route. 
		/// </summary>
		/// <param name="orders">The orders that are to be moved.</param>
		/// <param name="placement">The placement that specifies where on the destination route the oders are to be placed.</param>
		/// <param name="destinationRoute">The route that the orders are to be placed on.</param>
		/// <param name="retryAndIgnoreRouteExceptions">Indicates whether an attempt will be made to place orders even when it will result in the inability to revert to the new route UNDO in the event of an error during commit</param>
		private void MoveOrders(List<Order> orders, AutomaticPlacement placement, Route destinationRoute, bool retryAndIgnoreRouteExceptions = false)
		{
			// Moves orders using an automatic placement. The first pass uses the caller's
			// constraints. Orders the server reports as partly failed are sent again in a second,
			// forced pass that ignores all route exceptions.
			using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
			{
				//Attempt to manipulate orders with standard placement constraints
				MoveOrdersToBestPositionRequest request = new MoveOrdersToBestPositionRequest
				{
					context = GetRegionContext(),
					SessionHeader = GetSessionHeader(),
					orderInstances = orders.Select(o => o.DomainInstance).ToArray(),
					placement = placement
				};

				//If the orders needed to be manipulated with all constraints ignored, then alter request accordingly
				if (retryAndIgnoreRouteExceptions)
				{
					_logger.LogInfo("Retry MoveOrders with RouteExceptionsToIgnore set to all");

					//Get a fresh copy of the destination route
					Route freshRoute = _routeDataService.RetrieveEntityByKey(placement.RouteInstance.EntityKey, new RoutePropertyOptions());
					// If the destination route can no longer be retrieved, the forced retry ends
					// silently and no refresh is published for it.
					if (freshRoute == null)
					{
						return;
					}

					// The placement is changed in place, so the caller's object and any later
					// retry carry the fresh route, forced placement and IgnoreFlags.All.
					placement.RouteInstance = freshRoute.DomainInstance;
					placement.ShouldForcePlacement = true;
					placement.RouteExceptionsToIgnore = AutomaticPlacement.IgnoreFlags.All;
				}

				//Execute the operation, handling errors to optionally retry on a stale route or stop
				MoveOrdersToBestPositionResponse response =
					ExecuteWithRetryIfStaleItemError(() => _container.Resolve<IRoutingService>().MoveOrdersToBestPosition(request),
						freshRoutes =>
						{
							// Stale-item handler. The request holds this same placement object, so
							// pointing it at the first refreshed route changes what a repeated
							// call sends. Returns false when no refreshed route is available.
							if (freshRoutes == null || freshRoutes.Count == 0)
							{
								return false;
							}
							placement.RouteInstance = freshRoutes[0].DomainInstance;
							return true;
						}, new List<Route> { destinationRoute },
						unassigneds: null, actionName: "RoutingService.MoveOrdersToBestPosition", errorTitle: ProjectResources.MoveOrderError) as MoveOrdersToBestPositionResponse;

				//If there was no response, the call was not successful (error messages already handled) and we can not update UI.  Return.
				if (response == null)
				{
					return;
				}

				//Handle any errors that were returned from the web service
				var moveOrdersHandleResult = this.HandleManipulationErrors(orders, response.MoveOrdersToBestPositionResult, ProjectResources.MoveOrderError, true);

				//If there were orders that had partially failed placement, retry them in force mode
				if (moveOrdersHandleResult.ForceManipulation)
				{
					// Only the failed orders are retried. That retry finishes, including its own
					// refresh, before the refresh below runs for the orders placed in the first
					// pass.
					MoveOrders(moveOrdersHandleResult.FailedEntities, placement, destinationRoute, true);
				}

				//Perform UI updates related to moving route orders
				//publish event indicating we want to refresh orders, refreshes the viewable orders
				//publish event indicating a route refresh is probably necessary due to unattached orders and routes being updated.
				RefreshRoutesAfterMoveOrders(orders, moveOrdersHandleResult.SuccessfulEntities, placement.RouteInstance.EntityKey);
			}
		}

		/// <summary>
		/// Move orders to a position based on one of the primary relationships to another domain entity
		/// </summary>
		/// <param name="orders"></param>
		/// <param name="destinationRoute"></param>
		/// <param name="position"></param>
		private void MoveOrdersToRoute(List<Order> orders, Route destinationRoute, OnRoutePlacement.Position position)
		{
			OnRoutePlacement onRouteAssignment = new OnRoutePlacement
			{
				RouteInstance = destinationRoute.DomainInstance,
				Place = position
			};

			MoveOrders(orders, onRouteAssignment, destinationRoute);
		}

		/// <summary>
		/// Move orders to a position based on one of the primary relationships to another domain entity
		/// </summary>
		/// <param name="orders"></param>
		/// <param name="stop"></param>
		/// <param name="position"></param>
		private void MoveOrdersToStop(List<Order> orders, Stop stop, OnStopPlacement.Position position)
		{
			//Manipulate Assignments
			OnStopPlacement onStopAssignment = new OnStopPlacement
			{
				StopEntityKey = stop.EntityKey,
				RouteInstance = stop.Route.DomainInstance,
				Place = position
			};

			MoveOrders(orders, onStopAssignment, stop.Route);
		}

		/// <summary>
		/// Refreshes the orders, unassigned order groups and routes affected by moving orders.
		/// </summary>
		/// <param name="ordersToSave">orders that are to be saved</param>
		/// <param name="ordersSaved">orders were actually saved</param>
		/// <param name="targetRouteEntityKey">The key for the target route</param>
		private void RefreshRoutesAfterMoveOrders(List<Order> ordersToSave, List<Order> ordersSaved, long targetRouteEntityKey)
		{
			// get the routes involved in this manipulation potentially not refreshed
			var routeHeadersToUpdate = ordersToSave.SelectMany(order => order.Tasks.SelectMany(t => t.RouteHeaders)).Select(routeHeader => routeHeader.EntityKey).Distinct().ToList();
			// The target route is added so it is refreshed even when none of the orders' tasks
			// reference it yet.
			if (!routeHeadersToUpdate.Contains(targetRouteEntityKey))
			{
				routeHeadersToUpdate.Add(targetRouteEntityKey);
			}

			_eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI();

			// With a session resource, unassigned order groups are reloaded wholesale. Otherwise
			// listeners get both the requested and the saved orders and can work out which ones
			// moved.
			if (RoutingSessionContext.Current.Session.UseSessionResource)
			{
				_eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI();
			}
			else
			{
				_eventAggregator.GetEvent<EntitiesUpdatedEventEx<EntitiesUpdatedEventExPayload<Order>>>().PublishOnUI(new EntitiesUpdatedEventExPayload<Order>(ordersToSave, ordersSaved));
			}

			//Let the route entity data service know to also update these routes UI
			_routeRefreshDataService.Refresh(routeHeadersToUpdate);
		}

		/// <param name="orders">The domain models of each of the orders that are to be moved</param>
		/// <param name="destinationRoute">The route that the order is being moved to</param>
		/// <param name="placement">The placement that specifies the target destination</param>
		public void MoveOrders(List<Order> orders, Placement placement, Route destinationRoute)
		{
			// Unlike the automatic-placement overload, this one never retries failed orders in
			// force mode.
			using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
			{
				MoveOrdersRequest request = new MoveOrdersRequest
				{
					context = GetRegionContext(),
					SessionHeader = GetSessionHeader(),
					orderInstances = orders.Select(o => o.DomainInstance).ToArray(),
					placement = placement
				};

				MoveOrdersResponse response =
					ExecuteWithRetryIfStaleItemError(() => _container.Resolve<IRoutingService>().MoveOrders(request),
						freshRoutes =>
						{
							if (freshRoutes == null || freshRoutes.Count == 0)
							{
								return false;
							}
							placement.RouteInstance = freshRoutes[0].DomainInstance;
							return true;
						}, new List<Route> { destinationRoute },
						unassigneds: null, actionName: "RoutingService.MoveOrders", errorTitle: ProjectResources.MoveOrderError) as MoveOrdersResponse;

				//If there was no response, the call was not successful (error messages already handled) and we can not update UI.  Return.
				if (response == null)
				{
					return;
				}

				//Handle any errors that were returned from the web service
				var manipulateOrdersResult = HandleManipulationErrors(orders, response.MoveOrdersResult, ProjectResources.MoveOrderError);

				//Perform UI updates related to moving route orders
				//publish event indicating we want to refresh orders, refreshes the viewable orders
				//publish event indicating a route refresh is probably necessary due to unattached orders and routes being updated.
				RefreshRoutesAfterMoveOrders(orders, manipulateOrdersResult.SuccessfulEntities, placement.RouteInstance.EntityKey);
			}
		}

		/// <summary>
		/// Move the orders to the start of the specified route
		/// </summary>
		/// <param name="orders">The orders to move.</param>
		/// <param name="route">The route of the route to move the order to.</param>
		public void MoveOrdersToStartOfRoute(List<Order> orders, Route route)
		{
			MoveOrdersToRoute(orders, route, OnRoutePlacement.Position.First);
		}

		/// <summary>
		/// Move the orders to the end of the specified route
		/// </summary>
		/// <param name="orders">The orders to move.</param>
		/// <param name="route">The route of the route to move the order to.</param>
		public void MoveOrdersToEndOfRoute(List<Order> orders, Route route)
		{
			MoveOrdersToRoute(orders, route, OnRoutePlacement.Position.Last);
		}

		/// <summary>
		/// Move order to immediately before the specified route stop
		/// </summary>
		/// <param name="orders">The orders to move.</param>
		/// <param name="stop">The route stop to insert the order before.</param>
		public void MoveOrdersBeforeStop(List<Order> orders, Stop stop)
		{
			MoveOrdersToStop(orders, stop, OnStopPlacement.Position.Before);
		}

		/// <summary>
		/// Move order to immediately after the specified route stop
		/// </summary>
		/// <param name="orders">The orders to move.</param>
		/// <param name="stop">The route stop to insert the order after.</param>
		public void MoveOrdersAfterStop(List<Order> orders, Stop stop)
		{
			MoveOrdersToStop(orders, stop, OnStopPlacement.Position.After);
		}

		/// <summary>
		/// Move the orders to the specified route using specified settings
		/// </summary>
		/// <param name="orders">The orders to move.</param>
		/// <param name="destinationRoute">The route of the route to move the order to.</param>
		/// <param name="goal">The orders automatic placement settings.</param>
		/// <param name="ignoreAllConstraints">Set the automatic placement settings ignored to all</param>
		public void MoveOrdersToRoute(List<Order> orders, Route destinationRoute, AutomaticPlacement.AutomaticPlacementGoal goal, bool ignoreAllConstraints = false)
		{
			// With ignoreAllConstraints, every route exception is ignored and placement is forced.
			// Otherwise the configured PlacementIgnoreFlags apply and placement is not forced.
			OnRouteAutomaticPlacement onRouteAssignment = new OnRouteAutomaticPlacement()
			{
				Goal = goal,
				RouteExceptionsToIgnore = ignoreAllConstraints ? AutomaticPlacement.IgnoreFlags.All : _routeManipulationSettings.PlacementIgnoreFlags,
				RouteInstance = destinationRoute.DomainInstance,
				ShouldForcePlacement = ignoreAllConstraints
			};

			MoveOrders(orders, onRouteAssignment, destinationRoute);
		}

		/// <summary>
		/// Move the orders from the route to the unassigned orders list using the specified settings
		/// </summary>
		/// <param name="stopOrders">The stoporders to move.</param>
		/// <param name="quantitiesOnVehicle">Whether the deliveries quantities are on vehicle or not</param>
		public void UnassignOrders(List<StopOrder> stopOrders, bool quantitiesOnVehicle = false)
		{
			// stopOrders must be non-empty, because the retrieval options come from the first stop
			// order's route only. An empty list throws before the server call.
			using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
			{
				RemoveOrderOptions removeOrderOptions = new RemoveOrderOptions
				{
					DeliveryQuantitiesOnVehicle = quantitiesOnVehicle,
					AddToUnassigneds = true
				};

				UnassignOrdersRequest request = new UnassignOrdersRequest
				{
					context = GetRegionContext(),
					SessionHeader = GetSessionHeader(),
					orderEntityKeys = stopOrders.Select(o => o.DomainInstance).ToArray(),
					removeOrderOptions = removeOrderOptions,
					retrievalOptions = GetRouteRetrievalOptions(new List<Route> { stopOrders[0].Route })
				};

				UnassignOrdersResponse response = null;
				try
				{
					using (_logger.CreateDebugScope("Server: RoutingService.UnassignOrders"))
					{
						response = _container.Resolve<IRoutingService>().UnassignOrders(request);
					}
				}
				catch (Exception ex)
				{
					// The exception handler receives the route keys of every stop order,
					// duplicates included.
					List<long> routes = new List<long>();
					stopOrders.ForEach(o => routes.AddRange(o.RouteEntityKeys));
					HandleServerException(ex, routes, "RoutingService.UnassignOrders", ProjectResources.UnassignOrdersError, _logger, true);
					return;
				}

				//Handle any errors that were returned from the web service
				this.HandleManipulationErrors(stopOrders, response.UnassignOrdersResult, ProjectResources.UnassignOrdersError);

				//Perform UI updates related to moving route orders
				_eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI();
				// Refreshed in both session modes, because the request sets AddToUnassigneds.
				_eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI();

				//Update the route to reflect the changes & update any other UI consumers if necessary.
				PublishRetrievedRoutes(response.UnassignOrdersResult);
			}
		}

		/// <summary>
		/// Calls the RoutingService.MoveUnassignedOrderGroupsToBestPosition method to move the specified unassigned order groups to the new route. 
		/// </summary>
		/// <param name="unassignedOrderGroups">The unassigned order groups that are to be moved.</param>
		/// <param name="placement">The placement that specifies where on the destination route the unassigned order group are to be placed.</param>
		/// <param name="retryAndIgnoreRouteExceptions">Indicates whether an attempt will be made to place orders even when it will result in the inability to revert to the new route UNDO in the event of an error during commit</param>
		private void MoveUnassignedOrderGroups(List<UnassignedOrderGroup> unassignedOrderGroups, AutomaticPlacement placement, bool retryAndIgnoreRouteExceptions = false)
		{
			// Moves unassigned order groups using an automatic placement. Groups that partly fail
			// are retried once more with constraints ignored and placement forced.
			using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
			{
				//Get a fresh copy of the destination route
				Route freshRoute = _routeDataService.RetrieveEntityByKey(placement.RouteInstance.EntityKey, new RoutePropertyOptions());
				// The destination route is re-fetched on every pass, not only on retry. If it
				// can't be retrieved, the move ends silently with no server call.
				if (freshRoute == null)
				{
					return;
				}

				//If the orders needed to be manipulated with all constraints ignored, refetch the unassigned order groups and alter placement constraints
				if (retryAndIgnoreRouteExceptions)
				{
					_logger.LogInfo("Retry MoveUnassignedOrderGroups with RouteExceptionsToIgnore set to all");

					//Get a fresh copy of the unassigned order groups
					unassignedOrderGroups = _unassignedsDataService.RetrieveEntitiesByKeys(unassignedOrderGroups.Select(u => u.EntityKey).ToList());

					// The placement is changed in place, and later passes reuse the fresh route
					// and forced settings.
					placement.RouteInstance = freshRoute.DomainInstance;
					placement.ShouldForcePlacement = true;
					placement.RouteExceptionsToIgnore = AutomaticPlacement.IgnoreFlags.All;
				}

				MoveUnassignedOrderGroupsToBestPositionRequest request = new MoveUnassignedOrderGroupsToBestPositionRequest
				{
					context = GetRegionContext(),
					SessionHeader = GetSessionHeader(),
					unassignedOrderGroupInstances = unassignedOrderGroups.Select(u => u.DomainInstance).ToArray(),
					placement = placement,
					retrievalOptions = GetRouteRetrievalOptions(new List<Route> { freshRoute })
				};

				//Execute the operation, handling errors to optionally retry on a stale route or stop
				MoveUnassignedOrderGroupsToBestPositionResponse response =
					ExecuteWithRetryIfStaleItemError(() => _container.Resolve<IRoutingService>().MoveUnassignedOrderGroupsToBestPosition(request),
						freshRoutes =>
						{
							// Same stale-item handling as in MoveOrders. The placement is shared
							// with the request.
							if (freshRoutes == null || freshRoutes.Count == 0)
							{
								return false;
							}
							placement.RouteInstance = freshRoutes[0].DomainInstance;
							return true;
						}, new List<Route> { freshRoute }, unassignedOrderGroups,
						"RoutingService.MoveUnassignedOrderGroupsToBestPosition", ProjectResources.MoveOrderError) as MoveUnassignedOrderGroupsToBestPositionResponse;

				//If there was no response, the call was not successful (error messages already handled) and we can not update UI.  Return.
				if (response == null)
				{
					return;
				}

				//Handle any errors that were returned from the web service
				var moveUnassignedsHandleResult = this.HandleManipulationErrorsForUnassigneds(unassignedOrderGroups, response.MoveUnassignedOrderGroupsToBestPositionResult, ProjectResources.MoveOrderError, true);

				//If there were unassigneds that had partially failed placement, they might have be placed in a force mode
				if (moveUnassignedsHandleResult.ForceManipulation)
				{
					// Without a session resource, groups placed in the first pass are removed from
					// listeners before the retry. With one, the retry's own refresh covers them.
					if (!RoutingSessionContext.Current.Session.UseSessionResource)
					{
						//publish event indicating there has been a change in the unassigned order groups
						_eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Publish(moveUnassignedsHandleResult.SuccessfulEntities);
					}

					MoveUnassignedOrderGroups(moveUnassignedsHandleResult.FailedEntities, placement, true);
					// Returning here skips the refresh below, and the recursive call publishes its
					// own refreshes when it completes.
					return;
				}

				//Perform UI updates related to moving route orders
				if (RoutingSessionContext.Current.Session.UseSessionResource)
				{
					_eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI();
				}
				else
				{
					//publish event indicating there has been a change in the unassigned order groups
					_eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Publish(moveUnassignedsHandleResult.SuccessfulEntities);
				}
				_eventAggregator.GetEvent<RefreshOrdersEvent>().PublishOnUI();

				//Update the route to reflect the changes & update any other UI consumers if necessary.
				PublishRetrievedRoutes(response.MoveUnassignedOrderGroupsToBestPositionResult);
			}
		}

		/// <summary>
		/// Move unassigned order groups to a position based on one of the primary relationships to another domain entity
		/// </summary>
		/// <param name="orders"></param>
		/// <param name="destinationRoute"></param>
		/// <param name="position"></param>
		/// <param name="tempGeocode"></param>
		private void MoveUnassignedOrderGroupsToRoute(List<UnassignedOrderGroup> orders, Route destinationRoute, OnRoutePlacement.Position position, bool tempGeocode = false)
		{
			OnRoutePlacement onRouteAssignment = new OnRoutePlacement
			{
				RouteInstance = destinationRoute.DomainInstance,
				Place = position
			};

			MoveUnassignedOrderGroups(orders, destinationRoute, onRouteAssignment, tempGeocode);
		}
	}
}
