/*
 * Shows, in a route explorer, only a chosen list of routes, in the order given, taken from the
 * data store's route tree. SetSubsetRoutes and every data tree update rebuild DisplayedNode as a
 * synthetic node wrapping one RouteSet that is reused across rebuilds. Routes created while that
 * RouteSet is the active creation parent are added to the list through the event aggregator
 * subscription, which Cleanup removes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Provides a route explorer that shows only a chosen subset of routes.
    /// </summary>
    public class RouteSubsetExplorerViewModel : ExplorerViewModel<RouteSet>
    {
        private readonly IEventAggregator _eventAggregator;
        private RouteSet _subsetRouteSet;
        private List<Route> _subsetRoutes;

        public RouteSubsetExplorerViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Subscribe(RoutesCreatedEventHandler);
        }

        public RouteType SubsetRouteType { get; set; } = RouteType.PlanAll;

        public void SetSubsetRoutes(IEnumerable<Route> routes)
        {
            // A null argument becomes an empty list, which displays an empty set rather than
            // skipping the rebuild.
            _subsetRoutes = routes == null ? new List<Route>() : routes.ToList();
            RebuildDisplayedNode();
        }

        public void Cleanup()
        {
            _eventAggregator?.GetEvent<EntitiesCreatedEvent<Route>>().Unsubscribe(RoutesCreatedEventHandler);
        }

        protected override void DataTreeUpdatedEventHandler(object o)
        {
            RebuildDisplayedNode();
        }

        private void RebuildDisplayedNode()
        {
            // Nothing is shown until both a data store and a subset exist, so a tree update that
            // arrives before SetSubsetRoutes does nothing.
            if (DataStore == null || _subsetRoutes == null) return;

            // Collect existing route nodes from the data tree
            var routeNodesByKey = new Dictionary<long, IDataTreeNode>();
            CollectRouteNodes(DataStore.DataTreeRoot, routeNodesByKey);

            // Build the filtered node list preserving subset order
            var filteredNodes = new List<IDataTreeNode>();
            var resultRoutes = new List<Route>();
            foreach (var route in _subsetRoutes)
            {
                if (routeNodesByKey.TryGetValue(route.EntityKey, out var node))
                {
                    filteredNodes.Add(node);
                    resultRoutes.Add(route);
                }
            }
            // The list is cut down to the routes found in the tree, so a route missing now is
            // dropped for good: with subset A, B, C and only A and C in the tree, A and C are
            // shown and the subset becomes A, C.
            _subsetRoutes = resultRoutes;

            // Create a stable RouteSet wrapper
            if (_subsetRouteSet == null)
                _subsetRouteSet = new RouteSet();

            // The RouteSet is created only once and kept, which lets RoutesCreatedEventHandler
            // recognise it by reference as the creation parent.
            _subsetRouteSet.Type = SubsetRouteType;
            _subsetRouteSet.Routes = filteredNodes.Select(n => n.Item).OfType<Route>().ToList();

            DisplayedNode = new DataTreeNode
            {
                Item = _subsetRouteSet,
                Parent = DataStore.DataTreeRoot,
                Children = filteredNodes
            };
        }

        private static void CollectRouteNodes(IDataTreeNode node, Dictionary<long, IDataTreeNode> routeNodesByKey)
        {
            if (node?.Children == null) return;

            foreach (var child in node.Children)
            {
                if (child.Item is Route route)
                {
                    // The search does not go below route nodes; if the same key occurs twice, the
                    // node found last wins.
                    routeNodesByKey[route.EntityKey] = child;
                }
                else
                {
                    CollectRouteNodes(child, routeNodesByKey);
                }
            }
        }

        private void RoutesCreatedEventHandler(List<Route> createdRoutes)
        {
            if (createdRoutes == null || createdRoutes.Count == 0) return;

            // Only append to our subset if the RouteSet targeted for creation is our subset RouteSet
            if (RouteContextMenuActions.ActiveCreateParentEntity != _subsetRouteSet) return;

            if (_subsetRoutes == null)
                _subsetRoutes = new List<Route>();

            foreach (var newRoute in createdRoutes)
            {
                // Routes already in the subset by EntityKey are skipped. New ones are only added
                // to the list and appear at the next rebuild, if the tree then holds them.
                if (_subsetRoutes.All(r => r.EntityKey != newRoute.EntityKey))
                {
                    _subsetRoutes.Add(newRoute);
                }
            }
        }
    }
}
