#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using DisplaySource = Fenrario.Apex.Client.WPF.Infrastructure.Core.Events.RequestPropertyOptionsPayLoad<Fenrario.Apex.Client.Common.Core.Models.Route>.DisplaySource;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    /// <summary>
    /// Route data store whose tree is built from the current RetrievalExpressions query, capped at
    /// _routesLimit routes.
    /// </summary>
    public class RouteQueryDataStore : RouteDataStore
    {
        #region Constructor

        public RouteQueryDataStore(RouteDataService routeDataService, IEntityRefreshDataService<Route> routeRefreshService, IUserMessageService userMessageService, ICustomLogger logger, IEventAggregator eventAggregator)
            : base(routeDataService, routeRefreshService, userMessageService, logger, eventAggregator)
        {
        }

        #endregion

        #region Methods

        public override void RefreshTree()
        {
            // With no query set there is nothing to refresh, and IsRefreshing is never touched.
            if (RetrievalExpressions == null)
            {
                return; // nothing to refresh
            }

            // Retrieval runs off the UI thread. The finally block resets IsRefreshing even when
            // retrieval or grouping throws.
            ThreadHelper.RunInBackground(() =>
            {
                IsRefreshing = true;
                try
                {

                // to support the expansion of the tree's nodes (which retrieves info from this list), we'll go ahead and stuff
                // the property options of the displayed nodes and plotted routes in the payload
                RequestPropertyOptionsPayLoad<Route> payload = new RequestPropertyOptionsPayLoad<Route>(new Dictionary<long, PropertyOptions>(), new List<long>());
                // Passing true matters because the payload starts with no keys. With false,
                // nothing would be added for displayed nodes or plotted routes.
                HandleRequestPropertyOptionsEvent(payload, true);

                // retrieve the routes from the data service
                List<Route> routes = _routeDataService.RetrieveAtDetailNeededPaged(RetrievalExpressions, payload, expectedNbrOfRoutes: 0, info: null, limit: _routesLimit);
                // The limit is also passed to the service, but the result is trimmed again so the
                // tree never holds more than the limit. For example, 10,050 returned routes become
                // the first 10,000.
                if (routes.Count > _routesLimit)
                {
                    routes = routes.Take(_routesLimit).ToList();
                }

                List<RouteSet> routeSets = _routeDataService.CreateRouteSets(routes);
                // Exactly one day-of-week set is removed. Two or more are all kept, and zero
                // leaves the list unchanged.
                if (routeSets.Count(rs => RouteTypeExtensions.DayOfWeekRouteTypes.Contains(rs.Type)) == 1)
                {
                    // a single day of week route set is dropped
                    routeSets.RemoveAll(rs => RouteTypeExtensions.DayOfWeekRouteTypes.Contains(rs.Type));
                }

                ThreadHelper.RunOnUI(() =>
                {
                    // update the UI
                    AllRouteSets = routeSets.ToList();
                    DataTreeRoot = BuildTree(AllRouteSets);
                    LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);

                    // update our route collections
                    PlottedRoutes.ReplaceRange(routes, false);

                    // clean up old stuff from PlottedRoutes that's no longer in our tree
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
        /// Adds property options to the payload for its own keys and for the routes behind
        /// displayed tree nodes and plotted routes. Stop, order and line item nodes map back to
        /// their owning route's key. When automaticallyAddDisplayedNodes is false, only routes
        /// already in EntityKeys get the extra options.
        /// </summary>
        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<Route> payload, bool automaticallyAddDisplayedNodes)
        {
            // Every key supplied by the caller gets at least the stops options.
            foreach (long entityKey in payload.EntityKeys)
            {
                payload.AddPropertyOptions(entityKey, ManifestPropertyOptionsTool.RoutesWithStops);
            }

            // determine the routes we'll need from the expanded tree nodes
            List<IDataTreeNode> displayedNodes = new List<IDataTreeNode>();
            RequestDisplayedNodesPayload displayedNodesPayload = new RequestDisplayedNodesPayload(displayedNodes);
            // The list is read straight after Publish, so this relies on subscribers filling it
            // during the call.
            LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(displayedNodesPayload);
            // Distinct keeps a node reported twice from being processed twice.
            foreach (IDataTreeNode node in displayedNodes.Distinct().ToList())
            {
                if (node.Item is Route)
                {
                    Route route = node.Item as Route;
                    if (automaticallyAddDisplayedNodes || payload.EntityKeys.Contains(route.EntityKey))
                    {
                        // stops are used for counts of stops, first and last stop, completion status AND the last status time/location, status text and a number of skill options
                        payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, DisplaySource.ExplorerView);
                    }
                }
                else if (node.Item is Stop)
                {
                    Stop stop = node.Item as Stop;
                    if (automaticallyAddDisplayedNodes || payload.EntityKeys.Contains(stop.Route.EntityKey))
                    {
                        // orders are used for displaying order info on expanded stops
                        payload.AddPropertyOptions(stop.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithOrders, DisplaySource.ExplorerView);
                    }
                }
                else if (node.Item is StopOrder)
                {
                    StopOrder stopOrder = node.Item as StopOrder;
                    if (automaticallyAddDisplayedNodes || payload.EntityKeys.Contains(stopOrder.Route.EntityKey))
                    {
                        // line items are used for displaying line item info on expanded orders
                        payload.AddPropertyOptions(stopOrder.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithLineItems, DisplaySource.ExplorerView);
                    }
                }
                else if (node.Item is StopActionLineItemQuantities)
                {
                    StopActionLineItemQuantities itemAction = node.Item as StopActionLineItemQuantities;
                    if (automaticallyAddDisplayedNodes || payload.EntityKeys.Contains(itemAction.LineItem.Route.EntityKey))
                    {
                        // line item quantities need the route's line items
                        payload.AddPropertyOptions(itemAction.LineItem.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithLineItems, DisplaySource.ExplorerView);
                    }
                }
            }

            // determine the routes we'll need from any plotted routes that may be showing
            RequestPlottedRoutesEventPayload plottedRoutesPayload = new RequestPlottedRoutesEventPayload { Routes = new List<Route>() };
            // As with the displayed nodes, subscribers must fill Routes during Publish.
            LocalEventAggregator.GetEvent<RequestPlottedRoutesEvent>().Publish(plottedRoutesPayload);
            foreach (Route route in plottedRoutesPayload.Routes)
            {
                if (automaticallyAddDisplayedNodes || payload.EntityKeys.Contains(route.EntityKey))
                {
                    // the stops are required for proper display of plotted routes
                    payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, DisplaySource.Map);
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Upper bound on routes kept in the tree and in PlottedRoutes per refresh.
        /// </summary>
        private static readonly int _routesLimit = 10000;

        #endregion
    }
}
