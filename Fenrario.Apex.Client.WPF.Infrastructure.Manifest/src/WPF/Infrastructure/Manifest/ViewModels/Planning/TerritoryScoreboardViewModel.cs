/*
 * Builds a territory-balance scoreboard: for a list of territories it fills one item view model
 * per metric with total, minimum, maximum, average and spread, turns each spread into a 0–100
 * score, and folds the scores into a weighted overall score. Strategic and DepotPlanning modes
 * differ in which items exist and where the weights come from (planning passes versus
 * ScoreboardConfiguration). Recalculation is gated by a dirty flag and is triggered by data-tree
 * updates from the attached DataStore, by selection changes, by the selected-only toggle and by
 * RecalculateSummary. Each finished calculation publishes ScoreboardContentChangedEvent. Type must
 * be set before InitializeItemViewModels, and both must run before Populate or any calculation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    public class TerritoryScoreboardViewModel : Fenrario.Apex.Client.WPF.Foundation.ViewModels.BaseViewModel, Fenrario.Apex.Client.WPF.Foundation.Interfaces.ISynchronizedSelectionAware
    {
        /// <summary>
        /// Converts square miles to square kilometres. It is used only in SetOverlapStatistics,
        /// when the measurement unit is kilometres, so overlap values from ConvexHull.OverlapArea
        /// are taken to be in square miles.
        /// </summary>
        private const double SquareMilesToSquareKilometers = 2.58999;

        /// <summary>
        /// These identifiers are the keys that match item view models to ColumnAttributes entries
        /// in ScoreboardConfiguration, in Populate and ReconcileScoreboardConfiguration. If one is
        /// renamed, a configuration that carries the old value no longer finds its item, and the
        /// column is silently dropped.
        /// </summary>
        private const string NumStopsIdentifier = "scoreboard_num_stops";
        private const string NumOrdersIdentifier = "scoreboard_num_orders";
        private const string TotalDeliverySize1Identifier = "scoreboard_total_delivery_size1";
        private const string TotalDeliverySize2Identifier = "scoreboard_total_delivery_size2";
        private const string TotalDeliverySize3Identifier = "scoreboard_total_delivery_size3";
        private const string TotalCapacityUtilizationSize1Identifier = "scoreboard_capacity_utilization_size1";
        private const string TotalCapacityUtilizationSize2Identifier = "scoreboard_capacity_utilization_size2";
        private const string TotalCapacityUtilizationSize3Identifier = "scoreboard_capacity_utilization_size3";
        private const string TotalRunTimeIdentifier = "scoreboard_total_run_time";
        private const string TotalServiceTimeIdentifier = "scoreboard_total_service_time";
        private const string AvgStemDistanceIdentifier = "scoreboard_total_stem_distance";
        private const string AvgDistanceFromCentroidIdentifier = "scoreboard_total_distance_from_centroid";
        private const string AreaIdentifier = "scoreboard_area";
        private const string OverlapAreaIdentifier = "scoreboard_overlap_area";

        private readonly IUnityContainer _container;
        private readonly Microsoft.Practices.Prism.Events.IEventAggregator _eventAggregator;
        /// <summary>
        /// Dirty flag. Calculate and CalculateForDepotPlanning return at once unless it is set, and
        /// they clear it before computing. HandlePlanningSessionChanged only sets it, so the work
        /// is deferred until the next trigger that also calls Calculate.
        /// </summary>
        private bool _calculateTerritoriesNeeded;
        /// <summary>
        /// The current selection as last given to SetSelectedItems. GetTerritoriesToCalculate
        /// returns this list instance itself, not a copy.
        /// </summary>
        private List<Territory> _selectedTerritories;
        /// <summary>
        /// The selection as of the last idle-time recalculation in SetSelectedItems. When both this
        /// list and the current selection are empty, that queued recalculation is skipped.
        /// </summary>
        private List<Territory> _priorSelectedTerritories;
        /// <summary>
        /// Every item created by InitializeItemViewModels, in creation order. It is null until that
        /// call, so Reset, RefreshTitles and Populate throw a NullReferenceException if they run
        /// before it.
        /// </summary>
        private List<TerritoryScoreboardItemViewModel> _itemViewModels;
        /// <summary>
        /// Per-metric items. In DepotPlanning mode the delivery, capacity, service-time, stops and
        /// run-time items are never created and stay null. In Strategic mode _avgCentroidDistance
        /// stays null. Each calculation path touches only the items that exist in its mode.
        /// </summary>
        private TerritoryScoreboardItemViewModel _totalDeliverySize1;
        private TerritoryScoreboardItemViewModel _totalDeliverySize2;
        private TerritoryScoreboardItemViewModel _totalDeliverySize3;
        private TerritoryScoreboardItemViewModel _totalCapacityUtilizationSize1;
        private TerritoryScoreboardItemViewModel _totalCapacityUtilizationSize2;
        private TerritoryScoreboardItemViewModel _totalCapacityUtilizationSize3;
        private TerritoryScoreboardItemViewModel _numStops;
        private TerritoryScoreboardItemViewModel _numOrders;
        private TerritoryScoreboardItemViewModel _totalRunTime;
        private TerritoryScoreboardItemViewModel _totalServiceTime;
        private TerritoryScoreboardItemViewModel _area;
        private TerritoryScoreboardItemViewModel _overlapArea;
        private TerritoryScoreboardItemViewModel _avgCentroidDistance;
        private TerritoryScoreboardItemViewModel _avgStemDistance;
        private bool _hasScore;
        private long _overallScore;
        private Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.ITerritoryDataStore _dataStore;
        /// <summary>
        /// Weights for the overall score. In Strategic mode Calculate averages them from the
        /// planning passes. In DepotPlanning mode they are read from ScoreboardConfiguration, and
        /// the centroid and stem-distance factors are set only there.
        /// </summary>
        private double _balanceSize1LoadFactor;
        private double _balanceSize2LoadFactor;
        private double _balanceSize3LoadFactor;
        private double _balanceSize1CapacityUtilizationFactor;
        private double _balanceSize2CapacityUtilizationFactor;
        private double _balanceSize3CapacityUtilizationFactor;
        private double _balanceRunTimeFactor;
        private double _balanceServiceTimeFactor;
        private double _balanceRecurringOrdersFactor;
        private double _balanceStopsFactor;
        private double _balanceTerritoryOverlapFactor;
        private double _balanceDistanceFromCentroidFactor;
        private double _balanceStemDistanceFactor;
        private Fenrario.Base.Spatial.Coordinate _centroid;
        private ScoreboardType _type;
        private bool _showCentroid;
        /// <summary>
        /// Callbacks supplied by the host through SetActions and SetUIActions. The ShowCentroid
        /// setter and the toggle command invoke their callbacks without a null check, so those
        /// callbacks must be set before either is used.
        /// </summary>
        private System.Action<Fenrario.Base.Spatial.Coordinate> _addDepotAtCentroid;
        private System.Action<Fenrario.Base.Spatial.Coordinate, bool> _showCentroidOnMap;
        private System.Action<bool> _updateUIForSelectedTerritoriesOnly;

        public Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence.ManifestViewSettings ManifestViewSettings { get; set; }
        public Fenrario.Apex.Client.Common.Core.Models.DailyRoutingSession PrevDailySession { get; set; }
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession PrevStrategicSession { get; set; }

        public Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.ITerritoryDataStore DataStore
        {
            get { return _dataStore; }
            // HandleDataStoreChanged runs before the field is replaced, so the old store is still
            // passed in and can be unsubscribed. Assigning null detaches the view model from the
            // old store without attaching to a new one.
            set
            {
                HandleDataStoreChanged(_dataStore, value);
                _dataStore = value;
            }
        }

        public bool HideSelectedTerritoriesOnlyOption { get; set; }
        public Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models.ScoreboardConfiguration ScoreboardConfiguration { get; private set; }
        public Fenrario.Apex.Client.WPF.Foundation.ObservableCollectionEx<TerritoryScoreboardItemViewModel> DisplayedItemViewModels { get; private set; }
        public Fenrario.Apex.Client.WPF.Foundation.ObservableCollectionEx<TerritoryScoreboardItemViewModel> HiddenItemViewModels { get; private set; }
        public System.Collections.Generic.List<TerritoryScoreboardItemViewModel> HeaderViewModels { get; set; }
        public System.Windows.Input.ICommand ConfigureScoreboardCommand { get; private set; }
        public System.Windows.Input.ICommand ToggleSelectedTerritoriesOnlyCommand { get; private set; }
        public System.Windows.Input.ICommand AddDepotAtCentroidCommand { get; private set; }

        public long OverallScore
        {
            get { return _overallScore; }
            set
            {
                // Change notification is raised only when the value actually differs, so setting
                // the same score again does not refresh bindings.
                if (value != _overallScore)
                {
                    _overallScore = value;
                    OnPropertyChanged("OverallScore");
                }
            }
        }

        public bool HasScore
        {
            get { return _hasScore; }
            set
            {
                if (value != _hasScore)
                {
                    _hasScore = value;
                    OnPropertyChanged("HasScore");
                }
            }
        }

        /// <summary>
        /// A derived read-only view of _centroid. The Centroid setter raises notifications for it,
        /// because nothing else does.
        /// </summary>
        public double CentroidLatitude
        {
            get { return _centroid.LatitudeAsDouble; }
        }

        public double CentroidLongitude
        {
            get { return _centroid.LongitudeAsDouble; }
        }

        public Fenrario.Base.Spatial.Coordinate Centroid
        {
            get { return _centroid; }
            set
            {
                // Latitude and longitude notifications are raised together with Centroid, since
                // both are read from the same field.
                if (_centroid != value)
                {
                    _centroid = value;
                    OnPropertyChanged("Centroid");
                    OnPropertyChanged("CentroidLatitude");
                    OnPropertyChanged("CentroidLongitude");
                }
            }
        }

        /// <summary>
        /// The item set is built from Type in InitializeItemViewModels. Changing Type later does
        /// not rebuild the items; InitializeItemViewModels has to run again.
        /// </summary>
        public ScoreboardType Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    OnPropertyChanged("Type");
                    // IsDepotPlanning is computed from Type, so it is notified here alongside it.
                    OnPropertyChanged("IsDepotPlanning");
                }
            }
        }

        public bool IsDepotPlanning
        {
            get { return Type == ScoreboardType.DepotPlanning; }
        }

        public bool ShowCentroid
        {
            get { return _showCentroid; }
            set
            {
                // The map callback is invoked before the property notification, using the current
                // Centroid, whether the centroid is being shown or hidden.
                if (_showCentroid != value)
                {
                    _showCentroid = value;
                    _showCentroidOnMap.Invoke(Centroid, _showCentroid);
                    OnPropertyChanged("ShowCentroid");
                }
            }
        }

        /// <summary>
        /// Resolves the event aggregator and the persisted manifest settings from the container and
        /// creates the three commands. The item collections are not created here;
        /// InitializeItemViewModels does that.
        /// </summary>
        public TerritoryScoreboardViewModel(IUnityContainer container)
        {
            _container = container;
            _eventAggregator = _container.Resolve<Microsoft.Practices.Prism.Events.IEventAggregator>();
            Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence.ManifestPersistableSettings persistableSettings = _container.Resolve<Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence.ManifestPersistableSettings>();
            ManifestViewSettings = persistableSettings.ManifestViewSettings;
            _selectedTerritories = new List<Territory>();
            _priorSelectedTerritories = new List<Territory>();
            HeaderViewModels = new System.Collections.Generic.List<TerritoryScoreboardItemViewModel>();
            ConfigureScoreboardCommand = new Fenrario.Apex.Client.WPF.Foundation.Commands.DelegateCommandEx(ConfigureScoreboardExecute, false);
            ToggleSelectedTerritoriesOnlyCommand = new Fenrario.Apex.Client.WPF.Foundation.Commands.DelegateCommandEx(ToggleSelectedTerritoriesOnlyCommandExecute, false);
            AddDepotAtCentroidCommand = new Fenrario.Apex.Client.WPF.Foundation.Commands.DelegateCommandEx(AddDepotAtCentroidCommandExecute, false);
        }

        /// <summary>
        /// Delegates to each item. It requires InitializeItemViewModels to have run.
        /// </summary>
        public void Reset()
        {
            _itemViewModels.ForEach(v => v.Reset());
        }

        public void RefreshTitles()
        {
            _itemViewModels.ForEach(v => v.RefreshTitle());
        }

        /// <summary>
        /// Sets the dirty flag first, because Calculate returns without doing anything when the
        /// flag is clear.
        /// </summary>
        public void RecalculateSummary()
        {
            _calculateTerritoriesNeeded = true;
            Calculate(null);
        }

        /// <summary>
        /// Fills DisplayedItemViewModels and HiddenItemViewModels from a configuration, following
        /// its order. Each configured column is matched to an item by Identifier, and the item's
        /// current title is written back into the column. Columns with no matching item, such as an
        /// item that does not exist in the current mode, are skipped. A null configuration, or one
        /// with nothing to display, is replaced by a default configuration that shows every item in
        /// creation order.
        /// </summary>
        public void Populate(Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models.ScoreboardConfiguration configuration)
        {
            DisplayedItemViewModels.Clear();
            HiddenItemViewModels.Clear();
            if (configuration != null && configuration.ItemsToDisplay.Any())
            {
                ScoreboardConfiguration = configuration;
                foreach (Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models.ColumnAttributes columnAttribute in configuration.ItemsToDisplay)
                {
                    TerritoryScoreboardItemViewModel itemViewModel = _itemViewModels.Find(item => item.Identifier == columnAttribute.Identifier);
                    if (itemViewModel != null)
                    {
                        columnAttribute.Title = itemViewModel.Title;
                        DisplayedItemViewModels.Add(itemViewModel);
                    }
                }
                foreach (Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models.ColumnAttributes columnAttribute in configuration.ItemsToHide)
                {
                    TerritoryScoreboardItemViewModel itemViewModel = _itemViewModels.Find(item => item.Identifier == columnAttribute.Identifier);
                    if (itemViewModel != null)
                    {
                        columnAttribute.Title = itemViewModel.Title;
                        HiddenItemViewModels.Add(itemViewModel);
                    }
                }
            }
            else
            {
                // Displays all items and discards a passed configuration that has an empty
                // ItemsToDisplay. Items that appear in neither list of a supplied configuration
                // are left out of both collections until ReconcileScoreboardConfiguration adds
                // them to ItemsToHide.
                DisplayedItemViewModels.AddRange(_itemViewModels, false);
                GenerateDefaultScoreboardConfiguration(_itemViewModels);
            }
            // Either branch leaves ScoreboardConfiguration set, as long as the items were
            // initialised, so this dereference relies on InitializeItemViewModels having run.
            _updateUIForSelectedTerritoriesOnly?.Invoke(ScoreboardConfiguration.SelectedTerritoriesOnly);
        }

        /// <summary>
        /// Only marks the data as stale and does not recalculate. The next data-tree update, toggle
        /// or RecalculateSummary does the work.
        /// </summary>
        public void HandlePlanningSessionChanged(object o)
        {
            _calculateTerritoriesNeeded = true;
        }

        /// <summary>
        /// Stores both callbacks as given, including null. The ShowCentroid setter calls the map
        /// callback without checking for null.
        /// </summary>
        public void SetActions(System.Action<Fenrario.Base.Spatial.Coordinate> addDepotAtCentroid, System.Action<Fenrario.Base.Spatial.Coordinate, bool> showCentroidOnMap)
        {
            _addDepotAtCentroid = addDepotAtCentroid;
            _showCentroidOnMap = showCentroidOnMap;
        }

        /// <summary>
        /// A null argument is ignored, so an earlier callback is kept rather than cleared.
        /// </summary>
        public void SetUIActions(System.Action<bool> updateUIForSelectedTerritoriesOnly)
        {
            if (updateUIForSelectedTerritoriesOnly != null)
            {
                _updateUIForSelectedTerritoriesOnly = updateUIForSelectedTerritoriesOnly;
            }
        }

        /// <summary>
        /// Assigning null goes through the DataStore setter, which unsubscribes from the store's
        /// DataTreeUpdatedEvent and unregisters from its selection manager before the base dispose
        /// runs.
        /// </summary>
        protected override void OnDispose()
        {
            DataStore = null;
            base.OnDispose();
        }

        /// <summary>
        /// The default configuration lists every item as displayed and none as hidden. When the
        /// list is null, ScoreboardConfiguration is left unchanged.
        /// </summary>
        private void GenerateDefaultScoreboardConfiguration(List<TerritoryScoreboardItemViewModel> itemViewModels)
        {
            if (itemViewModels != null)
            {
                ScoreboardConfiguration = new Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models.ScoreboardConfiguration();
                foreach (TerritoryScoreboardItemViewModel itemViewModel in itemViewModels)
                {
                    ScoreboardConfiguration.ItemsToDisplay.Add(CreateColumnAttributeItem(itemViewModel));
                }
            }
        }

        /// <summary>
        /// Builds the items for the current Type. Strategic mode gets 13 items: three delivery
        /// sizes, three capacity utilisations, service time, stops, orders, run time, overlap, stem
        /// distance and area. DepotPlanning mode gets 5: orders, overlap, stem distance, area and
        /// centroid distance. Calling it again replaces both collection instances without raising a
        /// property change for them.
        /// </summary>
        public void InitializeItemViewModels()
        {
            DisplayedItemViewModels = new Fenrario.Apex.Client.WPF.Foundation.ObservableCollectionEx<TerritoryScoreboardItemViewModel>();
            HiddenItemViewModels = new Fenrario.Apex.Client.WPF.Foundation.ObservableCollectionEx<TerritoryScoreboardItemViewModel>();
            _itemViewModels = new List<TerritoryScoreboardItemViewModel>();

            if (Type != ScoreboardType.DepotPlanning)
            {
                // Quantity precision is applied to the size and capacity items. The count and time
                // items get no Precision.
                var quantityPrecision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision;
                string capacityFormat = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.CapacityUtilizationSizeFormat;

                _totalDeliverySize1 = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalDeliverySize1Identifier, Title = Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize1Alias, Precision = quantityPrecision });
                _totalDeliverySize2 = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalDeliverySize2Identifier, Title = Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize2Alias, Precision = quantityPrecision });
                _totalDeliverySize3 = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalDeliverySize3Identifier, Title = Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize3Alias, Precision = quantityPrecision });
                _totalCapacityUtilizationSize1 = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalCapacityUtilizationSize1Identifier, Title = string.Format(capacityFormat, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize1Alias), Precision = quantityPrecision });
                _totalCapacityUtilizationSize2 = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalCapacityUtilizationSize2Identifier, Title = string.Format(capacityFormat, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize2Alias), Precision = quantityPrecision });
                _totalCapacityUtilizationSize3 = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalCapacityUtilizationSize3Identifier, Title = string.Format(capacityFormat, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize3Alias), Precision = quantityPrecision });
                _totalServiceTime = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalServiceTimeIdentifier, Title = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.ServiceTimeTitle });
                _numStops = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = NumStopsIdentifier, Title = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.StopsTitle });
            }

            _numOrders = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = NumOrdersIdentifier, Title = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.OrdersTitle });

            if (Type != ScoreboardType.DepotPlanning)
            {
                _totalRunTime = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = TotalRunTimeIdentifier, Title = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.EstimatedRunTimeTitle });
            }

            // The distance unit is formatted into the titles once, at creation, using the user,
            // then business-unit, then region fallback in GetMeasurementOptions.
            MeasurementOptions measurementOptions = GetMeasurementOptions();
            _overlapArea = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = OverlapAreaIdentifier, Title = string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.OverlapAreaTitleFormat, measurementOptions.DistanceUnit) });
            _avgStemDistance = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = AvgStemDistanceIdentifier, Title = string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.AvgStemTitleFormat, measurementOptions.DistanceUnit) });
            _area = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = AreaIdentifier, Title = string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.AreaTitleFormat, measurementOptions.DistanceUnit) });

            if (Type == ScoreboardType.DepotPlanning)
            {
                _avgCentroidDistance = AddItemViewModel(new TerritoryScoreboardItemViewModel(this) { Identifier = AvgDistanceFromCentroidIdentifier, Title = string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.AvgDistanceFromCentroidTitleFormat, measurementOptions.DistanceUnit) });
            }
        }

        /// <summary>
        /// Appends the item to _itemViewModels and returns it, so creation order becomes the
        /// default display order.
        /// </summary>
        private TerritoryScoreboardItemViewModel AddItemViewModel(TerritoryScoreboardItemViewModel itemViewModel)
        {
            _itemViewModels.Add(itemViewModel);
            return itemViewModel;
        }

        /// <summary>
        /// Moves the DataTreeUpdatedEvent subscription and the selection-manager registration from
        /// the old store to the new one. Either argument may be null; a null old value skips the
        /// unsubscribe and a null new value skips the subscribe.
        /// </summary>
        private void HandleDataStoreChanged(Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IRouteDataStore oldValue, Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IRouteDataStore newValue)
        {
            if (oldValue != null)
            {
                oldValue.LocalEventAggregator.GetEvent<Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events.DataTreeUpdatedEvent>().Unsubscribe(HandleDataTreeUpdated);
                oldValue.SelectionManager.Unregister(this);
            }
            if (newValue != null)
            {
                newValue.LocalEventAggregator.GetEvent<Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events.DataTreeUpdatedEvent>().Subscribe(HandleDataTreeUpdated);
                newValue.SelectionManager.Register(this);
            }
        }

        /// <summary>
        /// A data-tree change always forces a full recalculation. In depot planning the centroid is
        /// also recomputed, which may finish later on a background thread.
        /// </summary>
        private void HandleDataTreeUpdated(object o)
        {
            _calculateTerritoriesNeeded = true;
            Calculate(null);
            if (IsDepotPlanning)
            {
                UpdateTerritoryCentroid();
            }
        }

        /// <summary>
        /// Falls back to every territory when there is no configuration, when the selected-only
        /// option is off, or when nothing is selected. So with the option on and an empty
        /// selection, the scoreboard shows all territories.
        /// </summary>
        private List<Territory> GetTerritoriesToCalculate()
        {
            if (ScoreboardConfiguration == null || !ScoreboardConfiguration.SelectedTerritoriesOnly || _selectedTerritories.Count == 0)
            {
                return DataStore.GetAllTerritories().ToList();
            }
            return _selectedTerritories;
        }

        private void Calculate(object o)
        {
            // Depot planning has its own path with different items and weights, and that path does
            // its own dirty-flag check.
            if (Type == ScoreboardType.DepotPlanning)
            {
                CalculateForDepotPlanning(o);
                return;
            }
            if (!_calculateTerritoriesNeeded)
            {
                return;
            }
            _calculateTerritoriesNeeded = false;

            List<Territory> territories = GetTerritoriesToCalculate();

            // Weights are cleared first, so the no-pass branch below leaves every strategic weight
            // at zero.
            _balanceSize1LoadFactor = 0d;
            _balanceSize2LoadFactor = 0d;
            _balanceSize3LoadFactor = 0d;
            _balanceSize1CapacityUtilizationFactor = 0d;
            _balanceSize2CapacityUtilizationFactor = 0d;
            _balanceSize3CapacityUtilizationFactor = 0d;
            _balanceRunTimeFactor = 0d;
            _balanceServiceTimeFactor = 0d;
            _balanceRecurringOrdersFactor = 0d;
            _balanceStopsFactor = 0d;
            _balanceTerritoryOverlapFactor = 0d;

            // Collects the planning passes that produced these territories. Distinct uses the
            // type's own equality, and territories without a pass are dropped.
            List<CreateTerritoriesPass> passes = territories.Select(t => t.CreateTerritoriesPass).Distinct().Where(p => p != null).ToList();
            // With no pass there are no goal weights. This also covers an empty territory list,
            // which keeps the Min and Max calls below from throwing on an empty sequence. This
            // branch returns without publishing ScoreboardContentChangedEvent.
            if (!passes.Any())
            {
                _numStops.Reset();
                _numOrders.Reset();
                _totalRunTime.Reset();
                _totalServiceTime.Reset();
                _totalDeliverySize1.Reset();
                _totalDeliverySize2.Reset();
                _totalDeliverySize3.Reset();
                _totalCapacityUtilizationSize1.Reset();
                _totalCapacityUtilizationSize2.Reset();
                _totalCapacityUtilizationSize3.Reset();
                _overlapArea.Reset();
                _area.Reset();
                _avgStemDistance.Reset();
                HideScore();
                return;
            }

            // Size-specific weights average only over passes that consider that size. For example,
            // two passes that consider Size1 with factors 2 and 4 give 3, and a pass that ignores
            // Size1 is excluded. If no pass considers the size, the weight is 0.
            _balanceSize1LoadFactor = AverageFactor(passes, p => p.CommonAttributes.ConsiderSize1, p => p.StrategicAttributes.Goals.BalanceLoadBetweenTerritoriesFactors);
            _balanceSize2LoadFactor = AverageFactor(passes, p => p.CommonAttributes.ConsiderSize2, p => p.StrategicAttributes.Goals.BalanceLoadBetweenTerritoriesFactors);
            _balanceSize3LoadFactor = AverageFactor(passes, p => p.CommonAttributes.ConsiderSize3, p => p.StrategicAttributes.Goals.BalanceLoadBetweenTerritoriesFactors);
            _balanceSize1CapacityUtilizationFactor = AverageFactor(passes, p => p.CommonAttributes.ConsiderSize1, p => p.StrategicAttributes.Goals.BalanceCapacityUtilizationBetweenTerritoriesFactor);
            _balanceSize2CapacityUtilizationFactor = AverageFactor(passes, p => p.CommonAttributes.ConsiderSize2, p => p.StrategicAttributes.Goals.BalanceCapacityUtilizationBetweenTerritoriesFactor);
            _balanceSize3CapacityUtilizationFactor = AverageFactor(passes, p => p.CommonAttributes.ConsiderSize3, p => p.StrategicAttributes.Goals.BalanceCapacityUtilizationBetweenTerritoriesFactor);
            // These goals apply regardless of size, so they average over every pass.
            _balanceRunTimeFactor = passes.Average(p => p.StrategicAttributes.Goals.BalanceRunTimeBetweenTerritoriesFactor);
            _balanceServiceTimeFactor = passes.Average(p => p.StrategicAttributes.Goals.BalanceServiceTimeBetweenTerritoriesFactor);
            _balanceRecurringOrdersFactor = passes.Average(p => p.StrategicAttributes.Goals.BalanceNumberOfOrderGroupsBetweenTerritoriesFactor);
            _balanceStopsFactor = passes.Average(p => p.StrategicAttributes.Goals.BalanceNumberOfStopBetweenTerritoriesFactor);
            _balanceTerritoryOverlapFactor = passes.Average(p => p.StrategicAttributes.Goals.ClusteredTerritoriesFactor);

            // A territory with routed serviceable stops reports its route totals. Otherwise its
            // estimate is used. The same routed-or-estimated rule is applied to the quantity and
            // time selectors below.
            Func<Territory, int> stops = t => t.CalculatedRouteValueTotals.NumberOfServiceableStops > 0 ? t.CalculatedRouteValueTotals.NumberOfServiceableStops : t.EstimatedNumberOfStops;
            SetCountStatistics(_numStops, territories, stops);
            double stopsVariance;
            // The weight is assigned only when the maximum is positive. Otherwise the item keeps
            // its previous Weighting, but its empty Score still keeps it out of the overall score.
            if (SetVarianceScore(_numStops, out stopsVariance))
            {
                _numStops.Weighting = _balanceStopsFactor;
            }

            SetCountStatistics(_numOrders, territories, t => t.NumberOfRecurringOrders);
            double ordersVariance;
            if (SetVarianceScore(_numOrders, out ordersVariance))
            {
                _numOrders.Weighting = _balanceRecurringOrdersFactor;
            }

            // Unlike the counts, the delivery items receive their weight even when every quantity
            // is zero.
            SetQuantityStatistics(_totalDeliverySize1, territories, t => t.CalculatedRouteValueTotals.NumberOfServiceableStops > 0 ? t.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size1 : t.UnroutedDeliveryQuantities.Size1);
            _totalDeliverySize1.Weighting = _balanceSize1LoadFactor;
            double size1Variance;
            SetVarianceScore(_totalDeliverySize1, out size1Variance);

            SetQuantityStatistics(_totalDeliverySize2, territories, t => t.CalculatedRouteValueTotals.NumberOfServiceableStops > 0 ? t.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size2 : t.UnroutedDeliveryQuantities.Size2);
            _totalDeliverySize2.Weighting = _balanceSize2LoadFactor;
            double size2Variance;
            SetVarianceScore(_totalDeliverySize2, out size2Variance);

            SetQuantityStatistics(_totalDeliverySize3, territories, t => t.CalculatedRouteValueTotals.NumberOfServiceableStops > 0 ? t.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size3 : t.UnroutedDeliveryQuantities.Size3);
            _totalDeliverySize3.Weighting = _balanceSize3LoadFactor;
            double size3Variance;
            SetVarianceScore(_totalDeliverySize3, out size3Variance);

            // PercentPositivePattern 1 formats without a space before the sign, so 0.87 with "P0"
            // becomes "87%".
            NumberFormatInfo percentFormat = new NumberFormatInfo { PercentPositivePattern = 1 };
            // The delivery item is passed so that capacity utilisation gets a score only when some
            // territory actually has delivery quantity of that size.
            double size1UtilizationVariance = CalculateCapacityUtilization(_totalCapacityUtilizationSize1, _totalDeliverySize1, Quantities.Field.Size1, _balanceSize1CapacityUtilizationFactor, percentFormat);
            double size2UtilizationVariance = CalculateCapacityUtilization(_totalCapacityUtilizationSize2, _totalDeliverySize2, Quantities.Field.Size2, _balanceSize2CapacityUtilizationFactor, percentFormat);
            double size3UtilizationVariance = CalculateCapacityUtilization(_totalCapacityUtilizationSize3, _totalDeliverySize3, Quantities.Field.Size3, _balanceSize3CapacityUtilizationFactor, percentFormat);

            // Time statistics are taken in ticks. The final 0 is the VariancePercent shown when
            // the longest time is zero.
            double runTimeVariance = SetTimeStatistics(_totalRunTime, territories, t => t.CalculatedRouteValueTotals.NumberOfServiceableStops > 0 ? t.CalculatedRouteValueTotals.TotalTime.Ticks : t.TotalEstimatedRunTime.Ticks, _balanceRunTimeFactor, 0d);
            double serviceTimeVariance = SetTimeStatistics(_totalServiceTime, territories, t => t.CalculatedRouteValueTotals.NumberOfServiceableStops > 0 ? t.CalculatedRouteValueTotals.TotalServiceTime.Ticks : t.TotalEstimatedServiceTime.Ticks, _balanceServiceTimeFactor, 0);

            // In this mode the stem-distance ratio is not passed to CalculateScore. Stem distance
            // therefore shows its own score but does not feed the overall score here.
            SetDistanceStatistics(_avgStemDistance, territories, t => t.AvgStemXYDistance);

            // Area is computed before overlap because the overlap score divides total overlap by
            // total area.
            double totalArea = SetAreaStatistics(territories);
            double overlapScore = SetOverlapStatistics(territories, totalArea);

            CalculateScore(size1Variance, size2Variance, size3Variance, size1UtilizationVariance, size2UtilizationVariance, size3UtilizationVariance, runTimeVariance, serviceTimeVariance, ordersVariance, stopsVariance, overlapScore);
            _eventAggregator.GetEvent<Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events.ScoreboardContentChangedEvent>().Publish(null);
        }

        /// <summary>
        /// The depot-planning counterpart of Calculate. It scores recurring orders, stem distance,
        /// distance from centroid and overlap.
        /// </summary>
        private void CalculateForDepotPlanning(object o)
        {
            if (!_calculateTerritoriesNeeded)
            {
                return;
            }
            _calculateTerritoriesNeeded = false;

            List<Territory> territories = GetTerritoriesToCalculate();

            // Without a configuration the factors keep their previous values, which start at zero.
            if (ScoreboardConfiguration != null)
            {
                _balanceRecurringOrdersFactor = ScoreboardConfiguration.DepotPlanningBalanceRecurringOrdersFactor;
                _balanceTerritoryOverlapFactor = ScoreboardConfiguration.DepotPlanningTerritoryOverlapFactor;
                _balanceDistanceFromCentroidFactor = ScoreboardConfiguration.DepotPlanningBalanceDistanceFromCentroidFactor;
                _balanceStemDistanceFactor = ScoreboardConfiguration.DepotPlanningBalanceStemDistanceFactor;
            }

            // An empty list is handled here because the Min and Max calls in the statistics
            // helpers throw on an empty sequence. Like the strategic no-pass branch, it returns
            // without publishing.
            if (!territories.Any())
            {
                HideScore();
                _numOrders.Reset();
                _overlapArea.Reset();
                _area.Reset();
                _avgStemDistance.Reset();
                _avgCentroidDistance.Reset();
                return;
            }

            // This hides the score up front. SetOverallScore at the end recomputes HasScore from
            // the weights of the displayed items that have a score, including the stem-distance
            // weight.
            if (_balanceRecurringOrdersFactor == 0d && _balanceTerritoryOverlapFactor == 0d && _balanceDistanceFromCentroidFactor == 0d)
            {
                HideScore();
            }

            SetCountStatistics(_numOrders, territories, t => t.NumberOfRecurringOrders);
            double ordersVariance;
            if (SetVarianceScore(_numOrders, out ordersVariance))
            {
                _numOrders.Weighting = _balanceRecurringOrdersFactor;
            }

            double stemDistanceVariance = SetDistanceStatistics(_avgStemDistance, territories, t => t.AvgStemXYDistance);
            double centroidDistanceVariance = SetDistanceStatistics(_avgCentroidDistance, territories, t => t.AvgCentroidXYDistance);

            double totalArea = SetAreaStatistics(territories);
            double overlapScore = SetOverlapStatistics(territories, totalArea);

            CalculateScoreForDepotPlanning(ordersVariance, stemDistanceVariance, centroidDistanceVariance, overlapScore);
            _eventAggregator.GetEvent<Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events.ScoreboardContentChangedEvent>().Publish(null);
        }

        /// <summary>
        /// DefaultIfEmpty(0) avoids the InvalidOperationException that Average throws on an empty
        /// sequence when no pass considers the size.
        /// </summary>
        private static double AverageFactor(List<CreateTerritoriesPass> passes, Func<CreateTerritoriesPass, bool> considersSize, Func<CreateTerritoriesPass, double> factor)
        {
            return passes.Where(considersSize).Select(factor).DefaultIfEmpty(0d).Average();
        }

        /// <summary>
        /// Requires a non-empty list, because Min, Max and Average throw on an empty sequence.
        /// Variance here is the range, maximum minus minimum, not a statistical variance. For
        /// example, stops of 10, 14 and 20 give Value 44, Minimum 10, Maximum 20, Average 14.67 and
        /// Variance 10.
        /// </summary>
        private static void SetCountStatistics(TerritoryScoreboardItemViewModel item, List<Territory> territories, Func<Territory, int> selector)
        {
            item.Value = territories.Sum(selector);
            item.Minimum = territories.Min(selector);
            item.Maximum = territories.Max(selector);
            item.Average = territories.Average(selector);
            item.Variance = Convert.ToDouble(item.Maximum) - Convert.ToDouble(item.Minimum);
        }

        /// <summary>
        /// The same as SetCountStatistics for fractional quantities, with the same requirement for
        /// a non-empty list.
        /// </summary>
        private static void SetQuantityStatistics(TerritoryScoreboardItemViewModel item, List<Territory> territories, Func<Territory, double> selector)
        {
            item.Value = territories.Sum(selector);
            item.Minimum = territories.Min(selector);
            item.Maximum = territories.Max(selector);
            item.Average = territories.Average(selector);
            item.Variance = Convert.ToDouble(item.Maximum) - Convert.ToDouble(item.Minimum);
        }

        /// <summary>
        /// The ratio is the range divided by the maximum. For example, maximum 20 and minimum 10
        /// give 0.5, so VariancePercent is 50 and Score is 50. When the maximum is not positive,
        /// the ratio is 0, the Score is an empty string and the method returns false.
        /// AddWeightedScore treats an empty Score as "no score".
        /// </summary>
        private static bool SetVarianceScore(TerritoryScoreboardItemViewModel item, out double varianceRatio)
        {
            double maximum = Convert.ToDouble(item.Maximum);
            if (maximum > 0d)
            {
                varianceRatio = (maximum - Convert.ToDouble(item.Minimum)) / maximum;
                item.VariancePercent = Convert.ToInt32(Math.Round(varianceRatio * 100d, 0));
                item.Score = Convert.ToInt32(Math.Round((1d - varianceRatio) * 100d, 0));
                return true;
            }
            varianceRatio = 0d;
            item.VariancePercent = 0d;
            item.Score = string.Empty;
            return false;
        }

        /// <summary>
        /// Works like the count helpers but on TimeSpan values built from ticks. The average is
        /// converted to whole ticks. For example, run times of 2h and 4h give Variance 2h, a ratio
        /// of 0.5 and Score 50. The weight is assigned unconditionally. When every time is zero,
        /// VariancePercent takes the caller's value and Score is empty.
        /// </summary>
        private static double SetTimeStatistics(TerritoryScoreboardItemViewModel item, List<Territory> territories, Func<Territory, long> ticks, double weighting, object emptyVariancePercent)
        {
            item.Value = new TimeSpan(territories.Sum(ticks));
            item.Average = new TimeSpan(Convert.ToInt64(territories.Average(ticks)));
            TimeSpan minimum = new TimeSpan(territories.Min(ticks));
            TimeSpan maximum = new TimeSpan(territories.Max(ticks));
            item.Minimum = minimum;
            item.Maximum = maximum;
            item.Variance = maximum - minimum;
            item.Weighting = weighting;
            if (maximum.Ticks > 0L)
            {
                double varianceRatio = Convert.ToDouble((maximum - minimum).Ticks) / Convert.ToDouble(maximum.Ticks);
                item.VariancePercent = Convert.ToInt32(varianceRatio * 100d);
                item.Score = Convert.ToInt32(Math.Round((1d - varianceRatio) * 100d, 0));
                return varianceRatio;
            }
            item.VariancePercent = emptyVariancePercent;
            item.Score = string.Empty;
            return 0d;
        }

        /// <summary>
        /// Score is cleared before the check, so a non-positive maximum leaves the item unscored.
        /// In that case VariancePercent keeps whatever it held before.
        /// </summary>
        private static double SetDistanceStatistics(TerritoryScoreboardItemViewModel item, List<Territory> territories, Func<Territory, double> distance)
        {
            SetQuantityStatistics(item, territories, distance);
            item.Score = string.Empty;
            double maximum = Convert.ToDouble(item.Maximum);
            if (maximum > 0d)
            {
                double varianceRatio = (maximum - Convert.ToDouble(item.Minimum)) / maximum;
                item.VariancePercent = Convert.ToInt32(Math.Round(varianceRatio * 100d, 0));
                item.Score = Convert.ToInt32(Math.Round((1d - varianceRatio) * 100d, 0));
                return varianceRatio;
            }
            return 0d;
        }

        /// <summary>
        /// Maps the size field to the matching Consider flag on the pass. Any other field value
        /// yields false.
        /// </summary>
        private static bool ConsidersSize(CreateTerritoriesPass pass, Quantities.Field size)
        {
            return (size == Quantities.Field.Size1 && pass.CommonAttributes.ConsiderSize1)
                || (size == Quantities.Field.Size2 && pass.CommonAttributes.ConsiderSize2)
                || (size == Quantities.Field.Size3 && pass.CommonAttributes.ConsiderSize3);
        }

        /// <summary>
        /// Uses the routed total when the territory has serviceable stops, and the unrouted
        /// quantity otherwise, matching the selectors in Calculate.
        /// </summary>
        private static double GetDeliveryQuantity(Territory territory, Quantities.Field size)
        {
            return territory.CalculatedRouteValueTotals.NumberOfServiceableStops > 0 ? territory.CalculatedRouteValueTotals.TotalDeliveryQuantities[size] : territory.UnroutedDeliveryQuantities[size];
        }

        /// <summary>
        /// Measures how far each territory's load is from its fair share within its pass.
        /// Territories are read from the whole data store, not from GetTerritoriesToCalculate. Each
        /// territory's goal is its pass's total quantity times its share of the pass's capacity.
        /// For example, capacities 100 and 300 with a total of 200 give goals 50 and 150. Loads of
        /// 70 and 130 then give 1.40 and 0.867, a spread of 1.40 − 0.87 = 0.53, a ratio of 0.53/1.4
        /// ≈ 0.379, VariancePercent 38 and Score 62.
        /// </summary>
        private double CalculateCapacityUtilization(TerritoryScoreboardItemViewModel item, TerritoryScoreboardItemViewModel deliveryItem, Quantities.Field size, double weighting, NumberFormatInfo percentFormat)
        {
            // -1 marks "not yet set" for the running minimum and maximum. Real ratios are never
            // negative.
            double pctOfGoalMin = -1d;
            double pctOfGoalMax = -1d;
            double pctOfGoalSum = 0d;
            int territoryCount = 0;

            List<CreateTerritoriesPass> passes = _dataStore.GetAllTerritories().Select(t => t.CreateTerritoriesPass).Where(p => p != null && ConsidersSize(p, size)).Distinct().ToList();
            foreach (CreateTerritoriesPass pass in passes)
            {
                List<Territory> passTerritories = _dataStore.GetAllTerritories().Where(t => t.CreateTerritoriesPass != null && t.CreateTerritoriesPass.EntityKey == pass.EntityKey).ToList();
                // The count includes every territory of the pass, including those skipped below
                // for a non-positive goal, so they still dilute the average.
                territoryCount += passTerritories.Count;
                double totalPassTerritoryCapacity = passTerritories.Sum(t => t.Capacity[size]);
                double totalPassSizeQty = passTerritories.Sum(t => GetDeliveryQuantity(t, size));
                foreach (Territory territory in passTerritories)
                {
                    // When the pass has no total capacity, the division yields NaN or infinity.
                    // NaN fails the goal > 0 test, so such territories are skipped.
                    double goal = totalPassSizeQty * (territory.Capacity[size] / totalPassTerritoryCapacity);
                    if (goal > 0d)
                    {
                        double pctOfGoal = GetDeliveryQuantity(territory, size) / goal;
                        if (Convert.ToInt32(pctOfGoalMin) == -1 || pctOfGoal < pctOfGoalMin)
                        {
                            pctOfGoalMin = pctOfGoal;
                        }
                        if (Convert.ToInt32(pctOfGoalMax) == -1 || pctOfGoal > pctOfGoalMax)
                        {
                            pctOfGoalMax = pctOfGoal;
                        }
                        pctOfGoalSum += pctOfGoal;
                    }
                }
            }

            double average = 0d;
            if (territoryCount > 0)
            {
                average = pctOfGoalSum / territoryCount;
            }
            // The extremes are rounded to two decimals before subtracting, so the displayed spread
            // matches the rounded percentages.
            double spread = Math.Round(pctOfGoalMax, 2) - Math.Round(pctOfGoalMin, 2);
            double varianceRatio = 0d;
            if (pctOfGoalMax > 0d)
            {
                varianceRatio = spread / pctOfGoalMax;
            }

            // Utilisation has no meaningful total, so Value stays blank and the other columns
            // carry formatted percent strings rather than numbers.
            item.Value = string.Empty;
            if (territoryCount > 0)
            {
                item.Minimum = pctOfGoalMin.ToString("P0", percentFormat);
                item.Maximum = pctOfGoalMax.ToString("P0", percentFormat);
                item.Average = average.ToString("P0", percentFormat);
                item.Variance = spread.ToString("P0", percentFormat);
                item.VariancePercent = Convert.ToInt32(Math.Round(varianceRatio * 100d, 0));
                // With no delivery quantity of this size at all, the item is left unscored and
                // unweighted so it cannot affect the overall score.
                if (Convert.ToDouble(deliveryItem.Maximum) > 0d)
                {
                    item.Score = Convert.ToInt32(Math.Round((1d - varianceRatio) * 100d, 0));
                    item.Weighting = weighting;
                }
                else
                {
                    item.VariancePercent = string.Empty;
                    item.Score = string.Empty;
                    item.Weighting = 0d;
                }
                return varianceRatio;
            }

            // No pass considers this size, so every column is blanked and the weight is zeroed.
            item.Minimum = string.Empty;
            item.Maximum = string.Empty;
            item.Average = string.Empty;
            item.Variance = string.Empty;
            item.VariancePercent = string.Empty;
            item.Score = string.Empty;
            item.Weighting = 0d;
            return 0d;
        }

        /// <summary>
        /// Fills the area item from each territory's convex hull area and returns the total for the
        /// overlap score. It needs a non-empty list, because Min and Max throw on an empty
        /// sequence. Area never gets a score, and its VariancePercent is stored unrounded and only
        /// when the maximum is positive.
        /// </summary>
        private double SetAreaStatistics(List<Territory> territories)
        {
            double totalArea = territories.Sum(t => t.ConvexHullArea);
            _area.Value = totalArea;
            _area.Minimum = territories.Min(t => t.ConvexHullArea);
            _area.Maximum = territories.Max(t => t.ConvexHullArea);
            _area.Average = totalArea / territories.Count;
            _area.Score = string.Empty;
            _area.Variance = Convert.ToDouble(_area.Maximum) - Convert.ToDouble(_area.Minimum);
            double maximum = Convert.ToDouble(_area.Maximum);
            if (maximum > 0d)
            {
                double varianceRatio = (maximum - Convert.ToDouble(_area.Minimum)) / maximum;
                _area.VariancePercent = varianceRatio * 100d;
            }
            return totalArea;
        }

        /// <summary>
        /// Compares every unordered pair once, so n territories give n(n−1)/2 pairs; 4 territories
        /// give 6. With a single territory there are no pairs, minimum and maximum stay at their -1
        /// marker and the average stays 0. The score is 1 minus total overlap over total area,
        /// capped at 1. For example, overlap 5 over area 50 gives 0.9 and Score 90.
        /// </summary>
        private double SetOverlapStatistics(List<Territory> territories, double totalArea)
        {
            double totalOverlap = 0d;
            double minimumOverlap = -1d;
            double maximumOverlap = -1d;
            double averageOverlap = 0d;
            int pairCount = 0;
            for (int first = 0; first < territories.Count; first++)
            {
                for (int second = first + 1; second < territories.Count; second++)
                {
                    pairCount++;
                    double overlap = Fenrario.Base.Spatial.ConvexHull.OverlapArea(territories[first].ConvexHull, territories[second].ConvexHull);
                    totalOverlap += overlap;
                    if (minimumOverlap == -1d || overlap < minimumOverlap)
                    {
                        minimumOverlap = overlap;
                    }
                    if (maximumOverlap == -1d || overlap > maximumOverlap)
                    {
                        maximumOverlap = overlap;
                    }
                }
            }
            if (pairCount > 0)
            {
                averageOverlap = totalOverlap / pairCount;
            }

            _overlapArea.Value = totalOverlap;
            _overlapArea.Minimum = minimumOverlap;
            _overlapArea.Maximum = maximumOverlap;
            _overlapArea.Average = averageOverlap;
            _overlapArea.Variance = maximumOverlap - minimumOverlap;
            // Only the displayed values are converted. The ratio below uses the unconverted
            // values, which give the same result because the factor cancels.
            if (GetMeasurementOptions().DistanceUnit == DistanceUnit.Kilometers)
            {
                _overlapArea.Value = Math.Round(totalOverlap * SquareMilesToSquareKilometers, 2);
                _overlapArea.Minimum = Math.Round(minimumOverlap * SquareMilesToSquareKilometers, 2);
                _overlapArea.Maximum = Math.Round(maximumOverlap * SquareMilesToSquareKilometers, 2);
                _overlapArea.Average = Math.Round(averageOverlap * SquareMilesToSquareKilometers, 2);
                _overlapArea.Variance = Math.Round((maximumOverlap - minimumOverlap) * SquareMilesToSquareKilometers, 2);
            }
            if (maximumOverlap > 0d && Convert.ToDouble(_overlapArea.Maximum) > 0d)
            {
                double varianceRatio = (maximumOverlap - minimumOverlap) / maximumOverlap;
                _overlapArea.VariancePercent = Convert.ToInt32(Math.Round(varianceRatio * 100d, 0));
            }
            _overlapArea.Weighting = _balanceTerritoryOverlapFactor;

            // -1 is returned when total area is not positive. The item's Score is then empty, so
            // AddWeightedScore ignores it.
            double overlapScore = -1d;
            if (totalArea > 0d)
            {
                overlapScore = totalOverlap / totalArea;
                if (overlapScore > 1d)
                {
                    overlapScore = 1d;
                }
                overlapScore = 1d - overlapScore;
                _overlapArea.Score = Convert.ToInt32(Math.Round(overlapScore * 100d, 0));
            }
            else
            {
                _overlapArea.Score = string.Empty;
            }
            return overlapScore;
        }

        /// <summary>
        /// Produces a weighted mean of item scores. Despite the parameter names, the arguments are
        /// 0–1 ratios, and each is turned into a score as 1 minus the ratio, except overlap, which
        /// is already a score. For example, overlap 0.9 at weight 1 and stops 1−0.5 at weight 3
        /// give (0.9+1.5)/4 = 0.6, shown as 60.
        /// </summary>
        private void CalculateScore(double size1PercentVariance, double size2PercentVariance, double size3PercentVariance, double size1CapacityUtilizationPercentVariance, double size2CapacityUtilizationPercentVariance, double size3CapacityUtilizationPercentVariance, double runTimePercentVariance, double serviceTimePercentVariance, double nbrRecurringOrdersPercentVariance, double nbrStopsPercentVariance, double overlapScore)
        {
            double weightedScore = 0d;
            double totalWeighting = 0d;
            AddWeightedScore(_overlapArea, overlapScore, _balanceTerritoryOverlapFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_numOrders, 1d - nbrRecurringOrdersPercentVariance, _balanceRecurringOrdersFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_numStops, 1d - nbrStopsPercentVariance, _balanceStopsFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalRunTime, 1d - runTimePercentVariance, _balanceRunTimeFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalServiceTime, 1d - serviceTimePercentVariance, _balanceServiceTimeFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalDeliverySize1, 1d - size1PercentVariance, _balanceSize1LoadFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalDeliverySize2, 1d - size2PercentVariance, _balanceSize2LoadFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalDeliverySize3, 1d - size3PercentVariance, _balanceSize3LoadFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalCapacityUtilizationSize1, 1d - size1CapacityUtilizationPercentVariance, _balanceSize1CapacityUtilizationFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalCapacityUtilizationSize2, 1d - size2CapacityUtilizationPercentVariance, _balanceSize2CapacityUtilizationFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_totalCapacityUtilizationSize3, 1d - size3CapacityUtilizationPercentVariance, _balanceSize3CapacityUtilizationFactor, ref weightedScore, ref totalWeighting);
            SetOverallScore(weightedScore, totalWeighting);
        }

        /// <summary>
        /// The same weighted mean over the four depot-planning metrics, using the weights read from
        /// ScoreboardConfiguration.
        /// </summary>
        private void CalculateScoreForDepotPlanning(double nbrRecurringOrdersPercentVariance, double stemDistancePercentVariance, double centroidDistancePercentVariance, double overlapScore)
        {
            double weightedScore = 0d;
            double totalWeighting = 0d;
            AddWeightedScore(_overlapArea, overlapScore, _balanceTerritoryOverlapFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_numOrders, 1d - nbrRecurringOrdersPercentVariance, _balanceRecurringOrdersFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_avgStemDistance, 1d - stemDistancePercentVariance, _balanceStemDistanceFactor, ref weightedScore, ref totalWeighting);
            AddWeightedScore(_avgCentroidDistance, 1d - centroidDistancePercentVariance, _balanceDistanceFromCentroidFactor, ref weightedScore, ref totalWeighting);
            SetOverallScore(weightedScore, totalWeighting);
        }

        /// <summary>
        /// An item counts only if it has a non-empty Score and is currently displayed. Hiding a
        /// column therefore removes it from the overall score, and an item with zero weight adds
        /// nothing.
        /// </summary>
        private void AddWeightedScore(TerritoryScoreboardItemViewModel item, double itemScore, double weighting, ref double weightedScore, ref double totalWeighting)
        {
            if (item.Score.ToString() != string.Empty && DisplayedItemViewModels.Contains(item))
            {
                weightedScore += itemScore * weighting;
                totalWeighting += weighting;
            }
        }

        /// <summary>
        /// Scales the weighted sum to 0–100 and divides by the total weight, cast to float. When no
        /// weight was accumulated, the score is hidden instead.
        /// </summary>
        private void SetOverallScore(double weightedScore, double totalWeighting)
        {
            weightedScore *= 100d;
            if (totalWeighting > 0d)
            {
                OverallScore = Convert.ToInt64(Math.Round(weightedScore / (float)totalWeighting, 0));
                HasScore = true;
                return;
            }
            HideScore();
        }

        /// <summary>
        /// Setting both through their properties raises change notifications only if the values
        /// actually change.
        /// </summary>
        private void HideScore()
        {
            OverallScore = 0L;
            HasScore = false;
        }

        /// <summary>
        /// Reconciles first, so every item appears in either the displayed or the hidden list of
        /// the dialog. A fresh configuration view model and view are then resolved from the
        /// container, given the same ScoreboardConfiguration instance, and added to a region.
        /// </summary>
        private void ConfigureScoreboardExecute()
        {
            if (ScoreboardConfiguration != null)
            {
                ReconcileScoreboardConfiguration();
                ScoreboardConfigurationViewModel configurationViewModel = _container.Resolve<ScoreboardConfigurationViewModel>();
                configurationViewModel.Populate(ScoreboardConfiguration);
                configurationViewModel.UpdateTitle(Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources.TerritoryScoreboardView.ScoreboardConfigurationTitle);
                configurationViewModel.HideSelectedRoutesOnlyOption = true;
                configurationViewModel.HideSelectedTerritoriesOnlyOption = HideSelectedTerritoriesOnlyOption;
                Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.ScoreboardConfigurationView configurationView = _container.Resolve<Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.ScoreboardConfigurationView>();
                configurationView.ViewModel = configurationViewModel;
                Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools.RegionTool.AddView(configurationView, null);
            }
        }

        /// <summary>
        /// Flips the option, tells the UI, and forces a recalculation over the new territory set.
        /// The UI callback is called without a null check, so SetUIActions must have supplied it.
        /// </summary>
        private void ToggleSelectedTerritoriesOnlyCommandExecute()
        {
            if (ScoreboardConfiguration != null)
            {
                ScoreboardConfiguration.SelectedTerritoriesOnly = !ScoreboardConfiguration.SelectedTerritoriesOnly;
                _updateUIForSelectedTerritoriesOnly.Invoke(ScoreboardConfiguration.SelectedTerritoriesOnly);
                _calculateTerritoriesNeeded = true;
                Calculate(null);
            }
        }

        /// <summary>
        /// Passes the current centroid to the host callback. If the callback is unset, nothing
        /// happens.
        /// </summary>
        private void AddDepotAtCentroidCommandExecute()
        {
            _addDepotAtCentroid?.Invoke(Centroid);
        }

        /// <summary>
        /// Appends to ItemsToHide any item that appears in neither list of the configuration, such
        /// as an item that did not exist when the configuration was built. Existing entries and
        /// their order are left unchanged.
        /// </summary>
        private void ReconcileScoreboardConfiguration()
        {
            if (ScoreboardConfiguration != null)
            {
                IEnumerable<string> itemsInConfig = ScoreboardConfiguration.ItemsToDisplay.Concat(ScoreboardConfiguration.ItemsToHide).Select(column => column.Identifier);
                foreach (TerritoryScoreboardItemViewModel itemViewModel in _itemViewModels.Where(x => !itemsInConfig.Contains(x.Identifier)))
                {
                    ScoreboardConfiguration.ItemsToHide.Add(CreateColumnAttributeItem(itemViewModel));
                }
            }
        }

        /// <summary>
        /// Copies only the identifier and the current title into the new column entry.
        /// </summary>
        private Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models.ColumnAttributes CreateColumnAttributeItem(TerritoryScoreboardItemViewModel scoreboardItemViewModel)
        {
            return new Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models.ColumnAttributes { Identifier = scoreboardItemViewModel.Identifier, Title = scoreboardItemViewModel.Title };
        }

        /// <summary>
        /// Precedence is the user's own measurement options, then the business unit's, then the
        /// region context's current options.
        /// </summary>
        private MeasurementOptions GetMeasurementOptions()
        {
            MeasurementOptions measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
            UserSettings userSettings = CommonServiceLocator.ServiceLocator.Current.GetInstance<UserSession>().User.Settings;
            if (userSettings.MeasurementOptions != null)
            {
                measurementOptions = userSettings.MeasurementOptions;
            }
            else if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
                measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }
            return measurementOptions;
        }

        public event Fenrario.Apex.Client.WPF.Foundation.Interfaces.SelectedItemsChangedEventHandler SelectedItemsChanged;

        /// <summary>
        /// Keeps only the Territory objects. When the old and new selections are both empty, it
        /// returns early, so repeated empty notifications do no work. Depot planning refreshes the
        /// centroid on every other change. A recalculation is queued for UI idle time only when the
        /// selected-only option is on.
        /// </summary>
        public void SetSelectedItems(System.Collections.Generic.IEnumerable<object> items)
        {
            List<Territory> selectedTerritories = items.OfType<Territory>().ToList();
            if (!_selectedTerritories.Any() && !selectedTerritories.Any())
            {
                return;
            }
            _selectedTerritories.Clear();
            _selectedTerritories.AddRange(selectedTerritories);
            if (IsDepotPlanning)
            {
                UpdateTerritoryCentroid();
            }
            if (ScoreboardConfiguration != null && ScoreboardConfiguration.SelectedTerritoriesOnly)
            {
                Fenrario.Apex.Client.WPF.Foundation.Tools.ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.ApplicationIdle, () =>
                {
                    // The check runs when the queued work executes, against the selection at that
                    // moment. It uses _priorSelectedTerritories from the previous run, so a
                    // selection that goes from non-empty to empty still recalculates once.
                    if (!_priorSelectedTerritories.Any() && !_selectedTerritories.Any())
                    {
                        return;
                    }
                    _calculateTerritoriesNeeded = true;
                    Calculate(null);
                    _priorSelectedTerritories.Clear();
                    // Records the selection captured when this call was made, not the field, which
                    // a later call may already have changed.
                    _priorSelectedTerritories.AddRange(selectedTerritories);
                });
            }
        }

        /// <summary>
        /// With the selected-only option on and exactly one selected territory that has a hull
        /// centroid, that centroid is used directly. Otherwise the centroid is computed in the
        /// background over the selection, or over all territories when the option is off.
        /// </summary>
        private void UpdateTerritoryCentroid()
        {
            if (ScoreboardConfiguration != null && ScoreboardConfiguration.SelectedTerritoriesOnly)
            {
                if (_selectedTerritories.Count == 1 && _selectedTerritories.Single().ConvextHullCentroid != null)
                {
                    Centroid = _selectedTerritories.Single().ConvextHullCentroid.ToSpatial();
                    return;
                }
                CalculateCentroidInBackground(() => _selectedTerritories);
                return;
            }
            CalculateCentroidInBackground(() => DataStore.GetAllTerritories().ToList());
        }

        /// <summary>
        /// Collects the coordinates of every recurring order of the territories and takes the
        /// centroid of their convex hull off the UI thread. The result is assigned on the UI
        /// thread, so the Centroid change notifications are raised there. The territory list is
        /// read when the background work runs.
        /// </summary>
        private void CalculateCentroidInBackground(Func<IEnumerable<Territory>> getTerritories)
        {
            Fenrario.Apex.Client.WPF.Foundation.Tools.ThreadHelper.RunInBackground(() =>
            {
                List<Fenrario.Base.Spatial.Coordinate> coordinates = getTerritories().SelectMany(t => t.RecurringOrders).Select(ro => ro.Coordinate.ToSpatial()).ToList();
                Fenrario.Base.Spatial.Coordinate centroid = new Fenrario.Base.Spatial.ConvexHull(coordinates).Centroid();
                Fenrario.Apex.Client.WPF.Foundation.Tools.ThreadHelper.RunOnUI(() =>
                {
                    Centroid = centroid;
                });
            }, false);
        }

        /// <summary>
        /// Strategic is the zero value, so a new scoreboard starts in Strategic mode until Type is
        /// set.
        /// </summary>
        public enum ScoreboardType
        {
            Strategic = 0,
            DepotPlanning = 1,
        }
    }
}
