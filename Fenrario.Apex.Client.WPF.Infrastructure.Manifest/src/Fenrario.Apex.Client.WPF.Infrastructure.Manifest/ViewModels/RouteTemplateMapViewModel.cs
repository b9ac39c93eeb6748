/*
 * Keeps a map view of route templates in step with a route template data store. The RouteTemplates
 * collection is the shared state. CanPlotItems and IsItemPlottedEventHandler read it. PlotItems,
 * UnplotItems, UnplotAllExecute and the store's refresh, sync and delete events change it. Before
 * plotting, PlotItems asks the store to retrieve unloaded stops, then passes the deduplicated
 * items to the base map. Plot, unplot and unplot-all end by rebuilding the title from the
 * collection. HandleDataStoreChanged moves the store event subscriptions whenever the data store
 * is swapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Linq.Expressions;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Adds route template tracking on top of the base manifest map, which owns the data store,
    /// service locations, selection and the actual drawing.
    /// </summary>
    public class RouteTemplateMapViewModel : ManifestMapViewModel
    {
        #region Fields

        private Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger _logger;

        /// <summary>
        /// The route templates currently plotted; membership is tested with Contains, so it follows
        /// RouteTemplate's equality.
        /// </summary>
        private ObservableCollectionEx<RouteTemplate> _routeTemplates;
        private bool _showServiceLocations;

        #endregion

        #region Constructor

        public RouteTemplateMapViewModel(CorePersistableSettings coreSettings, ManifestPersistableSettings manifestSettings, IEventAggregator eventAggregator, ICustomLogger logger)
            : base(coreSettings, manifestSettings, eventAggregator, logger)
        {
            // Created before the delete subscription below, so RouteTemplatesDeletedEventHandler
            // never meets a null collection.
            RouteTemplates = new ObservableCollectionEx<RouteTemplate>();

            // Named from the runtime type, so a subclass logs under its own name.
            logger.SetLoggerName(GetType());
            _logger = logger;

            // Subscribes on the application-wide aggregator rather than a data store's local one,
            // so deletions are heard whichever store is attached; OnDispose removes it.
            EventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(RouteTemplatesDeletedEventHandler);

            SelectionManager = new ManifestSelectionManager();                       
        }
        #endregion

        #region Methods

        /// <summary>
        /// Restores the persisted settings, including the map route settings
        /// </summary>
        public override void RestoreSettings()
        {
            // Base restoration runs first; only then is MapRouteSettings read into
            // ShowServiceLocations.
            base.RestoreSettings();
            RestoreMapRouteSettings();
        }

        /// <summary>
        /// Determines if any specified items can be plotted on the map
        /// </summary>
        /// <param name="items">Items to be plotted on the map</param>
        /// <returns>True if the items can be plotted on the map; otherwise false</returns>
        public override bool CanPlotItems(IEnumerable<DomainEntity> items)
        {
            // The test is on the runtime type of the whole sequence: a List<RouteTemplate> matches
            // through covariance, but a List<DomainEntity> holding route templates does not and
            // falls through to the base.
            if(items is IEnumerable<RouteTemplate> || items is IEnumerable<RouteTemplateSet>)
            {
                // Sets are flattened into their templates, e.g. two sets of 3 and 2 templates give
                // 5 templates to check.
                IEnumerable<RouteTemplate> routeTemplates = items is IEnumerable<RouteTemplateSet> ?
                    (items as IEnumerable<RouteTemplateSet>).SelectMany(telsavel => telsavel.RouteTemplates) : items as IEnumerable<RouteTemplate>;

                var templateList = routeTemplates.ToList();
                // One template without a node in the data store is enough to refuse the whole
                // request.
                if(!ItemsInDataStore(templateList))
                {
                    return false;
                }

                // Plotting is offered only if at least one template is not yet on the map; an
                // empty input also returns false here, because All is true for no elements.
                if(routeTemplates.All(r => RouteTemplates.Contains(r)))
                {
                    return false;
                }

                return true;
            }
            else if(items is IEnumerable<StopTemplate>)
            {
                // Each stop is reduced to its parent route, once per route, and the answer is true
                // only when some parent is not yet plotted.
                var routeTemplates = (items as IEnumerable<StopTemplate>).Select(s => s.RouteTemplate).Distinct();

                if (routeTemplates.All(r => RouteTemplates.Contains(r)))
                {
                    return false;
                }

                return true;
            }

            return base.CanPlotItems(items);
        }

        /// <summary>
        /// Plots the specified items onto the map
        /// </summary>
        /// <param name="itemsToPlot">Items to be plotted on the map</param>
        public override void PlotItems(IEnumerable<DomainEntity> itemsToPlot)
        {
            // Materialised because the items are walked several times and may be replaced after
            // retrieval.
            List<DomainEntity> itemsToPlotList = itemsToPlot.ToList();
            List<RouteTemplate> routeTemplates = new List<RouteTemplate>();
            List<RouteTemplateSet> templateSets = itemsToPlotList.OfType<RouteTemplateSet>().ToList();
         
            // When any set is present, only the sets' templates are gathered here; otherwise the
            // loose RouteTemplate items are.
            if (templateSets.Any())
            {
                foreach (var routs in templateSets)
                {
                    routeTemplates.AddRange(routs.RouteTemplates);
                }
               
            }
            else
            {
                //Find any RouteTemplates in the list of items, and plot accordingly
                routeTemplates = itemsToPlotList.OfType<RouteTemplate>().ToList();
            }
           

            //Find any routes that have yet to be be eagerly loaded, and retrieve stops.
            List<IDataTreeNode> unretrievedNodes = routeTemplates.Select(i => DataStore.FindNodeForItem(i)).Where(n => n.HasUnretrievedChildren).ToList();
            // Only nodes still missing their children trigger a fetch, so already loaded routes
            // cost nothing.
            if (unretrievedNodes.Any())
            {
                _logger.LogInfo(string.Format(@"Route Template Retrieval - Retrieving stops in order to plot {0} route templates.", unretrievedNodes.Count));
                // After retrieval each item is swapped for its node's Item, so the instances
                // plotted below are the ones carrying the loaded stops.
                DataStore.RetrieveChildren(unretrievedNodes, true);

                //If we needed to load route data, re-get the full data node set
                itemsToPlotList = itemsToPlotList.Select(item => DataStore.FindNodeForItem(item).Item).ToList();
            }

            /* Build lists for plotting and selection:
             * itemsToPlotList represents the list of all items on the map.  
             * 
             */
            var stopsToPlot = new List<DomainEntity>();
            // Each entity is sorted by type into RouteTemplates or ServiceLocations, skipping ones
            // already present; other types pass through untouched to the base.
            foreach (DomainEntity entity in itemsToPlotList)
            {       
                if (entity is RouteTemplateSet)
                {
                    foreach (RouteTemplate template in (entity as RouteTemplateSet).RouteTemplates)
                    {
                        if (!RouteTemplates.Contains(template))
                        {
                            RouteTemplates.Add(template);
                        }
                    }
                }
                else if (entity is RouteTemplate)
                {
                    if (!RouteTemplates.Contains(entity as RouteTemplate))
                    {
                        RouteTemplates.Add(entity as RouteTemplate);
                    }
                }
                else if (entity is ServiceLocation)
                {
                    if (!ServiceLocations.Contains(entity as ServiceLocation))
                    {
                        ServiceLocations.Add(entity as ServiceLocation);
                    }
                }
                else if (entity is StopTemplate)
                {
                    // A stop pulls its parent route onto the map, so the stop is drawn together
                    // with its route.
                    StopTemplate stopTemplate = entity as StopTemplate;
                    RouteTemplate routeTemplate = stopTemplate.RouteTemplate;
                    if (!RouteTemplates.Contains(routeTemplate))
                    {
                        RouteTemplates.Add(routeTemplate);
                    }
                    stopsToPlot.Add(routeTemplate);
                }
            }
            // Parent routes are appended only after the loop, because adding to itemsToPlotList
            // while the foreach walks it would throw.
            itemsToPlotList.AddRange(stopsToPlot);

            // Distinct collapses repeats, e.g. three stops of one route append that route three
            // times but it is selected once.
            SetSelectedItems(itemsToPlotList.Distinct());

            base.PlotItems(itemsToPlotList.Distinct());

            // Runs after RouteTemplates is updated, so the title lists the newly plotted routes.
            UpdateMapTitle();
        }

        /// <summary>
        /// Unplots the specified items on the map
        /// </summary>
        /// <param name="itemsEnumeration">Items to be unplotted</param>
        public override void UnplotItems(IEnumerable<DomainEntity> itemsEnumeration)
        {
            // Materialised because the same items go to the local collection, the base and the
            // selection.
            List<DomainEntity> itemsToUnplot = itemsEnumeration.ToList();
            foreach (DomainEntity item in itemsToUnplot)
            {
                var routeTemplate = item as RouteTemplate;
                if (routeTemplate != null)
                {
                    // Only route templates leave the local collection; stops, service locations
                    // and other types are left to the base unplot.
                    RouteTemplates.Remove(routeTemplate);
                }
            }

            base.UnplotItems(itemsToUnplot);
            SelectedItems.RemoveRange(itemsToUnplot);
            UpdateMapTitle();
        }

        public void FitOnMap(IEnumerable<DomainEntity> items)
        {
            base.FitOnMap(items);
        }

        /// <summary>
        /// Gets the RouteTemplateDataStore that contains all the route templates loaded into the application.
        /// </summary>
        public new RouteTemplateDataStore RouteTemplateDataStore
        {
            // Null when DataStore is not a RouteTemplateDataStore, because of the as cast.
            get { return DataStore as RouteTemplateDataStore; }
        }

        /// <summary>
        /// Gets or sets the collection of RouteTemplates contained in the viewmodel
        /// </summary>
        public ObservableCollectionEx<RouteTemplate> RouteTemplates
        {
            get { return _routeTemplates; }
            // The private setter means callers change the collection's contents but never replace
            // it; the change notification covers the constructor's assignment.
            private set
            {
                _routeTemplates = value;
                OnPropertyChanged("RouteTemplates");
            }
        }

        public bool ShowServiceLocations
        {
            get { return _showServiceLocations; }
            set
            {
                // Notification is raised only on a real change, so restoring an unchanged setting
                // fires nothing.
                if (_showServiceLocations != value)
                {
                    _showServiceLocations = value;
                     OnPropertyChanged("ServiceLocations");
                }
            }
        }

        /// <summary>
        /// When a handler is attached, UpdateMapTitle sends the title here instead of to the base
        /// title.
        /// </summary>
        public event Action<string> SetTitle; 

        public ManifestSelectionManager SelectionManager { get; set; }
        #endregion

        #region Events

        public event EventHandler UnplotAllEvent;
        /// <summary>
        /// Clears only the local route list and the title before raising UnplotAllEvent; the
        /// clearing of other plotted items is up to that event's listeners.
        /// </summary>
        protected override void UnplotAllExecute()
        {
            RouteTemplates.Clear();
            UpdateMapTitle();
            if (UnplotAllEvent != null)
                UnplotAllEvent(this, new EventArgs());
        }
        /// <summary>
        /// The unplot-all command is enabled only while at least one route template is plotted.
        /// </summary>
        protected override bool UnplotAllCanExecute()
        {
            return RouteTemplates.Count > 0;
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Handlers are removed from the old store's aggregator and added to the new one, so a
        /// replaced store no longer drives this map; the base runs last.
        /// </summary>
        protected override void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
        {
            if (oldValue != null)
            {
                oldValue.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Unsubscribe(IsItemPlottedEventHandler);
                oldValue.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Unsubscribe(IsItemPlottedEventHandler);
                oldValue.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Unsubscribe(UnplotItems);
                oldValue.LocalEventAggregator.GetEvent<RefreshDomainEntities<RouteTemplate>>().Unsubscribe(RefreshRouteTemplatesEventHandler);
                oldValue.LocalEventAggregator.GetEvent<SyncDomainEntities<RouteTemplate>>().Unsubscribe(SyncRouteTemplatesEventHandler);
            }

            if (newValue != null)
            {
                ServiceLocations = RouteTemplateDataStore.ServiceLocations;
                newValue.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Subscribe(IsItemPlottedEventHandler);
                // A store's remove request goes straight to UnplotItems, so it updates the route
                // list, selection and title exactly like a direct unplot.
                newValue.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Subscribe(UnplotItems);
                newValue.LocalEventAggregator.GetEvent<RefreshDomainEntities<RouteTemplate>>().Subscribe(RefreshRouteTemplatesEventHandler);
                newValue.LocalEventAggregator.GetEvent<SyncDomainEntities<RouteTemplate>>().Subscribe(SyncRouteTemplatesEventHandler);
            }

            base.HandleDataStoreChanged(oldValue, newValue);
        }

        /// <summary>
        /// Turns the requested items into the objects the base fits the view to. Routes become
        /// stops and depots when paths are hidden, and depot and layover stops become spatial
        /// points. A null items argument passes null to the base.
        /// </summary>
        public override void Fit(IEnumerable<object> items, bool expandToFit = false, bool addBuffer = true)
        {
            List<object> routeObjectEnumeration = null;
            if (items != null)
            {
                //Converts the collection of route template sets into a list of route templates.
                if (items.All(i => i is RouteTemplateSet))
                {
                    // Sets are flattened only when every item is a set; a mixed list keeps its
                    // sets as they are.
                    items = items.Cast<RouteTemplateSet>().SelectMany(rt => rt.RouteTemplates);
                }

                routeObjectEnumeration = items.ToList();

                // With route paths hidden, each route is replaced by its loaded stops and depots,
                // e.g. a route with 4 stops and both depots becomes 6 entries.
                if (MapRouteSettings != null && !MapRouteSettings.ShowRoutePaths)
                {
                    var routes = items.Where(mapItem => mapItem is RouteTemplate).ToList();
                    foreach (RouteTemplate plottedRoute in routes)
                    {
                        routeObjectEnumeration.Remove(plottedRoute);
                        var routeNode = DataStore.FindNodeForItem(plottedRoute)?.Item as RouteTemplate;
                        if (routeNode != null && routeNode.Stops != null)
                        {
                            routeObjectEnumeration.AddRange(routeNode.Stops);
                        }

                        if (routeNode != null && routeNode.OriginDepot != null)
                        {
                            routeObjectEnumeration.Add(routeNode.OriginDepot);
                        }

                        if (routeNode != null && routeNode.DestinationDepot != null)
                        {
                            routeObjectEnumeration.Add(routeNode.DestinationDepot);
                        }
                    }
                }

                // Depot stops are taken from the original items, not the expanded list; each is
                // swapped for its coordinate, or simply dropped when it has none.
                var depotStops = items.Where(mapItem => mapItem is DepartureDepotStopTemplate || mapItem is ArrivalDepotStopTemplate).ToList();
                foreach (StopTemplate depotStop in depotStops)
                {
                    routeObjectEnumeration.Remove(depotStop);
                    if (depotStop.Coordinate != null)
                    {
                        routeObjectEnumeration.Add(depotStop.Coordinate.ToSpatial());
                    }
                }

                // Layover stops are taken from the expanded list, so those added from hidden
                // routes are converted too.
                var layoverStops = routeObjectEnumeration.Where(mapItem => mapItem is LayoverStopTemplate).ToList();
                foreach (LayoverStopTemplate stopTemplateObject in layoverStops)
                {
                    routeObjectEnumeration.Remove(stopTemplateObject);

                    StopTemplate stopTemplate = stopTemplateObject;
                    if (stopTemplate.Coordinate != null)
                    {
                        routeObjectEnumeration.Add(stopTemplate.Coordinate.ToSpatial());
                        continue;
                    }

                    //Use the location of the depot or the index of the previous stop.
                    if (stopTemplate.Index == 0)
                    {
                        routeObjectEnumeration.Add(((Location)stopTemplate.RouteTemplate.OriginDepot).Coordinate.ToSpatial());
                    }
                    else if (stopTemplate.RouteTemplate.Stops[stopTemplate.Index - 1].Coordinate != null)
                    {
                        routeObjectEnumeration.Add(stopTemplate.RouteTemplate.Stops[stopTemplate.Index - 1].Coordinate.ToSpatial());
                    }
                }
            }
            base.Fit(routeObjectEnumeration, expandToFit, addBuffer);
        }

        public void UnsubscribeFitOnMapEvent()
        {
            // Clearing the token after unsubscribing makes a second call do nothing.
            if (this.DataStore != null && this._requestFitOnMapEventToken != null)
            {
                this.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Unsubscribe(_requestFitOnMapEventToken);
                this._requestFitOnMapEventToken = null;
            }
        }
        public void UpdateMapTitle()
        {
            // Builds, for example, the route template title followed by " - A, B" for two plotted
            // routes with identifiers A and B, or the plain manifest title when none are plotted.
            var title = new StringBuilder();

            if (RouteTemplates.Any())
            {
                title.AppendFormat(@"{0} - ", ProjectResources.ManifestMapViewTypeRouteTemplateTitle);
            }
            else
            {
                title.Append(ProjectResources.ManifestMapViewTitle);
            }

            for (int i = 0; i < RouteTemplates.Count; i++)
            {
                if (i > 0)
                {
                    title.Append(@", ");
                }
                RouteTemplate routeTemplate = RouteTemplates[i];
                title.Append(routeTemplate.Identifier);
            }

            if (SetTitle != null)
            {
                SetTitle(title.ToString());
                // An attached SetTitle handler replaces the base title update rather than adding
                // to it.
                return;
            }

            base.UpdateTitle(title.ToString());
        }

        #endregion

            #region Protected Methods

        protected override void FitMapToAllItemsExecute()
        {
            // With no route templates plotted the command does nothing, leaving the current view.
            if (RouteTemplates.Any())
            {
                Fit(RouteTemplates);
            }
        }

        protected override void MapOptionsChangedHandler(object o)
        {
            base.MapOptionsChangedHandler(o);
            // Map option changes may alter the route settings, so the service location flag is
            // read again after the base has handled them.
            RestoreMapRouteSettings();
        }

        protected override void OnDispose()
        {
            // Store and global subscriptions are dropped before the base disposes, so no handler
            // runs on a disposed view model.
            if (EventAggregator != null)
            {
                EventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(RouteTemplatesDeletedEventHandler);
            }

            if (DataStore != null)
            {
                DataStore.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Unsubscribe(IsItemPlottedEventHandler);
                DataStore.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Unsubscribe(UnplotItems);
                DataStore.LocalEventAggregator.GetEvent<RefreshDomainEntities<RouteTemplate>>().Unsubscribe(RefreshRouteTemplatesEventHandler);
            }

            base.OnDispose();
        }

        #endregion       

        #region Private Methods

        /// <summary>
        /// Restore the persisted Map Route Settings.
        /// </summary>
        private void RestoreMapRouteSettings()
        {
            // Requires MapRouteSettings to be set; only the service location flag is restored
            // here.
            ShowServiceLocations = MapRouteSettings.ShowServiceLocationsInTemplates;
        }

        #endregion

        #region Event Handlers

        private void IsItemPlottedEventHandler(IsItemPlottedEventArgs eventArgs)
        {
            // Only route templates are answered here, and IsPlotted is only ever set to true,
            // never reset to false.
            var route = eventArgs.Entity as RouteTemplate;
            if (route != null)
            {
                if (RouteTemplates.Contains(route))
                {
                    eventArgs.IsPlotted = true;
                }
                return;
            }
        }

        private void SyncRouteTemplatesEventHandler(IEnumerable<RouteTemplate> routeTemplates)
        {
            // Materialised once because the list is read by the refresh and again by the pruning
            // below.
            IList<RouteTemplate> routeTemplatesList = routeTemplates as IList<RouteTemplate> ?? routeTemplates.ToList();
            RefreshRouteTemplatesEventHandler(routeTemplatesList);

            // After the refresh, any plotted template missing from the incoming list is removed
            // from the map.
            RouteTemplates.RemoveWhere(r => !routeTemplatesList.Contains(r));
        }

        private void RefreshRouteTemplatesEventHandler(IEnumerable<RouteTemplate> routes)
        {
            RouteTemplates.ReplaceRange(routes);
        }

        private void RouteTemplatesDeletedEventHandler(List<RouteTemplate> routeTemplates)
        {
            // A deletion anywhere in the application unplots the templates through the normal
            // path, including the selection and title updates.
            UnplotItems(routeTemplates);
        }

        private bool ItemsInDataStore(IEnumerable<DomainEntity> items)
        {
            // Stops at the first item without a node; an empty input yields true.
            var result = true;

            foreach (var item in items)
            {
                var node = RouteTemplateDataStore.FindNodeForItem(item);
                if (node == null)
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        #endregion
    }
}
