/*
 * Edit-screen view model for one route. Populate copies a Route entity into bindable properties
 * that raise change notifications, the view edits them, Validate checks them in a fixed order and
 * stops at the first failure, and PrepareItem writes them back onto a Route for saving. Worker and
 * equipment assignment live in two child view models registered in the constructor. Populate fills
 * their assigned and unassigned lists from the route, or from its territory for a new strategic
 * route, and PrepareItem turns those lists into insert, update and delete records against the
 * previously assigned ones. Passes are fetched per routing session and cached by session key, and
 * choosing a pass on a route that is not existing copies its timing defaults onto the route.
 * Strategic routes follow their own rules for start time, destination, phase options and
 * calculated custom properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using CommonResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class RouteViewModel : EntityViewModel<Route>
    {
        /// <summary>
        /// RouteWorker records loaded by PopulateWorkersChildrenViewModel, holding only workers
        /// whose lookup succeeded. GetAssignedWorkers compares the current assignment against this
        /// list without changing it.
        /// </summary>
        private List<RouteWorker> _previouslyAssignedWorkers;
        /// <summary>
        /// Equipment and equipment-type records loaded by PopulateEquipmentChildrenViewModel.
        /// GetAssignedEquipment edits this list in place and returns it, so each call starts from
        /// the previous call's result.
        /// </summary>
        private List<RouteEquipmentBase> _previouslyAssignedEquipment;
        /// <summary>
        /// Passes offered for the current routing session. Populate seeds it with the route's own
        /// pass, and UpdatePassesForCurrentSession replaces it with the full fetched list.
        /// </summary>
        private List<Pass> _passesInCurrentSession;
        /// <summary>
        /// Injected services and caches. The caches supply the unassigned side of the worker and
        /// equipment pickers, and the pass data service serves both the per-session fetch and the
        /// single-pass reload in PopulateOverridesFromPass.
        /// </summary>
        private IEntityCache<Worker> _workerCache;
        private IEntityChildrenViewModel<Worker> _workerChildrenViewModel;
        private IEntityChildrenViewModel<Equipment> _equipmentChildrenViewModel;
        private IEntityCache<Equipment> _equipmentCache;
        private IEntityCache<EquipmentType> _equipmentTypeCache;
        private IEntityDataService<Pass> _passDataService;
        private IRoutingSessionDataService _sessionDataService;
        /// <summary>
        /// Session type used to choose which pass subtype to fetch. It starts as the daily session
        /// type and is replaced by the runtime type of every routing session the RoutingSession
        /// setter accepts.
        /// </summary>
        private Type _type = typeof(DailyRoutingSession);
        /// <summary>
        /// Entity key of the session whose passes were last fetched. Zero means nothing has been
        /// fetched yet; the constructor and Populate both reset it, which forces the next
        /// UpdatePassesForCurrentSession to query again.
        /// </summary>
        private long _sessionKeyOfLastPassFetch;
		/// <summary>
		/// Written only through SetSessionAndPassKeys, which PrepareItem calls with the keys it has
		/// just put on the outgoing item.
		/// </summary>
		private long? _passEntityKey;
		private long? _routingSessionEntityKey;
        /// <summary>
        /// Equipment mode flags. Their setters keep them opposite once either one changes: either
        /// specific equipment or an equipment type is in use.
        /// </summary>
        private bool _useEquipment;
        private bool _useEquipmentType;
        private bool _phaseOptionEnabled;
        private RoutingSession _routingSession;
        private Depot _origin;
        private Depot _destination;
        private Pass _pass;
        private MobileDevice _mobileDevice;
        private User _router;
        private User _dispatcher;
		/// <summary>
		/// Set at the start of Populate from whether the item's phase is Strategic. Destination
		/// handling, dispatcher and router enabling, start-time handling, pass validation and
		/// custom-property filtering all branch on it.
		/// </summary>
		private bool _isStrategicRoute;
        private bool _isRouterEnabled;
        private bool _isDispatcherEnabled;
        private RouteAlertFlags _alerts;
        private RouteConstraintFlags _brokenConstraints;
        private Quantities _capacity;
        private Color _color;
        private string _description;
        private EquipmentType _equipmentType;
        private bool _hasPositionHistory;
        private bool _helper;
        private short _loadPriority;
        private string _identifier;
        private RouteScores _internalScoring;
        private bool _isLoadedToDevice;
        private bool _isReadyToLoadToDevice;
        private bool _keepRelativeSequenceOfLockedStops;
        private DateTime? _lastContactTime;
        private Coordinate _lastKnownPosition;
        private DateTime? _lastKnownPositionTime;
        private int _lastMessageId;
        private Quantities _maxRunningQuantity;
        private TimeSpan _maximumRuntime;
        private TimeSpan? _maximumTravelTime;
        private TimeSpan _missedOpenCloseEarlyDuration;
        private TimeSpan _missedOpenCloseLateDuration;
        private TimeSpan _missedServiceWindowsEarlyDuration;
        private TimeSpan _missedServiceWindowsLateDuration;
        private TimeSpan _missedTimeWindowDuration;
        private RouteNote[] _notes;
        private int _numberOfLockedStops;
        private int _numberOfMidRouteDepotStops;
        private int _numberOfMissedOpenCloseEarly;
        private int _numberOfMissedOpenCloseLate;
        private int _numberOfMissedServiceWindowsEarly;
        private int _numberOfMissedServiceWindowsLate;
        private int _numberOfNonServiceableStops;
        private int _numberOfOrders;
        private int _numberOfServiceableStops;
        private LoadAction _originLoadAction;
        private RoutePhase? _phase;
        private DateTime? _plannedArrivalTime;
        private DateTime? _plannedCompleteTime;
        private RouteCosts _plannedCosts;
        private Distance _plannedDistanceToDestination;
        private Quantities _plannedMaxRunningQuantity;
        private TimeSpan? _plannedMissedOpenCloseEarlyDuration;
        private TimeSpan? _plannedMissedOpenCloseLateDuration;
        private TimeSpan? _plannedMissedServiceWindowsEarlyDuration;
        private TimeSpan? _plannedMissedServiceWindowsLateDuration;
        private TimeSpan? _plannedMissedTimeWindowDuration;
        private int? _plannedNumberOfMissedOpenCloseEarly;
        private int? _plannedNumberOfMissedOpenCloseLate;
        private int? _plannedNumberOfMissedServiceWindowsEarly;
        private int? _plannedNumberOfMissedServiceWindowsLate;
        private DateTime? _plannedStartTime;
        private TimeSpan? _plannedTravelTimeToDestination;
        private TimeSpan? _plannedPostRouteTime;
        private TimeSpan _postRouteTime;
        private TimeSpan? _plannedPreRouteTime;
        private TimeSpan _preRouteTime;
        private TimeSpan _preferredRuntime;
        private bool _published;
        private DateTime? _startTime;
        private DateTime? _strategicStartTime;
        private RouteState _state;
        private RouteStatus _status;
        private Stop[] _stops;
        private bool _teamSplit;
        private TimeSpan _totalBreakTime;
        private Quantities _totalDeliveryQuantities;
        private TimeSpan _totalDepotServiceTime;
        private Distance _totalDistance;
        private double _totalFee;
        private TimeSpan? _totalFixedServiceTime;
        private TimeSpan _totalPaidBreakTime;
        private TimeSpan _totalWaitTime;
        private Quantities _totalPickupQuantities;
        private TimeSpan? _totalPlannedBreakTime;
        private Quantities _totalPlannedDeliveryQuantities;
        private Distance _totalPlannedDistance;
        private double? _totalPlannedFee;
        private TimeSpan? _totalPlannedFixedServiceTime;
        private TimeSpan? _totalPlannedPaidBreakTime;
        private TimeSpan? _totalPlannedWaitTime;
        private Quantities _totalPlannedPickupQuantities;
        private TimeSpan? _totalPlannedServiceTime;
        private TimeSpan? _totalPlannedTime;
        private TimeSpan? _totalPlannedTravelTime;
        private TimeSpan? _totalPlannedUnpaidBreakTime;
        private TimeSpan? _totalPlannedVariableServiceTime;
        private TimeSpan _totalServiceTime;
        private TimeSpan _totalTime;
        private TimeSpan _totalTravelTime;
        private TimeSpan _totalUnpaidBreakTime;
        private TimeSpan? _totalVariableServiceTime;
        private TimeSpan _travelTimeToDestination;
        private long _regionEntityKey;
        private bool _shouldTreatAsTemplateOverride;
        /// <summary>
        /// Plain flag with no change notification. The Destination setter, Validate, PrepareItem
        /// and Populate all set or clear it, and PrepareItem copies it onto the item.
        /// </summary>
        private bool _lastStopIsDestination;
        private bool _strategicRouteLastStopIsDestination;
        private bool _firstStopIsOrigin;
        private Territory _territory;
		/// <summary>
		/// Index into the territory's time units. A new strategic route's start time adds seven
		/// days per step, and Validate reads the routes of the time unit at this index.
		/// </summary>
		private int _territoryTimeUnitIndex;
		private bool _canEditAssignDaysPass;
        /// <summary>
        /// Actual and planned cost breakdowns. Populate fills each group only when the matching
        /// cost object on the item is non-null, and PrepareItem does not write these individual
        /// totals back.
        /// </summary>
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
		private double _totalPlannedTollCost;

		/// <summary>
		/// Lookup texts hold what the user typed in each lookup box. The Origin, Destination,
		/// Dispatcher, Router, EquipmentType and RoutingSession setters write these backing fields
		/// directly, so those updates raise no notification. Validate treats non-empty text with a
		/// null entity as an invalid entry.
		/// </summary>
		private string _routerToolTip = string.Empty;
        private string _dispatcherToolTip = string.Empty;
        private string _originLookupText = string.Empty;
        private string _destinationLookupText = string.Empty;
        private string _routingSessionLookupText = string.Empty;
        private string _equipmentTypeLookupText = string.Empty;
        private string _routerLookupText = string.Empty;
        private string _dispatcherLookupText = string.Empty;
        /// <summary>
        /// Edit state captured at the very start of Populate, before base.Populate runs. The
        /// RoutingSession setter reads it to decide whether a session change should refetch passes,
        /// and Validate reads it for the strategic day-of-week check.
        /// </summary>
        private EntityEditState _currentEditState;

        /// <summary>
        /// Container used for late resolution: the UserSession in Populate and the IPassDataService
        /// in PreparePass.
        /// </summary>
        private IUnityContainer _container;
        
        /// <summary>
        /// Wires the injected services, registers the worker and equipment child view models with
        /// the base class, and builds the load-action choices. PhaseOptions starts empty; Populate
        /// fills it.
        /// </summary>
        public RouteViewModel(IUnityContainer container, ITitleViewModel titleInfo, 
			IEntityCache<Worker> workerCache, IEntityChildrenViewModel<Worker> workerChildrenViewModel, 
			IEntityCache<Equipment> equipmentCache, IEntityChildrenViewModel<Equipment> equipmentChildrenViewModel, 
			IEntityCache<EquipmentType> equipmentTypeCache, IEntityDataService<Pass> passDataService, 
			IRoutingSessionDataService sessionDataService)
        {
            _container = container;

            // The window title is set once here through the injected title view model, not from
            // route data.
            titleInfo.Title = ProjectResources.RoutesTitle;            
            _passDataService = passDataService;
            _sessionDataService = sessionDataService;

            _workerCache = workerCache;
            _workerChildrenViewModel = workerChildrenViewModel;
            // Worker assignment is limited through the child view model's MaxAssignments.
            // Equipment gets no such limit here.
            _workerChildrenViewModel.MaxAssignments = 2;
            AddChild(_workerChildrenViewModel);

            _equipmentCache = equipmentCache;
            _equipmentChildrenViewModel = equipmentChildrenViewModel;
            AddChild(_equipmentChildrenViewModel);

            _equipmentTypeCache = equipmentTypeCache;
            // Starting at zero makes the first UpdatePassesForCurrentSession fetch for any session
            // with a non-zero key.
            _sessionKeyOfLastPassFetch = 0;

            PhaseOptions = new ObservableCollection<KeyValuePair<RoutePhase, string>>();
            LoadActions = new ObservableCollection<KeyValuePair<LoadAction, string>>();
            // Builds the origin load-action choices from every LoadAction value except Deliver,
            // each paired with its localized text.
            foreach (object enumValue in Enum.GetValues(typeof(LoadAction)))
			{
				if (enumValue is LoadAction)
				{
					if ((LoadAction)enumValue != LoadAction.Deliver)
					{
						LoadActions.Add(new KeyValuePair<LoadAction, string>((LoadAction)enumValue, ((LoadAction)enumValue).ToLocalizedString()));
					}
				}
			}
        }

        /// <summary>
        /// Loads the passes of the current routing session, sorted by identifier, and selects the
        /// first one. The early condition makes repeated calls for the same session cheap: the
        /// query runs only when the session key differs from the one recorded after the last
        /// successful fetch.
        /// </summary>
        public void UpdatePassesForCurrentSession()
        {
            if (RoutingSession != null && _sessionKeyOfLastPassFetch != RoutingSession.EntityKey)
            {
                // The sort property name comes from a lambda on Pass.Identifier rather than a
                // literal, so it follows that property's name.
                SortingDetail sort = new SortingDetail()
                {
                    Direction = SortingDetail.OrderType.Ascending,
                    Property = ObjectExtensions.GetProperty<Pass, string>(null,
                        p => p.Identifier).Name
                };
                // Fetches every matching pass in one unpaged request. The pass subtype depends on
                // the session type: a strategic session asks for AssignDaysPass, any other session
                // asks for DailyPass.
                RetrievalOptions options = new RetrievalOptions()
                {
                    Paged = false,
                    ReturnTotalItems = true,
                    PropertyInclusionMode = PropertyInclusionMode.IncludeSpecifiedProperties,
                    Type = RoutingSessionType == typeof(StrategicRoutingSession) ? typeof(AssignDaysPass).Name : typeof(DailyPass).Name,
                    Expression = new EqualToExpression
                    {
                        PropertyName = "SessionEntityKey",
                        Value = RoutingSession.EntityKey
                    },
                    Order = new SortingDetail[] { sort }
                };

                // Replaces the whole list through the private setter, which always raises
                // PassesInCurrentSession so the pass picker rebinds.
                PassesInCurrentSession = _passDataService.Retrieve(options, null);
                // The first pass in identifier order becomes the selection. Because the Pass
                // setter runs PopulateOverridesFromPass when the route is not existing, this can
                // also overwrite runtimes and start times. If nothing is returned, the previous
                // Pass stays.
                if(PassesInCurrentSession.Count > 0)
                {
                    Pass = PassesInCurrentSession[0];
                }
                // Recorded only after Retrieve returns. If the call throws, the key stays old and
                // the next call tries again.
                _sessionKeyOfLastPassFetch = RoutingSession.EntityKey;
            }
        }

		/// <summary>
		/// Stores the session and pass keys the caller supplies. PrepareItem calls it with the keys
		/// it has just written onto the item.
		/// </summary>
		public void SetSessionAndPassKeys(long? SessionEntityKey, long? PassEntityKey)
		{
			_routingSessionEntityKey = SessionEntityKey;
			_passEntityKey = PassEntityKey;
		}

        /// <summary>
        /// Like most properties below, the setter stores the value and raises PropertyChanged only
        /// when it differs from the current one. Assigning an equal value, as a repeated Populate
        /// often does, produces no notification.
        /// </summary>
        public RouteAlertFlags Alerts
        {
            get { return _alerts; }
            set
            {
                if (_alerts != value)
                {
                    _alerts = value;
                    OnPropertyChanged("Alerts");
                }
            }
        }

        public RouteConstraintFlags BrokenConstraints
        {
            get { return _brokenConstraints; }
            set
            {
                if (_brokenConstraints != value)
                {
                    _brokenConstraints = value;
                    OnPropertyChanged("BrokenConstraints");
                }
            }
        }

        public Quantities Capacity
        {
            get { return _capacity; }
            set
            {
                if (_capacity != value)
                {
                    _capacity = value;
                    OnPropertyChanged("Capacity");
                }
            }
        }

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

        public short LoadPriority
        {
            get { return _loadPriority; }
            set
            {
                if (_loadPriority != value)
                {
                    _loadPriority = value;
                    OnPropertyChanged("LoadPriority");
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

        public RouteScores InternalScoring
        {
            get { return _internalScoring; }
            set
            {
                if (_internalScoring != value)
                {
                    _internalScoring = value;
                    OnPropertyChanged("InternalScoring");
                }
            }
        }

        /// <summary>
        /// Determines if the properties changes must be allowed on the dispatch side.
        /// </summary>
        public bool CanEditPropertyOnDispatchedRoute
        {
            // True only when the route is not loaded to a device and its state is NotLoaded. The
            // IsLoadedToDevice and State setters both raise this property's notification because
            // the result depends on them.
            get { return !_isLoadedToDevice && _state  == RouteState.NotLoaded;  }
        }

		/// <summary>
		/// Determines if the properties can be edited on the strategic side
		/// </summary>
		public bool CanEditPropertyOnStrategicAndDispatchedRoute
		{
			// Adds the strategic restriction on top of CanEditPropertyOnDispatchedRoute: editable
			// only for a non-strategic route that is neither loaded nor past NotLoaded.
			get { return CanEditPropertyOnDispatchedRoute && !IsStrategicRoute; }
		}

		/// <summary>
		/// Determines if DailyPasses will be supported on current RoutePhase.
		/// </summary>
		public bool CanCreateDailyPass { get { return !IsStrategicRoute && UserPermissions.HasRouting; } }

		public bool IsLoadedToDevice
        {
            get { return _isLoadedToDevice; }
            set
            {
                if (_isLoadedToDevice != value)
                {
                    _isLoadedToDevice = value;
                    OnPropertyChanged("IsLoadedToDevice");
                    // The dependent CanEditPropertyOnDispatchedRoute is announced too, so controls
                    // bound to it re-evaluate when the load flag changes.
                    OnPropertyChanged("CanEditPropertyOnDispatchedRoute");
                }
            }
        }

        public bool IsReadyToLoadToDevice
        {
            get { return _isReadyToLoadToDevice; }
            set
            {
                if (_isReadyToLoadToDevice != value)
                {
                    _isReadyToLoadToDevice = value;
                    OnPropertyChanged("IsReadyToLoadToDevice");
                }
            }
        }

        public bool KeepRelativeSequenceOfLockedStops
        {
            get { return _keepRelativeSequenceOfLockedStops; }
            set
            {
                if (_keepRelativeSequenceOfLockedStops != value)
                {
                    _keepRelativeSequenceOfLockedStops = value;
                    OnPropertyChanged("KeepRelativeSequenceOfLockedStops");
                }
            }
        }

        public DateTime? LastContactTime
        {
            get { return _lastContactTime; }
            set
            {
                if (_lastContactTime != value)
                {
                    _lastContactTime = value;
                    OnPropertyChanged("LastContactTime");
                }
            }
        }

        public Coordinate LastKnownPosition
        {
            get { return _lastKnownPosition; }
            set
            {
                if (_lastKnownPosition != value)
                {
                    _lastKnownPosition = value;
                    OnPropertyChanged("LastKnownPosition");
                }
            }
        }

        public DateTime? LastKnownPositionTime
        {
            get { return _lastKnownPositionTime; }
            set
            {
                if (_lastKnownPositionTime != value)
                {
                    _lastKnownPositionTime = value;
                    OnPropertyChanged("LastKnownPositionTime");
                }
            }
        }

        public int LastMessageId
        {
            get { return _lastMessageId; }
            set
            {
                if (_lastMessageId != value)
                {
                    _lastMessageId = value;
                    OnPropertyChanged("LastMessageId");
                }
            }
        }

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

        public TimeSpan? MaximumTravelTime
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

        /// <summary>
        /// Missed-window durations and counts describe the route's actual results. Populate copies
        /// them from the item and PrepareItem writes them back unchanged.
        /// </summary>
        public TimeSpan MissedOpenCloseEarlyDuration
        {
            get { return _missedOpenCloseEarlyDuration; }
            set
            {
                if (_missedOpenCloseEarlyDuration != value)
                {
                    _missedOpenCloseEarlyDuration = value;
                    OnPropertyChanged("MissedOpenCloseEarlyDuration");
                }
            }
        }

        public TimeSpan MissedOpenCloseLateDuration
        {
            get { return _missedOpenCloseLateDuration; }
            set
            {
                if (_missedOpenCloseLateDuration != value)
                {
                    _missedOpenCloseLateDuration = value;
                    OnPropertyChanged("MissedOpenCloseLateDuration");
                }
            }
        }

        public TimeSpan MissedServiceWindowsEarlyDuration
        {
            get { return _missedServiceWindowsEarlyDuration; }
            set
            {
                if (_missedServiceWindowsEarlyDuration != value)
                {
                    _missedServiceWindowsEarlyDuration = value;
                    OnPropertyChanged("MissedServiceWindowsEarlyDuration");
                }
            }
        }

        public TimeSpan MissedServiceWindowsLateDuration
        {
            get { return _missedServiceWindowsLateDuration; }
            set
            {
                if (_missedServiceWindowsLateDuration != value)
                {
                    _missedServiceWindowsLateDuration = value;
                    OnPropertyChanged("MissedServiceWindowsLateDuration");
                }
            }
        }

        public TimeSpan MissedTimeWindowDuration
        {
            get { return _missedTimeWindowDuration; }
            set
            {
                if (_missedTimeWindowDuration != value)
                {
                    _missedTimeWindowDuration = value;
                    OnPropertyChanged("MissedTimeWindowDuration");
                }
            }
        }

		/// <summary>
		/// Array properties compare by reference. Assigning a new array with identical contents
		/// still counts as a change and raises a notification.
		/// </summary>
		public RouteNote[] Notes
        {
            get { return _notes; }
            set
            {
                if (_notes != value)
                {
                    _notes = value;
                    OnPropertyChanged("Notes");
                }
            }
        }

        public int NumberOfLockedStops
        {
            get { return _numberOfLockedStops; }
            set
            {
                if (_numberOfLockedStops != value)
                {
                    _numberOfLockedStops = value;
                    OnPropertyChanged("NumberOfLockedStops");
                }
            }
        }
        public int NumberOfMidRouteDepotStops
        {
            get { return _numberOfMidRouteDepotStops; }
            set
            {
                if (_numberOfMidRouteDepotStops != value)
                {
                    _numberOfMidRouteDepotStops = value;
                    OnPropertyChanged("NumberOfMidRouteDepotStops");
                }
            }
        }
        public int NumberOfMissedOpenCloseEarly
        {
            get { return _numberOfMissedOpenCloseEarly; }
            set
            {
                if (_numberOfMissedOpenCloseEarly != value)
                {
                    _numberOfMissedOpenCloseEarly = value;
                    OnPropertyChanged("NumberOfMissedOpenCloseEarly");
                }
            }
        }
        public int NumberOfMissedOpenCloseLate
        {
            get { return _numberOfMissedOpenCloseLate; }
            set
            {
                if (_numberOfMissedOpenCloseLate != value)
                {
                    _numberOfMissedOpenCloseLate = value;
                    OnPropertyChanged("NumberOfMissedOpenCloseLate");
                }
            }
        }
        public int NumberOfMissedServiceWindowsEarly
        {
            get { return _numberOfMissedServiceWindowsEarly; }
            set
            {
                if (_numberOfMissedServiceWindowsEarly != value)
                {
                    _numberOfMissedServiceWindowsEarly = value;
                    OnPropertyChanged("NumberOfMissedServiceWindowsEarly");
                }
            }
        }
        public int NumberOfMissedServiceWindowsLate
        {
            get { return _numberOfMissedServiceWindowsLate; }
            set
            {
                if (_numberOfMissedServiceWindowsLate != value)
                {
                    _numberOfMissedServiceWindowsLate = value;
                    OnPropertyChanged("NumberOfMissedServiceWindowsLate");
                }
            }
        }
        public int NumberOfNonServiceableStops
        {
            get { return _numberOfNonServiceableStops; }
            set
            {
                if (_numberOfNonServiceableStops != value)
                {
                    _numberOfNonServiceableStops = value;
                    OnPropertyChanged("NumberOfNonServiceableStops");
                }
            }
        }
        public int NumberOfOrders
        {
            get { return _numberOfOrders; }
            set
            {
                if (_numberOfOrders != value)
                {
                    _numberOfOrders = value;
                    OnPropertyChanged("NumberOfOrders");
                }
            }
        }
        public int NumberOfServiceableStops
        {
            get { return _numberOfServiceableStops; }
            set
            {
                if (_numberOfServiceableStops != value)
                {
                    _numberOfServiceableStops = value;
                    OnPropertyChanged("NumberOfServiceableStops");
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

        /// <summary>
        /// Phase is nullable so a new route can start without one. Populate assigns it from the
        /// item only when it is unset.
        /// </summary>
        public RoutePhase? Phase
        {
            get { return _phase; }
            set
            {
				if (_phase != value)
				{
					_phase = value;
					OnPropertyChanged("Phase");
					// IdentifierEditAllowed depends on Phase, so it is announced whenever Phase
					// changes.
					OnPropertyChanged("IdentifierEditAllowed");
				}
            }
        }

		public DateTime? PlannedArrivalTime
		{
			get { return _plannedArrivalTime; }
			set
			{
				if (_plannedArrivalTime != value)
				{
					_plannedArrivalTime = value;
					OnPropertyChanged("PlannedArrivalTime");
				}
			}
		}
		
		public DateTime? PlannedCompleteTime
		{
			get { return _plannedCompleteTime; }
			set
			{
				if (_plannedCompleteTime != value)
				{
					_plannedCompleteTime = value;
					OnPropertyChanged("PlannedCompleteTime");
				}
			}
		}
		
		public RouteCosts PlannedCosts
		{
			get { return _plannedCosts; }
			set 
			{ 
				if (_plannedCosts != value)
				{
					_plannedCosts = value;
					OnPropertyChanged("PlannedCosts");
				}
			}
		}
		
		public Distance PlannedDistanceToDestination
        {
            get { return _plannedDistanceToDestination; }
            set
            {
                if (_plannedDistanceToDestination != value)
                {
                    _plannedDistanceToDestination = value;
                    OnPropertyChanged("PlannedDistanceToDestination");
                }
            }
        }
       
        public Quantities PlannedMaxRunningQuantity
		{
			get { return _plannedMaxRunningQuantity; }
			set
			{
				if (_plannedMaxRunningQuantity != value)
				{
					_plannedMaxRunningQuantity = value;
					OnPropertyChanged("PlannedMaxRunningQuantity");
				}
			}
		}
		
		/// <summary>
		/// Planned-side figures are nullable. Populate copies them from the item and PrepareItem
		/// writes them back as they are.
		/// </summary>
		public TimeSpan? PlannedMissedOpenCloseEarlyDuration
		{
			get { return _plannedMissedOpenCloseEarlyDuration; }
			set
			{
				if (_plannedMissedOpenCloseEarlyDuration != value)
				{
					_plannedMissedOpenCloseEarlyDuration = value;
					OnPropertyChanged("PlannedMissedOpenCloseEarlyDuration");
				}
			}
		}
		
		public TimeSpan? PlannedMissedOpenCloseLateDuration
		{
			get { return _plannedMissedOpenCloseLateDuration; }
			set
			{
				if (_plannedMissedOpenCloseLateDuration != value)
				{
					_plannedMissedOpenCloseLateDuration = value;
					OnPropertyChanged("PlannedMissedOpenCloseLateDuration");
				}
			}
		}
		
		public TimeSpan? PlannedMissedServiceWindowsEarlyDuration
		{
			get { return _plannedMissedServiceWindowsEarlyDuration; }
			set
			{
				if (_plannedMissedServiceWindowsEarlyDuration != value)
				{
					_plannedMissedServiceWindowsEarlyDuration = value;
					OnPropertyChanged("PlannedMissedServiceWindowsEarlyDuration");
				}
			}
		}
		
		public TimeSpan? PlannedMissedServiceWindowsLateDuration
		{
			get { return _plannedMissedServiceWindowsLateDuration; }
			set
			{
				if (_plannedMissedServiceWindowsLateDuration != value)
				{
					_plannedMissedServiceWindowsLateDuration = value;
					OnPropertyChanged("PlannedMissedServiceWindowsLateDuration");
				}
			}
		}
		
		public TimeSpan? PlannedMissedTimeWindowDuration
		{
			get { return _plannedMissedTimeWindowDuration; }
			set
			{
				if (_plannedMissedTimeWindowDuration != value)
				{
					_plannedMissedTimeWindowDuration = value;
					OnPropertyChanged("PlannedMissedTimeWindowDuration");
				}
			}
		}
		
		public int? PlannedNumberOfMissedOpenCloseEarly
		{
			get { return _plannedNumberOfMissedOpenCloseEarly; }
			set
			{
				if (_plannedNumberOfMissedOpenCloseEarly != value)
				{
					_plannedNumberOfMissedOpenCloseEarly = value;
					OnPropertyChanged("PlannedNumberOfMissedOpenCloseEarly");
				}
			}
		}

		public int? PlannedNumberOfMissedOpenCloseLate
		{
			get { return _plannedNumberOfMissedOpenCloseLate; }
			set
			{
				if (_plannedNumberOfMissedOpenCloseLate != value)
				{
					_plannedNumberOfMissedOpenCloseLate = value;
					OnPropertyChanged("PlannedNumberOfMissedOpenCloseLate");
				}
			}
		}
		
		public int? PlannedNumberOfMissedServiceWindowsEarly
		{
			get { return _plannedNumberOfMissedServiceWindowsEarly; }
			set
			{
				if (_plannedNumberOfMissedServiceWindowsEarly != value)
				{
					_plannedNumberOfMissedServiceWindowsEarly = value;
					OnPropertyChanged("PlannedNumberOfMissedServiceWindowsEarly");
				}
			}
		}
		
		public int? PlannedNumberOfMissedServiceWindowsLate
		{
			get { return _plannedNumberOfMissedServiceWindowsLate; }
			set
			{
				if (_plannedNumberOfMissedServiceWindowsLate != value)
				{
					_plannedNumberOfMissedServiceWindowsLate = value;
					OnPropertyChanged("PlannedNumberOfMissedServiceWindowsLate");
				}
			}
		}
		
		public DateTime? PlannedStartTime
		{
			get { return _plannedStartTime; }
			set
			{
				if (_plannedStartTime != value)
				{
					_plannedStartTime = value;
					OnPropertyChanged("PlannedStartTime");
				}
			}
		}
		
		public TimeSpan? PlannedTravelTimeToDestination
		{
			get { return _plannedTravelTimeToDestination; }
			set
			{
				if (_plannedTravelTimeToDestination != value)
				{
					_plannedTravelTimeToDestination = value;
					OnPropertyChanged("PlannedTravelTimeToDestination");
				}
			}
		}

		public TimeSpan? PlannedPostRouteTime
		{
			get { return _plannedPostRouteTime; }
			set
			{
				if (_plannedPostRouteTime != value)
				{
					_plannedPostRouteTime = value;
					OnPropertyChanged("PlannedPostRouteTime");
				}
			}
		}

		public TimeSpan PostRouteTime
		{
			get { return _postRouteTime; }
			set
			{
				if (_postRouteTime != value)
				{
					_postRouteTime = value;
					OnPropertyChanged("PostRouteTime");
				}
			}
		}

		public TimeSpan? PlannedPreRouteTime
		{
			get { return _plannedPreRouteTime; }
			set
			{
				if (_plannedPreRouteTime != value)
				{
					_plannedPreRouteTime = value;
					OnPropertyChanged("PlannedPreRouteTime");
				}
			}
		}

		public TimeSpan PreRouteTime
		{
			get { return _preRouteTime; }
			set
			{
				if (_preRouteTime != value)
				{
					_preRouteTime = value;
					OnPropertyChanged("PreRouteTime");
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

		/// <summary>
		/// Start time for non-strategic routes. PrepareItem wraps it into the item's StartTime only
		/// when IsStrategicRoute is false.
		/// </summary>
		public DateTime? StartTime
        {
            get { return _startTime; }
            set
            {
                if (_startTime != value)
                {
                    _startTime = value;
                    OnPropertyChanged("StartTime");
                }
            }
        }

		/// <summary>
		/// Start time for strategic routes. Populate derives it for new strategic routes, DayOfWeek
		/// reads it, and PrepareItem sends it instead of StartTime when the route is strategic.
		/// </summary>
		public DateTime? StrategicStartTime
		{
			get { return _strategicStartTime; }
			set
			{
				if (_strategicStartTime != value)
				{
					_strategicStartTime = value;
					OnPropertyChanged("StrategicStartTime");
				}
			}
		}

		public RouteState State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged("State");
                    // The dependent editability flag is announced together with State.
                    OnPropertyChanged("CanEditPropertyOnDispatchedRoute");
                }
            }
        }

        public RouteStatus Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public Stop[] Stops
        {
            get { return _stops; }
            set
            {
                if (_stops != value)
                {
                    _stops = value;
                    OnPropertyChanged("Stops");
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
        /// Actual totals are copied from the item in Populate and written back in PrepareItem.
        /// Nothing in this view model recalculates them.
        /// </summary>
        public TimeSpan TotalBreakTime
        {
            get { return _totalBreakTime; }
            set
            {
                if (_totalBreakTime != value)
                {
                    _totalBreakTime = value;
                    OnPropertyChanged("TotalBreakTime");
                }
            }
        }
        
        public Quantities TotalDeliveryQuantities
        {
            get { return _totalDeliveryQuantities; }
            set
            {
                if (_totalDeliveryQuantities != value)
                {
                    _totalDeliveryQuantities = value;
                    OnPropertyChanged("TotalDeliveryQuantities");
                }
            }
        }

        public TimeSpan TotalDepotServiceTime
        {
            get { return _totalDepotServiceTime; }
            set
            {
                if (_totalDepotServiceTime != value)
                {
                    _totalDepotServiceTime = value;
                    OnPropertyChanged("TotalDepotServiceTime");
                }
            }
        }
        
        public Distance TotalDistance
        {
            get { return _totalDistance; }
            set
            {
                if (_totalDistance != value)
                {
                    _totalDistance = value;
                    OnPropertyChanged("TotalDistance");
                }
            }
        }
        
        public double TotalFee
        {
            get { return _totalFee; }
            set
            {
                if (_totalFee != value)
                {
                    _totalFee = value;
                    OnPropertyChanged("TotalFee");
                }
            }
        }

        public TimeSpan? TotalFixedServiceTime
        {
            get { return _totalFixedServiceTime; }
            set
            {
                if (_totalFixedServiceTime != value)
                {
                    _totalFixedServiceTime = value;
                    OnPropertyChanged("TotalFixedServiceTime");
                }
            }
        }

        public TimeSpan TotalPaidBreakTime
        {
            get { return _totalPaidBreakTime; }
            set
            {
                if (_totalPaidBreakTime != value)
                {
                    _totalPaidBreakTime = value;
                    OnPropertyChanged("TotalPaidBreakTime");
                }
            }
        }

        public TimeSpan TotalWaitTime
        {
            get { return _totalWaitTime; }
            set
            {
                if (_totalWaitTime != value)
                {
                    _totalWaitTime = value;
                    OnPropertyChanged("TotalWaitTime");
                }
            }
        }

        public Quantities TotalPickupQuantities
        {
            get { return _totalPickupQuantities; }
            set
            {
                if (_totalPickupQuantities != value)
                {
                    _totalPickupQuantities = value;
                    OnPropertyChanged("TotalPickupQuantities");
                }
            }
        }

        public TimeSpan? TotalPlannedBreakTime
        {
            get { return _totalPlannedBreakTime; }
            set
            {
                if (_totalPlannedBreakTime != value)
                {
                    _totalPlannedBreakTime = value;
                    OnPropertyChanged("TotalPlannedBreakTime");
                }
            }
        }

        public Quantities TotalPlannedDeliveryQuantities
        {
            get { return _totalPlannedDeliveryQuantities; }
            set
            {
                if (_totalPlannedDeliveryQuantities != value)
                {
                    _totalPlannedDeliveryQuantities = value;
                    OnPropertyChanged("TotalPlannedDeliveryQuantities");
                }
            }
        }

        public Distance TotalPlannedDistance
        {
            get { return _totalPlannedDistance; }
            set
            {
                if (_totalPlannedDistance != value)
                {
                    _totalPlannedDistance = value;
                    OnPropertyChanged("TotalPlannedDistance");
                }
            }
        }

        public double? TotalPlannedFee
        {
            get { return _totalPlannedFee; }
            set
            {
                if (_totalPlannedFee != value)
                {
                    _totalPlannedFee = value;
                    OnPropertyChanged("TotalPlannedFee");
                }
            }
        }

        public TimeSpan? TotalPlannedFixedServiceTime
        {
            get { return _totalPlannedFixedServiceTime; }
            set
            {
                if (_totalPlannedFixedServiceTime != value)
                {
                    _totalPlannedFixedServiceTime = value;
                    OnPropertyChanged("TotalPlannedFixedServiceTime");
                }
            }
        }

        public TimeSpan? TotalPlannedPaidBreakTime
        {
            get { return _totalPlannedPaidBreakTime; }
            set
            {
                if (_totalPlannedPaidBreakTime != value)
                {
                    _totalPlannedPaidBreakTime = value;
                    OnPropertyChanged("TotalPlannedPaidBreakTime");
                }
            }
        }
        
        public TimeSpan? TotalPlannedWaitTime
        {
            get { return _totalPlannedWaitTime; }
            set
            {
                if (_totalPlannedWaitTime != value)
                {
                    _totalPlannedWaitTime = value;
                    OnPropertyChanged("TotalPlannedWaitTime");
                }
            }
        }

        public Quantities TotalPlannedPickupQuantities
        {
            get { return _totalPlannedPickupQuantities; }
            set
            {
                if (_totalPlannedPickupQuantities != value)
                {
                    _totalPlannedPickupQuantities = value;
                    OnPropertyChanged("TotalPlannedPickupQuantities");
                }
            }
        }

        public TimeSpan? TotalPlannedServiceTime
        {
            get { return _totalPlannedServiceTime; }
            set
            {
                if (_totalPlannedServiceTime != value)
                {
                    _totalPlannedServiceTime = value;
                    OnPropertyChanged("TotalPlannedServiceTime");
                }
            }
        }

        public TimeSpan? TotalPlannedTime
        {
            get { return _totalPlannedTime; }
            set
            {
                if (_totalPlannedTime != value)
                {
                    _totalPlannedTime = value;
                    OnPropertyChanged("TotalPlannedTime");
                }
            }
        }

        public TimeSpan? TotalPlannedTravelTime
        {
            get { return _totalPlannedTravelTime; }
            set
            {
                if (_totalPlannedTravelTime != value)
                {
                    _totalPlannedTravelTime = value;
                    OnPropertyChanged("TotalPlannedTravelTime");
                }
            }
        }

        public TimeSpan? TotalPlannedUnpaidBreakTime
        {
            get { return _totalPlannedUnpaidBreakTime; }
            set
            {
                if (_totalPlannedUnpaidBreakTime != value)
                {
                    _totalPlannedUnpaidBreakTime = value;
                    OnPropertyChanged("TotalPlannedUnpaidBreakTime");
                }
            }
        }

        public TimeSpan? TotalPlannedVariableServiceTime
        {
            get { return _totalPlannedVariableServiceTime; }
            set
            {
                if (_totalPlannedVariableServiceTime != value)
                {
                    _totalPlannedVariableServiceTime = value;
                    OnPropertyChanged("TotalPlannedVariableServiceTime");
                }
            }
        }
        
        public TimeSpan TotalServiceTime
        {
            get { return _totalServiceTime; }
            set
            {
                if (_totalServiceTime != value)
                {
                    _totalServiceTime = value;
                    OnPropertyChanged("TotalServiceTime");
                }
            }
        }
        
        public TimeSpan TotalTime
        {
            get { return _totalTime; }
            set
            {
                if (_totalTime != value)
                {
                    _totalTime = value;
                    OnPropertyChanged("TotalTime");
                }
            }
        }
        
        public TimeSpan TotalTravelTime
        {
            get { return _totalTravelTime; }
            set
            {
                if (_totalTravelTime != value)
                {
                    _totalTravelTime = value;
                    OnPropertyChanged("TotalTravelTime");
                }
            }
        }

        public TimeSpan TotalUnpaidBreakTime
        {
            get { return _totalUnpaidBreakTime; }
            set
            {
                if (_totalUnpaidBreakTime != value)
                {
                    _totalUnpaidBreakTime = value;
                    OnPropertyChanged("TotalUnpaidBreakTime");
                }
            }
        }

        public TimeSpan? TotalVariableServiceTime
        {
            get { return _totalVariableServiceTime; }
            set
            {
                if (_totalVariableServiceTime != value)
                {
                    _totalVariableServiceTime = value;
                    OnPropertyChanged("TotalVariableServiceTime");
                }
            }
        }
        
        public TimeSpan TravelTimeToDestination
        {
            get { return _travelTimeToDestination; }
            set
            {
                if (_travelTimeToDestination != value)
                {
                    _travelTimeToDestination = value;
                    OnPropertyChanged("TravelTimeToDestination");
                }
            }
        }

        public bool ShouldTreatAsTemplateOverride
        {
            get { return _shouldTreatAsTemplateOverride; }
            set
            {
                if (_shouldTreatAsTemplateOverride != value)
                {
                    _shouldTreatAsTemplateOverride = value;
                    OnPropertyChanged("ShouldTreatAsTemplateOverride");
                }
            }
        }

        /// <summary>
        /// Determines if the Destination depot becomes the last stop on saving the route.
        /// </summary>
        public bool LastStopIsDestination
		{
			get { return _lastStopIsDestination; }
			// Unlike most properties, this setter raises no notification and always assigns.
			set { _lastStopIsDestination = value; }
		}

		/// <summary>
		/// Used when editing strategic routes to determine if the destination should be set to the last stop.
		/// </summary>
		public bool StrategicRouteLastStopIsDestination
		{
			get { return _strategicRouteLastStopIsDestination; }
			// For a strategic route, turning the flag on swaps Destination for a placeholder depot
			// with key zero and the last-stop caption. Turning it off, or setting it on a
			// non-strategic route, puts Origin back as Destination and clears
			// LastStopIsDestination. PrepareItem later recognises the placeholder and converts it
			// into a null destination plus LastStopIsDestination.
			set
			{
				if (_strategicRouteLastStopIsDestination != value)
				{
					_strategicRouteLastStopIsDestination = value;

					if (_strategicRouteLastStopIsDestination && IsStrategicRoute)
					{
						// Because the route is strategic here, the Destination setter's
						// non-strategic branch does not run. LastStopIsDestination and the
						// destination lookup text are left as they were.
						Destination = new Depot
						{
							Identifier = CoreResources.LastStopCaption,
							EntityKey = 0
						};
					}
					else
					{
						// If Origin is null, Destination becomes null and its setter skips the
						// non-null branch.
						Destination = Origin;
						LastStopIsDestination = false;
					}

					// Destination is announced unconditionally even though its setter already
					// raised it when the value changed.
					OnPropertyChanged("Destination");
					OnPropertyChanged("StrategicRouteLastStopIsDestination");
				}
			}
		}

		/// <summary>
		/// Determines if the Origin becomes the first stop on saving the route.
		/// </summary>
        public bool FirstStopIsOrigin
		{
			get { return _firstStopIsOrigin; }
			// No notification. Validate sets it when Origin is a first-stop placeholder, and
			// PrepareItem decides the item's flag from the Origin placeholder rather than from
			// this value alone.
			set { _firstStopIsOrigin = value; }
		}

        public double TotalCost
		{
			get { return _totalCost; }
			set
			{
				// The cost setters compare through the getter, which reads the same field. With
				// double comparison, NaN never equals itself, so assigning NaN raises a
				// notification every time.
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

		public double TotalPlannedTollCost
		{
			get { return _totalPlannedTollCost; }
			set
			{
				if (TotalPlannedTollCost != value)
				{
					_totalPlannedTollCost = value;
					OnPropertyChanged("TotalPlannedTollCost");
				}
			}
		}

		/// <summary>
		/// Equipment and worker cost totals, actual and planned, are display-only here: Populate
		/// fills them from the item's cost objects and PrepareItem never reads them.
		/// </summary>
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
		/// The change check and notification apply only when the depot differs. The block after
		/// them runs on every non-null assignment, even when the value is the same.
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
                    // For a non-strategic route, any non-null assignment clears
                    // LastStopIsDestination, the last-stop placeholder included. Populate
                    // therefore loses the flag when it sets the placeholder, and Validate and
                    // PrepareItem restore it by recognising the placeholder's caption and zero
                    // key.
                    if (!IsStrategicRoute)
                    {
						//remove the last stop says 'Last Stop' if the user selects a depot.
						//After the route is saved, a new last stop record is created if the destination
						//is the last stop.
						LastStopIsDestination = false;
					
						//set the display string
						_destinationLookupText = value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// TimeZone is derived from Origin, so it is announced with it. The lookup text is
        /// refreshed on every non-null assignment, silently, through the backing field.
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
        /// The Dispatcher and Router setters follow the Origin pattern: notify on change, then copy
        /// the user's text into the lookup field without notification.
        /// </summary>
        public User Dispatcher
        {
            get { return _dispatcher; }
            set
            {
                if (_dispatcher != value)
                {
                    _dispatcher = value;
                    OnPropertyChanged("Dispatcher");
                }

                if (value != null)
                {
                    _dispatcherLookupText = value.ToString();
                }
            }
        }

        public User Router
        {
            get { return _router; }
            set
            {
                if (_router != value)
                {
                    _router = value;
                    OnPropertyChanged("Router");
                }
                if (value != null)
                {
                    _routerLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// A null value never replaces the current pass, so Pass = null keeps the previous
        /// selection. Whenever the route is not existing, every assignment, including null and
        /// repeats, reapplies the pass overrides.
        /// </summary>
        public Pass Pass
        {
            get { return _pass; }
            set
            {
                if (Pass != value && value != null)
                {
					_pass = value;
					OnPropertyChanged("Pass");				
                }

                if (EditState != EntityEditState.Existing)
                {
                    PopulateOverridesFromPass();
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
		/// Convenience variable to keep track of the fetched passes by session to avoid duplicate fetches.
		/// </summary>
		public List<Pass> PassesInCurrentSession
        {
            get { return _passesInCurrentSession; }
            // The private setter always notifies, even for the same list instance. Code that adds
            // to the list afterwards raises nothing.
            private set
            {
                _passesInCurrentSession = value;
                OnPropertyChanged("PassesInCurrentSession");
            }
        }

        public Type RoutingSessionType
        {
            get { return _type; }
            set
            {
                // Set by the RoutingSession setter to the accepted session's runtime type, which
                // UpdatePassesForCurrentSession uses to pick the pass subtype.
                _type = value;
                OnPropertyChanged("RoutingSessionType");
            }
        }

        /// <summary>
        /// Accepts a session on first assignment or when it is not Equal to the current one. A null
        /// value changes nothing but clears the lookup text. On a later change for a new route, the
        /// session's passes are refetched.
        /// </summary>
        public RoutingSession RoutingSession
        {
            get { return _routingSession; }
            set
            {
                if (_routingSession == null || !_routingSession.Equals(value))
                {
                    if (value != null)
                    {
                        var currentSession = RoutingSessionContext.Current?.Session;

                        // If a daily session has the same key as the context's current session but
                        // a different rolling flag, the context's instance is used instead, so the
                        // rolling check below compares matching objects.
                        var dailyRoutingSessionValue = value as DailyRoutingSession;
                        if (dailyRoutingSessionValue != null && currentSession != null &&
                            dailyRoutingSessionValue.EntityKey == currentSession.EntityKey &&
                            dailyRoutingSessionValue.IsRollingSession != currentSession.IsRollingSession)
                        {
                            value = currentSession;
                        }

                        var isCurrentRollingSession = RoutingSessionContext.Current.Session.IsRollingSession;
                        // A daily session whose rolling flag differs from the context session's is
                        // rejected with an early return. That return also skips the lookup-text
                        // update at the end.
                        if (value is DailyRoutingSession && isCurrentRollingSession != ((DailyRoutingSession)value).IsRollingSession)
                        {
                            return;
                        }

                        // On the first assignment, normally from Populate, no pass fetch happens
                        // here. Populate seeds PassesInCurrentSession itself, and the reset fetch
                        // key lets a later UpdatePassesForCurrentSession load the full list.
                        bool firstTime = _routingSession == null;

						_routingSession = value;

                        // The edit state captured in Populate is used, so only routes being
                        // created refetch passes when the user switches session.
                        if (!firstTime && _currentEditState == EntityEditState.New)
                        {
                            UpdatePassesForCurrentSession();
                        }
                        RoutingSessionType = _routingSession.GetType();
                        OnPropertyChanged("RoutingSession");
                    }
                }

                _routingSessionLookupText = value == null ? string.Empty : value.ToString();
            }
        }

        public WorldTimeZone TimeZone
        {
            get
            {
                // Uses the origin depot's time zone, or the current region's default time zone
                // when no origin is set. The same zone drives the start-time conversion in
                // PopulateOverridesFromPass.
                return Origin != null ? Origin.TimeZone.ToBaseWorldTimeZone() : SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
            }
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

        /// <summary>
        /// The equipment type is refreshed on every non-null assignment, like the depot and user
        /// lookups. PopulateEquipmentChildrenViewModel can set it from a type record, a territory
        /// record or the region default.
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return _equipmentType;  }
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
        /// Both flags start false. Setting UseEquipment forces UseEquipmentType to the opposite
        /// value if they would match. The inner setter sees UseEquipment already changed, so the
        /// recursion stops after one step. Example: true with type mode on leaves equipment true
        /// and type false.
        /// </summary>
        public bool UseEquipment
        {
            get { return _useEquipment; }
            set
            {
                if (_useEquipment != value)
                {
                    _useEquipment = value;
                    if (UseEquipmentType == value)
                    {
                        UseEquipmentType = !value;
                    }
                    OnPropertyChanged("UseEquipment");
                }
            }
        }

        public bool UseEquipmentType
        {
            get { return _useEquipmentType; }
            set
            {
                if (_useEquipmentType != value)
                {
                    _useEquipmentType = value;
                    // Switching to type mode empties the assigned equipment list by moving every
                    // assigned item back to the unassigned list. Only the type is then kept, as
                    // GetAssignedEquipment shows.
                    if (value == true)
                    {
                        EquipmentChildrenViewModel.UnassignedEntities.AddRange(EquipmentChildrenViewModel.AssignedEntities, false);
                        EquipmentChildrenViewModel.AssignedEntities.Clear();
                    }
                    // Mirrors UseEquipment: forces the opposite flag when both would match. The
                    // nested call ends because the first flag is already set.
                    if (UseEquipment == value)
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

        public bool IsNewRoute
        {
            // Any edit state other than Existing counts as new.
            get { return EditState != EntityEditState.Existing; }
        }

        public ObservableCollection<KeyValuePair<RoutePhase, string>> PhaseOptions
        {
            get; private set;
        }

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
            // The identifier is editable in the Planning phase, or in the Building phase only
            // while creating. Example: an existing Building route gives false.
            get { return Phase == RoutePhase.Planning || (Phase == RoutePhase.Building && EditState == EntityEditState.New); }
        }

        /// <summary>
        /// Filled once in the constructor with every load action except Deliver.
        /// </summary>
        public ObservableCollection<KeyValuePair<LoadAction, string>> LoadActions { get; private set; }

        public string OriginLookupText
        {
            get { return _originLookupText; }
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
            get { return _destinationLookupText; }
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
            get { return _routingSessionLookupText; }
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
            get { return _equipmentTypeLookupText;  }
            set
            {
                if (_equipmentTypeLookupText != value)
                {
                    _equipmentTypeLookupText = value;
                    OnPropertyChanged("EquipmentTypeLookupText");
                }
            }
        }

        public string RouterLookupText
        {
            get { return _routerLookupText; }
            set
            {
                if (_routerLookupText != value)
                {
                    _routerLookupText = value;
                    OnPropertyChanged("RouterLookupText");
                }
            }
        }

        public string DispatcherLookupText
        {
            get { return _dispatcherLookupText; }
            set
            {
                if (_dispatcherLookupText != value)
                {
                    _dispatcherLookupText = value;
                    OnPropertyChanged("DispatcherLookupText");
                }
            }
        }

        public bool IsRouterEnabled
        {
            get { return _isRouterEnabled; }
            set
            {
                if (_isRouterEnabled != value)
                {
                    _isRouterEnabled = value;
                    OnPropertyChanged("IsRouterEnabled");
                }
            }
        }

        public bool IsDispatcherEnabled
        {
            get { return _isDispatcherEnabled; }
            set
            {
                if (_isDispatcherEnabled != value)
                {
                    _isDispatcherEnabled = value;
                    OnPropertyChanged("IsDispatcherEnabled");
                }
            }
        }

        public string ToolTipForRouter
        {
            get { return _routerToolTip; }
            set
            {
                // Compares with ordinal string equality; a null and an empty tooltip count as
                // different.
                if(!string.Equals(_routerToolTip, value))
                {
                    _routerToolTip = value;
                    OnPropertyChanged("ToolTipForRouter");
                }
            }
        }

        public string ToolTipForDispatcher
        {
            get { return _dispatcherToolTip; }
            set
            {
                if (!string.Equals(_dispatcherToolTip, value))
                {
                    _dispatcherToolTip = value;
                    OnPropertyChanged("ToolTipForDispatcher");
                }
            }
        }

        /// <summary>
        /// Populate sets it only when the item has a default day, so a value from an earlier
        /// Populate stays otherwise. PopulateOverridesFromPass uses it to pick which session day
        /// the start time falls on.
        /// </summary>
        public DayOfWeek? DefaultDayOfWeek { get; set; }

		public bool IsStrategicRoute
		{
			get { return _isStrategicRoute; }
			set
			{
				if (IsStrategicRoute != value)
				{
					_isStrategicRoute = value;
					OnPropertyChanged("IsStrategicRoute");
					// Which session lookup is shown depends on IsStrategicRoute, so both
					// visibility properties are announced with it.
					OnPropertyChanged("ShowDailySessionLookupControl");
                    OnPropertyChanged("ShowRollingSessionLookupControl");
                }
			}
		}

        public bool ShowDailySessionLookupControl
        {
            get
            {
                // For non-strategic routes exactly one of the two session lookups shows, chosen by
                // whether the context's current session is rolling. Strategic routes show neither.
                return !_isStrategicRoute && (!RoutingSessionContext.Current.Session.IsRollingSession);
            }
        }

        public bool ShowRollingSessionLookupControl
        {
            get
            {
                return !_isStrategicRoute && (RoutingSessionContext.Current.Session.IsRollingSession);
            }
        }

        /// <summary>
        /// Populate sets it true only when the route has a territory with no routes yet; otherwise
        /// false.
        /// </summary>
        public bool CanEditAssignDays
		{
			get { return _canEditAssignDaysPass; }
			set
			{
				if (value != CanEditAssignDays)
				{
					_canEditAssignDaysPass = value;
					OnPropertyChanged("CanEditAssignDays");
				}
			}
		}

		public Territory Territory
		{
			get { return _territory; }
			set
			{
				// A null value is ignored and the previous territory is kept. No change
				// notification is raised.
				if (value != null)
				{
					_territory = value;
				}
			}
		}

		public int TerritoryTimeUnitIndex
		{
			get { return _territoryTimeUnitIndex; }
			set
			{
				// Stored without notification. Bindings on this property are not told when
				// Populate changes it.
				if (value != TerritoryTimeUnitIndex)
				{
					_territoryTimeUnitIndex = value;
				}
			}
		}

		/// <summary>
		/// Day of week of the strategic start time after converting it with the origin depot's time
		/// zone through UTCToTimeZoneDateTimeConverter. Monday when no strategic start time is set.
		/// Validate compares it against other routes in the same territory time unit.
		/// </summary>
		public DayOfWeek DayOfWeek
		{
			get
			{
				if (StrategicStartTime.HasValue)
				{
					var converter = new UTCToTimeZoneDateTimeConverter();
					return ((DateTime)(converter.Convert(StrategicStartTime, typeof(DateTime), Origin.TimeZone, CultureInfo.CurrentUICulture))).DayOfWeek;
				}
				else return DayOfWeek.Monday;
			}
		}

        /// <summary>
        /// Clears both equipment lists, then rebuilds them. A new strategic route takes its
        /// equipment and type from its territory, and every record starts as an insert. Any other
        /// route takes them from its own records, and each record is kept for GetAssignedEquipment.
        /// Equipment not assigned fills the unassigned list from the cache.
        /// </summary>
        private void PopulateEquipmentChildrenViewModel(Route item)
        {
            EquipmentChildrenViewModel.UnassignedEntities.Clear();
            EquipmentChildrenViewModel.AssignedEntities.Clear();
            // A fresh list per Populate. In the territory branch it stays empty, so every
            // assignment later becomes an insert.
            _previouslyAssignedEquipment = new List<RouteEquipmentBase>();
            var equipmentCollection = new ObservableCollectionEx<Equipment>();
            if (Phase == RoutePhase.Strategic && EditState == EntityEditState.New)
            {
                if (item.Territory != null && item.Territory.Equipment != null)
                {
                    foreach (TerritoryEquipmentBase equipment in item.Territory.Equipment)
                    {
                        if (equipment is TerritoryEquipment)
                        {
                            var singleEquipment = EntityLookupTool.LookupEntityByKey<Equipment>((long?)(equipment as TerritoryEquipment).EquipmentEntityKey
                                                                                     , false, true);
                            if (singleEquipment != null)
                            {
                                equipmentCollection.Add(singleEquipment);
                            }
                        }
                        else if (equipment is TerritoryEquipmentType)
                        {
                            var equipmentType = EntityLookupTool.LookupEntityByKey<EquipmentType>((long?)(equipment as TerritoryEquipmentType).EquipmentTypeEntityKey
                                                                                 , false, false);
                            // Each type record overwrites EquipmentType, so if there are several,
                            // the last one in the collection wins.
                            EquipmentType = equipmentType;
                        }
                    }
                }
            }
            else if (item.Equipment != null)
            {
                foreach (RouteEquipmentBase equipment in item.Equipment)
                {
                    if (equipment is RouteEquipment)
                    {
                        var singleEquipment = EntityLookupTool.LookupEntityByKey<Equipment>((long?)(equipment as RouteEquipment).EquipmentEntityKey
                                                                                 , false, true);
                        if (singleEquipment != null)
                        {
                            equipmentCollection.Add(singleEquipment);
                        }
                    }
                    else if (equipment is RouteEquipmentType)
                    {
                        var equipmentType = EntityLookupTool.LookupEntityByKey<EquipmentType>((long?)(equipment as RouteEquipmentType).EquipmentTypeEntityKey
                                                                                , false, false);
                        EquipmentType = equipmentType;
                    }
                    // Every route record is remembered, including equipment whose lookup returned
                    // null. That record then has no match in the assigned list and is marked for
                    // deletion when saved.
                    _previouslyAssignedEquipment.Add(equipment);
                }
            }

            if (equipmentCollection.Any())
            {
                EquipmentChildrenViewModel.AssignedEntities.AddRange(equipmentCollection, true);
            }
            /*
             * if the equipment type is null after populating then check with the default type on the region, and set it as that
             */
            if (EquipmentType == null && SingleRegionContext.Current.Region.DefaultEquipmentType != null)
            {
                this.EquipmentType = SingleRegionContext.Current.Region.DefaultEquipmentType;
            }
            /*
             * if equipmentchildrenviewmodel.equipment isnt empty then we can set the set the above UI properties, otherwise if the equipmentChildrenViewModel is empty, and the 
             * equipmentType is null, then lets assume the territory has "None" as its selected equipment, so toggle to equipment
             */
            if(EquipmentChildrenViewModel.AssignedEntities.Count > 0)
            {
                UseEquipment = true;
            }
            else
            {
                UseEquipmentType = true;
            }

            // The unassigned list is every cached equipment not already assigned, so an assigned
            // item never shows on both sides.
            foreach (Equipment singleEquipment in _equipmentCache.Cache)
            {
                if (!EquipmentChildrenViewModel.AssignedEntities.Contains(singleEquipment))
                {
                    EquipmentChildrenViewModel.UnassignedEntities.Add(singleEquipment);
                }
            }
        }

        /// <summary>
        /// Turns the current assignment into save records. Each persisted record (key above zero)
        /// is first marked Delete. Unsaved ones are dropped, then re-added if still assigned.
        /// Assigned equipment with a record becomes Update, or a new Insert without one. In type
        /// mode a persisted type record is reused as Update, otherwise a type Insert is added.
        /// </summary>
        private RouteEquipmentBase[] GetAssignedEquipment()
        {
            RouteEquipmentType type = null;
            List<RouteEquipment> equipmentList = new List<RouteEquipment>();

            foreach (var routeEquipmentBase in _previouslyAssignedEquipment.ToArray())
			{
				// Example: previous records equipment 10 (key 5) and an unsaved insert for 11,
				// with 10 and 12 assigned. Key 5 becomes Update, the unsaved 11 is removed and not
				// re-added, and 12 gets a new Insert.
				if (routeEquipmentBase.EntityKey > 0)
				{
					routeEquipmentBase.Action = ActionType.Delete;
				}
				else
				{
					// Removing unsaved records here and re-adding them below keeps repeated calls,
					// Validate followed by PrepareItem, from piling up duplicate Insert records.
					_previouslyAssignedEquipment.Remove(routeEquipmentBase);
				}
                if (routeEquipmentBase is RouteEquipmentType)
                {
                    if (routeEquipmentBase.EntityKey > 0)
                    {
                        // Only a persisted type record is kept for reuse. An unsaved type insert
                        // is dropped and created anew below if type mode still applies.
                        type = routeEquipmentBase as RouteEquipmentType;
                    }
                }
                else if (routeEquipmentBase is RouteEquipment)
                {
                    // Both persisted and unsaved equipment records are collected, so either can be
                    // matched to an assigned equipment below.
                    equipmentList.Add((routeEquipmentBase as RouteEquipment));
                }
			}
            
            for (int count = 0; count < EquipmentChildrenViewModel.AssignedEntities.Count; count++)
            {
                var found = equipmentList.FirstOrDefault(e => e.EquipmentEntityKey == EquipmentChildrenViewModel.AssignedEntities[count].EntityKey);
                if (found == null)
                {
                    _previouslyAssignedEquipment.Add(new RouteEquipment
                    {
                        EquipmentEntityKey = EquipmentChildrenViewModel.AssignedEntities[count].EntityKey,
                        Action = ActionType.Insert
                    });
                }
                else
                {
                    // A matched persisted record turns from Delete back to Update. A matched
                    // unsaved record returns to the list with its Insert action.
                    if (found.EntityKey > 0)
                    {
                        found.Action = ActionType.Update;
                    }
                    else
                    {
                        _previouslyAssignedEquipment.Add(found);
                    }
                }
            }

            // In equipment mode, or with no type chosen, a persisted type record stays marked
            // Delete.
            if(UseEquipmentType && EquipmentType != null)
            {
                if (type == null)
                {
                    _previouslyAssignedEquipment.Add(new RouteEquipmentType
                    {
                        EquipmentTypeEntityKey = EquipmentType.EntityKey,
                        Action = ActionType.Insert
                    });
                }
                else
                {
                    type.EquipmentTypeEntityKey = EquipmentType.EntityKey;
                    type.Action = ActionType.Update;
                }
                
            }

            // The returned array holds Delete, Update and Insert records together. Validate counts
            // the non-Delete ones to require at least one equipment or type.
            return _previouslyAssignedEquipment.ToArray();
        }

        /// <summary>
        /// Clears and rebuilds the worker lists the same way as the equipment ones. A new strategic
        /// route copies the territory's workers, any other route its own. Only route workers whose
        /// lookup succeeds are remembered, so a missing worker produces no save record.
        /// </summary>
        private void PopulateWorkersChildrenViewModel(Route item)
        {
            WorkersChildrenViewModel.UnassignedEntities.Clear();
            WorkersChildrenViewModel.AssignedEntities.Clear();
            _previouslyAssignedWorkers = new List<RouteWorker>();
            var workerCollection = new ObservableCollectionEx<Worker>();
            if (Phase == RoutePhase.Strategic && EditState == EntityEditState.New)
            {
                if (item.Territory != null && item.Territory.Workers != null)
                {
                    foreach (TerritoryWorker worker in item.Territory.Workers)
                    {
                        var singleWorker = EntityLookupTool.LookupEntityByKey<Worker>(worker.WorkerEntityKey, false, true);
                        if (singleWorker != null)
                        {
                            workerCollection.Add(singleWorker);
                        }
                    }
                }
            }
            else if (item.Workers != null)
            {
                foreach (RouteWorker worker in item.Workers)
                {
                    var singleWorker = EntityLookupTool.LookupEntityByKey<Worker>(worker.WorkerEntityKey, false, true);
                    if (singleWorker != null)
                    {
                        workerCollection.Add(singleWorker);
                        _previouslyAssignedWorkers.Add(worker);
                    }
                }
            }

            if (workerCollection.Any())
            {
                WorkersChildrenViewModel.AssignedEntities.AddRange(workerCollection, true);
            }

            // Unassigned workers are all cached workers not already assigned.
            foreach (Worker child in _workerCache.Cache)
            {
                if (!WorkersChildrenViewModel.AssignedEntities.Contains(child))
                {
                    WorkersChildrenViewModel.UnassignedEntities.Add(child);
                }
            }
        }

        /// <summary>
        /// Builds a new record list on every call without touching _previouslyAssignedWorkers, so
        /// repeated calls give the same result. Each previous worker first becomes a Delete copy.
        /// Assigned workers then update a matching copy or get a new Insert, with Index set to
        /// their position in the assigned list.
        /// </summary>
        private RouteWorker[] GetAssignedWorkers()
        {
            List<RouteWorker> addRouteWorkers = new List<RouteWorker>();

            foreach (RouteWorker routeWorker in _previouslyAssignedWorkers)
            {
                var w = new RouteWorker()
                {
                    Action = ActionType.Delete,
                    EntityKey = routeWorker.EntityKey,
                    Index = routeWorker.Index,
                    WorkerEntityKey = routeWorker.WorkerEntityKey
                };
                addRouteWorkers.Add(w);
            }

            for (int count = 0; count < WorkersChildrenViewModel.AssignedEntities.Count; count++)
            {
                // Example: previous A at index 0 and B at index 1, assigned B then C. A stays
                // Delete, B becomes Update with index 0, and C is inserted with index 1.
                var found = addRouteWorkers.FirstOrDefault(w => w.WorkerEntityKey == WorkersChildrenViewModel.AssignedEntities[count].EntityKey);

                if (found == null)
                {
                    addRouteWorkers.Add(new RouteWorker()
                    {
                        WorkerEntityKey = WorkersChildrenViewModel.AssignedEntities[count].EntityKey,
                        Index = count,
                        Action = ActionType.Insert
                    });
                }
                else
                {
                    found.Action = ActionType.Update;
                    found.Index = count;
                }
            }

            return addRouteWorkers.ToArray();
        }

        /// <summary>
        /// Copies the pass's common attributes onto the route: runtimes, pre- and post-route times,
        /// starting load action and, for non-strategic routes, a start time. Nothing happens
        /// without a session and a pass. The pass setter calls this whenever the route is not
        /// existing, so these values override what Populate loaded.
        /// </summary>
        private void PopulateOverridesFromPass()
        {
            Pass pass = Pass;

            if (RoutingSession != null && pass != null)
            {
                // A pass without its template is reloaded by key so that its common attributes are
                // available. If the reload returns null, nothing is copied.
                if (pass.PassTemplate == null)
                {
                    pass = _passDataService.RetrieveEntityByKey(pass.EntityKey, null);
                }

                if (pass != null && pass.CommonAttributes != null)
                {
                    PreferredRuntime = pass.CommonAttributes.PreferredRunTime;
                    MaximumRuntime = pass.CommonAttributes.MaximumRunTime;
                    MaximumTravelTime = pass.CommonAttributes.MaximumTravelTime;
                    PreRouteTime = pass.CommonAttributes.PreRouteTime;
                    PostRouteTime = pass.CommonAttributes.PostRouteTime;
                    OriginLoadAction = pass.CommonAttributes.StartingLoadAction;

                    var session = RoutingSession;

					//do not advance when dealing with Strategic Routes
					//session date is yyyy-mm-dd 00:00:00
					//pass start time is hh:mm:ss
                    if (pass.CommonAttributes.Start.HasValue && !IsStrategicRoute)
                    {
						var sessionDate = session.SessionDateValue;

						//if the DefaultDayOfWeek was chosen, we should compare date to this day
						if (DefaultDayOfWeek.HasValue)
						{
							var dtmp = new Date(sessionDate);
							var dtmFirstSession = new Date(sessionDate);
							var days = RoutingSession.BusinessWeek.ToBaseDayOfWeekFlags();

							for (int i = 0; i <= session.NumberOfTimeUnits - 1; i++)
							{
								if (dtmp.DayOfWeek == DefaultDayOfWeek.Value)
								{
									dtmFirstSession = dtmp;
								}

								if (dtmFirstSession < Date.Today)
								{
									if (dtmp.DayOfWeek == DefaultDayOfWeek.Value)
									{
										dtmFirstSession = dtmp;
									}
								}

								dtmp = days.FindNextDate(dtmp);
							}
							
							sessionDate = (DateTime)dtmFirstSession;
						}

						// Session day plus pass time of day. Example: a pass starting at 07:30:00
						// gives that day at 07:30:00, with any fraction of a second dropped.
						var passStart = pass.CommonAttributes.Start.Value;
						var newTime = new DateTime(sessionDate.Year, sessionDate.Month, sessionDate.Day,
							passStart.Hour, passStart.Minute, passStart.Second);
						
                        // The combined value goes through the converter's ConvertBack with the
                        // route's TimeZone, which is the origin's zone or the region default. The
                        // result then becomes the planned, actual and strategic start time
                        // together.
                        var converter = new UTCToTimeZoneDateTimeConverter();
                        var displayedStartTime =
                            (DateTime)(converter.ConvertBack(newTime, typeof(DateTime), TimeZone, CultureInfo.CurrentUICulture));

                        PlannedStartTime = displayedStartTime;
                        StartTime = displayedStartTime;
                        StrategicStartTime = displayedStartTime;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a failure message with the route editor's General tab title, so the user can see
        /// which tab holds the bad field. The validity flag passes through unchanged.
        /// </summary>
        private static ValidationResult CreateGeneralTabValidationResult(ValidationResult result)
        {
            return new ValidationResult(result.IsValid,
                string.Format(ProjectResources.ValidationErrorWithTabTitleFormat, 
				RouteEditView.GeneralTabTitle, result.ErrorContent));
        }

        /// <summary>
        /// Loads a route into the view model. The order matters: the edit state and strategic flag
        /// come first, the session before the pass, and the pass before the worker and equipment
        /// lists. Phase options are rebuilt near the end, and the dirty flag is cleared last so the
        /// assignments here do not count as user edits.
        /// </summary>
        public override void Populate(Route item, EntityEditState editState, Collection<Route> existingEntities = null)
        {
			// Captured before base.Populate so that the RoutingSession setter and Validate see the
			// state of this load.
			_currentEditState = editState;
			IsStrategicRoute = item.Phase == RoutePhase.Strategic;
            // Resetting the fetch key lets the next UpdatePassesForCurrentSession query again,
            // even for the session from the previous load.
            _sessionKeyOfLastPassFetch = 0;
            base.Populate(item, editState, existingEntities);
            
            Alerts = item.Alerts;
            BrokenConstraints = item.BrokenConstraints;
            Capacity = item.Capacity;
            // A route without a color gets a random one.
            Color = item.Color ?? Color.ChooseRandomColor(null);
            Description = item.Description;
            // For a non-strategic route this clears LastStopIsDestination. The item's flag is
            // copied again further down, after this assignment.
            Destination = item.DestinationDepot;
            
            if (item.DefaultDayOfWeek != null)
            {
                DefaultDayOfWeek = (DayOfWeek?)item.DefaultDayOfWeek;
            }

            // The signed-in user, used as the default dispatcher and router for routes that have
            // none.
            var session = _container.Resolve<UserSession>();

            // Three cases: the route's own dispatcher, editable unless strategic; super-user
            // context with none set, locked with an explanatory tooltip; otherwise the signed-in
            // user, editable unless strategic. The router follows the same pattern.
            if (item.Dispatcher != null)
            {
                IsDispatcherEnabled = !IsStrategicRoute;

                Dispatcher = item.Dispatcher;
            }
            else if (IsSuperUserContext)
            {
                IsDispatcherEnabled = false;
                ToolTipForDispatcher = RouteEditView.DispatcherToolTipForSupportUserMode;
            }
            else
            {
                IsDispatcherEnabled = !IsStrategicRoute;

                Dispatcher = session.User;
            }

            if (item.Router != null)
            {
                IsRouterEnabled = !IsStrategicRoute;

                Router = item.Router;
            }
            else if (IsSuperUserContext)
            {
                IsRouterEnabled = false;
                ToolTipForRouter = RouteEditView.RouterToolTipForSupportUserMode;
            }
            else
            {
                IsRouterEnabled = !IsStrategicRoute;

                Router = session.User;
            }
            
            HasPositionHistory = item.HasPositionHistory;
            Helper = item.Helper;

            // The identifier is kept only for an existing route; new routes, copies included,
            // start blank. The runtime values set here are assigned again below for every edit
            // state.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
                MaximumRuntime = item.MaximumRuntime;
                MaximumTravelTime = item.MaximumTravelTime;
                PostRouteTime = item.PostRouteTime;
                PreRouteTime = item.PreRouteTime;
                PreferredRuntime = item.PreferredRuntime;
            }
            else
            {
                Identifier = string.Empty;
            }

            InternalScoring = item.InternalScoring;
            IsLoadedToDevice = item.IsLoadedToDevice;
            IsReadyToLoadToDevice = item.IsReadyToLoadToDevice;
            KeepRelativeSequenceOfLockedStops = item.KeepRelativeSequenceOfLockedStops;
            LastContactTime = item.LastContactTime;
            LastKnownPosition = item.LastKnownPosition;
            LastKnownPositionTime = item.LastKnownPositionTime;
            LastMessageId = item.LastMessageId;
            MaxRunningQuantity = item.MaxRunningQuantity;
            MaximumRuntime = item.MaximumRuntime;
            MaximumTravelTime = item.MaximumTravelTime;
            MissedOpenCloseEarlyDuration = item.MissedOpenCloseEarlyDuration;
            MissedOpenCloseLateDuration = item.MissedOpenCloseLateDuration;
            MissedServiceWindowsEarlyDuration = item.MissedServiceWindowsEarlyDuration;
            MissedServiceWindowsLateDuration = item.MissedServiceWindowsLateDuration;
            MissedTimeWindowDuration = item.MissedTimeWindowDuration;
            MobileDevice = item.MobileDevice;
            NumberOfLockedStops = item.NumberOfLockedStops;
            NumberOfMidRouteDepotStops = item.NumberOfMidRouteDepotStops;
            NumberOfMissedOpenCloseEarly = item.NumberOfMissedOpenCloseEarly;
            NumberOfMissedOpenCloseLate = item.NumberOfMissedOpenCloseLate;
            NumberOfMissedServiceWindowsEarly = item.NumberOfMissedServiceWindowsEarly;
            NumberOfMissedServiceWindowsLate = item.NumberOfMissedServiceWindowsLate;
            NumberOfNonServiceableStops = item.NumberOfNonServiceableStops;
            NumberOfOrders = item.NumberOfOrders;
            NumberOfServiceableStops = item.NumberOfServiceableStops;
            Origin = item.OriginDepot;
            FirstStopIsOrigin = item.FirstStopIsOrigin;
            OriginLoadAction = item.OriginLoadAction;
            LoadPriority = item.LoadPriority;

            // An existing route whose first stop acts as origin and has no origin depot gets a
            // placeholder origin with key zero. Validate and PrepareItem recognise it by that key
            // and by one of its two captions. The caption depends on whether the region creates a
            // planned origin when the route is loaded.
            if (EditState == EntityEditState.Existing &&
                FirstStopIsOrigin == true && Origin == null)
            {
                Origin = new Depot()
                {
                    Identifier = CoreResources.FirstStopIsOriginCaption,
                    EntityKey = 0
                };

                if (SingleRegionContext.Current.Region.Dispatch.CreatePlannedOriginOnRouteLoad)
                {
                    Origin.Identifier = CoreResources.CreateUnplannedOriginWhenRouteIsLoadedCaption;
                }
            }

			if (EditState == EntityEditState.New)
			{
				// A Phase already set on this view model is kept for a new route. Only an unset
				// phase is taken from the item.
				if (!Phase.HasValue)
				{
					Phase = item.Phase;
				}
			}
			else
			{
				//We want to show the entity's phase notwithstanding whether it is Edition(i.e., Adding a new Route (copy/scheduling)) or just Modification(i.e., Editing an existing route).
				//See related RM Item: 119547
				Phase = item.Phase;
			}

            // Cleared here and refilled at the end, once the edit state and phase are settled.
            PhaseOptions.Clear();

            PlannedArrivalTime = item.PlannedArrivalTime;
			PlannedCompleteTime = item.PlannedCompleteTime;
			PlannedCosts = item.PlannedCosts;
			PlannedDistanceToDestination = item.PlannedDistanceToDestination;
			PlannedMaxRunningQuantity = item.PlannedMaxRunningQuantity;
			PlannedMissedOpenCloseEarlyDuration = item.PlannedMissedOpenCloseEarlyDuration;
			PlannedMissedOpenCloseLateDuration = item.PlannedMissedOpenCloseLateDuration;
			PlannedMissedServiceWindowsEarlyDuration = item.PlannedMissedServiceWindowsEarlyDuration;
			PlannedMissedServiceWindowsLateDuration = item.PlannedMissedServiceWindowsLateDuration;
			PlannedMissedTimeWindowDuration = item.PlannedMissedTimeWindowDuration;
			PlannedNumberOfMissedOpenCloseEarly = item.PlannedNumberOfMissedOpenCloseEarly;
			PlannedNumberOfMissedOpenCloseLate = item.PlannedNumberOfMissedOpenCloseLate;
			PlannedNumberOfMissedServiceWindowsEarly = item.PlannedNumberOfMissedServiceWindowsEarly;
			PlannedNumberOfMissedServiceWindowsLate = item.PlannedNumberOfMissedServiceWindowsLate;
			PlannedStartTime = item.PlannedStartTime;
			PlannedTravelTimeToDestination = item.PlannedTravelTimeToDestination;
			PlannedPostRouteTime = item.PlannedPostRouteTime;
			PostRouteTime = item.PostRouteTime;
			PlannedPreRouteTime = item.PlannedPreRouteTime;
			PreRouteTime = item.PreRouteTime;
			PreferredRuntime = item.PreferredRuntime;
			Published = item.Published;
            ShouldTreatAsTemplateOverride = item.ShouldTreatAsTemplateOverride;
            // Set again from the item here, since assigning Destination earlier may have cleared
            // it.
            LastStopIsDestination = item.LastStopIsDestination;

            // An existing route whose last stop is the destination shows the last-stop placeholder
            // depot. For a strategic route the strategic flag is also switched on, and its setter
            // re-applies the same placeholder.
            if (EditState == EntityEditState.Existing &&
                LastStopIsDestination == true)
            {
                Destination = new Depot { Identifier = CoreResources.LastStopCaption, EntityKey = 0};
				if (IsStrategicRoute)
				{
					StrategicRouteLastStopIsDestination = true;
				}
            }

			Territory = item.Territory;
			// A missing time-unit index counts as the first time unit.
			TerritoryTimeUnitIndex = item.TerritoryTimeUnitIndex.HasValue ? item.TerritoryTimeUnitIndex.Value : 0;

			// Assign-days editing is allowed only while the territory has no routes.
			CanEditAssignDays = (this.Territory != null ? !this.Territory.Routes.Any() : false);

			if (IsStrategicRoute)
			{
				// Existing strategic routes keep their stored start. New ones start at the session
				// date plus seven days per time-unit index, at 08:00. Example: index 2 gives 14
				// days after the session date at 08:00.
				StrategicStartTime = EditState != EntityEditState.New ? item.StartTime.Value : item.RoutingSession.SessionDateValue.AddDays(TerritoryTimeUnitIndex * 7).AddHours(8);
			}
			else if (item.StartTime != null)
			{
				StartTime = item.StartTime.Value;
			}
			else
			{
				StartTime = null;
			}
			
            State = item.State;
            Status = item.Status;
            Stops = item.Stops;
            TeamSplit = item.TeamSplit;
            TotalBreakTime = item.TotalBreakTime;
            TotalDeliveryQuantities = item.TotalDeliveryQuantities;
            TotalDepotServiceTime = item.TotalDepotServiceTime;
            TotalDistance = item.TotalDistance;
            TotalFee = item.TotalFee;
            TotalFixedServiceTime = item.TotalFixedServiceTime;
            TotalPaidBreakTime = item.TotalPaidBreakTime;
            TotalWaitTime = item.TotalWaitTime;
            TotalPickupQuantities = item.TotalPickupQuantities;
            TotalPlannedBreakTime = item.TotalPlannedBreakTime;
            TotalPlannedDeliveryQuantities = item.TotalPlannedDeliveryQuantities;
            TotalPlannedDistance = item.TotalPlannedDistance;
            TotalPlannedFee = item.TotalPlannedFee;
            TotalPlannedFixedServiceTime = item.TotalPlannedFixedServiceTime;
            TotalPlannedPaidBreakTime = item.TotalPlannedPaidBreakTime;
            TotalPlannedWaitTime = item.TotalPlannedWaitTime;
            TotalPlannedPickupQuantities = item.TotalPlannedPickupQuantities;
            TotalPlannedServiceTime = item.TotalPlannedServiceTime;
            TotalPlannedTime = item.TotalPlannedTime;
            TotalPlannedTravelTime = item.TotalPlannedTravelTime;
            TotalPlannedUnpaidBreakTime = item.TotalPlannedUnpaidBreakTime;
            TotalPlannedVariableServiceTime = item.TotalPlannedVariableServiceTime;
            TotalServiceTime = item.TotalServiceTime;
            TotalTime = item.TotalTime;
            TotalTravelTime = item.TotalTravelTime;
            TotalUnpaidBreakTime = item.TotalUnpaidBreakTime;
            TotalVariableServiceTime = item.TotalVariableServiceTime;
            TravelTimeToDestination = item.TravelTimeToDestination;
			RegionEntityKey = item.RegionEntityKey;

            // A persisted session on the item is used, otherwise the context's current session.
            // This first assignment does not fetch passes.
            if(item.RoutingSession != null && item.RoutingSession.EntityKey > 0)
            {
                RoutingSession = item.RoutingSession;
            }
            else
            {
                RoutingSession = RoutingSessionContext.Current != null ? RoutingSessionContext.Current.Session : null;
            }

            // The pass is set after the session because the overrides it triggers need a session.
            // For a non-existing route, even Pass = null reapplies overrides from whatever pass is
            // already selected.
            if (item.Pass != null && item.Pass.EntityKey > 0 )
            {
                Pass = item.Pass;
            }
            else
            {
                Pass = null;
            }

            // Starts with just the route's pass so the picker can show it.
            // UpdatePassesForCurrentSession later replaces it with the session's full list, since
            // the fetch key was reset.
            PassesInCurrentSession = new List<Pass>();
            if(Pass != null && !PassesInCurrentSession.Contains(Pass))
            {
                PassesInCurrentSession.Add(Pass);
            }

            // The child lists are built after Phase and the edit state are known, because the
            // territory branch depends on both.
            PopulateWorkersChildrenViewModel(item);
            PopulateEquipmentChildrenViewModel(item);
            
			if (item.Costs != null)
			{
				TotalEquipmentCost = item.Costs.TotalEquipmentCost;
				TotalEquipmentDistanceCost = item.Costs.TotalEquipmentDistanceCost;
				TotalEquipmentFixedCost = item.Costs.TotalEquipmentFixedCost;
				TotalEquipmentTimeCost = item.Costs.TotalEquipmentTimeCost;
				TotalWorkerCost = item.Costs.TotalWorkerCost;
				TotalWorkerDistanceCost = item.Costs.TotalWorkerDistanceCost;
				TotalWorkerFixedCost = item.Costs.TotalWorkerFixedCost;
				TotalWorkerHourlyCost = item.Costs.TotalWorkerHourlyCost;
				TotalWorkerOvertimeCost = item.Costs.TotalWorkerOvertimeCost;
				TotalWorkerPerQuantityCost = item.Costs.TotalWorkerPerQuantityCost;
				TotalWorkerStopCost = item.Costs.TotalWorkerStopCost;
				TotalCost = item.Costs.TotalCost;
			}

			if (item.PlannedCosts != null)
			{
				TotalPlannedEquipmentCost = item.PlannedCosts.TotalEquipmentCost;
				TotalPlannedEquipmentDistanceCost = item.PlannedCosts.TotalEquipmentDistanceCost;
				TotalPlannedEquipmentFixedCost = item.PlannedCosts.TotalEquipmentFixedCost;
				TotalPlannedEquipmentTimeCost = item.PlannedCosts.TotalEquipmentTimeCost;
				TotalPlannedWorkerCost = item.PlannedCosts.TotalWorkerCost;
				TotalPlannedWorkerDistanceCost = item.PlannedCosts.TotalWorkerDistanceCost;
				TotalPlannedWorkerFixedCost = item.PlannedCosts.TotalWorkerFixedCost;
				TotalPlannedWorkerHourlyCost = item.PlannedCosts.TotalWorkerHourlyCost;
				TotalPlannedWorkerOvertimeCost = item.PlannedCosts.TotalWorkerOvertimeCost;
				TotalPlannedWorkerPerQuantityCost = item.PlannedCosts.TotalWorkerPerQuantityCost;
				TotalPlannedWorkerStopCost = item.PlannedCosts.TotalWorkerStopCost;
				TotalPlannedCost = item.PlannedCosts.TotalCost;
				TotalPlannedTollCost = item.PlannedCosts.TotalTollCost.GetValueOrDefault();
			}

			// New non-strategic routes offer Planning, plus Building for users with dispatch
			// permission, and the phase can be chosen. New strategic routes offer only Strategic,
			// locked. Existing routes show their own phase, locked.
			if (EditState == EntityEditState.New)
			{
				if (item.Phase != RoutePhase.Strategic)
                {
                    PhaseOptions.Add(new KeyValuePair<RoutePhase, string>(RoutePhase.Planning, RoutePhaseExtensions.ToLocalizedString(RoutePhase.Planning)));
                    if (UserPermissions.HasDispatch)
                    {
                        PhaseOptions.Add(new KeyValuePair<RoutePhase, string>(RoutePhase.Building, RoutePhaseExtensions.ToLocalizedString(RoutePhase.Building)));
                    }

                    PhaseOptionEnabled = true;
                }
                else
                {
                    PhaseOptions.Add(new KeyValuePair<RoutePhase, string>(RoutePhase.Strategic, RoutePhaseExtensions.ToLocalizedString(RoutePhase.Strategic)));
                    PhaseOptionEnabled = false;
                }
			}
			else
			{
				//We want to show the entity's phase notwithstanding whether it is Edition(i.e., Adding a new Route (copy/scheduling)) or just Modification(i.e., Editing an existing route).
				//See related RM Item: 119547
                PhaseOptions.Add(new KeyValuePair<RoutePhase, string>(item.Phase, RoutePhaseExtensions.ToLocalizedString(item.Phase)));
				PhaseOptionEnabled = false;
			}

            // Custom properties are filtered before the dirty flag is cleared, so removing
            // calculated ones does not mark the route as changed.
            FilterCalculatedCustomProperties();
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// For a user without routing permission, a non-strategic route with no pass gets the
        /// session's daily pass, fetched or created through IPassDataService. PrepareItem calls
        /// this before copying the pass keys.
        /// </summary>
        private void PreparePass()
        {
            if (Pass == null && !UserPermissions.HasRouting && !IsStrategicRoute)
            {
                var passDataService = _container.Resolve<IPassDataService>();
                Pass = passDataService.GetOrCreateDailyPass(RoutingSession);
            }
        }

        /// <summary>
        /// Writes the edited values onto the route for saving. Origin and destination placeholders
        /// become flags, the pass is resolved first, and the worker and equipment save records are
        /// built last. It also changes view-model state: a last-stop placeholder Destination is set
        /// to null, and equipment records are edited in place.
        /// </summary>
        public override void PrepareItem(ref Route item)
        {
            base.PrepareItem(ref item);

            item.Alerts = Alerts;
            item.BrokenConstraints = BrokenConstraints;
            item.Capacity = Capacity;
            item.Color = Color;
            item.Description = Description;

            //check if Last Stop is chosen as the destination.  If it is, then
            //turn off the Destination indicator and turn on the LastStop indicator.
            if (Destination != null) 
            {
                // The placeholder is recognised by its caption together with a zero key. It is
                // replaced with a null destination plus LastStopIsDestination, so the item carries
                // no depot key for it.
                if (Destination.Identifier == CoreResources.LastStopCaption
                    && Destination.EntityKey == 0)
                {
                    Destination = null;
                    LastStopIsDestination = true;
                }
            }

            if (Destination != null)
            {
                item.DestinationDepotEntityKey = Destination.EntityKey;
            }
            else
            {
                item.DestinationDepotEntityKey = null;
            }

            // Without a dispatcher the item's dispatcher key and name are left as they were.
            if (Dispatcher != null)
            {
                item.DispatcherEntityKey = Dispatcher.EntityKey;
                item.DispatcherName = Dispatcher.Name;
            }
            
            item.HasPositionHistory = HasPositionHistory;
            item.Helper = Helper;
            item.LoadPriority = LoadPriority;
            item.Identifier = Identifier;
            item.InternalScoring = InternalScoring;
            item.IsLoadedToDevice = IsLoadedToDevice;
            item.IsReadyToLoadToDevice = IsReadyToLoadToDevice;
            item.KeepRelativeSequenceOfLockedStops = KeepRelativeSequenceOfLockedStops;
            item.LastContactTime = LastContactTime;
            item.LastKnownPosition = LastKnownPosition;
            item.LastKnownPositionTime = LastKnownPositionTime;
            item.LastMessageId = LastMessageId;
            item.MaxRunningQuantity = MaxRunningQuantity;
            item.MaximumRuntime = MaximumRuntime;
            item.MaximumTravelTime = MaximumTravelTime;
            item.MissedOpenCloseEarlyDuration = MissedOpenCloseEarlyDuration;
            item.MissedOpenCloseLateDuration = MissedOpenCloseLateDuration;
            item.MissedServiceWindowsEarlyDuration = MissedServiceWindowsEarlyDuration;
            item.MissedServiceWindowsLateDuration = MissedServiceWindowsLateDuration;
            item.MissedTimeWindowDuration = MissedTimeWindowDuration;
            // The device key is written only when a device is set; otherwise the item keeps its
            // key.
            if (MobileDevice != null)
            {
                item.MobileDeviceEntityKey = MobileDevice.EntityKey;
            }
            item.NumberOfLockedStops = NumberOfLockedStops;
            item.NumberOfMidRouteDepotStops = NumberOfMidRouteDepotStops;
            item.NumberOfMissedOpenCloseEarly = NumberOfMissedOpenCloseEarly;
            item.NumberOfMissedOpenCloseLate = NumberOfMissedOpenCloseLate;
            item.NumberOfMissedServiceWindowsEarly = NumberOfMissedServiceWindowsEarly;
            item.NumberOfMissedServiceWindowsLate = NumberOfMissedServiceWindowsLate;
            item.NumberOfNonServiceableStops = NumberOfNonServiceableStops;
            item.NumberOfOrders = NumberOfOrders;
            item.NumberOfServiceableStops = NumberOfServiceableStops;

            // A placeholder origin (key zero with first-stop-as-origin) clears the origin depot
            // and sets the flag. A real origin sends its key and clears the flag. A null Origin
            // leaves both untouched on the item.
            if (Origin != null &&
                FirstStopIsOrigin == true && Origin.EntityKey == 0)
            {
                item.OriginDepot = null;
                item.FirstStopIsOrigin = true;
            }
            else if (Origin != null)
            {
                item.OriginDepotEntityKey = Origin.EntityKey;
                item.FirstStopIsOrigin = false;
            }

            item.OriginLoadAction = OriginLoadAction;

            // Runs before the pass keys are copied, so a daily pass created for a user without
            // routing permission is included.
            PreparePass();
            if (Pass != null)
            {
                item.PassEntityKey = Pass.EntityKey;
                item.PassIdentifier = Pass.Identifier;
                item.PassDescription = Pass.Description;
            }

            if (Phase != null)
            {
                item.Phase = Phase.Value;
            }
            item.PlannedArrivalTime = PlannedArrivalTime;
			item.PlannedCompleteTime = PlannedCompleteTime;
			item.PlannedCosts = PlannedCosts;
			item.PlannedDistanceToDestination = PlannedDistanceToDestination;
			item.PlannedMaxRunningQuantity = PlannedMaxRunningQuantity;
			item.PlannedMissedOpenCloseEarlyDuration = PlannedMissedOpenCloseEarlyDuration;
			item.PlannedMissedOpenCloseLateDuration = PlannedMissedOpenCloseLateDuration;
			item.PlannedMissedServiceWindowsEarlyDuration = PlannedMissedServiceWindowsEarlyDuration;
			item.PlannedMissedServiceWindowsLateDuration = PlannedMissedServiceWindowsLateDuration;
			item.PlannedMissedTimeWindowDuration = PlannedMissedTimeWindowDuration;
			item.PlannedNumberOfMissedOpenCloseEarly = PlannedNumberOfMissedOpenCloseEarly;
			item.PlannedNumberOfMissedOpenCloseLate = PlannedNumberOfMissedOpenCloseLate;
			item.PlannedNumberOfMissedServiceWindowsEarly = PlannedNumberOfMissedServiceWindowsEarly;
			item.PlannedNumberOfMissedServiceWindowsLate = PlannedNumberOfMissedServiceWindowsLate;
			item.PlannedStartTime = PlannedStartTime;
			item.PlannedTravelTimeToDestination = PlannedTravelTimeToDestination;
			item.PlannedPostRouteTime = PlannedPostRouteTime;
			item.PostRouteTime = PostRouteTime;
			item.PlannedPreRouteTime = PlannedPreRouteTime;
			item.PreRouteTime = PreRouteTime;
			item.PreferredRuntime = PreferredRuntime;
			item.Published = Published;

			if (Router != null)
            {
                item.RouterEntityKey = Router.EntityKey;
                item.RouterName = Router.Name;
            }

            // The session's key, start date and description travel with the route. Without a
            // session, those item fields are left unchanged.
            if (RoutingSession != null)
            {
                item.RoutingSessionEntityKey = RoutingSession.EntityKey;
                item.RoutingSessionDate = RoutingSession.StartDate;
                item.RoutingSessionDescription = RoutingSession.Description;
            }

			// Records the keys just written, which are the item's own values even when no session
			// or pass was set here.
			SetSessionAndPassKeys(item.RoutingSessionEntityKey, item.PassEntityKey); 
            // Strategic routes send StrategicStartTime, others StartTime. Either way a null value
            // produces a null StartTime on the item.
            if (IsStrategicRoute)
			{
				item.StartTime = StrategicStartTime == null ? null : new QualityPairedDateTime { Value = StrategicStartTime.Value };
			}
			else
			{
				item.StartTime = StartTime == null ? null : new QualityPairedDateTime { Value = StartTime.Value };
			}
            item.State = State;
            item.Status = Status;
            item.Stops = Stops;
            item.TeamSplit = TeamSplit;
            item.TotalBreakTime = TotalBreakTime;
            item.TotalDeliveryQuantities = TotalDeliveryQuantities;
            item.TotalDepotServiceTime = TotalDepotServiceTime;
            item.TotalDistance = TotalDistance;
            item.TotalFee = TotalFee;
            item.TotalFixedServiceTime = TotalFixedServiceTime;
            item.TotalPaidBreakTime = TotalPaidBreakTime;
            item.TotalWaitTime = TotalWaitTime;
            item.TotalPickupQuantities = TotalPickupQuantities;
            item.TotalPlannedBreakTime = TotalPlannedBreakTime;
            item.TotalPlannedDeliveryQuantities = TotalPlannedDeliveryQuantities;
            item.TotalPlannedDistance = TotalPlannedDistance;
            item.TotalPlannedFee = TotalPlannedFee;
            item.TotalPlannedFixedServiceTime = TotalPlannedFixedServiceTime;
            item.TotalPlannedPaidBreakTime = TotalPlannedPaidBreakTime;
            item.TotalPlannedWaitTime = TotalPlannedWaitTime;
            item.TotalPlannedPickupQuantities = TotalPlannedPickupQuantities;
            item.TotalPlannedServiceTime = TotalPlannedServiceTime;
            item.TotalPlannedTime = TotalPlannedTime;
            item.TotalPlannedTravelTime = TotalPlannedTravelTime;
            item.TotalPlannedUnpaidBreakTime = TotalPlannedUnpaidBreakTime;
            item.TotalPlannedVariableServiceTime = TotalPlannedVariableServiceTime;
            item.TotalServiceTime = TotalServiceTime;
            item.TotalTime = TotalTime;
            item.TotalTravelTime = TotalTravelTime;
            item.TotalUnpaidBreakTime = TotalUnpaidBreakTime;
            item.TotalVariableServiceTime = TotalVariableServiceTime;
            item.TravelTimeToDestination = TravelTimeToDestination;
			item.RegionEntityKey = RegionEntityKey;
            item.ShouldTreatAsTemplateOverride = ShouldTreatAsTemplateOverride;
            item.LastStopIsDestination = LastStopIsDestination;
            item.Territory = Territory;
            
			// Applies the phase again for new routes; it is the same value already copied above.
			if (EditState == EntityEditState.New)
			{
				if (Phase != null)
				{
					item.Phase = Phase.Value;
				}
			}

            // Built after everything else. The equipment call edits the remembered record list, so
            // the result matches what Validate last counted.
            item.Workers = GetAssignedWorkers();
            item.Equipment = GetAssignedEquipment();
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Checks the edited route in a fixed order and returns the first failure, with most
        /// messages wrapped with the General tab title. Some checks also set state:
        /// FirstStopIsOrigin and LastStopIsDestination are switched on when their placeholders are
        /// found, and the equipment records are rebuilt. When everything passes, the last validator
        /// result is returned.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = Route.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Phase rules come before any field check. A dispatched route cannot be moved back to
            // Planning, and Archive and Scheduling cannot be chosen here.
            if (Phase == RoutePhase.Planning && Status == RouteStatus.Dispatched)
            {
                return new ValidationResult(false, CoreResources.PlanBuiltRouteValidationCaption);
            }

            if (Phase == RoutePhase.Archive)
            {
                return new ValidationResult(false, CoreResources.ArchiveRouteValidationCaption);
            }

            if (Phase == RoutePhase.Scheduling)
            {
                return new ValidationResult(false, CoreResources.ScheduleRouteValidationCaption);
            }

            result = Route.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            
            // The origin counts as a first-stop placeholder when its key is zero and its caption
            // is one of the two placeholder captions Populate uses.
            bool originFirstStop = Origin != null
                && (Origin.Identifier == CoreResources.FirstStopIsOriginCaption ||
                    Origin.Identifier == CoreResources.CreateUnplannedOriginWhenRouteIsLoadedCaption)
                && Origin.EntityKey == 0;
            
            if (originFirstStop)
            {
                FirstStopIsOrigin = true;
            }
            else if (Origin == null && !String.IsNullOrEmpty(OriginLookupText))
            {
                return CreateGeneralTabValidationResult(
                    new ValidationResult(
                        false, string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.OriginTitle)));
            }
            
            // An existing route cannot use its first stop as origin unless that first stop is
            // serviceable.
            if (EditState == EntityEditState.Existing && originFirstStop && Stops.Length > 0 && Stops[0].ServiceableStopValue == null)
            {
                return CreateGeneralTabValidationResult(
                    new ValidationResult(false, string.Format(CoreResources.InvalidPropertyTitleFormat,
                        CoreResources.CannotCreateUnplannedOriginWithANonServiceAbleFirstStopCaption)));
            }

            result = Route.OriginValidator.Validate(Origin, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return CreateGeneralTabValidationResult(result);
            }
            
            // Same placeholder test as in PrepareItem. Finding it here restores the flag that the
            // Destination setter may have cleared.
            if (Destination != null && Destination.Identifier == CoreResources.LastStopCaption
                    && Destination.EntityKey == 0)
            {
                LastStopIsDestination = true;
            }
            else if (Destination == null && !String.IsNullOrEmpty(DestinationLookupText))
            {
                return CreateGeneralTabValidationResult(
                    new ValidationResult(
                    false, string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.DestinationTitle)));
            }

            result = Route.DestinationValidator.Validate(Destination, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return CreateGeneralTabValidationResult(result);
            }

            // Each assigned equipment must not be deleted and must be visible in the current
            // region. A non-deleted item outside the region gets the visibility message, and a
            // deleted one the deleted-item message.
            var assignedEquipments = EquipmentChildrenViewModel.AssignedEntities;
            
            if (assignedEquipments != null && assignedEquipments.Count > 0)
            {
                foreach (var equipment in assignedEquipments)
                {
                    var entityLocalizedIdentifier = "Equipment - '" + equipment.Identifier + "'";
                    if(!equipment.IsDeleted
                        && !equipment.IsVisibleInRegion(SingleRegionContext.Current.Region))
                    {
                        return new ValidationResult(false, string.Format(CommonResources.EquipmentNotVisibleInCurrentRegion, entityLocalizedIdentifier));
                    }
                    if (equipment.IsDeleted)
                        return new ValidationResult(false, string.Format(CommonResources.DeletedChildItemErrorFormat,
                                                              entityLocalizedIdentifier));
                }
            }

            // Workers follow the same two checks as equipment, with the general item-visibility
            // message.
            var assignedWorkers = WorkersChildrenViewModel.AssignedEntities;
            if (assignedWorkers != null && assignedWorkers.Count > 0)
            {
                foreach (var worker in WorkersChildrenViewModel.AssignedEntities)
                {
                    var entityLocalizedIdentifier = "Worker - '" + worker.Identifier + "'";
                    if (!worker.IsDeleted
                        && !worker.IsVisibleInRegion(SingleRegionContext.Current.Region))
                    {
                        return new ValidationResult(false, string.Format(CommonResources.ItemNotVisibleInCurrentRegion, entityLocalizedIdentifier));
                    }
                    if (worker.IsDeleted)
                        return new ValidationResult(false, string.Format(CommonResources.DeletedChildItemErrorFormat,
                                                               entityLocalizedIdentifier));
                }
            }

            // Text typed in the session lookup that did not resolve to a session is reported
            // before the session validator runs.
            if ( RoutingSession == null && !string.IsNullOrEmpty(RoutingSessionLookupText))
            {
                return CreateGeneralTabValidationResult(
                    new ValidationResult(false,
                        string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.RoutingSessionTitle)));
            }

            result = Route.RoutingSessionValidator.Validate(RoutingSession, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return CreateGeneralTabValidationResult(result);
            }

			// Routing Permission Check
			// Should pass or fail without considering the route phase
            if (IsStrategicRoute || UserPermissions.HasRouting)
            {
                result = Route.PassValidator.Validate(Pass, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return CreateGeneralTabValidationResult(result);
                }
            }

            // Example: a preferred runtime of 9 hours with a maximum of 8 hours fails.
            if (PreferredRuntime > MaximumRuntime)
            {
                return CreateGeneralTabValidationResult(
                    new ValidationResult(false, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError));
            }
            
            /*This condition should not go in validator as the property values are changed and
            * submitted according to the user context in Populate()/PrepareItem()*/
            if (!IsSuperUserContext && Router != null)
            {
                if (Router == null && !String.IsNullOrEmpty(RouterLookupText))
                {
                    return CreateGeneralTabValidationResult(
                        new ValidationResult(false,
                            string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.RouterTitle)));
                }

                result = Route.RouterValidator.Validate(Router, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return CreateGeneralTabValidationResult(result);
                }
            }
            
            if (!IsSuperUserContext && Dispatcher != null)
            {
                if (Dispatcher == null && !String.IsNullOrEmpty(DispatcherLookupText))
                {
                    return CreateGeneralTabValidationResult(
                        new ValidationResult(false,
                            string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.DispatcherTitle)));
                }

                result = Route.DispatcherValidator.Validate(Dispatcher, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return CreateGeneralTabValidationResult(result);
                }
            }

            // In type mode, typed text that did not resolve to an equipment type is reported as
            // invalid.
            if (UseEquipmentType && EquipmentType == null && !string.IsNullOrEmpty(EquipmentTypeLookupText))
            {
                return CreateGeneralTabValidationResult(
                    new ValidationResult(false,
                        string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.EquipmentTypeTitle)));
            }

            // At least one equipment or equipment-type record must remain after the Delete records
            // are excluded. This call also rebuilds the remembered equipment records in place.
            if (GetAssignedEquipment().Where(e => e.Action != ActionType.Delete).Count() <= 0)
            {
                return CreateGeneralTabValidationResult(
                    new ValidationResult(false, ProjectResources.RouteEquipmentValidationError));
            }

			//Cross-check DayOfWeek only when adding a strategic route
	        if (IsStrategicRoute && _currentEditState == EntityEditState.New)
	        {
				var timeUnitRoutes = Territory.TimeUnitItems[_territoryTimeUnitIndex].Routes;

				foreach (var singleRoute in timeUnitRoutes)
				{
					if (singleRoute.StartTime.Value.DayOfWeek == DayOfWeek &&
						singleRoute.EntityKey != this.EntityKey)
					{
						return CreateGeneralTabValidationResult(
							new ValidationResult(false,string.Format(CoreResources.InvalidPropertyTitleFormat, 
							string.Format(CoreResources.RouteDayOfTheWeekValidationCaption, DayOfWeek.ToLocalizedString()))));
					}
				}
			}

            return result;   
        }

        /// <summary>
        /// For strategic routes, removes calculated custom properties from the shown list. The
        /// collection is cleared and refilled with the non-calculated ones rather than replaced, so
        /// bindings to the existing collection instance stay in place.
        /// </summary>
        private void FilterCalculatedCustomProperties()
        {
            if (IsStrategicRoute && EntityCustomPropertiesViewModel != null && EntityCustomPropertiesViewModel.EntityCustomPropertyViewModels.Any())
            {
                List<IEntityCustomPropertyViewModel> list =
                    EntityCustomPropertiesViewModel.EntityCustomPropertyViewModels.Where(cp => !cp.IsCalculated)
                        .ToList();

                EntityCustomPropertiesViewModel.EntityCustomPropertyViewModels.Clear();
                foreach (IEntityCustomPropertyViewModel customPropertyViewModel in list)
                {
                    EntityCustomPropertiesViewModel.EntityCustomPropertyViewModels.Add(customPropertyViewModel);
                }
                
            }
        }
    }
}
