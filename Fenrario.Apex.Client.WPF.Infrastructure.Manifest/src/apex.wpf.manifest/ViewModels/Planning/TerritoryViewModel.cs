/*
 * Backs the edit form for a Territory: Populate copies an entity's fields into change-notifying
 * properties, resolves its routing session and passes, and splits the worker and equipment caches
 * into assigned and unassigned lists. Validate checks the edited values in a fixed order and stops
 * at the first failure. PrepareItem writes the values back and turns the assignment lists into
 * child records marked Add, Delete or None. Populate must run first, because it records the
 * territory's existing worker and equipment links, and GetAssignedWorkers and GetAssignedEquipment
 * later compare the current assignments against them. The two session-key fields make each pass
 * lookup query its data service at most once per routing session, until Populate resets them.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Practices.Unity;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.ServiceModel;
using System.ComponentModel;

#endregion

using TimeZoneData =  Fenrario.Base.TimeZone;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning {
    public class TerritoryViewModel : EntityViewModel<Territory> {
        /// <summary>
        /// Worker links the territory had when Populate ran. GetAssignedWorkers copies each one as
        /// a Delete record before matching it against the current assignments, and it never changes
        /// this list.
        /// </summary>
        private List<TerritoryWorker> _previouslyAssignedWorkers;
        /// <summary>
        /// Equipment and equipment-type links recorded by Populate. Unlike the worker list,
        /// GetAssignedEquipment edits this list in place. It changes the Action of saved entries,
        /// removes entries without a positive EntityKey and puts them back only while they are
        /// still assigned, and appends new Add entries. After each call the list holds exactly the
        /// set that call returned.
        /// </summary>
        private List<TerritoryEquipmentBase> _previouslyAssignedEquipment;
        /// <summary>
        /// Passes of the current routing session offered for selection. Populate seeds each list
        /// with only the territory's own pass, and the Update...ForCurrentSession methods replace
        /// it with every pass stored for the session.
        /// </summary>
        private List<CreateTerritoriesPass> _createTerritoriesPassesInCurrentSession;
        private List<AssignDaysPass> _assignDaysPassesInCurrentSession;

        /// <summary>
        /// Source of every territory's identifier, read in Populate for the duplicate check in
        /// Validate.
        /// </summary>
        private readonly ITerritoryDataStore _territoryDataStore;

        /// <summary>
        /// Identifiers of all territories as of the last Populate; Validate passes this list to
        /// ValidateDuplicates. It is not refreshed between Populate calls, so a territory added
        /// elsewhere in the meantime is not seen.
        /// </summary>
        private List<string> _territoryIdentifierList;

        /// <summary>
        /// Every cached worker or equipment not already assigned is placed in the matching
        /// unassigned list by the Populate helpers.
        /// </summary>
        private IEntityCache<Worker> _workerCache;
        private IEntityChildrenViewModel<Worker> _workerChildrenViewModel;
        private IEntityChildrenViewModel<Equipment> _equipmentChildrenViewModel;
        private IEntityCache<Equipment> _equipmentCache;
        private IEntityCache<EquipmentType> _equipmentTypeCache;

        /// <summary>
        /// Queried with a SessionEntityKey filter to fill the pass lists, or by key when a pass
        /// arrives without its PassTemplate.
        /// </summary>
        private IEntityDataService<CreateTerritoriesPass> _createTerritoriesPassDataService;
        private IEntityDataService<AssignDaysPass> _assignDaysPassDataService;
        private IEntityDataService<StrategicRoutingSession> _sessionDataService;

        /// <summary>
        /// EntityKey of the routing session whose passes were last fetched; 0 means no fetch yet.
        /// Example: after a fetch for session 42 the field holds 42, so further calls for session
        /// 42 skip the service. Populate sets it back to 0, so the next call fetches again.
        /// </summary>
        private long _sessionKeyOfLastCreateTerritoriesPassFetch;
        private long _sessionKeyOfLastAssignDaysPassFetch;

        /// <summary>
        /// Session and pass keys of the last prepared entity. They are written only through
        /// SetSessionAndPassKeys, which PrepareItem calls after copying the keys onto the entity.
        /// </summary>
        private long? _passEntityKey;
        private long? _routingSessionEntityKey;

        /// <summary>
        /// Backing flags for the two equipment modes. Only the property setters keep them opposite;
        /// writing these fields directly would bypass that.
        /// </summary>
        private bool _useEquipment;
        private bool _useEquipmentType;

        private bool _phaseOptionEnabled;

        /// <summary>
        /// Keeps track of whether or not an assign days operation has been performed for this territory.
        /// </summary>
        private bool _assignDaysPassEnabled;

        private StrategicRoutingSession _routingSession;
        private Depot _origin;
        private Depot _destination;
        private CreateTerritoriesPass _createTerritoriesPass;
        private AssignDaysPass _assignDaysPass;
        private MobileDevice _mobileDevice;

        private Color _color;
        private string _description;
        private EquipmentType _equipmentType;
        private bool _hasPositionHistory;
        private bool _helper;
        private string _identifier;
        private Quantities _maxRunningQuantity;
        private TimeSpan _maximumRuntime;
        private TimeSpan _maximumTravelTime;
        private LoadAction _originLoadAction;
        private TimeSpan _preferredRuntime;
        private bool _published;
        private bool _teamSplit;
        private long _regionEntityKey;
        private double _totalCost;
        private double _totalWorkerCost;
        private double _totalWorkerDistanceCost;
        private double _totalWorkerFixedCost;
        private double _totalWorkerHourlyCost;
        private double _totalWorkerOvertimeCost;
        private double _totalWorkerPerQuantityCost;
        private double _totalWorkerStopCost;
        private double _totalEquipmentCost;
        private double _totalEquipmentDistanceCost;
        private double _totalEquipmentFixedCost;
        private double _totalEquipmentTimeCost;
        private double _totalPlannedWorkerStopCost;
        private double _totalPlannedWorkerPerQuantityCost;
        private double _totalPlannedWorkerOvertimeCost;
        private double _totalPlannedWorkerHourlyCost;
        private double _totalPlannedWorkerFixedCost;
        private double _totalPlannedWorkerDistanceCost;
        private double _totalPlannedWorkerCost;
        private double _totalPlannedEquipmentFixedCost;
        private double _totalPlannedEquipmentTimeCost;
        private double _totalPlannedEquipmentDistanceCost;
        private double _totalPlannedEquipmentCost;
        private double _totalPlannedCost;
        /// <summary>
        /// Edit state passed to the last Populate. The RoutingSession setter and Validate's
        /// duplicate check read it, so Populate stores it before anything else.
        /// </summary>
        private EntityEditState _currentEditState;
        private IUnityContainer _container;

        /// <summary>
        /// Text typed into the lookup boxes. Setting Origin, Destination, RoutingSession or
        /// EquipmentType writes the matching field directly, so the text follows a chosen entity
        /// without a change notification for the text property. Validate treats non-empty text with
        /// no resolved entity as an invalid entry.
        /// </summary>
        private string _originLookupText = string.Empty;
        private string _destinationLookupText = string.Empty;
        private string _routingSessionLookupText = string.Empty;
        private string _equipmentTypeLookupText = string.Empty;
        private string _routerLookupText = string.Empty;

        /// <summary>
        /// Keeps the injected services and caches and registers the worker and equipment assignment
        /// view models as children. Nothing is loaded into the form until Populate runs.
        /// </summary>
        public TerritoryViewModel(
            IUnityContainer container,
            ITitleViewModel titleInfo,
            IEntityCache<Worker> workerCache,
            IEntityChildrenViewModel<Worker> workerChildrenViewModel,
            IEntityCache<Equipment> equipmentCache,
            IEntityChildrenViewModel<Equipment> equipmentChildrenViewModel,
            IEntityCache<EquipmentType> equipmentTypeCache,
            IEntityDataService<CreateTerritoriesPass> createTerritoriesPassDataService,
            IEntityDataService<AssignDaysPass> assignDaysPassDataService,
            IEntityDataService<StrategicRoutingSession> sessionDataService,
            ITerritoryDataStore territoryDataStore)
        {
            _container = container;
            // Setting the shared title view model here means constructing this view model changes
            // the displayed heading.
            titleInfo.Title = ProjectResources.TerritoriesTitle;
            _createTerritoriesPassDataService = createTerritoriesPassDataService;
            _assignDaysPassDataService = assignDaysPassDataService;
            _sessionDataService = sessionDataService;

            _workerCache = workerCache;
            _workerChildrenViewModel = workerChildrenViewModel;
            _workerChildrenViewModel.MaxAssignments = 2;
            AddChild(_workerChildrenViewModel);

            _equipmentCache = equipmentCache;
            _equipmentChildrenViewModel = equipmentChildrenViewModel;
            AddChild(_equipmentChildrenViewModel);

            _equipmentTypeCache = equipmentTypeCache;

            // Zero means no pass fetch has happened yet, so the first Update call for a session
            // with a non-zero key queries the service.
            _sessionKeyOfLastCreateTerritoriesPassFetch = 0;
            _sessionKeyOfLastAssignDaysPassFetch = 0;

            _territoryDataStore = territoryDataStore;
        }

        /// <summary>
        /// Loads every CreateTerritoriesPass whose SessionEntityKey equals the current session's
        /// key, then selects the first one. It does nothing without a session, or when the last
        /// fetch was for the same key. An empty result empties the list but keeps the previously
        /// selected pass. The selection goes through the CreateTerritoriesPass setter, which copies
        /// runtimes and load action from the pass when the territory is not Existing.
        /// </summary>
        public void UpdateCreateTerritoriesPassesForCurrentSession()
        {
            if (RoutingSession != null)
            {
                // only update if the session has changed
                if (_sessionKeyOfLastCreateTerritoriesPassFetch != RoutingSession.EntityKey)
                {
                    RetrievalOptions options = new RetrievalOptions
                    {
                        Paged = false,
                        ReturnTotalItems = true,
                        PropertyInclusionMode = PropertyInclusionMode.AllProperties,
                        Type = typeof(CreateTerritoriesPass).Name,
                        Expression = new EqualToExpression
                        {
                            PropertyName = "SessionEntityKey",
                            Value = RoutingSession.EntityKey
                        }
                    };
                    CreateTerritoriesPassesInCurrentSession = _createTerritoriesPassDataService.Retrieve(options);

                    // Count is read at once, so this relies on Retrieve returning a list. An empty
                    // list leaves CreateTerritoriesPass as it was.
                    if (CreateTerritoriesPassesInCurrentSession.Count > 0)
                    {
                        CreateTerritoriesPass = CreateTerritoriesPassesInCurrentSession[0];
                    }

                    // The key is recorded only after the retrieval succeeds, so if Retrieve
                    // throws, the next call tries again.
                    _sessionKeyOfLastCreateTerritoriesPassFetch = RoutingSession.EntityKey;
                }
            }
        }

        /// <summary>
        /// Same flow as UpdateCreateTerritoriesPassesForCurrentSession, applied to AssignDaysPass
        /// entities. It tracks its own session key, so the two lists are fetched independently. The
        /// AssignDaysPass setter only stores and notifies, so no overrides are copied here.
        /// </summary>
        public void UpdateAssignDaysPassesForCurrentSession()
        {
            if (RoutingSession != null)
            {
                // only update if the session has changed
                if (_sessionKeyOfLastAssignDaysPassFetch != RoutingSession.EntityKey)
                {
                    RetrievalOptions options = new RetrievalOptions
                    {
                        Paged = false,
                        ReturnTotalItems = true,
                        PropertyInclusionMode = PropertyInclusionMode.AllProperties,
                        Type = typeof(AssignDaysPass).Name,
                        Expression = new EqualToExpression
                        {
                            PropertyName = "SessionEntityKey",
                            Value = RoutingSession.EntityKey
                        }
                    };
                    AssignDaysPassesInCurrentSession = _assignDaysPassDataService.Retrieve(options);

                    if (AssignDaysPassesInCurrentSession.Count > 0)
                    {
                        AssignDaysPass = AssignDaysPassesInCurrentSession[0];
                    }

                    _sessionKeyOfLastAssignDaysPassFetch = RoutingSession.EntityKey;
                }
            }
        }

        /// <summary>
        /// Stores the keys of the session and create-territories pass that the entity was last
        /// prepared with; PrepareItem is the only caller in this class.
        /// </summary>
        public void SetSessionAndPassKeys(long? SessionEntityKey, long? PassEntityKey)
        {
            _routingSessionEntityKey = SessionEntityKey;
            _passEntityKey = PassEntityKey;
        }

        #region Properties

        /// <summary>
        /// Like most setters in this class, this raises PropertyChanged only when the value
        /// differs, so rebinding the same value sends no notification.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged("Color");
                }
            }
        }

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

        public bool Helper
        {
            get { return _helper; }
            set
            {
                if (_helper != value)
                {
                    _helper = value;
                    OnPropertyChanged("Helper");
                }
            }
        }

        public bool HasPositionHistory
        {
            get { return _hasPositionHistory; }
            set
            {
                if (_hasPositionHistory != value)
                {
                    _hasPositionHistory = value;
                    OnPropertyChanged("HasPositionHistory");
                }
            }
        }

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
        /// Quantities is compared with the != operator, so whether an equal but distinct instance
        /// counts as a change depends on how that type defines equality.
        /// </summary>
        public Quantities MaxRunningQuantity
        {
            get { return _maxRunningQuantity; }
            set
            {
                if (_maxRunningQuantity != value)
                {
                    _maxRunningQuantity = value;
                    OnPropertyChanged("MaxRunningQuantity");
                }
            }
        }

        public TimeSpan MaximumRuntime
        {
            get { return _maximumRuntime; }
            set
            {
                if (_maximumRuntime != value)
                {
                    _maximumRuntime = value;
                    OnPropertyChanged("MaximumRuntime");
                }
            }
        }

        public TimeSpan MaximumTravelTime
        {
            get { return _maximumTravelTime; }
            set
            {
                if (_maximumTravelTime != value)
                {
                    _maximumTravelTime = value;
                    OnPropertyChanged("MaximumTravelTime");
                }
            }
        }

        public LoadAction OriginLoadAction
        {
            get { return _originLoadAction; }
            set
            {
                if (_originLoadAction != value)
                {
                    _originLoadAction = value;
                    OnPropertyChanged("OriginLoadAction");
                }
            }
        }

        public TimeSpan PreferredRuntime
        {
            get { return _preferredRuntime; }
            set
            {
                if (_preferredRuntime != value)
                {
                    _preferredRuntime = value;
                    OnPropertyChanged("PreferredRuntime");
                }
            }
        }

        public bool Published
        {
            get { return _published; }
            set
            {
                if (_published != value)
                {
                    _published = value;
                    OnPropertyChanged("Published");
                }
            }
        }

        public bool TeamSplit
        {
            get { return _teamSplit; }
            set
            {
                if (_teamSplit != value)
                {
                    _teamSplit = value;
                    OnPropertyChanged("TeamSplit");
                }
            }
        }

        /// <summary>
        /// The cost totals, both actual and planned, are independent bindable values. No setter
        /// here derives or sums another total, so a changed part never updates its total
        /// automatically.
        /// </summary>
        public double TotalCost
        {
            get { return _totalCost; }
            set
            {
                if (TotalCost != value)
                {
                    _totalCost = value;
                    OnPropertyChanged("TotalCost");
                }
            }
        }

        public double TotalPlannedCost
        {
            get { return _totalPlannedCost; }
            set
            {
                if (TotalPlannedCost != value)
                {
                    _totalPlannedCost = value;
                    OnPropertyChanged("TotalPlannedCost");
                }
            }
        }

        public double TotalEquipmentCost
        {
            get { return _totalEquipmentCost; }
            set
            {
                if (TotalEquipmentCost != value)
                {
                    _totalEquipmentCost = value;
                    OnPropertyChanged("TotalEquipmentCost");
                }
            }
        }

        public double TotalPlannedEquipmentCost
        {
            get { return _totalPlannedEquipmentCost; }
            set
            {
                if (TotalPlannedEquipmentCost != value)
                {
                    _totalPlannedEquipmentCost = value;
                    OnPropertyChanged("TotalPlannedEquipmentCost");
                }
            }
        }

        public double TotalEquipmentDistanceCost
        {
            get { return _totalEquipmentDistanceCost; }
            set
            {
                if (TotalEquipmentDistanceCost != value)
                {
                    _totalEquipmentDistanceCost = value;
                    OnPropertyChanged("TotalEquipmentDistanceCost");
                }
            }
        }

        public double TotalPlannedEquipmentDistanceCost
        {
            get { return _totalPlannedEquipmentDistanceCost; }
            set
            {
                if (TotalPlannedEquipmentDistanceCost != value)
                {
                    _totalPlannedEquipmentDistanceCost = value;
                    OnPropertyChanged("TotalPlannedEquipmentDistanceCost");
                }
            }
        }

        public double TotalEquipmentFixedCost
        {
            get { return _totalEquipmentFixedCost; }
            set
            {
                if (TotalEquipmentFixedCost != value)
                {
                    _totalEquipmentFixedCost = value;
                    OnPropertyChanged("TotalEquipmentFixedCost");
                }
            }
        }

        public double TotalPlannedEquipmentFixedCost
        {
            get { return _totalPlannedEquipmentFixedCost; }
            set
            {
                if (TotalPlannedEquipmentFixedCost != value)
                {
                    _totalPlannedEquipmentFixedCost = value;
                    OnPropertyChanged("TotalPlannedEquipmentFixedCost");
                }
            }
        }

        public double TotalEquipmentTimeCost
        {
            get { return _totalEquipmentTimeCost; }
            set
            {
                if (TotalEquipmentTimeCost != value)
                {
                    _totalEquipmentTimeCost = value;
                    OnPropertyChanged("TotalEquipmentTimeCost");
                }
            }
        }

        public double TotalPlannedEquipmentTimeCost
        {
            get { return _totalPlannedEquipmentTimeCost; }
            set
            {
                if (TotalPlannedEquipmentTimeCost != value)
                {
                    _totalPlannedEquipmentTimeCost = value;
                    OnPropertyChanged("TotalPlannedEquipmentTimeCost");
                }
            }
        }

        public double TotalWorkerCost
        {
            get { return _totalWorkerCost; }
            set
            {
                if (TotalWorkerCost != value)
                {
                    _totalWorkerCost = value;
                    OnPropertyChanged("TotalWorkerCost");
                }
            }
        }

        public double TotalPlannedWorkerCost
        {
            get { return _totalPlannedWorkerCost; }
            set
            {
                if (TotalPlannedWorkerCost != value)
                {
                    _totalPlannedWorkerCost = value;
                    OnPropertyChanged("TotalPlannedWorkerCost");
                }
            }
        }

        public double TotalWorkerDistanceCost
        {
            get { return _totalWorkerDistanceCost; }
            set
            {
                if (TotalWorkerDistanceCost != value)
                {
                    _totalWorkerDistanceCost = value;
                    OnPropertyChanged("TotalWorkerDistanceCost");
                }
            }
        }

        public double TotalPlannedWorkerDistanceCost
        {
            get { return _totalPlannedWorkerDistanceCost; }
            set
            {
                if (TotalPlannedWorkerDistanceCost != value)
                {
                    _totalPlannedWorkerDistanceCost = value;
                    OnPropertyChanged("TotalPlannedWorkerDistanceCost");
                }
            }
        }

        public double TotalWorkerFixedCost
        {
            get { return _totalWorkerFixedCost; }
            set
            {
                if (TotalWorkerFixedCost != value)
                {
                    _totalWorkerFixedCost = value;
                    OnPropertyChanged("TotalWorkerFixedCost");
                }
            }
        }

        public double TotalPlannedWorkerFixedCost
        {
            get { return _totalPlannedWorkerFixedCost; }
            set
            {
                if (TotalPlannedWorkerFixedCost != value)
                {
                    _totalPlannedWorkerFixedCost = value;
                    OnPropertyChanged("TotalPlannedWorkerFixedCost");
                }
            }
        }

        public double TotalWorkerHourlyCost
        {
            get { return _totalWorkerHourlyCost; }
            set
            {
                if (TotalWorkerHourlyCost != value)
                {
                    _totalWorkerHourlyCost = value;
                    OnPropertyChanged("TotalWorkerHourlyCost");
                }
            }
        }

        public double TotalPlannedWorkerHourlyCost
        {
            get { return _totalPlannedWorkerHourlyCost; }
            set
            {
                if (TotalPlannedWorkerHourlyCost != value)
                {
                    _totalPlannedWorkerHourlyCost = value;
                    OnPropertyChanged("TotalPlannedWorkerHourlyCost");
                }
            }
        }

        public double TotalWorkerOvertimeCost
        {
            get { return _totalWorkerOvertimeCost; }
            set
            {
                if (TotalWorkerOvertimeCost != value)
                {
                    _totalWorkerOvertimeCost = value;
                    OnPropertyChanged("TotalWorkerOvertimeCost");
                }
            }
        }

        public double TotalPlannedWorkerOvertimeCost
        {
            get { return _totalPlannedWorkerOvertimeCost; }
            set
            {
                if (TotalPlannedWorkerOvertimeCost != value)
                {
                    _totalPlannedWorkerOvertimeCost = value;
                    OnPropertyChanged("TotalPlannedWorkerOvertimeCost");
                }
            }
        }

        public double TotalWorkerPerQuantityCost
        {
            get { return _totalWorkerPerQuantityCost; }
            set
            {
                if (TotalWorkerPerQuantityCost != value)
                {
                    _totalWorkerPerQuantityCost = value;
                    OnPropertyChanged("TotalWorkerPerQuantityCost");
                }
            }
        }

        public double TotalPlannedWorkerPerQuantityCost
        {
            get { return _totalPlannedWorkerPerQuantityCost; }
            set
            {
                if (TotalPlannedWorkerPerQuantityCost != value)
                {
                    _totalPlannedWorkerPerQuantityCost = value;
                    OnPropertyChanged("TotalPlannedWorkerPerQuantityCost");
                }
            }
        }

        public double TotalWorkerStopCost
        {
            get { return _totalWorkerStopCost; }
            set
            {
                if (TotalWorkerStopCost != value)
                {
                    _totalWorkerStopCost = value;
                    OnPropertyChanged("TotalWorkerStopCost");
                }
            }
        }

        public double TotalPlannedWorkerStopCost
        {
            get { return _totalPlannedWorkerStopCost; }
            set
            {
                if (TotalPlannedWorkerStopCost != value)
                {
                    _totalPlannedWorkerStopCost = value;
                    OnPropertyChanged("TotalPlannedWorkerStopCost");
                }
            }
        }

        /// <summary>
        /// Unlike Origin, a new destination raises no TimeZone notification, because TimeZone
        /// depends only on Origin. Assigning null clears the depot but leaves the last lookup text
        /// in place.
        /// </summary>
        public Depot Destination
        {
            get { return _destination; }
            set
            {
                if (Destination != value)
                {
                    _destination = value;
                    OnPropertyChanged("Destination");
                }

                if (value != null)
                {
                    _destinationLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// TimeZone is announced before Origin because it is derived from the origin depot.
        /// Assigning null clears the depot but keeps the old lookup text, and Validate then reports
        /// the origin as invalid if that text is not empty.
        /// </summary>
        public Depot Origin
        {
            get { return _origin; }
            set
            {
                if (_origin != value)
                {
                    _origin = value;
                    OnPropertyChanged("TimeZone");
                    OnPropertyChanged("Origin");
                }

                if (value != null)
                {
                    _originLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// A null value is ignored, so this setter can replace the selected pass but never clear
        /// it; Populate clears it through the field instead. Every assignment, including null or an
        /// unchanged pass, reruns PopulateOverridesFromPass when the base edit state is not
        /// Existing.
        /// </summary>
        public CreateTerritoriesPass CreateTerritoriesPass
        {
            get { return _createTerritoriesPass; }
            set
            {
                if (CreateTerritoriesPass != value)
                {
                    if (value != null)
                    {
                        _createTerritoriesPass = value;
                        OnPropertyChanged("CreateTerritoriesPass");
                    }
                }

                // PopulateOverridesFromPass fetched the assigned create territory passes when in an edit state so the 
                // update was not needed - so only update on new since in new state they have not been updated.
                if (base.EditState != EntityEditState.Existing)
                {
                    PopulateOverridesFromPass();
                }
            }
        }

        /// <summary>
        /// Unlike CreateTerritoriesPass, this setter accepts null, so Populate can clear it here
        /// and PrepareItem then writes a null key.
        /// </summary>
        public AssignDaysPass AssignDaysPass
        {
            get { return _assignDaysPass; }
            set
            {
                if (AssignDaysPass != value)
                {
                    _assignDaysPass = value;
                    OnPropertyChanged("AssignDaysPass");
                }
            }
        }

        public MobileDevice MobileDevice
        {
            get { return _mobileDevice; }
            set
            {
                if (_mobileDevice != value)
                {                    
                    _mobileDevice = value;
                    OnPropertyChanged("MobileDevice");
                }
            }
        }

        /// <summary>
        /// Populate and the Update methods replace this list as a whole. The setter notifies on
        /// every assignment, even when the same list is assigned again.
        /// </summary>
        public List<CreateTerritoriesPass> CreateTerritoriesPassesInCurrentSession
        {
            get { return _createTerritoriesPassesInCurrentSession; }
            private set
            {
                _createTerritoriesPassesInCurrentSession = value;
                OnPropertyChanged("CreateTerritoriesPassesInCurrentSession");
            }
        }

        public List<AssignDaysPass> AssignDaysPassesInCurrentSession
        {
            get
            {
                return _assignDaysPassesInCurrentSession;
            }
            private set
            {
                _assignDaysPassesInCurrentSession = value;
                OnPropertyChanged("AssignDaysPassesInCurrentSession");
            }
        }

        /// <summary>
        /// A value is stored only when it is non-null and differs, by Equals, from the current
        /// session. Assigning null keeps the current session and just empties the lookup text. The
        /// null test on the field comes first so Equals is never called on a missing session.
        /// </summary>
        public StrategicRoutingSession RoutingSession
        {
            get { return _routingSession; }
            set
            {
                if (_routingSession == null || !_routingSession.Equals(value))
                {
                    if (value != null)
                    {
                        bool sessionIsNew = (_routingSession == null);

                        _routingSession = value;

                        // sessionIsNew is captured before the field is overwritten, so the first
                        // session given to a fresh view model never triggers a fetch. Passes are
                        // refetched only when an existing session is replaced on a New territory.
                        // Example: Populate of a New territory sets session 7 with no fetch;
                        // choosing session 9 afterwards loads the passes for 9.
                        if (!sessionIsNew && _currentEditState == EntityEditState.New)
                        {
                            UpdateCreateTerritoriesPassesForCurrentSession();
                            UpdateAssignDaysPassesForCurrentSession();
                        }

                        OnPropertyChanged("RoutingSession");
                    }
                }

                _routingSessionLookupText = value == null ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// Uses the origin depot's zone, or the current region's default zone when no origin is
        /// chosen. The Origin setter raises the change notification for this property.
        /// </summary>
        public TimeZoneData.WorldTimeZone TimeZone
        {
            get { return Origin != null ? Origin.TimeZone.ToBaseWorldTimeZone() : SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone(); }
        }

        public IEntityChildrenViewModel<Worker> WorkersChildrenViewModel
        {
            get { return _workerChildrenViewModel; }
            set
            {
                if (WorkersChildrenViewModel != value)
                {
                    _workerChildrenViewModel = value;
                    OnPropertyChanged("WorkersChildrenViewModel");
                }
            }
        }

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

        public EquipmentType EquipmentType
        {
            get
            {
                return _equipmentType;
            }
            set
            {
                if (_equipmentType != value)
                {
                    _equipmentType = value;
                    OnPropertyChanged("EquipmentType");
                }

                if (value != null)
                {
                    _equipmentTypeLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Writes the opposite value into UseEquipmentType. That setter finds the pair already
        /// consistent and stops, so the mutual calls go only one level deep. Example: switching
        /// from type mode to equipment mode raises UseEquipmentType before UseEquipment.
        /// </summary>
        public bool UseEquipment
        {
            get { return _useEquipment; }
            set
            {
                if (_useEquipment != value)
                {
                    _useEquipment = value;
                    if (UseEquipmentType != (!value))
                    {
                        UseEquipmentType = !value;
                    }
                    OnPropertyChanged("UseEquipment");
                }
            }
        }

        /// <summary>
        /// Turning type mode on moves every assigned equipment into the unassigned list and empties
        /// the assigned list, so only the type is saved. Turning it off moves nothing back. The
        /// setter then flips UseEquipment to the opposite value, which stops after one step for the
        /// same reason as in UseEquipment.
        /// </summary>
        public bool UseEquipmentType
        {
            get { return _useEquipmentType; }
            set
            {
                if (_useEquipmentType != value)
                {
                    _useEquipmentType = value;
                    if (value)
                    {
                        EquipmentChildrenViewModel.UnassignedEntities.AddRange(EquipmentChildrenViewModel.AssignedEntities, false);
                        EquipmentChildrenViewModel.AssignedEntities.Clear();
                    }

                    if (UseEquipment != !value)
                    {
                        UseEquipment = !value;
                    }

                    OnPropertyChanged("UseEquipmentType");
                }
            }
        }

        public long RegionEntityKey
        {
            get { return _regionEntityKey; }
            set
            {
                if (RegionEntityKey != value)
                {
                    _regionEntityKey = value;
                    OnPropertyChanged("RegionEntityKey");
                }
            }
        }

        /// <summary>
        /// Any edit state other than Existing counts as new. This reads the base class's EditState,
        /// not the value Populate stored.
        /// </summary>
        public bool IsNewTerritory
        {
            get { return EditState != EntityEditState.Existing; }
        }

        /// <summary>
        /// Unlike the other setters, this raises PropertyChanged on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public bool PhaseOptionEnabled
        {
            get { return _phaseOptionEnabled; }
            set 
            { 
                _phaseOptionEnabled = value;
                OnPropertyChanged("PhaseOptionEnabled");
            }
        }

        public bool IdentifierEditAllowed
        {
            get 
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds both equipment lists from the territory's links. Equipment links are resolved
        /// by key through EntityLookupTool, and only equipment that is found gets shown. A type
        /// link sets EquipmentType, so with several type links the last one wins. Every link is
        /// remembered in _previouslyAssignedEquipment, resolved or not, so a link whose equipment
        /// no longer resolves stays hidden and is marked Delete on the next save.
        /// </summary>
        private void PopulateEquipmentChildrenViewModel(Territory item)
        {
            EquipmentChildrenViewModel.UnassignedEntities.Clear();
            EquipmentChildrenViewModel.AssignedEntities.Clear();
            _previouslyAssignedEquipment = new List<TerritoryEquipmentBase>();
            // EquipmentType and its text are reset first, so a type from a territory populated
            // earlier cannot carry over.
            EquipmentType = null;
            EquipmentTypeLookupText = string.Empty;

            if (item.Equipment != null)
            {
                ObservableCollectionEx<Equipment> collect = new ObservableCollectionEx<Equipment>();

                foreach (TerritoryEquipmentBase teb in item.Equipment)
                {

                    if (teb is TerritoryEquipment)
                    {
                        Equipment equip = EntityLookupTool.LookupEntityByKey<Equipment>((teb as TerritoryEquipment).EquipmentEntityKey);
                        if (equip != null)
                        {
                            collect.Add(equip);
                        }
                    }
                    else if (teb is TerritoryEquipmentType)
                    {
                        EquipmentType equ = EntityLookupTool.LookupEntityByKey<EquipmentType>((teb as TerritoryEquipmentType).EquipmentTypeEntityKey);
                        EquipmentType = equ;
                    }

                    _previouslyAssignedEquipment.Add(teb);
                }

                EquipmentChildrenViewModel.AssignedEntities.AddRange(collect, true);
            }

            // Falls back to the region's default type only when no type link resolved. The default
            // is not recorded in _previouslyAssignedEquipment, so if type mode is kept it is saved
            // as a new Add link.
            if (_equipmentType == null && SingleRegionContext.Current.Region.DefaultEquipmentType != null)
            {
                EquipmentType = SingleRegionContext.Current.Region.DefaultEquipmentType;
            }

            // The mode follows the data: any resolved equipment selects equipment mode, otherwise
            // type mode is used. This runs before the unassigned list is filled, and in the
            // type-mode case the assigned list is empty, so the move in UseEquipmentType shifts
            // nothing.
            if (EquipmentChildrenViewModel.AssignedEntities.Count > 0)
            {
                UseEquipment = true;
            }
            else
            {
                UseEquipmentType = true;
            }

            // Example: with cached equipment A, B and C and only B linked, the assigned list is
            // [B] and the unassigned list is [A, C].
            foreach (Equipment equip in _equipmentCache.Cache)
            {
                if (!EquipmentChildrenViewModel.AssignedEntities.Contains(equip))
                {
                    EquipmentChildrenViewModel.UnassignedEntities.Add(equip);
                }
            }
        }

        /// <summary>
        /// Turns the current selection into the full set of TerritoryEquipmentBase records to save,
        /// reusing the remembered ones. Saved links (EntityKey &gt; 0) start as Delete and are
        /// reset to None when still wanted. Entries without a positive key are removed, then put
        /// back only if their equipment is still assigned. Because of this, calling the method from
        /// both Validate and PrepareItem does not accumulate duplicates of those entries.
        /// </summary>
        private TerritoryEquipmentBase[] GetAssignedEquipment()
        {
            TerritoryEquipmentType teqt = null;
            List<TerritoryEquipment> teqs = new List<TerritoryEquipment>();

            // The loop works on a copy because entries are removed from the list inside it.
            foreach (TerritoryEquipmentBase e in _previouslyAssignedEquipment.ToArray())
            {
                if (e.EntityKey > 0)
                {
                    e.Action = ActionType.Delete;
                }
                else
                {
                    _previouslyAssignedEquipment.Remove(e);
                }

                // Only a saved type link is kept in teqt for reuse. An unsaved one has just been
                // removed, and it is replaced by a fresh Add entry below if type mode still
                // applies.
                if (e is TerritoryEquipmentType)
                {
                    if (e.EntityKey > 0)
                    {
                        teqt = e as TerritoryEquipmentType;
                    }
                }
                else if (e is TerritoryEquipment)
                {
                    teqs.Add(e as TerritoryEquipment);
                }
            }

            // Each assigned equipment is matched by EquipmentEntityKey against the remembered
            // equipment links. Unmatched equipment gets a new Add record, a matched saved link
            // goes back to None, and a matched unsaved link is put back unchanged. Example: saved
            // links to E1 and E2, with E2 and E3 assigned, give E1 Delete, E2 None and a new E3
            // Add.
            for (int i = 0; i < EquipmentChildrenViewModel.AssignedEntities.Count; i++)
            {
                TerritoryEquipment equip = teqs.FirstOrDefault(e => e.EquipmentEntityKey == EquipmentChildrenViewModel.AssignedEntities[i].EntityKey);

                if (equip == null)
                {
                    _previouslyAssignedEquipment.Add(new TerritoryEquipment { EquipmentEntityKey = EquipmentChildrenViewModel.AssignedEntities[i].EntityKey, Action = ActionType.Add });
                }
                else
                {
                    if (equip.EntityKey > 0)
                    {
                        equip.Action = ActionType.None;
                    }
                    else
                    {
                        _previouslyAssignedEquipment.Add(equip);
                    }
                }
            }

            // In type mode, a saved type link is retargeted to the current type and kept as None,
            // so changing the type updates the existing record instead of deleting one and adding
            // another. In equipment mode, the saved type link keeps the Delete set above.
            if (UseEquipmentType && EquipmentType != null)
            {
                if (teqt == null)
                {
                    _previouslyAssignedEquipment.Add(new TerritoryEquipmentType { EquipmentTypeEntityKey = EquipmentType.EntityKey, Action = ActionType.Add });
                }
                else
                {
                    teqt.EquipmentTypeEntityKey = EquipmentType.EntityKey;
                    teqt.Action = ActionType.None;
                }
            }

            // The array includes Delete entries, so callers that need only the surviving links
            // filter on Action, as Validate does.
            return _previouslyAssignedEquipment.ToArray();
        }

        /// <summary>
        /// Uses the same scheme as PopulateEquipmentChildrenViewModel, for workers. Links are
        /// resolved by WorkerEntityKey, and unresolved workers are hidden but still remembered, so
        /// they are deleted on the next save. Every cached worker not assigned goes to the
        /// unassigned list, and assigned order follows the order of item.Workers.
        /// </summary>
        private void PopulateWorkersChildrenViewModel(Territory item)
        {
            WorkersChildrenViewModel.UnassignedEntities.Clear();
            WorkersChildrenViewModel.AssignedEntities.Clear();
            _previouslyAssignedWorkers = new List<TerritoryWorker>();

            if (item.Workers != null)
            {
                ObservableCollectionEx<Worker> collect = new ObservableCollectionEx<Worker>();

                foreach (TerritoryWorker e in item.Workers)
                {
                    Worker worker = EntityLookupTool.LookupEntityByKey<Worker>(e.WorkerEntityKey);
                    if (worker != null)
                    {
                        collect.Add(worker);
                    }
                    _previouslyAssignedWorkers.Add(e);
                }

                WorkersChildrenViewModel.AssignedEntities.AddRange(collect, true);
            }

            foreach (Worker worker in _workerCache.Cache)
            {
                if (!WorkersChildrenViewModel.AssignedEntities.Contains(worker))
                {
                    WorkersChildrenViewModel.UnassignedEntities.Add(worker);
                }
            }
        }

        /// <summary>
        /// Builds the worker records to save without touching _previouslyAssignedWorkers. Each
        /// remembered link is copied as a Delete record. Then each assigned worker, by position i,
        /// either revives the matching copy as None with Index i or adds a new Add record with
        /// Index i. Example: remembered W1 at 0 and W2 at 1, with W2 and W3 assigned, give W1
        /// Delete, W2 None at 0, and W3 Add at 1.
        /// </summary>
        private TerritoryWorker[] GetAssignedWorkers()
        {
            List<TerritoryWorker> workers = new List<TerritoryWorker>();

            foreach (TerritoryWorker e in _previouslyAssignedWorkers)
            {
                // EntityKey and Index are copied so that a Delete record still identifies the
                // saved link and its old position. Working on copies also means repeated calls
                // with the same selection return the same result.
                TerritoryWorker worker = new TerritoryWorker { Action = ActionType.Delete, EntityKey = e.EntityKey, Index = e.Index, WorkerEntityKey = e.WorkerEntityKey };

                workers.Add(worker);
            }

            for (int i = 0; i < WorkersChildrenViewModel.AssignedEntities.Count; i++)
            {
                TerritoryWorker worker = workers.FirstOrDefault(w => w.WorkerEntityKey == WorkersChildrenViewModel.AssignedEntities[i].EntityKey);

                if (worker == null)
                {
                    workers.Add(new TerritoryWorker
                    {
                        WorkerEntityKey = WorkersChildrenViewModel.AssignedEntities[i].EntityKey,
                        Index = i,
                        Action = ActionType.Add
                    });
                }
                else
                {
                    worker.Action = ActionType.None;
                    worker.Index = i;
                }
            }

            return workers.ToArray();
        }

        /// <summary>
        /// Copies preferred runtime, maximum runtime and starting load action from the selected
        /// pass's CommonAttributes. When the pass has no PassTemplate, it is first reloaded by key
        /// and the reloaded copy is used. Nothing is copied without a routing session, a pass, or
        /// CommonAttributes, or when the reload returns null.
        /// </summary>
        private void PopulateOverridesFromPass()
        {   
            // This needs to populate from current open session and pass.
            CreateTerritoriesPass createPass = CreateTerritoriesPass;
            if (RoutingSession != null && createPass != null)
            {
                if (createPass.PassTemplate == null)
                {
                    createPass = _createTerritoriesPassDataService.RetrieveEntityByKey(createPass.EntityKey, null, false);
                }

                if (createPass != null && createPass.CommonAttributes != null)
                {
                    PreferredRuntime = createPass.CommonAttributes.PreferredRunTime;
                    MaximumRuntime = createPass.CommonAttributes.MaximumRunTime;
                    OriginLoadAction = createPass.CommonAttributes.StartingLoadAction;
                    if (createPass.CommonAttributes.Start != null)
                    {
                        DateTime startUTCDateTime = RoutingSession.StartDateValue;
                        DateTime passLocalDateTime = createPass.CommonAttributes.Start.Value;
                        DateTime startLocalDateTime = new DateTime(startUTCDateTime.Year,
                                                                   startUTCDateTime.Month,
                                                                   startUTCDateTime.Day,
                                                                   passLocalDateTime.Hour,
                                                                   passLocalDateTime.Minute,
                                                                   passLocalDateTime.Second);

                        DateTime? startTerritoryDateTime =
                            (DateTime?)new UTCToTimeZoneDateTimeConverter().ConvertBack(startLocalDateTime, typeof(DateTime), TimeZone, CultureInfo.CurrentUICulture);
                    }
                }
            }
        }

        #region EntityViewModel<Territory> implementation

        /// <summary>
        /// Loads a territory into the form, and the order of steps matters. The edit state is
        /// stored first because the RoutingSession setter reads it. The pass-fetch keys are reset
        /// so the next Update call queries again. The pass lists are recreated after the pass
        /// setters, so each starts with only the territory's own pass. HasUnsavedChanges is cleared
        /// last, after every setter has run.
        /// </summary>
        public override void Populate(Territory item, EntityEditState editState, Collection<Territory> existingEntities = null)
        {
            _currentEditState = editState;

            _sessionKeyOfLastCreateTerritoriesPassFetch = 0;
            _sessionKeyOfLastAssignDaysPassFetch = 0;

            base.Populate(item, editState, existingEntities);

            Description = item.Description;
            // A territory without a colour gets a random one.
            Color = item.Color ?? Color.ChooseRandomColor();

            // Only an Existing territory keeps its identifier; any other edit state starts with an
            // empty one, which Validate then checks.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Origin = item.OriginDepot;
            RegionEntityKey = item.RegionEntityKey;
                        
            // A session with a positive key on the territory wins. Otherwise the currently open
            // planning session is used, or none when there is no current context.
            if (item.RoutingSession != null && item.RoutingSession.EntityKey > 0)
            {
                RoutingSession = item.RoutingSession;
            }
            else
            {
                RoutingSession = PlanningSessionContext.Current == null ? null : PlanningSessionContext.Current.Session;
            }

            // The pass setter ignores null, so the else branch clears the field and raises the
            // change itself. It then calls the setter with null only to run its
            // PopulateOverridesFromPass step, which returns early because no pass is set.
            if (item.CreateTerritoriesPass != null && item.CreateTerritoriesPass.EntityKey > 0)
            {
                CreateTerritoriesPass = item.CreateTerritoriesPass;
            }
            else
            {
                _createTerritoriesPass = null;
                OnPropertyChanged("CreateTerritoriesPass");
                CreateTerritoriesPass = null;
            }

            CreateTerritoriesPassesInCurrentSession = new List<CreateTerritoriesPass>();
            // On a freshly created list the Contains test is always false, so this simply seeds
            // the list with the territory's own pass.
            if (CreateTerritoriesPass != null && !CreateTerritoriesPassesInCurrentSession.Contains(CreateTerritoriesPass))
            {
                CreateTerritoriesPassesInCurrentSession.Add(CreateTerritoriesPass);
            }


            if (item.AssignDaysPass != null && item.AssignDaysPass.EntityKey > 0)
            {
                AssignDaysPass = item.AssignDaysPass;
            }
            else
            {
                AssignDaysPass = null;
            }

            // The assign-days choice stays open only while the territory has no assign-days pass.
            AssignDaysPassEnabled = AssignDaysPass == null;

            TeamSplit = item.TeamSplit;

            AssignDaysPassesInCurrentSession = new List<AssignDaysPass>();
            if (AssignDaysPass != null && !AssignDaysPassesInCurrentSession.Contains(AssignDaysPass))
            {
                AssignDaysPassesInCurrentSession.Add(AssignDaysPass);
            }

            // Snapshot of all territory identifiers, taken once per Populate for the duplicate
            // check in Validate.
            _territoryIdentifierList = _territoryDataStore.GetAllTerritories().Select(t => t.Identifier).ToList();

            PopulateWorkersChildrenViewModel(item);
            PopulateEquipmentChildrenViewModel(item);

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes the form values onto the entity after the base class has prepared it. The Origin
        /// and CreateTerritoriesPass keys are written only when set, so a missing one leaves the
        /// entity's existing key. The assign-days key is explicitly set to null when no pass is
        /// chosen.
        /// </summary>
        public override void PrepareItem(ref Territory item)
        {
            base.PrepareItem(ref item);

            item.Description = Description;
            item.Color = Color;
            item.Identifier = Identifier;

            if (Origin != null)
            {
                item.OriginDepotEntityKey = Origin.EntityKey;
            }

            if (CreateTerritoriesPass != null)
            {
                item.CreateTerritoriesPassEntityKey = CreateTerritoriesPass.EntityKey;
            }

            if (AssignDaysPass != null)
            {
                item.AssignDaysPassEntityKey = AssignDaysPass.EntityKey;
            }
            else
            {
                item.AssignDaysPassEntityKey = null;
            }

            // RoutingSession is read without a null check, so a session must be set before
            // PrepareItem runs.
            item.SessionEntityKey = RoutingSession.EntityKey;

            SetSessionAndPassKeys(item.SessionEntityKey, item.CreateTerritoriesPassEntityKey);

            item.RegionEntityKey = RegionEntityKey;
            // The child link records come from comparing the current lists with what Populate
            // recorded, so Populate must have run on this view model first.
            item.Workers = GetAssignedWorkers();
            item.Equipment = GetAssignedEquipment();
            item.TeamSplit = TeamSplit;

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns the first failing result. Failures after
        /// the description check have the General tab title prefixed. When everything passes, the
        /// result of the create-territories pass check is returned. The final equipment check calls
        /// GetAssignedEquipment, which updates _previouslyAssignedEquipment as a side effect.
        /// </summary>
        public override ValidationResult Validate()
        {
            // The identifier and description rules used here are the ones exposed on Route.
            ValidationResult result = Route.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Compares the identifier with the list loaded in Populate. The third argument tells
            // the rule whether this territory is in any state other than Existing.
            result = ((StringValidationRule)Route.IdentifierValidator).ValidateDuplicates(Identifier, _territoryIdentifierList, (_currentEditState != EntityEditState.Existing));

            if (!result.IsValid)
            {
                return result;
            }

            result = Route.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Lookup text with no resolved depot means the typed text matched nothing. With empty
            // text, the check falls through to OriginValidator instead.
            if (Origin == null && !string.IsNullOrEmpty(OriginLookupText))
            {
                return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreResources.ProjectResources.InvalidPropertyTitleFormat, CoreResources.ProjectResources.OriginTitle)));
            }

            result = Route.OriginValidator.Validate(Origin, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return CreateGeneralTabValidationResult(result);
            }

            result = Territory.CreateTerritoriesPassValidator.Validate(CreateTerritoriesPass, CultureInfo.CurrentCulture);

            if (!result.IsValid)
            {
                return CreateGeneralTabValidationResult(result);
            }

            // Same typed-but-unresolved test as for the origin, applied to the routing session
            // lookup.
            if (RoutingSession == null && !string.IsNullOrEmpty(RoutingSessionLookupText))
            {
                return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreResources.ProjectResources.InvalidPropertyTitleFormat, CoreResources.ProjectResources.RoutingSessionTitle)));
            }

            // Example: a preferred runtime of 9 hours with a maximum of 8 hours fails; equal
            // values pass.
            if (PreferredRuntime > MaximumRuntime)
            {
                return CreateGeneralTabValidationResult(new ValidationResult(false, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError));
            }

            // Checked only in type mode, because only that mode saves an equipment type.
            if (UseEquipmentType && EquipmentType == null && !string.IsNullOrEmpty(EquipmentTypeLookupText))
            {
                return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreResources.ProjectResources.InvalidPropertyTitleFormat, CoreResources.ProjectResources.EquipmentTypeTitle)));
            }

            // Requires at least one link that survives the save: an assigned equipment or, in type
            // mode, a chosen type. Example: type mode with no type chosen and no assigned
            // equipment yields zero non-Delete entries, so validation fails.
            if (GetAssignedEquipment().Where(e => e.Action != ActionType.Delete).Count() <= 0)
            {
                return CreateGeneralTabValidationResult(new ValidationResult(false, ProjectResources.RouteEquipmentValidationError));
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Wraps the message in the tab-title format with the General tab title and keeps the
        /// original IsValid flag.
        /// </summary>
        private static ValidationResult CreateGeneralTabValidationResult(ValidationResult result)
        {
            return new ValidationResult(result.IsValid, string.Format(ProjectResources.ValidationErrorWithTabTitleFormat, TerritoryEditView.GeneralTabTitle, result.ErrorContent));
        }

        public string OriginLookupText
        {
            get
            {
                return _originLookupText;
            }
            set
            {
                if (_originLookupText != value)
                {
                    _originLookupText = value;
                    OnPropertyChanged("OriginLookupText");
                }
            }
        }

        public string DestinationLookupText
        {
            get
            {
                return _destinationLookupText;
            }
            set
            {
                if (_destinationLookupText != value)
                {
                    _destinationLookupText = value;
                    OnPropertyChanged("DestinationLookupText");
                }
            }
        }

        public string RoutingSessionLookupText
        {
            get
            {
                return _routingSessionLookupText;
            }
            set
            {
                if (_routingSessionLookupText != value)
                {
                    _routingSessionLookupText = value;
                    OnPropertyChanged("RoutingSessionLookupText");
                }
            }
        }

        public string EquipmentTypeLookupText
        {
            get
            {
                return _equipmentTypeLookupText;
            }
            set
            {
                if (_equipmentTypeLookupText != value)
                {
                    _equipmentTypeLookupText = value;
                    OnPropertyChanged("EquipmentTypeLookupText");
                }
            }
        }

        public string TerritoryrLookupText
        {
            get
            {
                return _routerLookupText;
            }
            set
            {
                if (_routerLookupText != value)
                {
                    _routerLookupText = value;
                    OnPropertyChanged("TerritoryrLookupText");
                }
            }
        }


        public ObservableCollection<KeyValuePair<LoadAction, string>> LoadActions { get; private set; }

        /// <summary>
        /// Populate sets this to true only when the territory has no assign-days pass; otherwise it
        /// is set to false.
        /// </summary>
        public bool AssignDaysPassEnabled
        {
            get
            {
                return _assignDaysPassEnabled;
            }
            set
            {
                if (_assignDaysPassEnabled != value)
                {
                    _assignDaysPassEnabled = value;
                    OnPropertyChanged("AssignDaysPassEnabled");
                }
            }
        }
    }
}
