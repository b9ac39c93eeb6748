/*
 * Builds the list of territory and route pages to print from day, week and territory filter
 * selections, and keeps the map fitted to whichever single territory or route is current.
 * InitializeFilters fills the three filter lists from the current region's business week, the
 * planning session's cycle weeks and the territory data store, and selects everything. After that,
 * each change to a selection or to one of the two include toggles calls Populate, which rebuilds
 * MapItems from scratch. Setting MapItem forwards to the Route or Territory setter, and both call
 * Fit, which swaps depot and layover stops for their coordinates before the base fit. The four
 * event subscriptions made in the constructor are removed in OnDispose.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing;
using Fenrario.Base.SystemExtensions;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DayOfWeek = System.DayOfWeek;
using RoutePathService = Fenrario.Apex.Client.WPF.Infrastructure.Services.RoutePathService;
using DayOfWeekFlags = Fenrario.Base.Temporal.DayOfWeekFlags;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels
{
    /// <summary>
    /// ViewModel to support multiple map printing
    /// </summary>
    public class PrintMultipleMapsViewModel : MapViewModel
    {
        #region Fields

        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUserMessageService _userMessageService;
        private readonly IEntityRefreshDataService<Route> _routeRefreshService;
        private readonly IEntityDataService<Route> _routeDataService;
        private readonly ITerritoryDataStore _territoryDataStore;
        private readonly RoutePathService _routePathService;
        /// <summary>
        /// The item currently shown on the map. The MapItem setter forwards it to Route or
        /// Territory depending on its runtime type.
        /// </summary>
        private IPrintableMapItem _mapItem;
        private Territory _territory;
        private Route _route;
        private bool _isPrinting;
        private bool _cancelEnabled;
        private string _printingText;
        private ObservableCollection<DayOfWeek> _daysOfTheWeekList;
        private ObservableCollection<DayOfWeek> _selectedDays;
        private ObservableCollection<string> _weeksList;
        private ObservableCollection<int> _selectedWeeks;
        private ObservableCollection<Territory> _territories;
        private ObservableCollection<Territory> _selectedTerritories;
        private string _titleText = "Test";
        private PageOrientation _pageOrientation;
        /// <summary>
        /// Both include toggles start true, so Populate adds each selected territory and its
        /// filtered routes until the user switches one off.
        /// </summary>
        private bool _setTerritories = true;
        private bool _setTerritoryRoutes = true;

        /// <summary>
        /// Upper bound used by IsPdfEnabled, compared with MapItems.Count.
        /// </summary>
        private const int _itemsAllowedForVirtualPrinting = 1000;

        private const double _lowDetailFactor = 0.67;
        private const double _highDetailFactor = 1.5;

        private const int _portraitImageWidth = 900;
        private const int _portraitImageHeigh = 1100;
        
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintMultipleMapsViewModel(MappingPersistableSettings mapSettings, IUserMessageService userMessageService, IEventAggregator eventAggregator, IEntityRefreshDataService<Route> routeRefreshService, IEntityDataService<Route> routeDataService, ITerritoryDataStore territoryDataStore, ICustomLogger customLogger, IProgressBarViewModel progressBarViewModel)
            : base()
        {
            _logger = customLogger;
            // GetType() returns the runtime type, so a derived view model logs under its own name
            // rather than this one.
            _logger.SetLoggerName(GetType());

            UpdateTitle(ProjectResources.PrintingManifestTitle);
            _userMessageService = userMessageService;
            _routeRefreshService = routeRefreshService;
            _routeDataService = routeDataService;
            _eventAggregator = eventAggregator;
            _territoryDataStore = territoryDataStore;
            ProgressBarViewModel = progressBarViewModel;
            // The bar is set up as a percentage over the range 0 to 1, so progress is reported as
            // a fraction; a value of 0.25 shows as 25%.
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMaximum = 1d;
            ProgressBarViewModel.ProgressMinimum = 0d;

            // RoutePathService is taken from the Unity container through the service locator
            // rather than through the constructor. It is the concrete service class named by the
            // alias at the top of the file.
            var unity = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _routePathService = unity.Resolve<RoutePathService>();
            // The starting orientation comes from the persisted mapping settings, so mapSettings
            // and its PrintMapViewSettings must be non-null.
            PageOrientation = mapSettings.PrintMapViewSettings.PageOrientation;
            DetailLevel = MapImageDetailLevel.Medium;

            // These four subscriptions are removed with the same handler delegates in OnDispose.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Subscribe(HandleUpdatedTerritories);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Territory>>().Subscribe(HandleRequestTerritoryPropertyOptions);

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(HandleUpdatedRoutes);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptions);

            CurrentViewportChanged += CurrentViewportChangedHandler;

            // These collections must exist before any setter or Populate runs, because Populate,
            // the Territory setter and the grid caption all use them directly.
            MapItems = new ObservableCollectionEx<IPrintableMapItem>();
            Unrouteds = new ObservableCollectionEx<RecurringOrder>();

            // The filter collections start empty, so until InitializeFilters runs nothing is
            // selected and Populate produces an empty MapItems.
            _daysOfTheWeekList = new ObservableCollection<DayOfWeek>();
            _selectedDays = new ObservableCollection<DayOfWeek>();
            _weeksList = new ObservableCollection<string>();
            _selectedWeeks = new ObservableCollection<int>();
            _territories = new ObservableCollection<Territory>();
            _selectedTerritories = new ObservableCollection<Territory>();
            InitializeCommands();
        }

        #region Public Methods

        /// <summary>
        /// Rebuilds MapItems from scratch. It walks the selected territories in their stored order
        /// (by Identifier) and, for each one, adds the territory itself if SetTerritories is on,
        /// then that territory's routes that pass the week, day and territory filters. The setters
        /// of SelectedDays, SelectedWeeks, SelectedTerritories, SetTerritories and
        /// SetTerritoryRoutes all call this method.
        /// </summary>
        public void Populate()
        {
            MapItems.Clear();

            SelectedTerritories.ForEach(t =>
            {
                if (SetTerritories)
                {
                    MapItems.Add(t);
                }

                // TerritoryTimeUnitIndex is zero-based while SelectedWeeks holds one-based week
                // numbers, hence the +1: a route with index 0 matches week 1. Routes with no index
                // never match, and a route must also start on a selected weekday and belong to a
                // selected territory.
                List<Route> territoryRoutes = SetTerritoryRoutes ? t.Routes.Where(r => r.TerritoryTimeUnitIndex.HasValue && SelectedWeeks.Contains(r.TerritoryTimeUnitIndex.Value + 1) && SelectedDays.Contains(r.DisplayedRegionStartTime.DayOfWeek) && SelectedTerritories.Contains(r.Territory)).ToList() : new List<Route>();
                // Routes with no stops are dropped. The rest are ordered by week index, then by
                // the day of the month of their displayed start. For example, routes at (week 1,
                // day 9), (week 0, day 12) and (week 0, day 5) are added as (0,5), (0,12), (1,9).
                MapItems.AddRange(territoryRoutes.Where(r => r.NumberOfStops > 0).OrderBy(r => r.TerritoryTimeUnitIndex).ThenBy(r => r.DisplayedRegionStartTime.Day), false);
            });

            // The grid caption is built from MapItems.Count, so it is refreshed here after every
            // rebuild.
            OnPropertyChanged("MapItemsGridCaption");
        }
        /// <summary>
        /// Asynchronous task that retrieves the travel paths of the given routes.
        /// </summary>
        /// <param name="routes">Routes to retrieve travel paths for</param>
        /// <returns>True upon completion</returns>
        public async Task<bool> RetrieveFullRoutePaths(IEnumerable<Route> routes)
        {
            // Any exception from the batched fetch is rethrown to the awaiting caller, so true is
            // returned only when every batch has completed.
            await _routePathService.GetRoutePathsInBatchesAsync(routes);
            return true;
        }
       
        public bool IsPdfEnabled
        {
            // With 1000 items this returns true; with 1001 it returns false.
            get { return MapItems.Count <= _itemsAllowedForVirtualPrinting; }
            // Virtual printing only works with chunks of 1000 or less
        }
        #endregion

        #region Properties

        /// <summary>
        /// Selecting a territory recomputes its plotted hull, but only if it already has a convex
        /// hull, and reloads its unrouted orders. A new value must be non-null because its
        /// ConvexHull and UnroutedRecurringOrders are read.
        /// </summary>
        public Territory Territory
        {
            get { return _territory; }
            set
            {
                if (_territory != value)
                {
                    _territory = value;
                    if (_territory.ConvexHull != null)
                    {
                        AssignPlottedConvextHull(_territory, true);
                    }

                    // Unrouteds is emptied and refilled in place, so views bound to this
                    // collection see the change.
                    Unrouteds.Clear();
                    Unrouteds.AddRange(_territory.UnroutedRecurringOrders, false);

                    OnPropertyChanged("Territory");
                }

                // Fit runs even when the same territory is assigned again, so reassigning it
                // re-centres the map on it.
                Fit(new List<object> { _territory });
            }
        }

        /// <summary>
        /// Builds the plotted hull from the coordinate of each of the territory's recurring orders,
        /// plus the origin depot when includeDepot is true. For example, five orders with the depot
        /// give a hull over six points. It overwrites territory.PlottedConvexHull on the instance
        /// passed in, and needs OriginDepot to be non-null when includeDepot is set.
        /// </summary>
        public static void AssignPlottedConvextHull(Territory territory, bool includeDepot)
        {
            // Assign plotted convex hull that contains the territory's recurring orders
            var coordinates =
                territory.RecurringOrders.Select(ro => ro.Coordinate.ToSpatial()).ToList();
            if (includeDepot)
                coordinates.Add(territory.OriginDepot.Coordinate.ToSpatial());
            territory.PlottedConvexHull = new ConvexHull(coordinates);
        }

        public Route Route
        {
            get { return _route; }
            set
            {
                if (_route != value)
                {
                    _route = value;
                    OnPropertyChanged("Route");
                }
                // As with Territory, the map is fitted to the route on every assignment, changed
                // or not.
                Fit(new List<object> { _route });
            }
        }

        /// <summary>
        /// Departure, arrival and layover stops are passed to the base fit as plain spatial
        /// coordinates; all other items are passed unchanged. Each replaced stop moves to the end
        /// of the list: [route, departure depot, layover] becomes [route, depot coordinate, layover
        /// coordinate]. A null items argument is passed on as null.
        /// </summary>
        public override void Fit(IEnumerable<object> items, bool expandToFit = false, bool addBuffer = true)
        {
            // Depot and layover stops are fitted by their coordinates
            List<object> updatedItems = null;
            if (items != null)
            {
                updatedItems = items.ToList();
                // The matches are copied with ToList before the loop because the loop body removes
                // from and adds to updatedItems.
                foreach (Stop depotStop in updatedItems.Where(mapItem => mapItem is DepartureDepotStop || mapItem is ArrivalDepotStop).ToList())
                {
                    updatedItems.Remove(depotStop);
                    updatedItems.Add(depotStop.Coordinate.ToSpatial());
                }
                foreach (LayoverStop layoverStop in updatedItems.Where(mapItem => mapItem is LayoverStop).ToList())
                {
                    updatedItems.Remove(layoverStop);
                    updatedItems.Add(layoverStop.Coordinate.ToSpatial());
                }
            }

            base.Fit(updatedItems, expandToFit, addBuffer);
        }

        public RoutePath RoutePath
        {
            // The path is fetched from the service on every read for the current Route, so it
            // reflects whatever the service holds at that moment.
            get { return _routePathService.GetRoutePath(Route, false, false); }
        }


        public IPrintableMapItem MapItem
        {
            get { return _mapItem; }
            set
            {
                // Route is checked first. An item that is neither a Route nor a Territory is
                // stored but does not move the map.
                if (_mapItem != value)
                {
                    _mapItem = value;
                    var uiRoute = _mapItem as Route;
                    if (uiRoute != null)
                    {
                        Route = uiRoute;
                    }
                    else
                    {
                        var uiTerritory = _mapItem as Territory;
                        if (uiTerritory != null)
                        {
                            Territory = uiTerritory;
                        }
                    }
                }
            }
        }

        public ObservableCollectionEx<RecurringOrder> Unrouteds
        {
            get; // The territory's unrouted orders
            set;
        }

        public bool IsPrinting
        {
            get { return _isPrinting; }
            private set
            {
                // Setting the current value again raises no change notification.
                if (_isPrinting == value)
                {
                    return;
                }

                _isPrinting = value;
                
                OnPropertyChanged("IsPrinting");
            }
        }

        public string MapItemsGridCaption
        {
            // Shows the number of map items through the view's format string. Populate raises its
            // change notification.
            get { return string.Format(PrintMultipleMapsView.MapItemsGridCaptionFormat, MapItems.Count); }
        }

        public string PrinterName { get; set; }

        /// <summary>
        /// Gets collection of selected map items(routes/territories) for printing.
        /// </summary>
        public ObservableCollectionEx<IPrintableMapItem> MapItems { get; private set; }
        
        /// <summary>
        /// Gets or sets print orientation of map.
        /// </summary>
        public PageOrientation PageOrientation
        {
            get { return _pageOrientation; }
            set
            {
                if (_pageOrientation != value)
                {
                    _pageOrientation = value;
                    OnPropertyChanged("PageOrientation");
                }
            }
        }

        /// <summary>
        /// Gets or sets map's printing detail level.
        /// </summary>
        public MapImageDetailLevel DetailLevel { get; set; }

        public BitmapSource MapBitmap { get; set; }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value; }
        }

        /// <summary>
        /// Gets the ProgressBarViewModel
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel { get; private set; }

        /// <summary>
        /// Gets/sets the text to go under the progress bar
        /// </summary>
        public string PrintingText
        {
            get { return _printingText; }
            set
            {
                if (_printingText != value)
                {
                    _printingText = value;
                    OnPropertyChanged("PrintingText");
                }
            }
        }

        public bool CancelEnabled
        {
            get { return _cancelEnabled; }
            set
            {
                if (_cancelEnabled != value)
                {
                    _cancelEnabled = value;
                    OnPropertyChanged("CancelEnabled");
                }
            }
        }

        public int PageNumber { get; set; }

        /// <summary>
        /// Counts each map item as one page, so it changes whenever Populate rebuilds MapItems.
        /// </summary>
        public int TotalPages
        {
            get
            {
                return MapItems.Count;
            }
        }

        #region Filters

        public ObservableCollection<DayOfWeek> DaysOfTheWeekList
        {
            get { return _daysOfTheWeekList; }
            set
            {
                // Assigning an empty list while the current one is also empty is ignored and
                // raises no notification; any other assignment replaces the collection.
                if (_daysOfTheWeekList.Count > 0 || value.Count > 0)
                {
                    _daysOfTheWeekList = value;
                    OnPropertyChanged("DaysOfTheWeekList");
                }
            }
        }

        public ObservableCollection<DayOfWeek> SelectedDays
        {
            get
            {
                return _selectedDays;
            }
            set
            {
                // A null selection is ignored.
                if (value == null)
                {
                    return;
                }
                
                // Both the old and the new selections are folded into day flags, so order and
                // duplicates do not count as a change. {Monday, Tuesday} and {Tuesday, Monday,
                // Monday} give the same flags, and Populate is skipped.
                DayOfWeekFlags currentDayOfWeekFlags = DayOfWeekFlags.None;
                _selectedDays.ForEach(dw => currentDayOfWeekFlags |= dw.ToDayOfWeekFlags());
                
                DayOfWeekFlags updatedDayOfWeekFlags = DayOfWeekFlags.None;
                value.ForEach(dw => updatedDayOfWeekFlags |= dw.ToDayOfWeekFlags());
                
                if (currentDayOfWeekFlags != updatedDayOfWeekFlags)
                {
                    _selectedDays = value;
                    OnPropertyChanged("SelectedDays");
                    // Populate runs after the field is replaced, so the route filter uses the new
                    // days.
                    Populate();
                }
            }
        }

        /// <summary>
        /// Lists the selected days in Monday-to-Sunday order, whatever order they were selected in.
        /// With nothing selected, it falls back to the filter's caption.
        /// </summary>
        public List<string> SelectedDaysOfTheWeekTooltip
        {
            get
            {
                if (_selectedDays.Count > 0)
                {
                    var selectedDayOfTheWeekStringList = new List<string>();
                    
                    if (_selectedDays.Contains(DayOfWeek.Monday))
                    {
                        selectedDayOfTheWeekStringList.Add(DayOfWeek.Monday.ToString());
                    }
                    
                    if (_selectedDays.Contains(DayOfWeek.Tuesday))
                    {
                        selectedDayOfTheWeekStringList.Add(DayOfWeek.Tuesday.ToString());
                    }
                    
                    if (_selectedDays.Contains(DayOfWeek.Wednesday))
                    {
                        selectedDayOfTheWeekStringList.Add(DayOfWeek.Wednesday.ToString());
                    }
                    
                    if (_selectedDays.Contains(DayOfWeek.Thursday))
                    {
                        selectedDayOfTheWeekStringList.Add(DayOfWeek.Thursday.ToString());
                    }
                    
                    if (_selectedDays.Contains(DayOfWeek.Friday))
                    {
                        selectedDayOfTheWeekStringList.Add(DayOfWeek.Friday.ToString());
                    }
                    
                    if (_selectedDays.Contains(DayOfWeek.Saturday))
                    {
                        selectedDayOfTheWeekStringList.Add(DayOfWeek.Saturday.ToString());
                    }
                    
                    if (_selectedDays.Contains(DayOfWeek.Sunday))
                    {
                        selectedDayOfTheWeekStringList.Add(DayOfWeek.Sunday.ToString());
                    }
                    
                    return selectedDayOfTheWeekStringList;
                }
                
                return new List<string> { PrintMultipleMapsView.DaysOfTheWeekFilterCaption };
            }
        }

        public ObservableCollection<string> WeeksList
        {
            get { return _weeksList; }
            set
            {
                // Same rule as DaysOfTheWeekList: empty over empty is ignored.
                if (_weeksList.Count > 0 || value.Count > 0)
                {
                    _weeksList = value;
                    OnPropertyChanged("WeeksList");
                }
            }
        }

        public ObservableCollection<int> SelectedWeeks
        {
            get
            {
                return _selectedWeeks;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                // Intersect yields distinct values, so the selection counts as unchanged only when
                // the overlap equals both sizes. {1,2} against {2,1} is unchanged. {1,1} against
                // {1} gives an overlap of 1 against a count of 2, so it counts as a change.
                int intersectionCount = value.Intersect(_selectedWeeks).Count();
                
                if (intersectionCount != _selectedWeeks.Count || intersectionCount != value.Count)
                {
                    _selectedWeeks = value;
                    OnPropertyChanged("SelectedWeeks");
                    // Rebuilds MapItems with the new weeks, matched against each route's index
                    // plus one.
                    Populate();
                }
            }
        }

        public List<string> SelectedWeeksTooltip
        {
            get
            {
                if (_selectedWeeks.Count > 0)
                {
                    // The copy is sorted ascending so the tooltip reads week 1, 2, 3 regardless of
                    // selection order.
                    var weekList = _selectedWeeks.ToList();
                    weekList.Sort();

                    return weekList.Select(w => string.Format(PrintMultipleMapsView.CycleWeekCaption, w)).ToList();
                }
                
                return new List<string> { PrintMultipleMapsView.WeeksFilterCaption };
            }
        }

        public List<Territory> Territories
        {
            get
            {
                // Returns a new list from the data store on every read.
                return _territoryDataStore.GetAllTerritories().ToList();
            }
        }

        public ObservableCollection<Territory> SelectedTerritories
        {
            get
            {
                return _selectedTerritories;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                // Uses the same set comparison as SelectedWeeks, with Territory equality deciding
                // overlap.
                int intersectionCount = value.Intersect(_selectedTerritories).Count();
                
                if (intersectionCount != _selectedTerritories.Count || intersectionCount != value.Count)
                {
                    // Unlike the other filter setters, this one keeps the same collection instance
                    // and refills it sorted by Identifier. Bindings to the existing collection
                    // therefore stay attached, and Populate walks territories in Identifier order.
                    _selectedTerritories.Clear();
                    _selectedTerritories.AddRange(value.OrderBy(t => t.Identifier));
                    OnPropertyChanged("SelectedTerritories");
                    Populate();
                }
            }
        }

        public List<string> SelectedTerritoriesTooltip
        {
            get
            {
                if (_selectedTerritories.Count > 0)
                {
                    var territoryList = _selectedTerritories.ToList();
                    // Sorted with Territory's default comparer, and each entry is formatted into
                    // the territory caption.
                    territoryList.Sort();

                    return territoryList.Select(t => string.Format(PrintMultipleMapsView.TerritoryCaption, t)).ToList();
                }
                
                return new List<string> { PrintMultipleMapsView.TerritoriesFilterCaption };
            }
        }

        public bool SetTerritories
        {
            get { return _setTerritories; }
            set
            {
                if (_setTerritories != value)
                {
                    _setTerritories = value;
                    OnPropertyChanged("SetTerritories");
                    // Turning this off leaves only routes in MapItems; turning it on puts each
                    // territory back ahead of its routes.
                    Populate();
                }
            }
        }

        public bool SetTerritoryRoutes
        {
            get { return _setTerritoryRoutes; }
            set
            {
                if (_setTerritoryRoutes != value)
                {
                    _setTerritoryRoutes = value;
                    OnPropertyChanged("SetTerritoryRoutes");
                    // Turning this off leaves only the territory pages, because Populate then uses
                    // an empty route list for each territory.
                    Populate();
                }
            }
        }
        #endregion

        #endregion

        #region Methods

        #region Commands
        /// <summary>
        /// Gets or sets print command
        /// </summary>
        public ICommand PrintCommand { get; set; }

        /// <summary>
        /// Gets or sets preview command
        /// </summary>
        public ICommand PreviewCommand { get; set; }

        /// <summary>
        /// Gets or sets cancel print command
        /// </summary>
        public ICommand CancelCommand { get; set; }

        public ICommand MapOptionsCommand { get; set; }
        #endregion
        protected override void OnDispose()
        {
            // The base class is disposed first; then the four handlers subscribed in the
            // constructor are removed with the same delegates.
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Unsubscribe(HandleUpdatedTerritories);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Territory>>().Unsubscribe(HandleRequestTerritoryPropertyOptions);

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(HandleUpdatedRoutes);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(HandleRequestPropertyOptions);
        }

        /// <summary>
        /// Initializes the commands available to the plugin
        /// </summary>
        private void InitializeCommands()
        {
        }
        
        /// <summary>
        /// Resets all three filters and selects everything: every business day, every cycle week,
        /// and either the given territories or, when none are given, all territories from the data
        /// store. The lists are edited directly rather than through the setters, so MapItems is not
        /// rebuilt here; call Populate afterwards.
        /// </summary>
        public void InitializeFilters(List<Territory> territories = null)
        {
            InitializeDaysFilter();
            InitializeWeeksFilter();
            InitializeTerritoriesFilter(territories);
        }

        private void InitializeDaysFilter()
        {
            DaysOfTheWeekList.Clear();
            SelectedDays.Clear();
            // The selectable days come from the current region's business week, converted to flags
            // and then to individual days.
            var days = Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext.Current.Region.BusinessWeek.ToBaseDayOfWeekFlags().GetDays().ToList();

            // Days are added in Monday-first order, so a Sunday in the business week comes last
            // even though System.DayOfWeek numbers it 0.
            if (days.Contains(DayOfWeek.Monday))
            {
                DaysOfTheWeekList.Add(DayOfWeek.Monday);
            }
            
            if (days.Contains(DayOfWeek.Tuesday))
            {
                DaysOfTheWeekList.Add(DayOfWeek.Tuesday);
            }
            
            if (days.Contains(DayOfWeek.Wednesday))
            {
                DaysOfTheWeekList.Add(DayOfWeek.Wednesday);
            }
            
            if (days.Contains(DayOfWeek.Thursday))
            {
                DaysOfTheWeekList.Add(DayOfWeek.Thursday);
            }
            
            if (days.Contains(DayOfWeek.Friday))
            {
                DaysOfTheWeekList.Add(DayOfWeek.Friday);
            }
            
            if (days.Contains(DayOfWeek.Saturday))
            {
                DaysOfTheWeekList.Add(DayOfWeek.Saturday);
            }
            
            if (days.Contains(DayOfWeek.Sunday))
            {
                DaysOfTheWeekList.Add(DayOfWeek.Sunday);
            }
            
            // All business days start selected.
            SelectedDays.AddRange(days);
            
            OnPropertyChanged("DaysOfTheWeekList");
            OnPropertyChanged("SelectedDays");
        }

        private void InitializeWeeksFilter()
        {
            WeeksList.Clear();
            SelectedWeeks.Clear();
            // The session's CycleWeeks must have a value, since .Value is read directly.
            var session = PlanningSessionContext.Current.Session;
            
            // Weeks are numbered from 1. With 4 cycle weeks, four captions are added and weeks 1
            // to 4 are selected; these numbers match a route's zero-based index plus one in
            // Populate.
            for (int i = 1; i <= session.CycleWeeks.Value; i++)
            {
                WeeksList.Add(string.Format(PrintMultipleMapsView.CycleWeekCaption, i));
                SelectedWeeks.Add(i);
            }
            
            OnPropertyChanged("WeeksList");
            OnPropertyChanged("SelectedWeeks");
        }

        private void InitializeTerritoriesFilter(List<Territory> territories = null)
        {
            SelectedTerritories.Clear();
            // With no territories passed in, all territories from the data store are selected;
            // either way they are sorted by Identifier.
            SelectedTerritories.AddRange((territories ?? Territories).OrderBy(t => t.Identifier));
            OnPropertyChanged("SelectedTerritories");
        }

        /// <summary>
        /// When an updated territory equals the one on the map, it is assigned through the
        /// property, so the setter's hull, unrouted-order and fit steps run on the new instance.
        /// Nothing happens while no territory is shown.
        /// </summary>
        private void HandleUpdatedTerritories(List<Territory> territories)
        {
            if (Territory != null)
            {
                foreach (var t in territories)
                {
                    if (t.Equals(Territory))
                    {
                        Territory = t;
                    }
                }
            }
        }

        /// <summary>
        /// Same as HandleUpdatedTerritories, for the current route: the matching updated instance
        /// replaces it through the Route setter, which then fits the map.
        /// </summary>
        private void HandleUpdatedRoutes(List<Route> routes)
        {
            if (Route != null)
            {
                foreach (var r in routes)
                {
                    if (r.Equals(Route))
                    {
                        Route = r;
                    }
                }
            }
        }

        private void HandleRequestTerritoryPropertyOptions(RequestPropertyOptionsPayLoad<Territory> payload)
        {
            // Every requested territory key gets the all-properties option, whether or not it is
            // the territory on the map.
            foreach (var key in payload.EntityKeys)
                payload.AddPropertyOptions(key, ManifestPropertyOptionsTool.TerritoriesWithAllProperties);
        }

        private void HandleRequestPropertyOptions(RequestPropertyOptionsPayLoad<Route> payload)
        {
            // Only the key of the route on the map gets the routes-with-stops option. The loop
            // stops at the first match, and nothing is added while no route is set.
            if (Route != null)
            {
                foreach (var key in payload.EntityKeys)
                {
                    if (key == Route.EntityKey)
                    {
                        payload.AddPropertyOptions(key, ManifestPropertyOptionsTool.RoutesWithStops);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles changes of the map's current viewport.
        /// </summary>
        private void CurrentViewportChangedHandler()
        {
        }

        #endregion
    }
}
