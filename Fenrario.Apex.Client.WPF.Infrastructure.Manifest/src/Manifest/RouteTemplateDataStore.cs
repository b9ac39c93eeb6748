/*
 * Keeps route template sets and route templates drawn from two entity caches and presents them as
 * a tree: a root, one node per set, one node per route template, and stop nodes under each
 * template that has stops. The constructor subscribes to aggregator events and to a data-service
 * context event. Creations, context changes and service location updates rebuild the whole tree
 * from cache, while updates and deletions rework only the affected template nodes. Stops arrive
 * separately, either through RetrieveChildren or through HandleStopTemplateListUpdated, whose
 * queue is drained once any tree rebuild has finished. Property option requests are answered from
 * the sets, the displayed nodes and the plotted templates, and Close undoes every subscription
 * made in the constructor.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches;
using System.Collections.Concurrent;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    /// <summary>
    /// Maintains downloaded route templates and wraps them in a node tree.
    /// </summary>
    public class RouteTemplateDataStore : DataStore
    {
        /// <summary>
        /// Set while the tree is rebuilt from cache or while template nodes are reworked.
        /// HandleStopTemplateListUpdated checks it together with IsRefreshing, and queues stop
        /// templates instead of applying them to nodes that are about to be replaced.
        /// </summary>
        private bool _isBuildingTreeFromCache = false;
        private RouteTemplateDataService _routeTemplateDataService;
        private IEntityCache<RouteTemplate> _routeTemplateCache;
        private IEntityCache<RouteTemplateSet> _routeTemplateSetCache;
        private IEntityRefreshDataService<RouteTemplate> _routeTemplateRefreshService;
        private IUserMessageService _userMessageService;
        private IEventAggregator _eventAggregator;
        private ICustomLogger _logger;
        /// <summary>
        /// Route templates that arrived with stops but have not yet been applied to the cache and
        /// tree. As a ConcurrentQueue it can be enqueued and dequeued from separate threads without
        /// extra locking.
        /// </summary>
        private ConcurrentQueue<RouteTemplate> _templateWithUpdatedStops = new ConcurrentQueue<RouteTemplate>();



        /// <summary>
        /// Initializes a new instance of the RouteTemplateDataStore class.
        /// </summary>
        /// <param name="routeTemplateCache"></param>
        /// <param name="routeTemplateSetCache"></param>
        /// <param name="routeTemplateDataService"></param>
        /// <param name="routeTemplateRefreshService"></param>
        /// <param name="userMessageService"></param>
        /// <param name="logger"></param>
        /// <param name="eventAggregator"></param>
        public RouteTemplateDataStore(IEntityCache<RouteTemplate> routeTemplateCache, IEntityCache<RouteTemplateSet> routeTemplateSetCache, RouteTemplateDataService routeTemplateDataService,
                                        IEntityRefreshDataService<RouteTemplate> routeTemplateRefreshService, IUserMessageService userMessageService, ICustomLogger logger, IEventAggregator eventAggregator)
        {
            _routeTemplateCache = routeTemplateCache;
            _routeTemplateSetCache = routeTemplateSetCache;
            _routeTemplateDataService = routeTemplateDataService;
            _routeTemplateRefreshService = routeTemplateRefreshService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            // The logger is named after the runtime type before it is stored.
            logger.SetLoggerName(GetType());
            _logger = logger;

            // Each subscription below is undone in Close in the same order, so adding one here
            // needs a matching Unsubscribe there. All three RouteTemplateSet events share one
            // handler.
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<RouteTemplate>>().Subscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(RouteTemplatesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Subscribe(RouteTemplatesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().Subscribe(RouteTemplatesCreatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplateSet>>().Subscribe(RouteTemplateSetsUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplateSet>>().Subscribe(RouteTemplateSetsUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplateSet>>().Subscribe(RouteTemplateSetsUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Subscribe(ServiceLocationsUpdatedEventHandler);
            _routeTemplateDataService.EntityDataServiceContextChanged += HandleEntityDataServiceContextChanged;

            // The collections are created before the first tree is built, so handlers and callers
            // never see them as null. The CollectionChanged hook starts stop retrieval for
            // templates that are added to the plot without stops.
            PlottedRouteTemplates = new ObservableCollectionEx<RouteTemplate>();
            PlottedRouteTemplates.CollectionChanged += PlottedRouteTemplates_CollectionChanged;
            ServiceLocations = new ObservableCollectionEx<ServiceLocation>();

            // Starting with an empty set list gives a tree that holds only the root node until a
            // refresh fills it from cache.
            RouteTemplateSets = new List<RouteTemplateSet>();
            DataTreeRoot = BuildTree(RouteTemplateSets);
            
        }

        /// <summary>
        /// Handles events that happen after a route template gets stops so they can be updated either here or
        /// after the tree gets built
        /// </summary>
        /// <param name="routeTemplatesWStops"></param>
        public void HandleStopTemplateListUpdated(IEnumerable<RouteTemplate> routeTemplatesWStops)
        {
            // Every incoming template is queued first, even when it can be applied at once, so the
            // drain below also picks up any templates left over from an earlier refresh.
            routeTemplatesWStops.ToList().ForEach(rt => _templateWithUpdatedStops.Enqueue(rt));

            // During a refresh or a rebuild, the cached templates and nodes are about to be
            // replaced, so applying stops is deferred. BuildTreeFromCache drains the queue as its
            // last step on the UI thread.
            if (IsRefreshing || _isBuildingTreeFromCache)
            {
                _logger.LogInfo("Route Template Retrieval - Stop Templates have been retrieved but the Route Template list is still refreshing.");
                return;
            }
            else
            {
                UpdateRouteTemplatesFromQueuedStopTemplates();
            }
        }


        /// <summary>
        /// Applies the queued stop templates to the cached route templates.
        /// </summary>
        private void UpdateRouteTemplatesFromQueuedStopTemplates()
        {
            // Counts only the templates whose tree node was actually filled with stop nodes, not
            // every template that was dequeued.
            var stopTemplatesUpdatedOnRouteTemplates = 0;
            _logger.LogInfo(String.Format("Route Template Retrieval - Checking for queued stop templates to apply to route templates - {0} found.", _templateWithUpdatedStops.Count));

            //aggregate into non-queue type because queue doesn't have foreach
            List<RouteTemplate> tempRouteTemplates = new List<RouteTemplate>();

            // Empties the queue into a list. A null out value, left when TryDequeue finds nothing,
            // is skipped.
            while (_templateWithUpdatedStops.Any())
            {
                RouteTemplate template = null;
                _templateWithUpdatedStops.TryDequeue(out template);
                if (template != null)
                {
                    tempRouteTemplates.Add(template);
                }
            }

            // The cache is copied once, so every queued template is matched against the same
            // snapshot.
            var cachedRouteTemplates = _routeTemplateCache.Cache.ToList();

            tempRouteTemplates.ToList().ForEach(rt =>
            {
                if (UpdateRouteTemplateStops(cachedRouteTemplates, rt))
                {
                    stopTemplatesUpdatedOnRouteTemplates++;
                }
            });

            _logger.LogInfo(String.Format("Route Template Retrieval - Stop Templates were updated for {0} Route Templates.", stopTemplatesUpdatedOnRouteTemplates));
        }


        /// <summary>
        /// Copies the stops from a freshly retrieved template onto its cached counterpart, matched
        /// by EntityKey. If that template's tree node is still waiting for children, it then fills
        /// the node with stop nodes. Returns true only when the node was rebuilt. Stops copied onto
        /// a template whose node is missing or already filled still return false.
        /// </summary>
        private bool UpdateRouteTemplateStops(IEnumerable<RouteTemplate> cachedRouteTemplates, RouteTemplate routeTemplateWStops)
        {
            var cachedRouteTemplate = cachedRouteTemplates.FirstOrDefault(rt => rt.EntityKey == routeTemplateWStops.EntityKey);

            // Applies only when the cached copy is not newer and has no stops yet. For example, a
            // cached Version 3 accepts stops from Version 3 or 4 but not from 2, and a template
            // that already has stops is left alone.
            if (cachedRouteTemplate != null && cachedRouteTemplate.Version <= routeTemplateWStops.Version && cachedRouteTemplate.Stops == null)
            {
                cachedRouteTemplate.Stops = routeTemplateWStops.Stops;
                // Called after the stops are attached, so it sees the new stop list.
                RouteTemplate.PopulateParentReferences(cachedRouteTemplate);
                var node = FindNodeForItem(cachedRouteTemplate);
                var rtOfNode = node?.Item as RouteTemplate;


                // The node is rebuilt only if it was built without stops and its own item is not
                // newer than the incoming template.
                if (node != null && node.HasUnretrievedChildren && rtOfNode != null && rtOfNode.Version <= routeTemplateWStops.Version)
                {
                    node.Children.Clear();
                    List<StopTemplate> stopTemplates = new List<StopTemplate>();
                    // Child order is a departure depot stop, then the real stops, then an arrival
                    // depot stop unless the last stop is itself the destination. With three stops
                    // and LastStopIsDestination false this gives five child nodes; with it true,
                    // four.
                    stopTemplates.Add(new DepartureDepotStopTemplate(cachedRouteTemplate));
                    stopTemplates.AddRange(cachedRouteTemplate.Stops);

                    if (!cachedRouteTemplate.LastStopIsDestination)
                    {
                        stopTemplates.Add(new ArrivalDepotStopTemplate(cachedRouteTemplate));
                    }

                    BuildStopTemplateNodes(stopTemplates, node);

                    // Clearing the flag marks the node as filled, so a later pass through this
                    // method will not rebuild it again.
                    node.HasUnretrievedChildren = false;

                    return true;

                }
                
            }

            return false;
        }




        /// <summary>
        /// Creates a node and builds child nodes for a newly added route template, swaps it on our current tree.
        /// </summary>
        /// <param name="routeTemplate"></param>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        public IDataTreeNode CreateRouteTemplateNode(RouteTemplate routeTemplate, IDataTreeNode parentNode)
        {
            // Returns the node without adding it to parentNode.Children, so the caller has to
            // place it. Stops must be non-null, since AddRange throws on a null collection.
            var node = BuildNode(routeTemplate, parentNode);

            List<StopTemplate> stopTemplates = new List<StopTemplate>();
            stopTemplates.Add(new DepartureDepotStopTemplate(routeTemplate));
            stopTemplates.AddRange(routeTemplate.Stops);

            if (!routeTemplate.LastStopIsDestination)
            {
                stopTemplates.Add(new ArrivalDepotStopTemplate(routeTemplate));
            }

            BuildStopTemplateNodes(stopTemplates, node);

            node.HasUnretrievedChildren = false;

            return node;
        }



        /// <summary>
        /// Retrieve the children of the specified nodes
        /// </summary>
        /// <param name="nodes">The collection of nodes to retrieve children </param>
        /// <param name="synchronous">Whether to retrieve on the calling thread</param>
        public override void RetrieveChildren(IEnumerable<IDataTreeNode> nodes, bool synchronous)
        {
            // With no nodes there is nothing to request.
            if (!nodes.Any())
                return;
            // Only retrieve children for route templates
            List<RouteTemplate> routeTemplates = new List<RouteTemplate>();
            RouteTemplatePropertyOptions propertyOptions = null;

            // The property options are chosen from the first node only. If that node is not a
            // route template, propertyOptions stays null and is passed on as null.
            if (nodes.First().Item is RouteTemplate)
            {
                propertyOptions = RouteTemplateManifestPropertyOptionsTool.RoutesWithStops;
            }

            // Set and stop nodes are skipped, so only route templates are re-requested.
            foreach (IDataTreeNode node in nodes)
            {
                if (node.Item is RouteTemplate)
                    routeTemplates.Add(node.Item as RouteTemplate);
            }

            if (routeTemplates.Count > 0)
            {
                // The retrieval is built as one action, so the same body serves both the
                // synchronous path and the background path below.
                Action getStops = () =>
                {
                    // The wait service is disposed when the block ends, including on the early
                    // return after an error.
                    using (ApplicationWaitService wait = new ApplicationWaitService())
                    {
                        RetrievalInformation retrievalInformation = new RetrievalInformation();

                        // Reload the route templates with children included
                        var routeTemplateResults = _routeTemplateDataService.RetrieveEntitiesByKeys(routeTemplates.Select(r => r.EntityKey).ToList(), propertyOptions, retrievalInformation);

                        // On a retrieval error nothing changes: no cache entry, node or plotted
                        // entry is touched, and no event is published.
                        if (retrievalInformation.ErrorOccurred)
                            return;

                        // All changes to the cache, tree and PlottedRouteTemplates are made inside
                        // this RunOnUI callback.
                        ThreadHelper.RunOnUI(() =>
                        {
                            List<RouteTemplate> nullTemplates = new List<RouteTemplate>();

                            List<RouteTemplate> updatedTemplates = new List<RouteTemplate>();

                            foreach (RouteTemplate routeTemplate in routeTemplates)
                            {
                                // Results are matched to the requested template by Equals rather
                                // than by key. A template that is absent from the results ends up
                                // in nullTemplates.
                                RouteTemplate updatedcachedTemplate = routeTemplateResults.FirstOrDefault(r => r.Equals(routeTemplate));
                                if (updatedcachedTemplate != null)
                                {
                                    updatedTemplates.Add(updatedcachedTemplate);
                                    ((_routeTemplateCache as RouteTemplateCache)).UpdateRouteTempate(updatedcachedTemplate);

                                    //add to cache separately and rebuild node
                                    var node = FindNodeForItem(updatedcachedTemplate);

                                    // The old node is discarded and a fresh one, with its stop
                                    // nodes, is built under the same parent. This needs
                                    // node.Parent to be set, which holds for template nodes built
                                    // under a set node.
                                    if (node != null)
                                    {
                                        node.Parent.Children.Remove(node);
                                        BuildRouteTemplateNodes(new List<RouteTemplate>() { updatedcachedTemplate }, node.Parent);
                                    }
                                    

                                    // The plotted entry is swapped for the retrieved copy, which
                                    // now carries stops.
                                    PlottedRouteTemplates.Replace(updatedcachedTemplate, false);


                                }
                                else
                                {
                                    // A template that no longer comes back is taken off the plot.
                                    PlottedRouteTemplates.Remove(routeTemplate);
                                    nullTemplates.Add(routeTemplate);
                                }
                            }
                            
                            if (updatedTemplates.Any())
                            {
                                // This store also subscribes to this event, so
                                // RouteTemplatesUpdatedEventHandler rebuilds these templates'
                                // nodes again within their sets.
                                _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Publish(updatedTemplates);
                            }


                            if (nullTemplates != null && nullTemplates.Any())
                            {
                                // The store's own RouteTemplatesDeletedEventHandler receives this,
                                // removes the matching nodes and asks for their removal from the
                                // map.
                                _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Publish(nullTemplates);
                            }

                            if (nullTemplates.Count() > 0)
                            {
                                // The user is told which requested templates could not be
                                // retrieved.
                                _userMessageService.ShowEntityErrorMessage(ProjectResources.RouteTemplatesDeletedErrorMessage, ProjectResources.RouteTemplateRetrievalErrorTitle, nullTemplates);
                                _logger.LogInfo("Route Template Retrieval - User attempted to retrieve routes deleted by another user.");
                            }
                        });


                    }
                };

                // The synchronous path runs the retrieval and its UI callback from the calling
                // thread.
                if (synchronous)
                {
                    getStops();
                }
                else
                {
                    ThreadHelper.RunInBackground(getStops);
                }
            }

        }

        /// <summary>
        /// Gets the data node for the supplied item.
        /// </summary>
        /// <param name="item"></param>
        public override IDataTreeNode FindNodeForItem(DomainEntity item)
        {
            // The search goes by tree level instead of walking the whole tree: sets are children
            // of the root, templates are grandchildren, and stops are found under their route
            // template's node. A template that sits in several sets matches only its first node in
            // set order. A null item fails every type test and yields null.
            if (item is RouteTemplateSetRoot)
                return DataTreeRoot;
            if (item is RouteTemplateSet)
                return DataTreeRoot.Children.FirstOrDefault(c => c.Item.Equals(item));
            else if (item is RouteTemplate)
                return DataTreeRoot.Children.SelectMany(c => c.Children).FirstOrDefault(rn => rn.Item.Equals(item));
            else if (item is StopTemplate)
            {
                // The stop's RouteTemplate is used to find the parent node first, so a stop with
                // no route template reference is not found.
                StopTemplate stop = item as StopTemplate;
                //get the route node
                var routeNode = FindNodeForItem(stop.RouteTemplate);
                if (routeNode != null)
                {
                    return routeNode.Children.FirstOrDefault(rn => rn.Item.Equals(item));
                }

                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Gracefully shutdown.
        /// </summary>
        public override void Close()
        {
            // Mirrors the constructor's subscriptions one for one, so this instance stops reacting
            // to events once it is closed.
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<RouteTemplate>>().Unsubscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(RouteTemplatesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Unsubscribe(RouteTemplatesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().Unsubscribe(RouteTemplatesCreatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplateSet>>().Unsubscribe(RouteTemplateSetsUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplateSet>>().Unsubscribe(RouteTemplateSetsUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplateSet>>().Unsubscribe(RouteTemplateSetsUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Unsubscribe(ServiceLocationsUpdatedEventHandler);
            _routeTemplateDataService.EntityDataServiceContextChanged -= HandleEntityDataServiceContextChanged;
        }

        /// <summary>
        /// The routes that have been plotted on the map
        /// </summary>
        public ObservableCollectionEx<RouteTemplate> PlottedRouteTemplates { get; private set; }

        /// <summary>
        /// The downloaded service locations
        /// </summary>
        public ObservableCollectionEx<ServiceLocation> ServiceLocations { get; private set; }

        /// <summary>
        /// The retrieved route templates with their stops.
        /// </summary>
        public List<RouteTemplateSet> RouteTemplateSets { get; private set; }

        /// <summary>
        /// All of the retrieved route templates.
        /// </summary>        
        public IEnumerable<RouteTemplate> AllRouteTemplates
        {
            // Flattened lazily on each enumeration, so it reflects whatever list RouteTemplateSets
            // holds at that moment.
            get { return RouteTemplateSets.SelectMany(rs => rs.RouteTemplates); }
        }

        /// <summary>
        /// To be used for system level refreshes (such as after config data refreshes etc), and to acquire the route templates without their stops in the event that
        /// a user has not pulled in all route template sets and the data hasn't been loaded.
        /// </summary>
        public override void RefreshTree()
        {
            // The parameterless form always resets the caches first.
            RefreshTree(true);
        }

        /// <summary>
        /// If parameter is true, resets cache before replacing tree.
        /// </summary>
        /// <param name="resetCache"></param>
        public void RefreshTree(bool resetCache)
        {
            // IsRefreshing stays true until the rebuild is done, which makes
            // HandleStopTemplateListUpdated queue stops instead of applying them.
            IsRefreshing = true;

            if (resetCache)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    // Both caches are reset on a background thread. The templates are then given
                    // any missing detail by the data service and written back to the cache before
                    // the tree is rebuilt from them.
                    _routeTemplateSetCache.ResetCache();
                    _routeTemplateCache.ResetCache();
                    var templateCache = _routeTemplateCache.Cache.ToList();

                    _routeTemplateDataService.AddDetailIfNeeded(templateCache);
                    _routeTemplateCache.Cache = templateCache;

                    

                    // Called from the background thread. BuildTreeFromCache itself hands the tree
                    // swap to the UI thread.
                    BuildTreeFromCache();

                    // Subscribers to SyncDomainEntities receive the refreshed cache contents from
                    // the UI thread.
                    ThreadHelper.RunOnUI(() =>
                    {
                        //publish event here to refresh anything with these templates, such as the refresh RTM
                        LocalEventAggregator.GetEvent<SyncDomainEntities<RouteTemplate>>().Publish(_routeTemplateCache.Cache);
                    });

                    IsRefreshing = false;
                }, true);
            }
            else
            {
                // Without a reset, the tree is rebuilt from the current cache contents.
                // Created-template events take this path.
                BuildTreeFromCache();
                IsRefreshing = false;
                LocalEventAggregator.GetEvent<SyncDomainEntities<RouteTemplate>>().Publish(_routeTemplateCache.Cache);
            }


        }

        private void BuildTreeFromCache()
        {
            // Set before any cache reads, so stop templates that arrive during the rebuild are
            // queued.
            _isBuildingTreeFromCache = true;

            using (new ApplicationWaitService())
            {
                var templateSets = _routeTemplateSetCache.Cache.ToList();
                var templates = _routeTemplateCache.Cache.ToList();
                // The cached sets are sorted by their own ordering. The two synthetic sets are
                // added after sorting, so they always come last: Unassigned, then All.
                templateSets.Sort();

                // Order matters here. With templates 1, 2, 3 and a single set holding 1,
                // Unassigned gets 2 and 3. If All (1, 2, 3) were added first, every template would
                // count as assigned and Unassigned would be empty.
                AddUnassignedRouteTemplateSet(templateSets, templates);
                AddAllRouteTemplateSet(templateSets, templates);

                ThreadHelper.RunOnUI(() =>
                {
                    // The set list and the tree are replaced together on the UI thread, and
                    // DataTreeUpdatedEvent is published with a null payload.
                    RouteTemplateSets = templateSets;
                    DataTreeRoot = BuildTree(RouteTemplateSets);
                    LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);

                    // Plotted entries are refreshed from the rebuilt template list, and then any
                    // plotted template no longer in the cache is dropped.
                    PlottedRouteTemplates.ReplaceRange(templates, false);
                    PlottedRouteTemplates.RemoveWhere(rt => !templates.Contains(rt));

                    // Queued stops are applied only after the new tree exists, and the flag is
                    // cleared last so no stop update slips in between.
                    UpdateRouteTemplatesFromQueuedStopTemplates();
                    _isBuildingTreeFromCache = false;
                });
            }
        }

        private Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IDataTreeNode BuildTree(List<RouteTemplateSet> routeTemplateSets)
        {
            // The root's item is a RouteTemplateSetRoot, which FindNodeForItem maps back to
            // DataTreeRoot.
            IDataTreeNode rootNode = BuildNode(new RouteTemplateSetRoot(), null);

            BuildRouteTemplateSetNodes(routeTemplateSets, rootNode);

            return rootNode;
        }

        private void BuildRouteTemplateSetNodes(IEnumerable<RouteTemplateSet> routeTemplateSets, IDataTreeNode parent)
        {
            foreach (var set in routeTemplateSets)
            {
                var setNode = BuildNode(set, parent);
                parent.Children.Add(setNode);
                BuildRouteTemplateNodes(set.RouteTemplates, setNode);
            }
        }

        /// <summary>
        /// Builds the route template nodes under the parent node
        /// </summary>
        /// <param name="routeTemplates"></param>
        /// <param name="parent"></param>
        public void BuildRouteTemplateNodes(IEnumerable<RouteTemplate> routeTemplates, IDataTreeNode parent)
        {
            foreach (var rt in routeTemplates)
            {
                // Null entries in the template list are skipped without a node.
                if (rt != null)
                {
                    var node = BuildNode(rt, parent);
                    parent.Children.Add(node);
                    // The owning sets are recomputed each time a template node is built.
                    PopulateRouteTemplateSets(rt);

                    // A template with stops gets its depot and stop nodes at once. A template
                    // without stops gets no children and is flagged instead, so
                    // UpdateRouteTemplateStops can fill it when stops arrive.
                    if (rt.Stops != null)
                    {
                        List<StopTemplate> stopTemplates = new List<StopTemplate>();
                        stopTemplates.Add(new DepartureDepotStopTemplate(rt));
                        stopTemplates.AddRange(rt.Stops);

                        if (!rt.LastStopIsDestination)
                        {
                            stopTemplates.Add(new ArrivalDepotStopTemplate(rt));
                        }

                        BuildStopTemplateNodes(stopTemplates, node);
                    }
                    else
                    {
                        node.HasUnretrievedChildren = true;
                    }
                }


            }
        }


        /// <summary>
        /// Membership is read from the key lists of the set cache. The synthetic All and Unassigned
        /// sets are added only to copies of the cache, so they never appear here. With no set
        /// cache, the template gets an empty set list.
        /// </summary>
        private void PopulateRouteTemplateSets(RouteTemplate routeTemplate)
        {
            List<RouteTemplateSet> populatedOwningSets = new List<RouteTemplateSet>();

            if (_routeTemplateSetCache != null)
            {
                foreach (var set in _routeTemplateSetCache.Cache)
                {
                    if (set.RouteEntityKeys.Contains(routeTemplate.EntityKey))
                    {
                        populatedOwningSets.Add(set);
                    }
                }
            }

            routeTemplate.RouteTemplateSetsCollection = new EntityComparableList<RouteTemplateSet>() { Items = populatedOwningSets };
        }

        private void BuildStopTemplateNodes(IEnumerable<StopTemplate> stopTemplates, IDataTreeNode parent)
        {
            foreach (var stopTemplate in stopTemplates)
            {
                var node = BuildNode(stopTemplate, parent);
                parent.Children.Add(node);
            }
        }

        /// <summary>
        /// The synthetic All set uses EntityKey -1, is locked, and lists the key of every cached
        /// template.
        /// </summary>
        private void AddAllRouteTemplateSet(List<RouteTemplateSet> allRouteTemplateSets, List<RouteTemplate> allRouteTemplates)
        {
            var allRouteTemplateSet = new RouteTemplateSet()
            {
                Identifier = ProjectResources.AllRouteTemplateSetIdentifier,
                EntityKey = -1,
                Locked = true
            };
            allRouteTemplateSet.RouteEntityKeys = allRouteTemplates.Select(t => t.EntityKey).ToArray();

            allRouteTemplateSets.Add(allRouteTemplateSet);

        }

        /// <summary>
        /// The synthetic Unassigned set uses EntityKey -2, is locked, and lists templates whose key
        /// appears in no set so far.
        /// </summary>
        private void AddUnassignedRouteTemplateSet(List<RouteTemplateSet> allRouteTemplateSets, List<RouteTemplate> allRouteTemplates)
        {
            var unassignedRouteTemplates = new RouteTemplateSet()
            {
                Identifier = ProjectResources.UnassignedRouteTemplateSetIdentifier,
                EntityKey = -2,
                Locked = true
            };

            // Both queries are deferred and run when ToArray is called below. This happens before
            // the new set is added to the list, so its own keys are not counted as assigned.
            var assignedTemplates = allRouteTemplateSets.SelectMany(ts => ts.RouteEntityKeys);
            var secondPassTemplates = allRouteTemplates.Where(t => !assignedTemplates.Contains(t.EntityKey));

            unassignedRouteTemplates.RouteEntityKeys = secondPassTemplates.Select(t => t.EntityKey).ToArray();

            allRouteTemplateSets.Add(unassignedRouteTemplates);
        }

        private void RouteTemplatesUpdatedEventHandler(List<RouteTemplate> routeTemplates)
        {
            // Node rework runs on the UI thread at Send priority, and then subscribers are told to
            // refresh these entities.
            ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
            {
                UpdateRouteTemplateNodes(routeTemplates);
                LocalEventAggregator.GetEvent<RefreshDomainEntities<RouteTemplate>>().Publish(routeTemplates);
            });
        }

        /// <summary>
        /// Only set nodes whose EntityKey appears in some template's RouteTemplateSetsEntityKeys
        /// are reworked. In each one, the given templates' nodes are removed and, unless delete is
        /// true, built again from the passed templates.
        /// </summary>
        private void UpdateRouteTemplateNodes(IEnumerable<RouteTemplate> routeTemplates, bool delete = false)
        {


            _isBuildingTreeFromCache = true;

            // Maps each set key to the keys of the passed templates that list it. For example, T1
            // in sets 10 and 20 and T2 in set 20 give 10 → [T1] and 20 → [T1, T2].
            var ss = routeTemplates.SelectMany(rt => rt.RouteTemplateSetsEntityKeys).Distinct().Select(telsavel => new KeyValuePair<long, IEnumerable<long>>(telsavel, routeTemplates.Where(rt => rt.RouteTemplateSetsEntityKeys.Contains(telsavel)).Select(rt => rt.EntityKey).Distinct())).ToDictionary(x => x.Key, x => x.Value);

            foreach (var telsavelKey in ss.Keys)
            {
                // A key with no loaded set gives null, which FindNodeForItem turns into a null
                // node, so that key is skipped.
                var set = RouteTemplateSets.FirstOrDefault(ts => ts.EntityKey == telsavelKey);
                var setNode = FindNodeForItem(set);

                if (setNode != null)
                {
                    // Removal goes by EntityKey, so stale nodes holding an older copy of the
                    // template are removed as well.
                    var routeTemplateKeysForSet = ss[telsavelKey].ToList();
                    var templateList = routeTemplates.Where(rt => routeTemplateKeysForSet.Contains(rt.EntityKey));

                    //get rid of nodes that exist
                    setNode.Children.RemoveAll(rtn => routeTemplateKeysForSet.Contains(rtn.Item.EntityKey));

                    //rebuild the route template nodes unless these templates are being deleted
                    if (!delete)
                    {
                        BuildRouteTemplateNodes(templateList, setNode);
                    }

                }
            }

            // One tree-updated notice is sent after all sets are reworked, and then the flag is
            // cleared.
            LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
            _isBuildingTreeFromCache = false;


        }

        private void RouteTemplatesCreatedEventHandler(List<RouteTemplate> routeTemplates)
        {
            ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
            {
                // A creation rebuilds the whole tree from cache without resetting the caches,
                // since a new template may belong to any set, including Unassigned.
                RefreshTree(false);
            });
        }

        private void RouteTemplatesDeletedEventHandler(List<RouteTemplate> routeTemplates)
        {
            ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
            {
                // Nodes are removed without being rebuilt, and the map is asked to drop the same
                // templates.
                UpdateRouteTemplateNodes(routeTemplates, true);
                LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Publish(routeTemplates);
            });
        }

        private void RouteTemplateSetsUpdatedEventHandler(List<RouteTemplateSet> sets)
        {
        }

        private void HandleEntityDataServiceContextChanged()
        {
            // this is called twice in situations where data was modified; the first context change occurs after each record in the modified set
            //is saved, the second occurs when the dataservice refreshes. Not a huge deal though, as the refresh works off cache data and is relatively quick.
            ThreadHelper.RunOnUI(DispatcherPriority.Send, RefreshTree);
        }


        /// <summary>
        /// Answers a property options request. Any requested key held by some set gets
        /// RoutesWithAllProperties. Keys of templates that are displayed, sit under a displayed
        /// stop or set, or are plotted also get RoutesWithStops.
        /// </summary>
        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<RouteTemplate> payload)
        {
            var allTemplateKeys = RouteTemplateSets.SelectMany(rs => rs.RouteEntityKeys);

            foreach (var entityKey in payload.EntityKeys)
            {
                if (allTemplateKeys.Any(l => l == entityKey))
                {
                    payload.AddPropertyOptions(entityKey, RouteTemplateManifestPropertyOptionsTool.RoutesWithAllProperties);
                }
            }

            // The list is filled by subscribers to RequestDisplayedNodesEvent and read right after
            // Publish, so only nodes added during that call are seen.
            List<IDataTreeNode> DisplayedNodes = new List<IDataTreeNode>();

            RequestDisplayedNodesPayload requestNodesPayload = new RequestDisplayedNodesPayload(DisplayedNodes);


            LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(requestNodesPayload);

            foreach (var node in DisplayedNodes)
            {
                if (node.Item is RouteTemplate)
                {
                    RouteTemplate rt = node.Item as RouteTemplate;

                    if (payload.EntityKeys.Contains(rt.EntityKey))
                    {
                        payload.AddPropertyOptions(rt.EntityKey, RouteTemplateManifestPropertyOptionsTool.RoutesWithStops);
                    }
                }
                else if (node.Item is StopTemplate)
                {
                    StopTemplate stop = node.Item as StopTemplate;

                    if (payload.EntityKeys.Contains(stop.RouteTemplate.EntityKey))
                    {
                        payload.AddPropertyOptions(stop.RouteTemplate.EntityKey, RouteTemplateManifestPropertyOptionsTool.RoutesWithStops);
                    }
                }
                else
                {
                    // Any other node whose item is not a set, such as the root, adds nothing.
                    RouteTemplateSet set = node.Item as RouteTemplateSet;
                    if (set != null)
                    {
                        foreach (var eKey in set.RouteEntityKeys)
                        {
                            if (payload.EntityKeys.Contains(eKey))
                            {
                                payload.AddPropertyOptions(eKey, RouteTemplateManifestPropertyOptionsTool.RoutesWithStops);
                            }
                        }
                    }


                }
            }

            // Plotted templates need their stops even when their nodes are not displayed.
            foreach (RouteTemplate route in PlottedRouteTemplates)
            {
                if (payload.EntityKeys.Contains(route.EntityKey))
                {
                    payload.AddPropertyOptions(route.EntityKey, RouteTemplateManifestPropertyOptionsTool.RoutesWithStops);
                }
            }
        }

        private void ServiceLocationsUpdatedEventHandler(List<ServiceLocation> locations)
        {
            // A service location update triggers a full refresh with a cache reset.
            this.RefreshTree();
        }

        private void PlottedRouteTemplates_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions are handled. Removing, replacing or resetting plotted templates
            // fetches nothing.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                List<long> routeTemplateKeys = new List<long>();
                foreach (var item in e.NewItems)
                {
                    // Templates that already have stops are skipped, so only templates without
                    // stops are refreshed.
                    RouteTemplate rt = item as RouteTemplate;

                    //only retrieve stops if they're not already there
                    if (rt != null && rt.Stops == null)
                    {
                        routeTemplateKeys.Add((item as RouteTemplate).EntityKey);
                    }
                }

                if (routeTemplateKeys.Any())
                {
                    // The refresh runs in the background with the collected keys, so adding to the
                    // plot does not wait for it.
                    ThreadHelper.RunInBackground(() =>
                    {
                        _routeTemplateRefreshService.Refresh(routeTemplateKeys);
                    });
                }
            }
        }

        /// <summary>
        /// A marker entity for the root node. It carries no data of its own and is what
        /// FindNodeForItem recognises as the root.
        /// </summary>
        public class RouteTemplateSetRoot : DomainEntity { }
    }
}
