/*
 * Keeps a list of routes and a tree built from it: a RouteSet root, one node per route, and one
 * child node per compartment contents entry of that route. The constructor subscribes to route
 * events on the shared aggregator and to the route data service's context change, and Close
 * removes exactly those subscriptions. RefreshTree reloads every route in the background, while
 * RetrieveChildren loads compartments for chosen routes and replaces or drops them. Each change
 * rebuilds the whole tree from Routes and publishes DataTreeUpdatedEvent on the local aggregator.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public class CompartmentDetailsDataStore : DataStore
    {
        #region Fields
        private readonly IEventAggregator _eventAggregator;
        private readonly RouteDataService _routeDataService;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _logger;
        #endregion

        #region Constructors
        public CompartmentDetailsDataStore(RouteDataService routeDataService,
            IUserMessageService userMessageService, ICustomLogger logger, IEventAggregator eventAggregator)
        {
            _routeDataService = routeDataService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;

            // The logger is named after the runtime type before it is stored, so every entry this
            // store writes carries that name.
            logger.SetLoggerName(GetType());
            _logger = logger;

            // Each subscription here has a matching unsubscribe in Close;
            // RoutesCreatedEventHandler serves two different events, and both lead to a full
            // RefreshTree.
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Subscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<RoutesCreatedEvent>().Subscribe(RoutesCreatedEventHandler);
            _routeDataService.EntityDataServiceContextChanged += HandleEntityDataServiceContextChanged;

            // Starting with an empty list gives a root with no route children, so DataTreeRoot is
            // set before the first refresh and FindNodeForItem can search it.
            Routes = new List<Route>();
            DataTreeRoot = BuildTree(Routes);
        }
        #endregion

        //NOTE: Route is in DataStore for selection handling -- does not belong here

        #region Properties
        public List<Route> Routes { get; private set; }
        #endregion

        #region Methods
        public override void RefreshTree()
        {
            // Nothing is loaded until retrieval expressions are assigned; until then the tree
            // keeps whatever it last held.
            if (RetrievalExpressions == null) { return; }

            // Retrieval runs off the UI thread, and only the assignment of Routes and DataTreeRoot
            // is sent back to the UI thread, where the tree is read.
            ThreadHelper.RunInBackground(() =>
            {
                // The finally block clears IsRefreshing even when the retrieval throws, so the
                // flag cannot stay set after a failed load.
                IsRefreshing = true;
                try
                {
                var dataSourceCollection = _routeDataService.RetrieveAtDetailNeeded(RetrievalExpressions, false);

                ThreadHelper.RunOnUI(() =>
                {
                    // The whole list is replaced, so compartment contents loaded earlier by
                    // RetrieveChildren remain only if this retrieval returned them too.
                    Routes = dataSourceCollection;
                    DataTreeRoot = BuildTree(Routes);
                    LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
                });
                }
                finally
                {
                    IsRefreshing = false;
                }
            }, true);
        }

        public override void RetrieveChildren(IEnumerable<IDataTreeNode> nodes, bool synchronous)
        {
            // An empty selection, or one holding any non-route node, returns without loading
            // anything.
            if (!nodes.Any()) { return; }
            if (!nodes.All(n => n.Item is Route)) { return; }
            var routesToRetrieve = nodes.Select(n => n.Item as Route).ToList();
            // These options make the returned routes carry CompartmentContents, which
            // BuildRouteNodes turns into child nodes in place of the unretrieved flag.
            RoutePropertyOptions propertyOptions = ManifestPropertyOptionsTool.RoutesWithCompartments;

            var retrieveProc = new System.Action(() =>
            {
                var entityKeys = routesToRetrieve.Select(r => r.EntityKey).ToList();
                var routeResults = _routeDataService.RetrieveEntitiesByKeys(entityKeys, propertyOptions, null, false);
                ThreadHelper.RunOnUI(() =>
                {
                    var deletedRoutes = new List<Route>();
                    foreach (var route in routesToRetrieve)
                    {
                        // A requested route is matched to a result with Equals, while UpdateRoute
                        // then finds its slot in Routes by EntityKey.
                        var updatedRoute = routeResults.FirstOrDefault(r => r.Equals(route));
                        if (updatedRoute != null)
                        {
                            UpdateRoute(updatedRoute);
                        }
                        else
                        {
                            // A route the key lookup did not return is treated as deleted
                            // elsewhere: it leaves Routes, and the user is shown all such routes
                            // in one message.
                            DeleteRoute(route);
                            deletedRoutes.Add(route);
                        }
                    }
                    if (deletedRoutes.Count > 0)
                    {
                        _userMessageService.ShowEntityErrorMessage(ProjectResources.RoutesDeletedErrorMessage,
                            ProjectResources.RouteRetrievalErrorTitle, deletedRoutes);
                        _logger.LogInfo("User attempted to retrieve routes deleted by another user.");
                    }

                    DataTreeRoot = BuildTree(Routes);
                    LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
                });
            });

            // Synchronous mode runs the retrieval on the calling thread, but the tree update is
            // still handed to the UI thread through RunOnUI.
            if (synchronous)
            {
                retrieveProc();
            }
            else
            {
                ThreadHelper.RunInBackground(retrieveProc, false);
            }
        }

        public override IDataTreeNode FindNodeForItem(DomainEntity item)
        {
            if (item is Route)
            {
                // Routes are searched only among the root's direct children.
                return DataTreeRoot.Children.FirstOrDefault(rn => rn.Item.Equals(item));
            }
            var compartments = item as CompartmentContents;
            if (compartments != null)
            {
                // Compartment contents are found through their route's node first, so the result
                // is null when that route is not in the tree.
                var routeNode = FindNodeForItem(compartments.Route);
                return routeNode == null ? null : routeNode.Children.FirstOrDefault(rn => rn.Item.Equals(item));
            }
            return null;
        }

        public override void Close()
        {
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Unsubscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<RoutesCreatedEvent>().Unsubscribe(RoutesCreatedEventHandler);
            // Detaching from the shared aggregator and the data service stops them from calling
            // into this store after it is closed.
            _routeDataService.EntityDataServiceContextChanged -= HandleEntityDataServiceContextChanged;
        }

        #region EventHandlers
        /// <summary>
        /// Adds the compartment options for every requested key, then asks the view which nodes are
        /// displayed; the payload wraps displayedNodes so responders can fill it before the loop
        /// reads it.
        /// </summary>
        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<Route> payload)
        {
            foreach (var key in payload.EntityKeys)
            {
                payload.AddPropertyOptions(key, ManifestPropertyOptionsTool.RoutesWithCompartments);
            }

            var displayedNodes = new List<IDataTreeNode>();
            var nodesPayload = new RequestDisplayedNodesPayload(displayedNodes);
            LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(nodesPayload);
            foreach (var displayedNode in displayedNodes.Distinct().ToList())
            {
                if (displayedNode.Item is Route)
                {
                    var route = displayedNode.Item as Route;

                    // Displayed routes whose keys were not requested are skipped, so options are
                    // only given for keys in the payload.
                    if (!payload.EntityKeys.Contains(route.EntityKey)) { continue; }
                    payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithCompartments);
                }
            }
        }

        private void RoutesDeletedEventHandler(List<Route> routes)
        {
            var isUpdated = false;
            foreach (var route in routes)
            {
                // The or-assignment lets every route be removed even after one succeeds; the tree
                // is rebuilt only if at least one route was actually in the list.
                isUpdated |= DeleteRoute(route);
            }
            if (isUpdated)
            {
                DataTreeRoot = BuildTree(Routes);
                LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
            }
        }

        private void RoutesUpdatedEventHandler(List<Route> routes)
        {
            // Routes not already in Routes are ignored by UpdateRoute, yet the tree is rebuilt and
            // published regardless.
            routes.ForEach(r => UpdateRoute(r));
            DataTreeRoot = BuildTree(Routes);
            LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);

            // Changing the name of the selected entity doesn't refresh some of its ui bindings.
            // Forcing a UI refresh here is necssary since calling UpdateLayout or Invalidate can't handle it for some reason.
            Application.Current.ForceUIRefresh();
        }

        /// <summary>
        /// The object parameter lets one handler serve both creation events; the payload is not
        /// used.
        /// </summary>
        private void RoutesCreatedEventHandler(object o)
        {
            RefreshTree();
        }
        #endregion

        #region Helpers
        private bool DeleteRoute(Route route)
        {
            // Removal uses Route's Equals and drops only the first match; it returns false when
            // the route is absent.
            return Routes.Remove(route);
        }

        private void UpdateRoute(Route route)
        {
            // Replacing in place keeps list order: with routes keyed A, B, C and an update for B,
            // index 1 is overwritten and the order stays A, B, C.
            var indexToUse = Routes.FindIndex(r => r.EntityKey == route.EntityKey);
            if (indexToUse >= 0)
            {
                Routes[indexToUse] = route;
            }
        }

        private IDataTreeNode BuildTree(IEnumerable<Route> routes)
        {
            // Every build starts from a new RouteSet root, so no node from the previous tree is
            // reused.
            var root = BuildNode(new RouteSet(), null);
            BuildRouteNodes(routes, root);
            return root;
        }

        private void BuildRouteNodes(IEnumerable<Route> routes, IDataTreeNode parent)
        {
            foreach (var route in routes)
            {
                var routeNode = BuildNode(route, parent);
                parent.Children.Add(routeNode);

                // A null collection means compartments were never loaded, so the node is flagged
                // for later retrieval; an empty but non-null collection gives no children and no
                // flag.
                if (route.CompartmentContents != null)
                {
                    var compartmentList = new List<CompartmentContents>();
                    compartmentList.AddRange(route.CompartmentContents);
                    BuildCompartmentContentsNodes(compartmentList, routeNode);
                }
                else
                {
                    routeNode.HasUnretrievedChildren = true;
                }
            }
            // The maximum values are set from the same routes the nodes were just built from.
            Route.SetMaximumValues(routes);
        }

        private void BuildCompartmentContentsNodes(IEnumerable<CompartmentContents> compartmentContentsList,
            IDataTreeNode parent)
        {
            foreach (var compartmentContents in compartmentContentsList)
            {
                var compartmentContentsNode = BuildNode(compartmentContents, parent);
                parent.Children.Add(compartmentContentsNode);
            }
        }

        // Called when the entity data service context is changed
        private void HandleEntityDataServiceContextChanged()
        {
            // A context change reloads all routes through RefreshTree, which does nothing while
            // RetrievalExpressions is null.
            RefreshTree();
        }

        #endregion
        #endregion
    }
}
