/*
 * Drives the depot planning map. It keeps a depot list and a recurring-order list in step with
 * entity events and store refresh events. It colors each order in one of two ways: with a single
 * chosen color (or its first territory's origin depot color), or with the color of the nearest
 * selected depot by straight-line distance. Distance coloring runs on background threads:
 * InitializeXYProjectedOrderDepotAssignments rebuilds the per-depot color and assignment maps,
 * then UpdateXYProjectedOrderDepotAssignments looks depot keys up in them and raises
 * LocationColoringProgressUpdated on the UI thread. Territory creation and its cancellation,
 * adding depots and unassigning orders are forwarded to delegates that SetActions must supply.
 * PopulateDepots and InitializeDepotSelection run once behind flags, while
 * PopulateOrdersAndTerritories can rerun and fits the map only on its first pass.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Base.SystemExtensions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using Color = Fenrario.Apex.Client.Common.Core.Models.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    public class DepotMapViewModel : ManifestMapViewModel
    {
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly ITerritoryDataStore _territoryDataStore;
        private ObservableCollectionEx<RecurringOrder> _recurringOrders;
        private ObservableCollectionEx<Depot> _territoryDepots;
        /// <summary>
        /// Maps each depot key to the keys of orders whose nearest selected depot it is. A depot's
        /// list is emptied when that depot is deselected, so only those orders need recomputing.
        /// </summary>
        private ConcurrentDictionary<long, List<long>> _orderAssignmentsByDepot;
        /// <summary>
        /// Maps each order key to the selected depot keys sorted from nearest to farthest, as found
        /// by the last distance pass that reached that order.
        /// </summary>
        private ConcurrentDictionary<long, List<long>> _distanceSortedDepotsByOrder;
        /// <summary>
        /// Depot colors captured as drawing colors when the assignment maps are initialized. A
        /// depot added later has no entry until the next initialization.
        /// </summary>
        private ConcurrentDictionary<long, System.Drawing.Color> _depotColors;
        /// <summary>
        /// Recreated at the start of each distance pass. A selection change cancels the current
        /// one, so the running pass stops at its next order.
        /// </summary>
        private CancellationTokenSource _updateProjectedDepotAssignmentsCancellationToken;
        /// <summary>
        /// Snapshot of the selected depots that distance coloring works from. It is compared with
        /// the event's selection to tell whether depots were added to it or only removed from it.
        /// </summary>
        private List<Depot> _selectedDepots;
        private bool _assignRequiredOrigin;
        private Color _locationColor;
        private bool _singleColorChecked;
        private bool _xyDistanceColorChecked;
        private bool _useXYPath;
        /// <summary>
        /// Delegates supplied by SetActions; all of them are null until it is called.
        /// </summary>
        private Action<Coordinate> _addDepotAtCoordinate;
        private Action<long[], bool, DepotPlannerCalculationMode> _createTerritoriesByDepot;
        private Action _cancelCreateTerritoriesByDepot;
        private Action<Depot> _unassignRecurringOrdersExecute;
        private Func<bool> _canCreateTerritories;
        private Func<bool> _canCancelCreateTerritories;
        private Func<long, bool> _canUnassignRecurringOrdersExecute;
        /// <summary>
        /// Starts true, so territory creation uses the region's shortest-distance or shortest-time
        /// mode rather than XYMode until changed.
        /// </summary>
        private bool _useShortestPath = true;

        public DepotMapViewModel(CorePersistableSettings coreSettings, ManifestPersistableSettings manifestSettings, IEventAggregator eventAggregator,
            ITerritoryDataStore territoryDataStore, ICustomLogger customLogger, IProgressBarViewModel progressBarViewModel) : base(coreSettings, manifestSettings, eventAggregator, customLogger)
        {
            _logger = customLogger;
            _logger.SetLoggerName(GetType());
            UpdateTitle(ProjectResources.DepotPlanningTitle);
            _eventAggregator = eventAggregator;
            ProgressBarViewModel = progressBarViewModel;
            // The progress bar shows a percentage over the range 0 to 1, so SetProgress takes
            // fractions: 0.25 shows as 25%.
            ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMaximum = 1.0;
            ProgressBarViewModel.ProgressMinimum = 0.0;
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _territoryDataStore = territoryDataStore;
            DataStore = territoryDataStore;
            // Created and updated depots share HandleUpdatedDepots, since both replace depots by
            // entity key. Every subscription made here is undone in OnDispose.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Subscribe(HandleUpdatedDepots);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Depot>>().Subscribe(HandleUpdatedDepots);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Depot>>().Subscribe(HandleDeletedDepots);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Subscribe(HandleUpdatedRecurringOrders);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RecurringOrder>>().Subscribe(HandleDeletedRecurringOrders);
            // This refresh event comes from the data store's own aggregator, not the shared one.
            _territoryDataStore.LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Subscribe(HandleRefreshRecurringOrders);
            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Subscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Subscribe(HandleRefreshedTerritoryDataTreeEvent);
            // The collections must exist before the setters below run, because those setters read
            // RecurringOrders. It is still empty then, so they schedule no recoloring.
            TerritoryDepots = new ObservableCollectionEx<Depot>();
            RecurringOrders = new ObservableCollectionEx<RecurringOrder>();
            CoordinateMarkers = new ObservableCollectionEx<MapLocalSearchResultData>();
            CreateTerritoriesCommand = new DelegateCommandEx(CreateTerritoriesExecute, CanCreateTerritoriesExecute, false);
            CancelCreateTerritoriesCommand = new DelegateCommandEx(CancelCreateTerritoriesExecute, CanCancelCreateTerritoriesExecute, false);
            AddDepotCommand = new DelegateCommandEx(AddDepotExecute, CanAddDepotExecute, true);
            UnassignRecurringOrdersCommand = new DelegateCommandEx(UnassignRecurringOrdersExecute, CanUnassignRecurringOrdersExecute, true);
            _orderAssignmentsByDepot = new ConcurrentDictionary<long, List<long>>();
            _distanceSortedDepotsByOrder = new ConcurrentDictionary<long, List<long>>();
            _depotColors = new ConcurrentDictionary<long, System.Drawing.Color>();
            _selectedDepots = new List<Depot>();
            LocationColor = Color.ConvertColor(System.Drawing.Color.Red);
            AssignRequiredOrigin = true;
            SingleColorChecked = true;
            ShowContextMenuForBaseLayers = true;
            // Map selection changes drive nearest-depot recoloring through
            // HandleSelectedItemsChanged.
            SelectedItemsChanged += HandleSelectedItemsChanged;
            InitializeGeocoding();
        }

        public void Reset()
        {
            // Only asks WPF to re-query CanExecute on its commands, so buttons pick up state
            // changed by the delegates from SetActions.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Loads depots from the store once and fits the map to them; later depot changes arrive
        /// through the entity events instead.
        /// </summary>
        public void PopulateDepots()
        {
            if (DepotsPopulated)
            {
                return;
            }
            DepotsPopulated = true;
            _territoryDataStore.RefreshDepots();
            TerritoryDepots.Clear();
            TerritoryDepots.AddRange(_territoryDataStore.Depots, false);
            Fit(TerritoryDepots.ToArray(), false, true);
        }

        /// <summary>
        /// Reloads orders from the store and recolors them by the active mode. It is skipped while
        /// the store is refreshing; the refreshed-tree handler calls it again afterwards. The map
        /// is fit to orders and depots only on the first pass, so later reloads don't move the
        /// view.
        /// </summary>
        public void PopulateOrdersAndTerritories()
        {
            if (_territoryDataStore.IsRefreshing)
            {
                return;
            }
            bool initialPopulation = !OrdersAndTerritoriesPopulated;
            OrdersAndTerritoriesPopulated = true;
            RecurringOrders.Clear();
            RecurringOrders.AddRange(_territoryDataStore.GetRecurringOrders(), false);
            if (initialPopulation)
            {
                IEnumerable<object> itemsToFit = RecurringOrders.Cast<object>().Concat(TerritoryDepots.ToArray());
                Fit(itemsToFit, false, true);
            }
            if (SingleColorChecked)
            {
                UpdateLocationColor(LocationColor);
            }
            else
            {
                InitializeXYProjectedOrderDepotAssignments();
            }
        }

        /// <summary>
        /// Selects every depot except those listed in DepotsToStartUnselected, once; a null or
        /// empty list selects all. The selection is applied on the UI thread at background
        /// priority, and only after that is a distance pass queued.
        /// </summary>
        public void InitializeDepotSelection()
        {
            if (DepotSelectionInitialized)
            {
                return;
            }
            DepotSelectionInitialized = true;
            List<long> depotsToStartUnselected = new List<long>();
            if (DepotsToStartUnselected != null && DepotsToStartUnselected.Any())
            {
                depotsToStartUnselected.AddRange(DepotsToStartUnselected);
            }
            _selectedDepots.Clear();
            _selectedDepots.AddRange(TerritoryDepots.Where(d => !depotsToStartUnselected.Contains(d.EntityKey)));
            ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Background, () =>
            {
                SetSelectedItems(_selectedDepots);
                if (XYDistanceColorChecked)
                {
                    ThreadHelper.RunInBackground(() =>
                    {
                        UpdateXYProjectedOrderDepotAssignments(RecurringOrders);
                    }, false);
                }
            });
        }

        public void FitOnMap(IEnumerable<DomainEntity> items)
        {
            // When any territory is present, only the territories' convex hulls are fit and the
            // other items are ignored.
            IEnumerable<Territory> territories = items.OfType<Territory>();
            if (territories.Any())
            {
                Fit(territories.Select(t => t.ConvexHull).ToArray(), false, true);
                return;
            }
            base.FitOnMap(items);
        }

        /// <summary>
        /// Expects a fraction between the 0 and 1 bounds set in the constructor.
        /// </summary>
        public void SetProgress(double progressValue)
        {
            ProgressBarViewModel.ProgressValue = progressValue;
        }

        /// <summary>
        /// Each call with show true adds one more marker, so several centroids can appear together.
        /// Show false removes all of them, not just one.
        /// </summary>
        public void ShowCentroidCoordinateOnMap(Coordinate coordinate, bool show)
        {
            if (show)
            {
                MapLocalSearchResultData searchResult = new MapLocalSearchResultData()
                {
                    Location = new Common.Core.Models.Coordinate(coordinate)
                };
                CoordinateMarkers.Add(searchResult);
            }
            else
            {
                CoordinateMarkers.Clear();
            }
        }

        public ObservableCollectionEx<MapLocalSearchResultData> CoordinateMarkers { get; set; }

        /// <summary>
        /// Only depots can be geocoded from this map; every other entity returns false.
        /// </summary>
        protected override bool StartGeocodingCanExecute(DomainEntity geocodingEntity)
        {
            return geocodingEntity is Depot;
        }

        public event EventHandler LocationColoringProgressUpdated;

        /// <summary>
        /// Undoes each subscription made in the constructor before the base disposes.
        /// </summary>
        protected override void OnDispose()
        {
            _territoryDataStore?.LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Unsubscribe(HandleRefreshRecurringOrders);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Unsubscribe(HandleUpdatedDepots);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Depot>>().Unsubscribe(HandleUpdatedDepots);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Depot>>().Unsubscribe(HandleDeletedDepots);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Unsubscribe(HandleUpdatedRecurringOrders);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RecurringOrder>>().Unsubscribe(HandleDeletedRecurringOrders);
            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshedTerritoryDataTreeEvent);
            base.OnDispose();
        }

        /// <summary>
        /// Replaces the selection with only the depots found in items. When items holds no depot,
        /// the current selection is left as it is rather than cleared. The flag is set while the
        /// replacement happens and cleared afterwards.
        /// </summary>
        public override void SetSelectedItems(IEnumerable<object> items)
        {
            var depotItems = items.OfType<Depot>();
            if (!depotItems.Any())
            {
                return;
            }
            _selectedItemsUpdateInProgress = true;
            SelectedItems.Clear();
            SelectedItems.AddRange(depotItems, false);
            _selectedItemsUpdateInProgress = false;
        }

        /// <summary>
        /// Must be called before the commands can act. Create and cancel report CanExecute false
        /// while their check delegates are null, and the create, cancel and unassign handlers
        /// return early while theirs are null.
        /// </summary>
        public void SetActions(Action<Coordinate> addDepotAtCoordinate, Action<long[], bool, DepotPlannerCalculationMode> createTerritoriesByDepot,
            Action cancelCreateTerritoriesByDepot, Action<Depot> unassignRecurringOrdersExecute, Func<bool> canCreateTerritories, Func<bool> canCancelCreateTerritories,
           Func<long, bool> canUnassignRecurringOrdersExecute)
        {
            _addDepotAtCoordinate = addDepotAtCoordinate;
            _createTerritoriesByDepot = createTerritoriesByDepot;
            _cancelCreateTerritoriesByDepot = cancelCreateTerritoriesByDepot;
            _unassignRecurringOrdersExecute = unassignRecurringOrdersExecute;
            _canCreateTerritories = canCreateTerritories;
            _canCancelCreateTerritories = canCancelCreateTerritories;
            _canUnassignRecurringOrdersExecute = canUnassignRecurringOrdersExecute;
        }

        private void CreateTerritoriesExecute(object param)
        {
            if (_createTerritoriesByDepot == null)
            {
                return;
            }
            // Example: UseShortestPath true in a region with ShortestDistance set gives
            // ShortestPath, and without it ShortestTime. UseShortestPath false gives XYMode
            // whatever the region says.
            DepotPlannerCalculationMode shortestDistanceMode = SingleRegionContext.Current.Region.ShortestDistance ? DepotPlannerCalculationMode.ShortestPath : DepotPlannerCalculationMode.ShortestTime;
            DepotPlannerCalculationMode mode = UseShortestPath ? shortestDistanceMode : DepotPlannerCalculationMode.XYMode;
            // Only selected depots are passed, by entity key, along with the required-origin
            // option.
            _createTerritoriesByDepot(SelectedItems.OfType<Depot>().Select(d => d.EntityKey).ToArray(), AssignRequiredOrigin, mode);
        }

        private bool CanCreateTerritoriesExecute(object param)
        {
            return _canCreateTerritories != null && _canCreateTerritories();
        }

        private void CancelCreateTerritoriesExecute(object param)
        {
            if (_cancelCreateTerritoriesByDepot == null)
            {
                return;
            }
            _cancelCreateTerritoriesByDepot();
        }

        private bool CanCancelCreateTerritoriesExecute(object param)
        {
            return _canCancelCreateTerritories != null && _canCancelCreateTerritories();
        }

        private void AddDepotExecute(object param)
        {
            // Does nothing unless the command parameter is a Coordinate.
            if (!(param is Coordinate))
            {
                return;
            }
            Coordinate coordinate = (Coordinate)param;
            _addDepotAtCoordinate(coordinate);
        }

        private bool CanAddDepotExecute(object param)
        {
            return true;
        }

        private void UnassignRecurringOrdersExecute(object param)
        {
            Depot depot = param as Depot;
            if (depot == null || _unassignRecurringOrdersExecute == null)
            {
                return;
            }
            _unassignRecurringOrdersExecute(depot);
        }

        private bool CanUnassignRecurringOrdersExecute(object param)
        {
            // A null or non-depot parameter is passed on as key -1.
            long depotKey = (param as Depot)?.EntityKey ?? -1;
            return _canUnassignRecurringOrdersExecute(depotKey);
        }

        /// <summary>
        /// Swaps old instances for new ones by entity key, in both the depot list and the selection
        /// snapshot. Every incoming depot is then added to the selection, so a newly created or
        /// previously deselected depot comes back selected. In distance mode the maps are rebuilt
        /// before the pass, or a new depot key would be missing from them.
        /// </summary>
        private void HandleUpdatedDepots(List<Depot> updatedDepots)
        {
            IEnumerable<long> updatedDepotEntityKeys = updatedDepots.Select(dd => dd.EntityKey);
            TerritoryDepots.RemoveWhere(d => updatedDepotEntityKeys.Contains(d.EntityKey));
            _selectedDepots.RemoveAll(d => updatedDepotEntityKeys.Contains(d.EntityKey));
            TerritoryDepots.AddRange(updatedDepots, false);
            _selectedDepots.AddRange(updatedDepots);
            SetSelectedItems(_selectedDepots);
            if (XYDistanceColorChecked)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    InitializeXYProjectedOrderDepotAssignments();
                    UpdateXYProjectedOrderDepotAssignments(RecurringOrders);
                }, false);
            }
        }

        /// <summary>
        /// Drops deleted depots from the list and the selection. In distance mode the rebuild
        /// removes their colors and assignments before orders are recomputed against the remaining
        /// selection.
        /// </summary>
        private void HandleDeletedDepots(List<Depot> deletedDepots)
        {
            IEnumerable<long> deletedDepotEntityKeys = deletedDepots.Select(dd => dd.EntityKey);
            TerritoryDepots.RemoveWhere(d => deletedDepotEntityKeys.Contains(d.EntityKey));
            _selectedDepots.RemoveAll(d => deletedDepotEntityKeys.Contains(d.EntityKey));
            SetSelectedItems(_selectedDepots);
            if (XYDistanceColorChecked)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    InitializeXYProjectedOrderDepotAssignments();
                    UpdateXYProjectedOrderDepotAssignments(RecurringOrders);
                }, false);
            }
        }

        /// <summary>
        /// Replaces orders by key so the list holds the new instances. In distance mode every order
        /// is recomputed, not just the updated ones.
        /// </summary>
        private void HandleUpdatedRecurringOrders(List<RecurringOrder> updatedRecurringOrders)
        {
            IEnumerable<long> updatedRecurringOrderKeys = updatedRecurringOrders.Select(uro => uro.EntityKey);
            RecurringOrders.RemoveWhere(ro => updatedRecurringOrderKeys.Contains(ro.EntityKey));
            RecurringOrders.AddRange(updatedRecurringOrders, false);
            if (XYDistanceColorChecked)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    InitializeXYProjectedOrderDepotAssignments();
                    UpdateXYProjectedOrderDepotAssignments(RecurringOrders);
                }, false);
            }
        }

        /// <summary>
        /// Removes orders by key. In distance mode the remaining orders are reassigned from freshly
        /// emptied maps.
        /// </summary>
        private void HandleDeletedRecurringOrders(List<RecurringOrder> deletedRecurringOrders)
        {
            IEnumerable<long> deletedRecurringOrderKeys = deletedRecurringOrders.Select(dro => dro.EntityKey);
            RecurringOrders.RemoveWhere(ro => deletedRecurringOrderKeys.Contains(ro.EntityKey));
            if (XYDistanceColorChecked)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    InitializeXYProjectedOrderDepotAssignments();
                    UpdateXYProjectedOrderDepotAssignments(RecurringOrders);
                }, false);
            }

        }

        /// <summary>
        /// Reloads orders when the store's local refresh event fires. Unlike
        /// PopulateOrdersAndTerritories it neither checks IsRefreshing nor fits the map, and it
        /// recolors only in single-color mode.
        /// </summary>
        private void HandleRefreshRecurringOrders(object o)
        {
            RecurringOrders.Clear();
            RecurringOrders.AddRange(_territoryDataStore.GetRecurringOrders(), false);
            if (SingleColorChecked)
            {
                UpdateLocationColor(LocationColor);
            }
        }

        /// <summary>
        /// Keeps distance colors in step with the map selection, cancelling any pass still running.
        /// If the event's selection contains a depot missing from the snapshot, every order is
        /// recomputed, since that depot may now be nearest to many of them. If depots were only
        /// removed, just their assigned orders are recomputed.
        /// </summary>
        private void HandleSelectedItemsChanged(object sender, SelectedItemsChangedEventArgs e)
        {
            if (!XYDistanceColorChecked)
            {
                return;
            }
            _updateProjectedDepotAssignmentsCancellationToken?.Cancel();
            if (e.UpdatedSelectedItems.OfType<Depot>().Where(d => !_selectedDepots.Contains(d)).Any())
            {
                _selectedDepots = SelectedItems.OfType<Depot>().ToList();
                ThreadHelper.RunInBackground(() =>
                {
                    UpdateXYProjectedOrderDepotAssignments(RecurringOrders);
                }, false);
                return;
            }
            List<Depot> depotsDeselected = _selectedDepots.Where(d => !e.UpdatedSelectedItems.OfType<Depot>().Contains(d)).ToList();
            var recurringOrdersToUpdate = new List<RecurringOrder>();
            foreach (Depot depotDeselected in depotsDeselected)
            {
                // Example: with A, B and C selected and order 7 assigned to B, deselecting B
                // empties B's list and recomputes order 7 against A and C only. Orders assigned to
                // A or C keep their colors.
                List<long> assignedRecurringOrderKeys = _orderAssignmentsByDepot[depotDeselected.EntityKey];
                _orderAssignmentsByDepot[depotDeselected.EntityKey] = new List<long>();
                recurringOrdersToUpdate.AddRange(RecurringOrders.Where(ro => assignedRecurringOrderKeys.Contains(ro.EntityKey)));
            }
            // The snapshot is updated before the pass is queued, because the pass reads
            // _selectedDepots to find the nearest depot.
            _selectedDepots = SelectedItems.OfType<Depot>().ToList();
            ThreadHelper.RunInBackground(() =>
            {
                UpdateXYProjectedOrderDepotAssignments(recurringOrdersToUpdate);
            }, false);
        }

        /// <summary>
        /// Must run before UpdateXYProjectedOrderDepotAssignments whenever the depot list changes,
        /// because that pass indexes _depotColors and _orderAssignmentsByDepot by depot key. Every
        /// depot, selected or not, gets a color and an empty assignment list.
        /// </summary>
        private void InitializeXYProjectedOrderDepotAssignments()
        {
            _depotColors.Clear();
            foreach (Depot depot in TerritoryDepots)
            {
                _depotColors.TryAdd(depot.EntityKey, depot.Color.ToDrawingColor());
            }
            _orderAssignmentsByDepot.Clear();
            _distanceSortedDepotsByOrder.Clear();
            foreach (Depot depot in TerritoryDepots)
            {
                _orderAssignmentsByDepot[depot.EntityKey] = new List<long>();
            }
        }

        /// <summary>
        /// Does nothing when the data set exceeds the XYDistanceColoringIsEnabled limits. With no
        /// depot selected, the given orders lose their color override instead. Otherwise each
        /// order's selected depots are sorted by straight-line distance, and the nearest one colors
        /// the order and records the assignment.
        /// </summary>
        private void UpdateXYProjectedOrderDepotAssignments(IEnumerable<RecurringOrder> recurringOrders)
        {
            if (!XYDistanceColoringIsEnabled)
            {
                return;
            }
            Stopwatch timer = Stopwatch.StartNew();
            if (!_selectedDepots.Any())
            {
                recurringOrders.ForEach(r => r.DepotColorOverride = null);
                return;
            }
            // A new source per pass. A cancelled pass returns at its next order, without the final
            // progress event or the timing log.
            _updateProjectedDepotAssignmentsCancellationToken = new CancellationTokenSource();
            int count = 0;
            foreach (RecurringOrder recurringOrder in recurringOrders)
            {
                if (_updateProjectedDepotAssignmentsCancellationToken != null && _updateProjectedDepotAssignmentsCancellationToken.IsCancellationRequested)
                {
                    return;
                }
                // Both coordinates are converted to spatial points before measuring. Ties keep the
                // order of _selectedDepots, because OrderBy is a stable sort.
                var closestDepotDistance = _selectedDepots.Select(depot => new { depot = depot, distanceFromDepot = depot.Coordinate.ToSpatial().DistanceTo(recurringOrder.Coordinate.ToSpatial()) })
                    .OrderBy(a => a.distanceFromDepot).Select(a => a.depot);
                _distanceSortedDepotsByOrder[recurringOrder.EntityKey] = closestDepotDistance.Select(d => d.EntityKey).ToList();
                // The nearest depot is the head of the sorted sequence; the empty-selection case
                // returned above.
                long closestDepotKey = closestDepotDistance.First().EntityKey;
                recurringOrder.DepotColorOverride = _depotColors[closestDepotKey];
                _orderAssignmentsByDepot[closestDepotKey].Add(recurringOrder.EntityKey);
                // Example: 2,500 orders raise the progress event after orders 1,000 and 2,000,
                // then once more after the loop, three times in all.
                count++;
                // Handle progress bar updating
                if (count % 1000 == 0 && LocationColoringProgressUpdated != null)
                {
                    ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Background, () =>
                    {
                        LocationColoringProgressUpdated(this, new EventArgs());
                    });
                }
            }
            if (LocationColoringProgressUpdated != null)
            {
                ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Background, () =>
                {
                    LocationColoringProgressUpdated(this, new EventArgs());
                });
            }
            timer.Stop();
            _logger.LogInfo($"Depot planner distance calculations completed in {timer.Elapsed}.");
        }

        /// <summary>
        /// Non-orphaned orders take the color of their first territory's origin depot, or
        /// locationColor when that territory has no origin depot; orphaned orders take
        /// locationColor. The progress event is raised once afterwards.
        /// </summary>
        private void UpdateLocationColor(Color locationColor)
        {
            RecurringOrders.ForEach(ro =>
            {
                ro.DepotColorOverride = ro.State != OrderState.Orphaned ? ro.Territories.First().OriginDepot?.Color.ToDrawingColor() ?? locationColor.ToDrawingColor() : locationColor.ToDrawingColor();
            });
            LocationColoringProgressUpdated(this, new EventArgs());
        }

        /// <summary>
        /// Empties orders while the territory tree reloads; the refreshed event refills them
        /// through PopulateOrdersAndTerritories.
        /// </summary>
        private void HandleRefreshingTerritoryDataTreeEvent(object e)
        {
            RecurringOrders.Clear();
        }

        private void HandleRefreshedTerritoryDataTreeEvent(object e)
        {
            PopulateOrdersAndTerritories();
        }

        public IProgressBarViewModel ProgressBarViewModel { get; private set; }

        public ICommand CreateTerritoriesCommand { get; set; }

        public ICommand CancelCreateTerritoriesCommand { get; set; }

        public ICommand AddDepotCommand { get; set; }

        public ICommand UnassignRecurringOrdersCommand { get; set; }

        public ObservableCollectionEx<Depot> TerritoryDepots
        {
            get
            {
                return _territoryDepots;
            }
            private set
            {
                _territoryDepots = value;
                OnPropertyChanged("TerritoryDepots");
            }
        }

        public ObservableCollectionEx<RecurringOrder> RecurringOrders
        {
            get
            {
                return _recurringOrders;
            }
            private set
            {
                _recurringOrders = value;
                OnPropertyChanged("RecurringOrders");
            }
        }

        public bool AssignRequiredOrigin
        {
            get
            {
                return _assignRequiredOrigin;
            }
            set
            {
                _assignRequiredOrigin = value;
                OnPropertyChanged("AssignRequiredOrigin");
            }
        }

        /// <summary>
        /// Turning this on recolors orders on the UI thread. Turning it off changes no colors here.
        /// </summary>
        public bool SingleColorChecked
        {
            get { return _singleColorChecked; }
            set
            {
                _singleColorChecked = value;
                OnPropertyChanged("SingleColorChecked");
                // Update on order coloring
                if (_singleColorChecked && RecurringOrders.Any())
                {
                    ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Background, () => { UpdateLocationColor(_locationColor); });
                }
            }
        }

        /// <summary>
        /// Turning this on snapshots the current map selection, then rebuilds the maps and runs a
        /// full distance pass on a background thread. Turning it off leaves order colors as they
        /// are.
        /// </summary>
        public bool XYDistanceColorChecked
        {
            get { return _xyDistanceColorChecked; }
            set
            {
                _xyDistanceColorChecked = value;
                OnPropertyChanged(nameof(XYDistanceColorChecked));
                // Update on order coloring
                if (_xyDistanceColorChecked && RecurringOrders.Any())
                {
                    _selectedDepots = SelectedItems.OfType<Depot>().ToList();
                    ThreadHelper.RunInBackground(() =>
                    {
                        InitializeXYProjectedOrderDepotAssignments();
                        UpdateXYProjectedOrderDepotAssignments(RecurringOrders);
                    }, false);
                }
            }
        }

        /// <summary>
        /// A new color is applied to orders only while single-color mode is on; otherwise it is
        /// just stored.
        /// </summary>
        public Color LocationColor
        {
            get { return _locationColor; }
            set
            {
                _locationColor = value;
                OnPropertyChanged("LocationColor");
                // Update on order coloring color updated
                if (SingleColorChecked && RecurringOrders.Any())
                {
                    ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Background, () => { UpdateLocationColor(_locationColor); });
                }
            }
        }

        /// <summary>
        /// Chooses between the region's shortest-path or shortest-time mode and XYMode when
        /// territories are created.
        /// </summary>
        public bool UseShortestPath
        {
            get { return _useShortestPath; }
            set
            {
                _useShortestPath = value;
                OnPropertyChanged("UseShortestPath");
            }
        }

        public bool UseXYPath
        {
            get { return _useXYPath; }
            set
            {
                _useXYPath = value;
                OnPropertyChanged("UseXYPath");
            }
        }

        /// <summary>
        /// Guard for PopulateDepots; setting it false lets the next call reload depots.
        /// </summary>
        public bool DepotsPopulated { get; set; }

        /// <summary>
        /// Decides only whether the next PopulateOrdersAndTerritories call fits the map.
        /// </summary>
        public bool OrdersAndTerritoriesPopulated { get; set; }

        /// <summary>
        /// Guard for InitializeDepotSelection; setting it false lets the selection be rebuilt.
        /// </summary>
        public bool DepotSelectionInitialized { get; set; }

        /// <summary>
        /// Distance coloring runs only with at most 40 depots and 10,000 orders. For example, 40
        /// depots with 10,000 orders qualifies, while 41 depots or 10,001 orders does not.
        /// </summary>
        public bool XYDistanceColoringIsEnabled
        {
            get
            {
                return TerritoryDepots.Count <= 40 && RecurringOrders.Count <= 10000;
            }
        }

        /// <summary>
        /// Depot keys to leave out of the first selection; read only by InitializeDepotSelection,
        /// and may be null.
        /// </summary>
        public List<long> DepotsToStartUnselected { get; set; }

        /// <summary>
        /// The caption follows the same region flag that picks ShortestPath or ShortestTime in
        /// CreateTerritoriesExecute.
        /// </summary>
        public string UseShortestPathOrTimeCaption
        {
            get
            {
                return SingleRegionContext.Current.Region.ShortestDistance ?
                    DepotMapView.TravelDistance :
                    DepotMapView.TravelTime;
            }
        }
    }
}
