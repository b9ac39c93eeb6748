/*
 * Keeps a tree of routes and their stops that were cancelled by a mobile device or the system,
 * along with a separate collection of plotted routes. Data comes in through RefreshTree, which
 * runs a full retrieval from RetrievalExpressions, and RetrieveChildren, which fetches stops for
 * chosen route nodes. Both fill in service-location details and then swap the results in on the UI
 * thread. Aggregator events for route deletes, route updates and service-location updates keep
 * Routes, PlottedRoutes and the tree in step, and most changes rebuild DataTreeRoot from Routes
 * and publish DataTreeUpdatedEvent. The subscriptions made in the constructor stay active until
 * Close is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
	public class CanceledStopAnalyzerDataStore : DataStore
	{
		#region Fields

		private readonly IEventAggregator _eventAggregator;
		private readonly RouteDataService _routeDataService;
		/// <summary>
		/// Used to reload routes by key when routes without stops are added to PlottedRoutes.
		/// </summary>
		private readonly IEntityRefreshDataService<Route> _routeRefreshService;
		private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService;
		private readonly IUserMessageService _userMessageService;
		private readonly ICustomLogger _logger;

		#endregion

		#region Constructors

		public CanceledStopAnalyzerDataStore(RouteDataService routeDataService, 
			IEntityRefreshDataService<Route> routeRefreshService,
			IEntityDataService<ServiceLocation> serviceLocationDataService, 
			IUserMessageService userMessageService, 
			ICustomLogger logger,
			IEventAggregator eventAggregator)
		{
			_routeDataService = routeDataService;
			_routeRefreshService = routeRefreshService;
			_serviceLocationDataService = serviceLocationDataService;
			_userMessageService = userMessageService;
			_eventAggregator = eventAggregator;
			// The logger is named after the runtime type before it is stored.
			logger.SetLoggerName(GetType());
			_logger = logger;

			_eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptionsEvent);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(RoutesDeletedEventHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(RoutesUpdatedEventHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Subscribe(ServiceLocationUpdateHandler);
			_routeDataService.EntityDataServiceContextChanged += HandleEntityDataServiceContextChanged;
			// The CollectionChanged handler is attached here, so every later addition to
			// PlottedRoutes can trigger a stop refresh.
			PlottedRoutes = new ObservableCollectionEx<Route>();
			PlottedRoutes.CollectionChanged += PlottedRoutes_CollectionChanged;
			Routes = new List<Route>();
			// Starting from an empty Routes list gives a root node with no children rather than a
			// null tree, because FindNodeForItem and ServiceLocationUpdateHandler dereference
			// DataTreeRoot.
			DataTreeRoot = BuildTree(Routes);
		}
        #endregion

        /// <summary>
        /// Schedules a background refresh of the data tree
        /// </summary>
        public override void RefreshTree()
		{
			// Without retrieval expressions there is nothing to query, so the current tree is left
			// unchanged.
			if (RetrievalExpressions == null)
			{
				return;
			}

			ThreadHelper.RunInBackground(() =>
			{
			    // The finally block clears the flag even when the retrieval throws.
			    IsRefreshing = true;
			    try
			    {

				var routes = _routeDataService.RetrieveAtDetailNeeded(RetrievalExpressions, false);

                // Location details are filled in on the background thread, before the routes are
                // handed to the UI.
                RetrieveServiceLocationDetails(routes);

				ThreadHelper.RunOnUI(() =>
				{
					Routes = routes;
					DataTreeRoot = BuildTree(Routes);
					LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
					// Plotted routes are swapped for the new instances, and then any plotted route
					// missing from the result is dropped. For example, if A and B are plotted and
					// the retrieval returns A and C, A is replaced and B is removed.
					PlottedRoutes.ReplaceRange(routes, false);
					PlottedRoutes.RemoveWhere(r => !routes.Contains(r));
				});
			    }
			    finally
			    {
			    IsRefreshing = false;
			    }
			}, true);

		}

		/// <summary>
		/// Retrieve the details for all children of the routes
		/// </summary>
		/// <param name="nodes">The nodes.</param>
		/// <param name="synchronous">if set to <c>true</c> synchronous.</param>
		public override void RetrieveChildren(IEnumerable<IDataTreeNode> nodes, bool synchronous)
		{
			// An empty node set returns without querying anything.
			if (!nodes.Any())
			{
				return;
			}

			// If any node is not a Route, the whole call does nothing.
			if (!nodes.All(n => n.Item is Route))
			{
				//Not a manifest of Routes, unsupported operation
				return;
			}

			var routes = nodes.Select(n => n.Item as Route);
			var propertyOptions = ManifestPropertyOptionsTool.RoutesWithStops;

			// The same action runs either inline or in the background, and the UI-side changes are
			// always marshalled through RunOnUI.
			Action todoList = () =>
			{
				var keys = routes.Select(r => r.EntityKey).ToList();
				List<Route> routeResults = _routeDataService.RetrieveEntitiesByKeys(keys, propertyOptions);

				RetrieveServiceLocationDetails(routeResults);

				ThreadHelper.RunOnUI(() =>
				{
					var routesDeleted = new List<Route>();
					foreach (Route route in routes)
					{
						// A requested route that is missing from the results counts as deleted. It
						// is removed from PlottedRoutes and Routes, and the user gets one message
						// for the whole batch.
						Route region = routeResults.FirstOrDefault(r => r.Equals(route));
						if (region != null)
						{
							PlottedRoutes.Replace(region, false);
							// UpdateRoute only replaces routes already in Routes; it never adds
							// them.
							UpdateRoute(region);
						}
						else
						{
							PlottedRoutes.Remove(route);
							DeleteRoute(route);
							routesDeleted.Add(route);
						}
					}

					if (routesDeleted.Count > 0)
					{
						_userMessageService.ShowEntityErrorMessage(ProjectResources.RoutesDeletedErrorMessage,
							ProjectResources.RouteRetrievalErrorTitle, routesDeleted);
						_logger.LogInfo(
							"User attempted to retrieve routes deleted by another user.");
					}

					// The tree is rebuilt once after every route has been handled, so only one
					// update notification goes out.
					DataTreeRoot = BuildTree(Routes);
					LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
				});

			};

			// With synchronous set to true, the retrieval runs on the calling thread.
			if (synchronous)
			{
				todoList();
			}
			else
			{
				ThreadHelper.RunInBackground(todoList);
			}
		}

		/// <summary>
		/// Finds the node for item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		public override IDataTreeNode FindNodeForItem(DomainEntity item)
		{
			// Route nodes are searched only among the root's direct children.
			if (item is Route)
			{
				return
					DataTreeRoot.Children.FirstOrDefault(
						rn => rn.Item.Equals(item));
			}
			if (item is Stop)
			{
				var routeStop = item as Stop;
				// Stops are found by first locating their route node. The result is null when the
				// route is not in the tree or the stop is not shown under it, for example a stop
				// that is not cancelled.
				var routenode = FindNodeForItem(routeStop.Route);
				if (routenode != null)
				{
					return
						routenode.Children.FirstOrDefault(
							rn => rn.Item.Equals(item));
				}
			}

			return null;
		}

		public override void Close()
		{
			_eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(HandleRequestPropertyOptionsEvent);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(RoutesDeletedEventHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(RoutesUpdatedEventHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Unsubscribe(ServiceLocationUpdateHandler);
			_routeDataService.EntityDataServiceContextChanged -= HandleEntityDataServiceContextChanged;
		}

        /// <summary>
        /// Gets routes that have been plotted on the map.
        /// </summary>
        public ObservableCollectionEx<Route> PlottedRoutes { get; private set; }

        /// <summary>
        /// This is the source list for the tree. RefreshTree replaces it as a whole, while
        /// UpdateRoute and DeleteRoute edit it in place.
        /// </summary>
        public List<Route> Routes { get; private set; }


		/// <summary>
		/// Updates the location details for a given group of locations
		/// </summary>
		/// <param name="serviceLocations"></param>
		private void ServiceLocationUpdateHandler(List<ServiceLocation> serviceLocations)
		{
			var updatedRoutes = new List<Route>();
			// Only ServiceableStop items that are already in the tree are considered; route nodes
			// whose Children is null are skipped.
			var serviceableStops = DataTreeRoot.Children.Where(n => n.Children != null).SelectMany(n => n.Children).Select(n => n.Item).OfType<ServiceableStop>();
			foreach (ServiceLocation location in serviceLocations)
			{
				// Only the first shown stop with a matching location key receives the new location
				// object.
				ServiceableStop stop = serviceableStops.FirstOrDefault(s => s.ServiceLocationEntityKey == location.EntityKey);
				if (stop != null)
				{
					stop.ServiceLocation = location;
                    // A route can be added more than once if several of its locations appear in
                    // the update.
                    updatedRoutes.Add(stop.Route);
				}
			}
            // The tree is not rebuilt here, because the stop objects were changed in place.
            PlottedRoutes.ReplaceRange(updatedRoutes, false);
		}



		private void RetrieveServiceLocationDetails(List<Route> routes)
		{
			// This uses the same cancellation filter as BuildStopNodes, so only stops shown in the
			// tree get details. The query is lazy and is enumerated twice below.
			var serviceableStops = from r in routes
								   where r.Stops != null
								   from s in r.Stops
								   let serviceableStop = s as ServiceableStop
								   where serviceableStop != null
										 && serviceableStop.IsCancelled &&
										 (serviceableStop.CancelSource == ManipulationSource.MobileDevice ||
										  serviceableStop.CancelSource == ManipulationSource.System)
								   select serviceableStop;

			// Distinct means each location is fetched once, even when several stops share it.
			var locationKeys = serviceableStops.Select(s => s.ServiceLocationEntityKey).Distinct().ToList();
			var propertyOptions = new ServiceLocationPropertyOptions { Coordinate = true, ServiceAreaOverride = true };
			List<ServiceLocation> serviceLocations = _serviceLocationDataService.RetrieveEntitiesByKeys(locationKeys, propertyOptions, null, true);

			foreach (var serviceableStop in serviceableStops)
			{
				var ignorantLocation = serviceableStop.ServiceLocation;
				// The match relies on ServiceLocation equality. Version, Coordinate and
				// ServiceAreaOverride are copied onto the stop's existing object rather than
				// replacing it. A stop whose location was not returned keeps its old values.
				var index = serviceLocations.IndexOf(ignorantLocation);
				if (index >= 0)
				{
					var informedLocation = serviceLocations[index];
					ignorantLocation.Version = informedLocation.Version;
					ignorantLocation.Coordinate = informedLocation.Coordinate;
					ignorantLocation.ServiceAreaOverride = informedLocation.ServiceAreaOverride;
				}
			}
		}

		/// <summary>
		/// Handles the CollectionChanged event of the PlottedRoutes control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
		private void PlottedRoutes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					// Only Add is handled. Added routes whose Stops is null are refreshed by key
					// in the background.
					var routeKeys = e.NewItems.Cast<Route>().Where(r => r.Stops == null).Select(r => r.EntityKey).ToList();
					if (routeKeys.Any())
					{
						ThreadHelper.RunInBackground(() => _routeRefreshService.Refresh(routeKeys));
					}
					break;
			}
		}

		/// <summary>
		/// Handles the routes deleted event.
		/// </summary>
		/// <param name="routes">The routes.</param>
		private void RoutesDeletedEventHandler(List<Route> routes)
		{
			// The tree is rebuilt only if at least one route was actually removed from Routes, but
			// PlottedRoutes is trimmed in every case.
			var needsRebuild = false;
			foreach (Route route in routes)
			{
				needsRebuild |= DeleteRoute(route);
			}
			if (needsRebuild)
			{
				DataTreeRoot = BuildTree(Routes);
				LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
			}
			PlottedRoutes.RemoveRange(routes, false);
		}

		/// <summary>
		/// Handles the routes updated event.
		/// </summary>
		/// <param name="routes">The routes.</param>
		private void RoutesUpdatedEventHandler(List<Route> routes)
		{
			// Location details are filled in before the routes replace their entries in Routes.
			RetrieveServiceLocationDetails(routes);
			routes.ForEach(r =>
			{
				UpdateRoute(r);
			});
			DataTreeRoot = BuildTree(Routes);
			LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
			ApplicationExtensions.ForceUIRefresh(Application.Current);
			PlottedRoutes.ReplaceRange(routes, false);
			// The filter checks against Routes, not the event payload, so any plotted route no
			// longer held in Routes is dropped.
			PlottedRoutes.RemoveWhere(r => !Routes.Contains(r));
		}

		/// <summary>
		/// Updates the route in the routes collection
		/// </summary>
		/// <param name="route"></param>
		private void UpdateRoute(Route route)
		{
			// The match is on EntityKey, whereas DeleteRoute relies on the equality used by
			// List.Remove.
			var existingIndex = Routes.FindIndex(r => r.EntityKey == route.EntityKey);
			if (existingIndex >= 0)
			{
				Routes[existingIndex] = route;
			}
		}

		/// <summary>
		/// Deletes the route specified.
		/// </summary>
		/// <param name="route">The route.</param>
		private bool DeleteRoute(Route route)
		{
			// Returns true only if the route was found and removed; RoutesDeletedEventHandler uses
			// this to decide whether to rebuild.
			return Routes.Remove(route);
		}

		/// <summary>
		/// Handles the desired property options event.
		/// </summary>
		/// <param name="payload">The payload.</param>
		private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<Route> payload)
		{
			// There are three passes. Keys held in Routes get RoutesWithAllProperties, and keys of
			// displayed route nodes or plotted routes get RoutesWithStops, so one key can receive
			// options more than once.
			foreach (var routeEntityKey in payload.EntityKeys)
			{
				if (Routes.Any(r => r.EntityKey == routeEntityKey))
				{
					payload.AddPropertyOptions(routeEntityKey, ManifestPropertyOptionsTool.RoutesWithAllProperties);
				}
			}
			var displayedNodes = new List<IDataTreeNode>();
			var args = new RequestDisplayedNodesPayload(displayedNodes);
			// displayedNodes is read after Publish returns, so it holds whatever subscribers added
			// during the publish. Distinct removes nodes that were reported twice.
			LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(args);
			foreach (IDataTreeNode node in displayedNodes.Distinct().ToList())
			{
				if (node.Item is Route)
				{
					var route = node.Item as Route;
					if (payload.EntityKeys.Contains(route.EntityKey))
					{
						payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops);
					}
				}
			}
			foreach (Route route in PlottedRoutes)
			{
				if (payload.EntityKeys.Contains(route.EntityKey))
				{
					payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops);
				}
			}
		}

		/// <summary>
		/// Given the source data of the routes, build a tree node of routes and their stops
		/// </summary>
		/// <param name="routes"></param>
		/// <returns></returns>
		private IDataTreeNode BuildTree(IEnumerable<Route> routes)
		{
			// The root wraps a new, empty RouteSet, and each route becomes one of its children.
			var root = BuildNode(new RouteSet());
			BuildRouteNodes(routes, root);
			return root;
		}

		/// <summary>
		/// Builds the TreeNodes for the routes
		/// </summary>
		/// <param name="routes"></param>
		/// <param name="parent"></param>
		private void BuildRouteNodes(IEnumerable<Route> routes, IDataTreeNode parent)
		{
			foreach (var route in routes)
			{
				var routeNode = BuildNode(route, parent);
				parent.Children.Add(routeNode);

				// A route with null Stops is flagged so RetrieveChildren can load it later. A
				// route with an empty Stops list gets no flag and no children.
				if (route.Stops != null)
				{
					var stops = new List<Stop>();
					stops.AddRange(route.Stops);
					BuildStopNodes(stops, routeNode);
				}
				else
				{
					routeNode.HasUnretrievedChildren = true;
				}
			}
		}

		/// <summary>
		/// Builds the TreeNodes for the stops
		/// </summary>
		/// <param name="stops"></param>
		/// <param name="parent"></param>
		private void BuildStopNodes(IEnumerable<Stop> stops, IDataTreeNode parent)
		{
			// Because false sorts before true, stops that need attention come first, and OrderBy
			// keeps the original order within each group. For example, S1 (no attention) followed
			// by S2 (attention) becomes S2, S1.
			var cancelledStops = from s in stops
								 where s.IsCancelled
									   && (s.CancelSource == ManipulationSource.MobileDevice ||
										   s.CancelSource == ManipulationSource.System)
								 orderby !s.CancelNeedsAttention
								 select s;

			foreach (var stop in cancelledStops)
			{
				var stopNode = BuildNode(stop, parent);
				parent.Children.Add(stopNode);
			}
		}

		/// <summary>
		/// Handles the EntityDataServiceContextChanged event of the routeDataService control.
		/// </summary>
		private void HandleEntityDataServiceContextChanged()
		{
			// A change of data-service context triggers a full background refresh.
			RefreshTree();
		}
	}
}
