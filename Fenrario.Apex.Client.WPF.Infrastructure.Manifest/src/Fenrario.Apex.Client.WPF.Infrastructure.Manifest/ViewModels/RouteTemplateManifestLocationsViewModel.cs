/*
 * Keeps a paged list of service locations in step with route templates and the map. It listens on
 * the global event aggregator for locations being assigned and for stop and route templates being
 * deleted, created or updated, and adds, removes or refreshes list entries to match. Every change
 * the list reports is copied into the data store's ServiceLocations collection. The unrouted-only
 * toggle, the map-link toggle and the current viewport are pushed into the list's data service
 * when it implements IServiceLocationDataService. ListViewModel must be set before DataStore,
 * before either toggle is changed and before any event or command arrives, because those paths use
 * it without a null check.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.Spatial;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class RouteTemplateManifestLocationsViewModel : BaseViewModel, ISynchronizedSelectionAware
    {
        private RouteTemplateDataStore _dataStore;
        private IEntityListViewModel<ServiceLocation> _listViewModel;
        private bool _unroutedLocationsOnly;
        private bool _linkMapToList;
        private string _searchString;
        private readonly IUnityContainer _container;
        /// <summary>
        /// Set only while SetSelectedItems applies a selection from outside, so the collection
        /// handler does not raise SelectedItemsChanged back to the caller.
        /// </summary>
        private bool _selectedItemsUpdateInProgress;
        private IEventAggregator _eventAggregator;
        
        public RouteTemplateManifestLocationsViewModel(ITitleViewModel title,ICustomLogger logger, IUnityContainer container, IEventAggregator eventAggregator)
            : base(title)

        {
            _container = container;
            // Written to the field and not the property, because the property setter reads
            // ListViewModel, which is still null during construction.
            _unroutedLocationsOnly = true;
            _eventAggregator = eventAggregator;
            // These five global subscriptions are removed again in OnDispose.
            eventAggregator.GetEvent<LocationsAssignedToRouteTemplateEvent>().Subscribe(LocationsAssignedToRouteTemplate);
            eventAggregator.GetEvent<EntitiesDeletedEvent<StopTemplate>>().Subscribe(HandleDeletedStopTemplates);
            eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(HandleDeletedRouteTemplates);
            eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().Subscribe(HandleCreatedRouteTemplates);
            eventAggregator.GetEvent<RouteTemplatesUpdatedFromRoutesEvent>().Subscribe(HandleRouteTemplatesUpdatedFromRoutesEvent);
            FindCommand = new DelegateCommandEx(FindExecute, logger, true);
            ClearCommand = new DelegateCommandEx(ClearExecute, logger, true);
        }

        /// <summary>
        /// Adds all location references to the list for the deleted stop templates
        /// </summary>        
        public void AddLocationsForDeletedStopTemplates(List<StopTemplate> stops)
        {
            // Only in unrouted mode are freed locations added back; when all locations are shown,
            // they are already in the list.
            if (UnroutedLocationsOnly)
            {
                var references = new List<long>();

                foreach (var stopTemplate in stops)
                {
                    // Only serviceable stop templates carry a location key, so other stop types
                    // add nothing, and a key that appears twice is passed on twice.
                    if (stopTemplate.Type == StopTemplateType.ServiceableStopTemplate)
                    {
                        references.Add(stopTemplate.ServiceableStopTemplateValue.ServiceLocationEntityKey);
                    }
                }

                var allLocations = _container.Resolve<IEntityDataService<ServiceLocation>>().RetrieveEntitiesByKeys(references);                
                // A location that another route template still uses stays out of the list; for
                // example, deleting one of two stops at the same location leaves
                // IsAssignedToRouteTemplate true, so that location is not added back.
                var unassignedLocations = new List<ServiceLocation>(allLocations.Where(l => !l.IsAssignedToRouteTemplate));

                ListViewModel.CreateEntities(unassignedLocations);
            }
        }

        public RouteTemplateDataStore DataStore
        {
            get { return _dataStore; }
            set
            {
                // Runs before the field is replaced so the handler can unsubscribe from the
                // outgoing store, which it receives explicitly.
                HandleDataStoreChanged(_dataStore, value);
                _dataStore = value;
            }
        }

        public IEntityListViewModel<ServiceLocation> ListViewModel
        {
            get { return _listViewModel; }
            set
            {
                HandleLocationsListViewModelChanged(_listViewModel, value);
                _listViewModel = value;
            }
        }

        public bool UnroutedLocationsOnly
        {
            get { return _unroutedLocationsOnly; }
            set
            {
                // Stored before the handler runs because the handler reads the property to
                // configure the data service; there is no equality check, so every assignment
                // causes a refresh.
                _unroutedLocationsOnly = value;
                HandleUnroutedLocationsOnlyChanged();
                OnPropertyChanged("UnroutedLocationsOnly");
            }
        }
        public bool LinkMapToList
        {
            get { return _linkMapToList; }
            set
            {
                // Same order as UnroutedLocationsOnly: the handler reads the new value, so the
                // field must be updated first.
                _linkMapToList = value;
                HandleLinkMapToListChanged();
                OnPropertyChanged("LinkMapToList");
            }
        }

        public string SearchString
        {
            get { return _searchString; }
            set
            {
                // The equality check means setting the same text raises no PropertyChanged.
                if (_searchString != value)
                {
                    _searchString = value;
                    OnPropertyChanged("SearchString");
                }
            }
        }

        public ICommand FindCommand { get; private set; }
        public ICommand ClearCommand { get; private set; }

        private void LocationsAssignedToRouteTemplate(List<ServiceLocation> locations)
        {
            // Only the unrouted view can lose entries when locations become assigned, so the list
            // is reloaded only in that mode.
            if(UnroutedLocationsOnly)
                ListViewModel.Refresh(true,true);
        }

        private void HandleDeletedStopTemplates(List<StopTemplate> stopTemplates)
        {            
            AddLocationsForDeletedStopTemplates(stopTemplates);
        }

        private void HandleDeletedRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            // A null Stops array counts as empty, and OfType drops any null stop entries before
            // the list is handed on.
            if (routeTemplates != null)
                AddLocationsForDeletedStopTemplates(routeTemplates.SelectMany(rt => rt.Stops ?? new StopTemplate[]{}).OfType<StopTemplate>().ToList());
        }

        private void HandleCreatedRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            if (UnroutedLocationsOnly)
            {
                var serviceLocations = new List<ServiceLocation>();

                foreach (var routeTemplate in routeTemplates)
                {
                    if (routeTemplate.Stops != null)
                    {
                        // Although the check above is on Stops, the loop walks
                        // ServiceableStopTemplates, so only serviceable stops are collected.
                        foreach (var stopTemplate in routeTemplate.ServiceableStopTemplates)
                        {
                            // Removes duplicates: two new templates that share location A remove A
                            // from the list once.
                            if (!serviceLocations.Contains(stopTemplate.ServiceLocation))
                                serviceLocations.Add(stopTemplate.ServiceLocation);
                        }
                    }
                }

                // The new templates' locations are now routed, so they are removed from the
                // unrouted list without a reload.
                ListViewModel.DeleteEntities(serviceLocations);
            }
        }

        private void HandleRouteTemplatesUpdatedFromRoutesEvent(List<RouteTemplate> routeTemplates)
        {
            ListViewModel.Refresh(false, true);
        }

        private void HandleUnroutedLocationsOnlyChanged()
        {
            // When the data service is some other type, the setting is not passed on and only the
            // refresh below takes effect.
            var serviceLocationDataService = ListViewModel.EntityDataService as IServiceLocationDataService;
            if (serviceLocationDataService != null)
                serviceLocationDataService.RetrieveUnroutedLocationsOnly = UnroutedLocationsOnly;
            ListViewModel.Refresh(false, true);
        }

        private void HandleLinkMapToListChanged()
        {
            var serviceLocationDataService = ListViewModel.EntityDataService as IServiceLocationDataService;
            if (serviceLocationDataService != null)
                serviceLocationDataService.PerformSpatialQuery = LinkMapToList;

            ListViewModel.Refresh(false, true);
        }

        private void HandleDataStoreChanged(DataStore oldValue, DataStore newValue)
        {
            if (oldValue != null)
            {
                // Unsubscribing stops a replaced store's viewport and refresh events from driving
                // this list.
                oldValue.LocalEventAggregator.GetEvent<ViewportChangedEvent>().Unsubscribe(ViewportChangedEventHandler);
                oldValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(ManifestRefreshEventHandler);
            }

            if (newValue != null)
            {
                newValue.LocalEventAggregator.GetEvent<ViewportChangedEvent>().Subscribe(ViewportChangedEventHandler);
                newValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Subscribe(ManifestRefreshEventHandler);
                // Called once right away so the data service gets the store's current viewport
                // without waiting for the map to move.
                ViewportChangedEventHandler(newValue.MapViewport);
            }
        }

        private void HandleLocationsListViewModelChanged(IEntityListViewModel<ServiceLocation> oldValue, IEntityListViewModel<ServiceLocation> newValue)
        {
            if (oldValue != null)
            {
                oldValue.EntitiesChanged -= EntitiesChangedHandler;
                oldValue.SelectedItems.CollectionChanged -= SelectedItems_CollectionChangedHandler;
            }

            if (newValue != null)
            {
                newValue.EntitiesChanged += EntitiesChangedHandler;
                newValue.SelectedItems.CollectionChanged += SelectedItems_CollectionChangedHandler;
                // Turned off on every list attached here.
                newValue.IsShowDeletedEnabled = false;
            }
        }

        private void SelectedItems_CollectionChangedHandler(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Passes on the whole current selection, not just the items that changed.
            if(!_selectedItemsUpdateInProgress) SelectedItemsChanged?.Invoke(this, new SelectedItemsChangedEventArgs(ListViewModel.SelectedItems));
        }

        private void EntitiesChangedHandler(object sender, CollectionChangedEventArgs<ServiceLocation> e)
        {

            // Changes made while no store is attached are dropped and not replayed once one is
            // set.
            if (this.DataStore == null)
              return;

            if (e.ChangeType == CollectionChangedType.Reset)
            {
               // On Reset the store is cleared and then filled with the list's full new content,
               // so it mirrors the list exactly.
               this.DataStore.ServiceLocations.Clear();
               this.DataStore.ServiceLocations.AddRange(e.Items, false);
            
            }
            else if (e.ChangeType == CollectionChangedType.Added)
            {
                this.DataStore.ServiceLocations.AddRange(e.Items, false);
            }
            else if (e.ChangeType == CollectionChangedType.Deleted)
            {
                this.DataStore.ServiceLocations.RemoveRange(e.Items, false);
            }
            else if (e.ChangeType == CollectionChangedType.Changed)
            {
                this.DataStore.ServiceLocations.ReplaceRange(e.Items, false);
            }
        }


        private void ViewportChangedEventHandler(Viewport viewport)
        {
            var serviceLocationDataService = ListViewModel.EntityDataService as IServiceLocationDataService;
            if (serviceLocationDataService != null)
                serviceLocationDataService.SpatialViewport = viewport;
            // The viewport is always stored. Only when the map is linked does the list jump back
            // to the first page and reload, since earlier page numbers may not exist in the new
            // area.
            if (LinkMapToList)
            {
                (ListViewModel as EntityListViewModel<ServiceLocation>).PageNumber = 0;
                ListViewModel.Refresh(false, false);
            }
        }

        private void FindExecute()
        {
            // An empty search means no filter, so the default canned view replaces any search
            // view.
            if (string.IsNullOrEmpty(SearchString))
            {
                //It needs to reset the state of the sorting, columns, and filters to the default
                ListViewModel.ActiveViewConfiguration = ListViewModel.GetDefaultCannedViewConfiguration();
            }
            else
            {
                // A new configuration is built for each search, and it copies the active columns
                // and sort order so only the filter changes. For example, the search "12" matches
                // any location whose Identifier, Description, postal code or AdminDivision3
                // contains "12".
                var viewConfiguration =  new EntityViewConfiguration<ServiceLocation>();
                viewConfiguration.SetDefaults();
                viewConfiguration.Initialize();
                var orExpression = new OrExpression();
                var eList = new List<SimpleExpressionBase>();
                var eItem = new ContainsExpression {PropertyName = "Identifier", Value = SearchString};

                eList.Add(eItem);
                eItem = new ContainsExpression() { PropertyName = "Description", Value = SearchString };
                eList.Add(eItem);
                eItem = new ContainsExpression() { PropertyName = "Address.Locality.PostalCode", Value = SearchString };
                eList.Add(eItem);
                eItem = new ContainsExpression() { PropertyName = "Address.Locality.AdminDivision3", Value = SearchString };
                eList.Add(eItem);
                orExpression.Expressions = eList.ToArray();

                viewConfiguration.Expressions.Add(orExpression);
                viewConfiguration.ColumnsToDisplay = ListViewModel.ActiveViewConfiguration.ColumnsToDisplay;
                viewConfiguration.ColumnsToHide = ListViewModel.ActiveViewConfiguration.ColumnsToHide;
                foreach (var sortingDetail in ListViewModel.ActiveViewConfiguration.SortingDetails)
                {
                    viewConfiguration.SortingDetails.Add(sortingDetail);
                }

                // Earlier temporary configurations are removed first, so repeated searches do not
                // pile up.
                ListViewModel.RemoveTemporaryViewConfigurations();
                ListViewModel.AddTemporaryViewConfiguration(viewConfiguration);
                ListViewModel.ActiveViewConfiguration = viewConfiguration;
            }
        }

        private void ClearExecute()
        {
            // Raises SearchString's PropertyChanged only if the text was not already empty, and
            // then restores the default canned view.
            SearchString = "";
            ListViewModel.ActiveViewConfiguration = ListViewModel.GetDefaultCannedViewConfiguration();
        }

        private void ManifestRefreshEventHandler(object o)
        {
            ListViewModel.Refresh(false, false);
        }

        protected override void OnDispose()
        {
            // Removes the five global subscriptions made in the constructor before base disposal
            // runs.
            if (_eventAggregator != null)
            {
              _eventAggregator.GetEvent<LocationsAssignedToRouteTemplateEvent>().Unsubscribe(LocationsAssignedToRouteTemplate);
              _eventAggregator.GetEvent<EntitiesDeletedEvent<StopTemplate>>().Unsubscribe(HandleDeletedStopTemplates);
              _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(HandleDeletedRouteTemplates);
              _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().Unsubscribe(HandleCreatedRouteTemplates);
              _eventAggregator.GetEvent<RouteTemplatesUpdatedFromRoutesEvent>().Unsubscribe(HandleRouteTemplatesUpdatedFromRoutesEvent);
            }
            base.OnDispose();
        }

        public void SetSelectedItems(IEnumerable<object> items)
        {
            // The flag is cleared in finally, so a throw from Clear or AddRange cannot leave
            // outgoing selection events blocked.
            _selectedItemsUpdateInProgress = true;
            try
            {
                // Items that are not ServiceLocation are ignored, so an input with none of them
                // just clears the selection.
                var organizations = items.OfType<ServiceLocation>();
                ListViewModel.SelectedItems.Clear();
                if (organizations.Any())
                  ListViewModel.SelectedItems.AddRange(organizations, false);
            }
            finally
            {
                _selectedItemsUpdateInProgress = false;
            }
            
        }


        /// <summary>
        /// Raised when the list's selection changes, except during SetSelectedItems.
        /// </summary>
        public event SelectedItemsChangedEventHandler SelectedItemsChanged;
    }
}
