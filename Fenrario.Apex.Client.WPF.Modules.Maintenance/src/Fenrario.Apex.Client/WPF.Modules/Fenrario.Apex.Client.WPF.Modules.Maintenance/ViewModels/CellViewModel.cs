using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Base.Spatial;
using Polygon = Fenrario.Apex.Client.Common.Core.Models.Polygon;
using CoreResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
using InfrastructureResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Provides a view-model for editing <see cref="Cell"/> instances.
    /// </summary>
    public class CellViewModel : SpatialEntityViewModel<Cell>
    {
        #region Fields
        /// <summary>
        /// Cells created while this view model lives. The cell cache does not yet hold them, but
        /// they still belong on the map of other cells.
        /// </summary>
        private readonly List<Cell> _createdCells = new List<Cell>();

        private string _identifier;
        private string _description;
        private string _routeId;
        private int? _maxRoutes;
        private int _precedence;
        private TimeSpan? _maxTimeOverride;
        private TimeSpan? _maxTravelTimeOverride;
        private TimeSpan? _preferredTimeOverride;
        private DateTime? _startOverride;
        private Polygon _area;
        private Color _color;
        private EquipmentTypeRestriction _equipmentTypeRestriction;
        private Worker _worker;
        private List<CellEquipment> _previouslyAssignedEquipment;
        private bool _useWorkerEquipment;
        private string _workerLookupText = string.Empty;
        private IEntityChildrenViewModel<Equipment> _equipmentChildrenViewModel;

        private readonly IEntityCache<Equipment> _equipmentCache;
        private readonly IEntityCache<Cell> _cellCache;
        private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _customLogger;
        private readonly CellEditViewSettings _settings;

        private readonly int _pageSize;
        private bool _showServiceLocations;
        private CultureInfo _cultureInfo;
        private CultureInfo _uiCultureInfo;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CellViewModel"/> class.
        /// </summary>
        public CellViewModel(IEntityCache<Cell> cellCache, IEntityCache<EquipmentType> equipmentTypeCache, 
            IEntityChildrenViewModel<EquipmentType> equipmentTypeChildrenViewModel, MapPolygonEditViewModel polygonViewModel, 
            IEventAggregator eventAggregator, IEntityDataService<ServiceLocation> serviceLocationDataService, ICustomLogger customLogger, 
            MaintenancePersistableSettings maintenanceSettings, IUserMessageService userMessageService, IEntityCache<Equipment> equipmentCache, 
            IEntityChildrenViewModel<Equipment> equipmentChildrenViewModel, IDaysOfTheWeekViewModel daysOfTheWeekViewModel)
        {
            // Set the private data service reference
            _cellCache = cellCache;
            // These services are kept for the service location display tied to
            // ShowServiceLocations.
            _serviceLocationDataService = serviceLocationDataService;
            _customLogger = customLogger;
            _userMessageService = userMessageService;

            //Set up the days of week
            DeliveryDaysViewModel = daysOfTheWeekViewModel;
            AddChild(DeliveryDaysViewModel);

            AdditionalColors = new ObservableCollection<Color>();
            AddAdditionalColors();
            EquipmentTypeRestrictionViewModel = new EquipmentTypeRestrictionViewModel(equipmentTypeCache, equipmentTypeChildrenViewModel);
            AddChild(EquipmentTypeRestrictionViewModel);

            _equipmentCache = equipmentCache;
            _equipmentChildrenViewModel = equipmentChildrenViewModel;
            AddChild(_equipmentChildrenViewModel);

            // Store reference to polygon view-model instance
            PolygonViewModel = polygonViewModel;
            // Polygon edits mark the cell dirty and trigger revalidation through
            // PolygonChangedHandler.
            PolygonViewModel.PolygonChanged += PolygonChangedHandler;
            PolygonViewModel.CurrentViewportChanged += PolygonViewModel_CurrentViewportChanged;
            Cells = new ObservableCollectionEx<Cell>();
            ServiceLocations = new ObservableCollectionEx<ServiceLocation>();

            // New cells are collected for the lifetime of this instance, so later Populate calls
            // can show them next to cached ones.
            eventAggregator.GetEvent<EntitiesCreatedEvent<Cell>>().Subscribe(HandleCreatedCells);

            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _uiCultureInfo = Thread.CurrentThread.CurrentUICulture;

            // The configured page size falls back to 1000 when the setting is absent. A
            // non-numeric value makes Convert.ToInt32 throw FormatException.
            _pageSize = Convert.ToInt32(ConfigurationManager.AppSettings.Get("EntitySpatialRetrievalDefaultPageSize") ?? "1000");

            _settings = maintenanceSettings.CellEditViewSettings;
            // Must run after PolygonViewModel is set, because turning service locations on passes
            // PolygonViewModel to InitializeLocations. A stored false changes nothing, since the
            // field already starts false.
            ShowServiceLocations = _settings.ShowServiceLocations;
        }

        private void PolygonViewModel_CurrentViewportChanged()
        {
            UpdateLocationsForCurrentViewport();
        }

        /// <summary>
        /// Perform any dispose tasks for this instance
        /// </summary>
        protected override void OnDispose()
        {
            // The current choice is written back to the settings before the base disposes, so the
            // next cell editor opens with the same setting.
            _settings.ShowServiceLocations = ShowServiceLocations;
            base.OnDispose();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value; 
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Area of the polygon which defines the area covered by this Polygon.
        /// </summary>
        public Polygon Area
        {
            get { return _area; }
            set
            {
                if (_area != value) { _area = value; OnPropertyChanged("Area"); }
            }
        }

        /// <summary>
        /// Gets or sets the Color of the polygon which defines the color of shape.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    // The map shape is recoloured together with the cell, so the polygon always
                    // shows the colour that will be saved.
                    PolygonViewModel.Color = value.ToMediaColor();
                    OnPropertyChanged("Color");
                }
            }
        }

        /// <summary>
        /// Gets or sets the fleet equipment restrictions to apply to this cell.
        /// </summary>
        public EquipmentTypeRestriction EquipmentTypeRestriction
        {
            get { return _equipmentTypeRestriction; }
            set
            {
                if (_equipmentTypeRestriction != value)
                {
                    _equipmentTypeRestriction = value;
                    OnPropertyChanged("EquipmentTypeRestriction");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of routes for planning.
        /// </summary>
        /// <value>The max routes.</value>
        public int? MaxRoutes
        {
            get { return _maxRoutes; }
            set
            {
                if (_maxRoutes != value)
                {
                    _maxRoutes = value;
                    OnPropertyChanged("MaxRoutes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the route id.
        /// </summary>
        /// <value>The route id.</value>
        public string RouteId
        {
            get { return _routeId; }
            set
            {
                if(_routeId != value)
                {
                    _routeId = value; 
                    OnPropertyChanged("RouteId");
                }

            }
        }

        /// <summary>
        /// Gets or sets the max time override.
        /// </summary>
        /// <value>The max time override.</value>
        public TimeSpan? MaxTimeOverride
        {
            get { return _maxTimeOverride; }
            set
            {
                if (_maxTimeOverride != value)
                {
                    _maxTimeOverride = value;
                    OnPropertyChanged("MaxTimeOverride");
                }
            }
        }

        /// <summary>
        /// Gets or sets the max travel time override.
        /// </summary>
        /// <value>The max travel time override.</value>
        public TimeSpan? MaxTravelTimeOverride
        {
            get { return _maxTravelTimeOverride; }
            set
            {
                if (_maxTravelTimeOverride != value)
                {
                    _maxTravelTimeOverride = value;
                    OnPropertyChanged("MaxTravelTimeOverride");
                }
            }
        }

        /// <summary>
        /// Gets or sets the precedence for assignment.
        /// </summary>
        /// <value>The precedence.</value>
        public int Precedence
        {
            get { return _precedence; }
            set
            {
                if (_precedence != value)
                {
                    _precedence = value;
                    OnPropertyChanged("Precedence");
                }
            }
        }

        /// <summary>
        /// Gets or sets the preferred time override.
        /// </summary>
        /// <value>The preferred time override.</value>
        public TimeSpan? PreferredTimeOverride
        {
            get { return _preferredTimeOverride; }
            set
            {
                if (_preferredTimeOverride != value)
                {
                    _preferredTimeOverride = value;
                    OnPropertyChanged("PreferredTimeOverride");
                }
            }
        }

        /// <summary>
        /// Gets or sets the start override.
        /// </summary>
        /// <value>The start override.</value>
        public DateTime? StartOverride
        {
            get { return _startOverride; }
            set
            {
                if (_startOverride != value)
                {
                    _startOverride = value;
                    OnPropertyChanged("StartOverride");
                }
            }
        }

        /// <summary>
        /// The Worker to consider in routes for the cell.
        /// </summary>
        public Worker Worker
        {
            get { return _worker; }

            set
            {
                if (_worker != value)
                {
                    _worker = value;
                    OnPropertyChanged("Worker");
                    OnPropertyChanged("HasWorker");

                    // Worker equipment cannot be used without a worker, so clearing the worker
                    // also switches it off.
                    if (_worker == null)
                    {
                        UseWorkerEquipment = false;
                    }
                }

                // The lookup text follows any non-null assignment, even an unchanged one. A null
                // worker leaves the typed text in place, and Validate then reports an invalid
                // worker while that text is non-empty.
                if(value != null)
                {
                    _workerLookupText = value.ToString(); //This is called when entities are lost as well to set the text to the identity of the entity
                }
            }
        }

        /// <summary>
        /// The ViewModel to handle assigning equipment to a cell.
        /// </summary>
        public IEntityChildrenViewModel<Equipment> EquipmentChildrenViewModel
        {
            get { return _equipmentChildrenViewModel; }

            set
            {
                if (_equipmentChildrenViewModel != value)
                {
                    _equipmentChildrenViewModel = value;
                    OnPropertyChanged("EquipmentChildrenViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use worker equipment. Will be enabled when the worker is not null.
        /// </summary>
        public bool UseWorkerEquipment
        {
            get { return _useWorkerEquipment; }
            set
            {
                if (_useWorkerEquipment != value)
                {
                    _useWorkerEquipment = value;
                    OnPropertyChanged("UseWorkerEquipment");
                }
            }
        }

        /// <summary>
        /// A collection of colors from other cells to pass onto the color picker
        /// </summary>
        public ObservableCollection<Color> AdditionalColors { get; set; }

        /// <summary>
        /// ViewModel to handle selecting a fleet equipment restrictions to this cell.
        /// </summary>
        public EquipmentTypeRestrictionViewModel EquipmentTypeRestrictionViewModel { get; set; }

        /// <summary>
        /// ViewModel to handle editing the polygon for the cell.
        /// </summary>
        public MapPolygonEditViewModel PolygonViewModel { get; set; }

        /// <summary>
        /// The cells to calculate an intersection for.
        /// </summary>
        public ObservableCollectionEx<Cell> Cells { get; set; }

        /// <summary>
        /// The text typed into the worker lookup box.
        /// </summary>
        public string WorkerLookupText
        {
            get { return _workerLookupText; }

            set
            {
                if (_workerLookupText != value)
                {
                    _workerLookupText = value;
                    OnPropertyChanged("WorkerLookupText");
                }
            }
        }

        /// <summary>
        /// Indicates if the users selection to show entities is selected. When changed, binding any service locations mapped if true, clears them if false.
        /// </summary>
        public bool ShowServiceLocations
        {
            get { return _showServiceLocations; }
            set
            {
                if (_showServiceLocations != value)
                {
                    _showServiceLocations = value;

                    // Turning it on loads the locations for the map view currently shown. Turning
                    // it off removes them.
                    if (_showServiceLocations)
                    {
                        InitializeLocations(PolygonViewModel);
                        UpdateLocationsForCurrentViewport();
                    }
                    else
                    {
                        ClearLocations();
                    }

                    // Raised with two extra false arguments, unlike the other properties here.
                    OnPropertyChanged("ShowServiceLocations", false, false);
                }
            }
        }

        /// <summary>
        /// Indicates whether or not the Worker property is set.
        /// </summary>
        public bool HasWorker
        {
            get { return Worker != null; }
        }

        /// <summary>
        /// Handles the delivery dates for the cell
        /// </summary>
        public IDaysOfTheWeekViewModel DeliveryDaysViewModel { get; set; }

        #endregion

        #region Private methods
        /// <summary>
        /// Colours of all cached cells are offered to the picker. The list is cleared first so
        /// repeated calls do not add duplicates.
        /// </summary>
        private void AddAdditionalColors()
        {
            AdditionalColors.Clear();
            for (int i = 0; i < _cellCache.Count; i++)
            {
                AdditionalColors.Add(_cellCache.GetEntityByIndex(i).Color);
            }
        }

        private CellEquipment[] GetAssignedEquipment()
        {
            // The snapshot is taken before unsaved entries are removed below. That way an unsaved
            // assignment that is still assigned can be found and re-added instead of being created
            // again. Requires Populate to have run, because _previouslyAssignedEquipment is null
            // until then.
            var previousAssignments = _previouslyAssignedEquipment.ToList(); //Copy of the previously assigned equipment list, used to find existing assignments.

            //First, remove any equipment no longer associated with the cell
            //Only worry about the existing entities, since if they were created and then removed, they will not need to be saved
            foreach (CellEquipment unassignedEquipment in _previouslyAssignedEquipment.ToArray())
            {
                // Saved assignments (key above 0) start as Delete and only survive if matched
                // below. Unsaved ones are dropped from the list.
                if (unassignedEquipment.EntityKey > 0)
                {
                    unassignedEquipment.Action = ActionType.Delete;
                }
                else
                {
                    _previouslyAssignedEquipment.Remove(unassignedEquipment);
                }
            }

            // Loop over the item view-model children of type assigned entities and run the populate process on this data
            for (int i = 0; i < EquipmentChildrenViewModel.AssignedEntities.Count; i++)
            {
                // Example: previous {A key 5, B key 0}, assigned {A, C}. A is first set to Delete
                // and B is dropped. Then A becomes Edit and C gets a new Add, giving {A Edit, C
                // Add}.
                Equipment assignedEquipment = EquipmentChildrenViewModel.AssignedEntities[i];
                CellEquipment cellEquipment = previousAssignments.FirstOrDefault(e => e.EquipmentEntityKey == assignedEquipment.EntityKey);
                
                // Matching is by equipment key, not by assignment key.
                if (cellEquipment == null)
                {
                    //Need to create a new assignment, there was not a match in the list we already had.
                    _previouslyAssignedEquipment.Add(new CellEquipment { EquipmentEntityKey = assignedEquipment.EntityKey, Action = ActionType.Add });
                }
                else if (cellEquipment.EntityKey > 0)
                {
                    //This one exists, just set to edit, since the equipment is assigned and the cell, and this is not the primary key.
                    cellEquipment.Action = ActionType.Edit;
                }
                else
                {
                    //This one was just created and removed above, add it back since there was a match.
                    _previouslyAssignedEquipment.Add(cellEquipment);
                }
            }

            // Repeated calls do not duplicate entries. An Add created by an earlier call has key
            // 0, so it is removed and then re-added as the same object.
            return _previouslyAssignedEquipment.ToArray();
        }

        /// <summary>
        /// Rebuilds the assigned and unassigned equipment lists and the baseline that
        /// GetAssignedEquipment diffs against.
        /// </summary>
        private void PopulateEquipmentChildrenViewModel(Cell item)
        {
            EquipmentChildrenViewModel.UnassignedEntities.Clear();
            EquipmentChildrenViewModel.AssignedEntities.Clear();
            _previouslyAssignedEquipment = new List<CellEquipment>();

            if (item.EquipmentAssignments != null)
            {
                // For a new cell the loaded assignments are not treated as saved, so every
                // assigned equipment is saved as an Add.
                if (EditState != EntityEditState.New)
                {
                    _previouslyAssignedEquipment.AddRange(item.EquipmentAssignments);
                }

                var assignedEquipment = new List<Equipment>();
                foreach (CellEquipment assignment in item.EquipmentAssignments)
                {
                    Equipment equipment = EntityLookupTool.LookupEntityByKey<Equipment>(assignment.EquipmentEntityKey, false);
                    // Assignments whose equipment key no longer resolves are left out of the
                    // assigned list.
                    if (equipment != null)
                    {
                        assignedEquipment.Add(equipment);
                    }
                }

                EquipmentChildrenViewModel.AssignedEntities.AddRange(assignedEquipment, true);
            }

            // Every cached equipment not already assigned is offered as unassigned, so each
            // equipment appears in exactly one of the two lists.
            foreach (Equipment equipment in _equipmentCache.Cache)
            {
                if (!EquipmentChildrenViewModel.AssignedEntities.Contains(equipment)) //If it is contained, it is assigned, do not add it to the unassigned collection
                {
                    EquipmentChildrenViewModel.UnassignedEntities.Add(equipment);
                }
            }
        }

        /// <summary>
        /// A polygon edit counts as an unsaved change and has to be revalidated immediately.
        /// </summary>
        private void PolygonChangedHandler()
        {
            NeedsValidation = true;
            HasUnsavedChanges = true;
            CheckValidity();
        }

        /// <summary>
        /// Only appended to, so the list grows for as long as this instance lives.
        /// </summary>
        private void HandleCreatedCells(List<Cell> cells)
        {
            _createdCells.AddRange(cells);
        }
        #endregion

        #region Internal methods

        #region IEntityEditViewModel

        #region IEntityEditViewModel members

        /// <summary>
        ///  Populate this view model instance with data found in the specified item
        /// </summary>
        /// <param name="item">The item containing data to use in view-model population</param>
        /// <param name="editState">Indicates the entity edit state of this view model</param>
        /// <param name="existingEntities">Provides existing entities used for lookup validation or lookups within the populate process</param>
        public override void Populate(Cell item, EntityEditState editState, Collection<Cell> existingEntities)
        {
            // existingEntities is used below for the map and is not forwarded to the base.
            base.Populate(item, editState, null);

            // Populate all relevant properties     
            Identifier = editState == EntityEditState.New ? string.Empty : item.Identifier ?? string.Empty;
            // Null description and route fields load as given, but description becomes an empty
            // string.
            Description = item.Description ?? string.Empty;
            Color = item.Color ?? Color.ChooseRandomColor(null); //Do not add a warning on load if the color is not distinct from others, there may have been more than 10 on creation or converted to 10 on create.
            EquipmentTypeRestriction = item.EquipmentTypeRestriction;
            MaxRoutes = item.MaxRoutes;
            MaxTimeOverride = item.MaxTimeOverride;
            MaxTravelTimeOverride = item.MaxTravelTimeOverride;
            DeliveryDaysViewModel.DaysOfWeek = item.DeliveryDays;
            Precedence = item.Precedence;
            PreferredTimeOverride = item.PreferredTimeOverride;
            StartOverride = item.StartOverride;
            RouteId = item.RouteId;
            UseWorkerEquipment = item.UseWorkerEquipment;
            // A worker key that no longer resolves loads as no worker. That also switches
            // UseWorkerEquipment off, even though it was set on the line above.
            Worker = EntityLookupTool.LookupEntityByKey<Worker>(item.WorkerEntityKey, false);

            // The restriction child needs an instance to populate, so a missing one is created on
            // the item itself.
            if(item.EquipmentTypeRestriction == null)
            {
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();
            }

            EquipmentTypeRestrictionViewModel.Populate(item.EquipmentTypeRestriction);

            // Set the cells
            if (Cells.Any())
            {
                // The map of other cells is rebuilt from scratch on every populate.
                Cells.Clear();
            }

            // With no existing entities the map shows no other cells.
            if (existingEntities != null)
            {
                List<Cell> cellsToIncludeOnMap = new List<Cell>(existingEntities);

                if (editState != EntityEditState.New)
                {
                    // List.Remove uses Equals, so this relies on Cell equality matching on
                    // EntityKey. The cell being edited is kept off the map of other cells.
                    Cell itemToRemove = new Cell {EntityKey = item.EntityKey};
                    cellsToIncludeOnMap.Remove(itemToRemove);
                }

                // Any newly created cells during this edit session should be included in the 
                // cells collection (as the existing entity cache will not reflect new 
                // entity additions).
                cellsToIncludeOnMap.AddRange(_createdCells);
                // The list passed here already includes cells created earlier in this session.
                Cells.AddRange(cellsToIncludeOnMap, false);
            }

            // Set the polygon, or zoom to fit on all the cell
            // fit on all the cells if there is no polygon, so the user will see all of the others
            if (item.Area != null && item.Area.Points != null)
            {
                // A stored area whose point list is null is treated like no area.
                PolygonViewModel.Populate(item.Area.ToSpatial());
            }
            else
            {
                // With no area, the view zooms to fit the other cells when there are any.
                PolygonViewModel.Populate(null);

                if(Cells.Any())
                {
                    PolygonViewModel.Fit(Cells, false, true);
                }
            }

            //Populate the equipment children
            PopulateEquipmentChildrenViewModel(item);

            // The property setters above raise change notifications. Loading must not count as an
            // edit, so the flag is reset last.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the item for the save/populate life cycle.
        /// </summary>
        /// <param name="item">The item.</param>
        public override void PrepareItem(ref Cell item)
        {
            // Fields not copied below keep whatever the base leaves on the item.
            base.PrepareItem(ref item); //Sets the item to defaults and sets entity key etc...

            // Set all relevant properties
            item.Identifier = Identifier;
            item.Description = Description;
            // Area is overwritten from PolygonViewModel at the end of this method, so the map
            // polygon is what gets saved.
            item.Area = Area;
            item.Color = Color;
            item.MaxRoutes = MaxRoutes;
            item.MaxTimeOverride = MaxTimeOverride;
            item.MaxTravelTimeOverride = MaxTravelTimeOverride;
            item.DeliveryDays = DeliveryDaysViewModel.DaysOfWeek;
            item.Precedence = Precedence;
            item.PreferredTimeOverride = PreferredTimeOverride;
            item.StartOverride = StartOverride;
            item.RouteId = RouteId;
            item.UseWorkerEquipment = UseWorkerEquipment;

            // With no worker, WorkerEntityKey is not touched here and keeps the value the item
            // already has.
            if (Worker != null)
            {
                item.WorkerEntityKey = Worker.EntityKey;
            }

            // The region key is only written when a region is selected.
            if (SingleRegionContext.Current.RegionEntityKey != null)
            {
                // used for insert
                item.RegionEntityKey = (long) SingleRegionContext.Current.RegionEntityKey;
            }

            // GetAssignedEquipment and the restriction child below both expect an instance.
            if (item.EquipmentTypeRestriction == null)
            {
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();
            }

            // Requires Populate to have run first, because the assignment baseline is built there.
            item.EquipmentAssignments = GetAssignedEquipment();

            // A property cannot be passed by ref, so the restriction goes through a local. If the
            // child assigns a new instance, the item does not receive it.
            EquipmentTypeRestriction equipmentTypeRestriction = item.EquipmentTypeRestriction;
            this.EquipmentTypeRestrictionViewModel.PrepareItem(ref equipmentTypeRestriction);

            // Set the point string
            item.Area = new Polygon(PolygonViewModel.Polygon);
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates the view-model instance data
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            // Identifier validation
            var result = (Cell.IdentifierValidator as IEntityIdentifierValidationRule).Validate(Identifier, CultureInfo.CurrentUICulture);
            // Checks run in a fixed order and the first failure is returned, so only one error is
            // shown at a time.
            if (!result.IsValid)
            {
                return result;
            }

            // Description validation
            result = Cell.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Cell.StartOverrideValidator.Validate(StartOverride, CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            result = Cell.PreferredTimeOverrideValidator.Validate(PreferredTimeOverride, CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            result = Cell.MaxTimeOverrideValidator.Validate(MaxTimeOverride, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Cell.MaxTravelTimeOverrideValidator.Validate(MaxTravelTimeOverride, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Cell.MaxRoutesValidator.Validate(MaxRoutes, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Cell.PrecedenceValidator.Validate(Precedence, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Cell.RouteIdValidator.Validate(RouteId, CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            // Text typed into the lookup that matched no worker is rejected.
            if(Worker == null && !string.IsNullOrEmpty(WorkerLookupText))
            {
                return new ValidationResult(false, string.Format(InfrastructureResources.InvalidPropertyTitleFormat, InfrastructureResources.WorkerEntityTitleSingular));
            }

            if (Worker != null)
            {
                string workerName = "Worker - '" + Worker.Identifier + "'";
                // A deleted worker gets the deleted message rather than the region message.
                if (!Worker.IsDeleted && !Worker.IsVisibleInRegion(SingleRegionContext.Current.Region))
                {
                    return new ValidationResult(false, string.Format(CoreResources.ItemNotVisibleInCurrentRegion, workerName));
                }
                if (Worker.IsDeleted)
                {
                    return new ValidationResult(false, string.Format(CoreResources.DeletedChildItemErrorFormat, workerName));
                }
            }

            // Lifted comparison: if either value is null the result is false, so the rule only
            // applies when both are set. For example, preferred 9h with max 8h fails.
            if (PreferredTimeOverride > MaxTimeOverride)
            {
                return new ValidationResult(false, ProjectResources.PreferredTimeExceedsMaximumTimeError);
            }

            // A missing polygon or one that is not simple fails validation.
            if (PolygonViewModel.Polygon == null || !PolygonViewModel.Polygon.IsSimple())
            {
                return new ValidationResult(false, ProjectResources.CellAreaNotValidError);
            }

            ObservableCollectionEx<Equipment> assignedEquipment = EquipmentChildrenViewModel.AssignedEntities;
            
            // A null MaxRoutes also takes this branch. Worker, equipment and RouteId are only
            // allowed when MaxRoutes is exactly 1.
            if(MaxRoutes != 1)
            {
                //Cannot assign worker when MaxRoutes != 1
                if (Worker != null)
                {
                    return new ValidationResult(false, ProjectResources.WorkerSetWithMaxRoutesError);
                }

                //Cannot assign equipment when MaxRoutes != 1
                if (assignedEquipment.Any() || UseWorkerEquipment)
                {
                    return new ValidationResult(false, ProjectResources.EquipmentSetWithMaxRoutesError);
                }

                //Cannot assign RouteId when MaxRoutes != 1
                //Including this would probably be okay, but if they have a RouteId and then increase MaxRoutes to more than one, will be confusing
                if (!string.IsNullOrEmpty(RouteId))
                {
                    return new ValidationResult(false, ProjectResources.RouteIdSetWithMaxRoutesError);
                }
            }

            // Past the check above, assigned equipment or worker equipment only reach here with
            // MaxRoutes equal to 1.
            bool hasEquipment = (assignedEquipment.Any() || (UseWorkerEquipment && Worker?.Equipment != null));
            if (hasEquipment)
            {
                // Perform some validation on contained child assigned equipment (eg, not deleted or not in current region)
                foreach (Equipment assignedEntity in assignedEquipment)
                {
                    string equipmentName = "Equipment - '" + assignedEntity.Identifier + "'";
                    if (!assignedEntity.IsDeleted && !assignedEntity.IsVisibleInRegion(SingleRegionContext.Current.Region))
                    {
                        return new ValidationResult(false, string.Format(CoreResources.EquipmentNotVisibleInCurrentRegion, equipmentName));
                    }
                    if (assignedEntity.IsDeleted)
                    {
                        return new ValidationResult(false, string.Format(CoreResources.DeletedChildItemErrorFormat, equipmentName));
                    }
                }
            }

            if (hasEquipment && EquipmentTypeRestrictionViewModel != null)
            {
                Equipment[] equipmentToValidate;
                // When worker equipment is used and the worker has equipment, only that equipment
                // is checked against the restriction. Otherwise the assigned list is checked.
                if(UseWorkerEquipment)
                {
                    if(Worker?.Equipment != null)
                    {
                        equipmentToValidate = new[] { Worker.Equipment };
                    }
                    else
                    {
                        equipmentToValidate = assignedEquipment.ToArray();
                    }
                }
                else
                {
                    equipmentToValidate = assignedEquipment.ToArray();
                }
                // Any single piece of equipment that breaks the type restriction fails the whole
                // cell.
                if(equipmentToValidate.Any(eq => !EquipmentTypeRestrictionViewModel.Validate(eq)))
                {
                    return new ValidationResult(false, ProjectResources.EquipmentTypeEquipmentConflictError);
                }
            }

            // Base validation only runs once every cell-specific rule has passed.
            return base.Validate();
        }

        #endregion
        #endregion

        #endregion
    }
}
