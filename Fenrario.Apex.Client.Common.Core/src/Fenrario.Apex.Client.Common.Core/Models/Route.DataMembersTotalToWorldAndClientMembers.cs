/*
 * Builds the display values, related entities and capacity figures for a route from the keys and
 * totals it carries in serialized form. Keys for depots, workers, equipment, users, the device,
 * the routing session and the pass are resolved through EntityLookupTool or wrapped in small
 * stand-alone objects. Some of these results are kept in private fields, and setters write keys
 * back and raise property-change notifications. Many properties branch on Phase: a strategic route
 * with a territory takes its depots, workers and equipment from that territory. Totals are paired
 * with their limits as RunningCapacityData, and the Stops array is filtered, summed or ordered for
 * several views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class Route : RegionBasedAggregateRootEntity,
        IStandardDescribableEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity, IMappablePath, IPrintableMapItem
    {
        [DataMember]
        public TimeSpan? TotalVariableServiceTime { get; set; }

        [DataMember]
        public TimeSpan TotalWaitTime { get; set; }

        [DataMember]
        public Int64 TravelPathChangedVersion { get; set; }

        /// <summary>
        /// Added by StemTravelTime to the first leg's time unless LastStopIsDestination is set.
        /// </summary>
        [DataMember]
        public TimeSpan TravelTimeToDestination { get; set; }

        /// <summary>
        /// Only the worker keys are used here. WorkersCollection resolves each entry to a Worker
        /// through the entity lookup.
        /// </summary>
        [DataMember]
        public RouteWorker[] Workers { get; set; }

        [DataMember]
        public String WorkflowConfigurationDescription { get; set; }

        [DataMember]
        public Int64? WorkflowConfigurationEntityKey { get; set; }

        [DataMember]
        public String WorkflowConfigurationVersion { get; set; }

        [DataMember]
        public WorkflowExtension[] WorkflowExtensions { get; set; }

        [DataMember]
        public String WorldTimeZone_DestinationDepotTimeZone { get; set; }

        [DataMember]
        public String WorldTimeZone_OriginDepotTimeZone { get; set; }

        /// <summary>
        /// Sets up a new route. If a current region context exists and its defaults hold a depot
        /// key, that one key becomes both the origin and the destination depot. Maximum totals
        /// start at zero, Costs gets an empty RouteCosts, and the phase starts as Plan.
        /// </summary>
        public Route()
        {
            if (SingleRegionContext.Current != null && SingleRegionContext.Current.Region != null)
            {
                // Defaults are read only when both SingleRegionContext.Current and its Region are
                // non-null, so this constructor also works outside a region context.
                var settings = SingleRegionContext.Current.Region.Defaults;
                if (settings.DepotEntityKey.HasValue)
                    DestinationDepotEntityKey = settings.DepotEntityKey.Value;
                if (settings.DepotEntityKey.HasValue)
                    OriginDepotEntityKey = settings.DepotEntityKey.Value;
            }
            MaxOverallTotalPlannedDistance = new Distance();
            MaxOverallTotalPlannedServiceTime = new TimeSpan();
            MaxOverallTotalPlannedTime = new TimeSpan();
            MaxOverallTotalPlannedTravelTime = new TimeSpan();
            MaxOverallTotalDistance = new Distance();
            MaxOverallTotalServiceTime = new TimeSpan();
            MaxOverallTotalTime = new TimeSpan();
            MaxOverallTotalTravelTime = new TimeSpan();
            Costs = new RouteCosts();
            Phase = RoutePhase.Plan;
            // Clearing the cached compartment list makes EquipmentTypeCompartments build it from
            // Equipment on first read.
            _compartments = null;
        }

        /// <summary>
        /// Copies only the header's EntityKey. This constructor does not chain to the parameterless
        /// one, so the region depot keys, zeroed maximums, Costs and Plan phase set there are not
        /// applied.
        /// </summary>
        public Route(RouteHeader header)
        {
            EntityKey = header.EntityKey;
        }

        /// <summary>
        /// Maps phase and status to the route types this route belongs to, testing the cases in a
        /// fixed order; the first match wins. Archive is tested before the default phase value.
        /// Only an active planned route gets two entries: PlanActive plus the type for the weekday
        /// of DisplayedRegionStartTime. Any phase and status not matched here gives the single
        /// entry All.
        /// </summary>
        public List<RouteType> GetRouteTypes()
        {
            if (Phase == RoutePhase.Archive)
            {
                return new List<RouteType> { RouteType.Archived };
            }
            if (Phase == default(RoutePhase))
            {
                return new List<RouteType> { RouteType.Schedule };
            }
            if (Phase == RoutePhase.Plan && Status == RouteStatus.Active)
            {
                // The weekday comes from DisplayedRegionStartTime, so it is the day in the
                // region's time zone when a region time zone is available, not the raw stored day.
                return new List<RouteType> { RouteType.PlanActive, DisplayedRegionStartTime.DayOfWeek.ToApplicableRouteType() };
            }
            if (Phase == RoutePhase.Plan && Status == RouteStatus.Built)
            {
                return new List<RouteType> { RouteType.PlanBuilt };
            }
            if (Phase == RoutePhase.Dispatch)
            {
                return new List<RouteType> { RouteType.Dispatch };
            }
            return new List<RouteType> { RouteType.All };
        }

        /// <summary>
        /// Builds the display text from the entity description and a date part. A strategic route
        /// shows the weekday name of its origin-zone start time and a week number, joined by the
        /// standard separator. Other routes show a short date when a planned start time or start
        /// time exists, and an empty date part otherwise.
        /// </summary>
        public override string ToString()
        {
            var entityDescription = EntityDescriber.Describe(this);
            if (Phase == RoutePhase.Strategic)
            {
                var prelimString = string.Format(ProjectResources.RouteDescriptionWithDateFormat, entityDescription, OriginTimeZoneStartTime.DayOfWeek.ToString());
                // TerritoryTimeUnitNumber is formatted into WeekNumberFormat as the week part of a
                // strategic route's text.
                var weekNumberString = string.Format(ProjectResources.WeekNumberFormat, TerritoryTimeUnitNumber);
                return string.Format(ProjectResources.StandardDescribableEntityDisplayFormat, prelimString, ProjectResources.StandardDescribableSeparatorString, weekNumberString);
            }
            if (PlannedStartTime.HasValue)
            {
                return string.Format(ProjectResources.RouteDescriptionWithDateFormat, entityDescription, OriginTimeZonePlannedStartTime.ToShortDateString());
            }
            if (StartTime != null)
            {
                return string.Format(ProjectResources.RouteDescriptionWithDateFormat, entityDescription, OriginTimeZonePlannedStartTime.ToShortDateString());
            }
            return string.Format(ProjectResources.RouteDescriptionWithDateFormat, entityDescription, String.Empty);
        }

        public Color DisplayColor
        {
            // An explicitly set display colour takes precedence. Setting it to null makes the
            // getter fall back to the route's Color again.
            get { return _displayColor ?? Color; }
            set { _displayColor = value; }
        }

        /// <summary>
        /// Routes created from mobile or telematics device data show their Description; every other
        /// route shows its Identifier.
        /// </summary>
        public string DisplayIdentifier
        {
            get
            {
                if (WasGeneratedByDeviceData)
                    return Description;
                return Identifier;
            }
        }

        /// <summary>
        /// Gives the start time shown to the user, preferring PlannedStartTime over StartTime. When
        /// StartTimeDisplayGroup has a region time, the value is converted from UTC into that
        /// region's time zone. The first value computed is stored in _displayedRegionStartTime and
        /// returned on every later read without checking the source times again.
        /// </summary>
        public DateTime DisplayedRegionStartTime
        {
            get
            {
                if (_displayedRegionStartTime.HasValue) return _displayedRegionStartTime.Value;
                // With neither time set, default(DateTime) is returned and nothing is stored, so a
                // later read computes the value again once a time is present.
                if (PlannedStartTime == null && StartTime == null) return default(DateTime);
                // The raw value is stored first, so it is kept unconverted when no region time
                // zone is available.
                _displayedRegionStartTime = PlannedStartTime ?? StartTime.Value;

                var startTime = StartTimeDisplayGroup;
                if (startTime != null && startTime.RegionTime != null && startTime.RegionTime.DateTime != null)
                {
                    _displayedRegionStartTime =
                        startTime.RegionTime.TimeZone.FromUniversalTime(_displayedRegionStartTime.Value);
                }
                return _displayedRegionStartTime.Value;
            }
        }

        public override string ToShortString()
        {
            return string.Format(ProjectResources.RouteDescriptionFormat, EntityDescriber.Describe(this));
        }

        public bool CanModifyRoute()
        {
            return true;
        }

        /// <summary>
        /// Adds the distance to the first non-cancelled stop to the distance from the last stop to
        /// the destination. The second leg is left out when the last stop is itself the
        /// destination. For example, 12.5 to the first stop plus 8 to the destination gives 20.5,
        /// or 12.5 if LastStopIsDestination is set. An empty or missing stop list gives 0.
        /// </summary>
        public double StemDistance
        {
            get
            {
                if (Stops == null || Stops.Length == 0)
                    return 0;

                Double result = 0;
                // Cancelled stops at the front are skipped. If every stop is cancelled, the first
                // leg adds nothing.
                var firstNonCanceledStop = Stops.FirstOrDefault(s => !s.IsCancelled);
                // A missing DistanceTo or an empty inner value counts as 0 rather than failing.
                if (firstNonCanceledStop != null
                    && firstNonCanceledStop.DistanceTo != null
                    && firstNonCanceledStop.DistanceTo.Value != null)
                    result = firstNonCanceledStop.DistanceTo.Value.Value;

                if (LastStopIsDestination)
                    return result;
                
                var destinationDistance = DistanceToDestination;
                if (destinationDistance != null && destinationDistance.Value != null)
                    result += destinationDistance.Value.Value;
                return result;
            }
        }

        /// <summary>
        /// Same shape as StemDistance, for time. The travel time to the first non-cancelled stop
        /// (zero when unknown) is added to TravelTimeToDestination unless the last stop is the
        /// destination. For example, 0:20 plus 0:15 gives 0:35.
        /// </summary>
        public TimeSpan StemTravelTime
        {
            get
            {
                if (Stops == null || Stops.Length == 0)
                    return new TimeSpan(0);

                TimeSpan result = TimeSpan.Zero;
                var firstNonCanceledStop = Stops.FirstOrDefault(s => !s.IsCancelled);
                if (firstNonCanceledStop != null)
                    result = firstNonCanceledStop.TravelTimeTo ?? TimeSpan.Zero;

                if (LastStopIsDestination)
                    return result;

                result += TravelTimeToDestination;
                return result;
            }
        }

        public string LocalizedPhase { get { return Phase.ToLocalizedString(); } }

        public string LocalizedStatus { get { return Status.ToLocalizedString(); } }

        public string LocalizedState { get { return State.ToLocalizedString(); } }

        /// <summary>
        /// Returns an empty string when the route has no battery state, so bindings never read
        /// through a null object.
        /// </summary>
        public string LocalizedMobileDeviceBatteryStateChargingStatus 
        { 
            get 
            {
                if (MobileDeviceBatteryState == null)
                {
                    return string.Empty;
                }

                return MobileDeviceBatteryState.ChargingStatus.ToLocalizedString();
            } 
        }

        public string LocalizedCreationMethod { get { return CreationMethod.ToLocalizedString(); } }

        /// <summary>
        /// For a strategic route with a territory, this returns the territory's OriginDepot.
        /// Otherwise the depot is looked up by DestinationDepotEntityKey on every read; nothing is
        /// cached.
        /// </summary>
        public Depot DestinationDepot
        {
            get
            {
                if ((Phase == RoutePhase.Strategic) && (Territory != null))
                    return Territory.OriginDepot;
                return EntityLookupTool.LookupEntityByKey<Depot>(DestinationDepotEntityKey, false, true);
            }
            set
            {
                // Assigning null clears the key to null, so the getter's lookup then runs with no
                // key.
                DestinationDepotEntityKey = value == null ? (long?)null : value.EntityKey;
                RaisePropertyChanged("DestinationDepot");
            }
        }

        /// <summary>
        /// Null when no origin depot is found. Each read goes through OriginDepot and therefore
        /// through a new lookup.
        /// </summary>
        public WorldTimeZone? OriginTimeZone { get { return OriginDepot == null ? (WorldTimeZone?)null : OriginDepot.TimeZone; } }

        public WorldTimeZone? DestinationTimeZone { get { return DestinationDepot == null ? (WorldTimeZone?)null : DestinationDepot.TimeZone; } }

        /// <summary>
        /// Resolved the same way as DestinationDepot, using OriginDepotEntityKey unless the route
        /// is strategic and has a territory.
        /// </summary>
        public Depot OriginDepot
        {
            get
            {
                if ((Phase == RoutePhase.Strategic) && (Territory != null))
                    return Territory.OriginDepot;
                return EntityLookupTool.LookupEntityByKey<Depot>(OriginDepotEntityKey, false, true);
            }
            set
            {
                // Assigning null stores 0 as the key here, where DestinationDepot stores null.
                OriginDepotEntityKey = value == null ? 0 : value.EntityKey;
                RaisePropertyChanged("OriginDepot");
            }
        }       

        /// <summary>
        /// With no stored device, a MobileDevice is built from the stored key, identifier and
        /// description and kept. Without a key, the result is null. Once an instance is stored, it
        /// is returned as is, even if MobileDeviceEntityKey changes afterwards.
        /// </summary>
        public MobileDevice MobileDevice
        {
            get
            {
                if (_mobileDevice == null)
                {
                    if (MobileDeviceEntityKey.HasValue)
                        _mobileDevice = new MobileDevice
                                        {
                                            EntityKey = MobileDeviceEntityKey.Value,
                                            Identifier = MobileDeviceIdentifier,
                                            Description = MobileDeviceDescription
                                        };
                }
                return _mobileDevice;
            }
            set
            {
                // Assigning null is ignored: the stored device and its key fields stay as they
                // were, and no change notification is raised.
                if (value != null)
                {
                    _mobileDevice = value;
                    MobileDeviceEntityKey = _mobileDevice.EntityKey;
                    MobileDeviceIdentifier = _mobileDevice.Identifier;
                    MobileDeviceDescription = _mobileDevice.Description;
                    RaisePropertyChanged("MobileDevice");
                }
            }
        }

        /// <summary>
        /// Looked up by DispatcherEntityKey on every read. The setter reads value.EntityKey
        /// directly, so it needs a non-null user.
        /// </summary>
        public User Dispatcher
        {
            get { return EntityLookupTool.LookupEntityByKey<User>(DispatcherEntityKey); }
            set
            {
                DispatcherEntityKey = value.EntityKey;
                RaisePropertyChanged("Dispatcher");
            }
        }

        /// <summary>
        /// Works like Dispatcher but uses RouterEntityKey; the setter likewise needs a non-null
        /// user.
        /// </summary>
        public User Router
        {
            get { return EntityLookupTool.LookupEntityByKey<User>(RouterEntityKey); }
            set
            {
                RouterEntityKey = value.EntityKey;
                RaisePropertyChanged("Router");
            }
        }

        /// <summary>
        /// Builds a new list on each read. A strategic route with a territory takes all of the
        /// territory's workers. Otherwise each RouteWorker key is looked up, and keys that find no
        /// worker are skipped, as are workers already in the list by Contains.
        /// </summary>
        public EntityComparableList<Worker> WorkersCollection
        {
            get
            {
                var tmpWorkers = new List<Worker>();
                if ((Phase == RoutePhase.Strategic) && (Territory != null))
                    tmpWorkers.AddRange(Territory.WorkersCollection);
                else if (Workers != null)
                {
                    foreach (var routeWorker in Workers)
                    {
                        var worker = EntityLookupTool.LookupEntityByKey<Worker>(routeWorker.WorkerEntityKey);
                        if (worker != null && !tmpWorkers.Contains(worker))
                            tmpWorkers.Add(worker);
                    }
                }
                return new EntityComparableList<Worker> { Items = tmpWorkers };
            }
        }

        /// <summary>
        /// Only RouteEquipment entries are resolved here; RouteEquipmentType entries in Equipment
        /// are skipped. The strategic case and the dropping of missing or repeated items follow the
        /// same rules as WorkersCollection.
        /// </summary>
        public EntityComparableList<Equipment> EquipmentCollection
        {
            get
            {
                var tmpEquipment = new List<Equipment>();
                if ((Phase == RoutePhase.Strategic) && (Territory != null))
                    tmpEquipment.AddRange(Territory.EquipmentCollection);
                else if (Equipment != null)
                {
                    foreach (var equipment1 in Equipment)
                    {
                        if (equipment1 is RouteEquipment)
                        {
                            var tmpEq = EntityLookupTool.LookupEntityByKey<Equipment>((equipment1 as RouteEquipment).EquipmentEntityKey);
                            if (tmpEq != null && !tmpEquipment.Contains(tmpEq))
                                tmpEquipment.Add(tmpEq);
                        }
                    }
                }
                return new EntityComparableList<Equipment> { Items = tmpEquipment };
            }
        }
        
        /// <summary>
        /// Collects distinct equipment types from both kinds of Equipment entries. A
        /// RouteEquipmentType entry is looked up directly. A RouteEquipment entry is resolved to
        /// its equipment first and then to that equipment's type, so a type named both ways appears
        /// once.
        /// </summary>
        public EntityComparableList<EquipmentType> EquipmentTypeCollection
        {
            get
            {
                var tmpEquipmentTypes = new List<EquipmentType>();
                if ((Phase == RoutePhase.Strategic) && (Territory != null))
                    tmpEquipmentTypes.AddRange(Territory.EquipmentTypeCollection);
                else if (Equipment != null)
                {
                    foreach (var equipment1 in Equipment)
                    {
                        if (equipment1 is RouteEquipmentType)
                        {
                            var tmpEqType = EntityLookupTool.LookupEntityByKey<EquipmentType>((equipment1 as RouteEquipmentType).EquipmentTypeEntityKey);                            
                            if (tmpEqType != null && !tmpEquipmentTypes.Contains(tmpEqType))
                                    tmpEquipmentTypes.Add(tmpEqType);
                        }
                        else if (equipment1 is RouteEquipment)
                        {
                            var tmpEq = EntityLookupTool.LookupEntityByKey<Equipment>((equipment1 as RouteEquipment).EquipmentEntityKey);
                            if (tmpEq != null)
                            {
                                var tmpEqType = EntityLookupTool.LookupEntityByKey<EquipmentType>(tmpEq.EquipmentTypeEntityKey);
                                if (tmpEqType != null && !tmpEquipmentTypes.Contains(tmpEqType))
                                    tmpEquipmentTypes.Add(tmpEqType);
                            }
                        }
                    }
                }
                return new EntityComparableList<EquipmentType> { Items = tmpEquipmentTypes };
            }
        }

        /// <summary>
        /// Created on first read when none is stored: a strategic route gets a
        /// StrategicRoutingSession, every other phase a DailyRoutingSession, filled from the stored
        /// session fields. The phase is checked only at creation, so a later phase change does not
        /// swap the session type.
        /// </summary>
        public RoutingSession RoutingSession
        {
            get
            {
                if (_routingSession == null)
                {
                    if (Phase == RoutePhase.Strategic)
                        _routingSession = new StrategicRoutingSession();
                    else
                        _routingSession = new DailyRoutingSession();

                    _routingSession.EntityKey = RoutingSessionEntityKey;
                    _routingSession.StartDate = RoutingSessionDate;
                    _routingSession.Description = RoutingSessionDescription;
                    _routingSession.Mode = RoutingSessionMode;
                    _routingSession.IsDeleted = RoutingSessionIsDeleted;
                }
                return _routingSession;
            }
            set
            {
                // Assigning null is ignored. A non-null session is stored, and its key, start
                // date, description and mode are copied into the route's own fields.
                if (value != null)
                {
                    _routingSession = value;
                    RoutingSessionEntityKey = _routingSession.EntityKey;
                    RoutingSessionDate = _routingSession.StartDate;
                    RoutingSessionDescription = _routingSession.Description;
                    RoutingSessionMode = _routingSession.Mode;
                    RaisePropertyChanged("RoutingSession");
                }
            }
        }

        /// <summary>
        /// On first read a DailyPass is built from the stored pass key, identifier and description,
        /// whatever the phase. The setter ignores null and copies a new pass's fields back.
        /// </summary>
        public Pass Pass
        {
            get
            {
                if (_pass == null)
                {
                    _pass = new DailyPass
                            {
                                EntityKey = PassEntityKey,
                                Identifier = PassIdentifier,
                                Description = PassDescription
                            };
                }
                return _pass;
            }
            set
            {
                if (value != null)
                {
                    _pass = value;
                    PassEntityKey = _pass.EntityKey;
                    PassIdentifier = _pass.Identifier;
                    PassDescription = _pass.Description;
                    RaisePropertyChanged("Pass");
                }
            }
        }

        public TimeSpan MaxOverallTotalPlannedTime { get; set; }

        public TimeSpan MaxOverallTotalTime { get; set; }

        public TimeSpan MaxOverallTotalPlannedServiceTime { get; set; }

        public TimeSpan MaxOverallTotalServiceTime { get; set; }

        public TimeSpan MaxOverallTotalPlannedTravelTime { get; set; }

        public TimeSpan MaxOverallTotalTravelTime { get; set; }

        public int NumberOfSegments { get; set; }

        /// <summary>
        /// Null when TotalPlannedTime is missing. Otherwise it pairs that time with the maximum and
        /// preferred runtimes and the overall maximum.
        /// </summary>
        public RunningCapacityData TotalPlannedTimeData
        {
            get
            {
                return TotalPlannedTime != null
                    ? new RunningCapacityData
                    {
                        CurrentCapacity = TotalPlannedTime.Value,
                        MaxCapacity = MaximumRuntime,
                        PreferredCapacity = PreferredRuntime,
                        MaxOverallCapacity = MaxOverallTotalPlannedTime
                    } : null;
            }
        }

        /// <summary>
        /// Always returns an object, since TotalTime is read without a null check, unlike the
        /// planned variant.
        /// </summary>
        public RunningCapacityData TotalTimeData
        {
            get
            {
                return new RunningCapacityData
                {
                    CurrentCapacity = TotalTime,
                    MaxCapacity = MaximumRuntime,
                    PreferredCapacity = PreferredRuntime,
                    MaxOverallCapacity = MaxOverallTotalTime
                };
            }
        }

        /// <summary>
        /// Carries only the current value and the overall maximum, with no maximum or preferred
        /// runtime; it is null when no planned service time exists.
        /// </summary>
        public RunningCapacityData TotalPlannedServiceTimeData
        {
            get
            {
                return TotalPlannedServiceTime != null
                    ? new RunningCapacityData
                    {
                        CurrentCapacity = TotalPlannedServiceTime.Value,
                        MaxOverallCapacity = MaxOverallTotalPlannedServiceTime
                    }
                    : null;
            }
        }

        public RunningCapacityData TotalServiceTimeData
        {
            get
            {
                return new RunningCapacityData
                {
                    CurrentCapacity = TotalServiceTime,
                    MaxOverallCapacity = MaxOverallTotalServiceTime
                };
            }
        }

        public RunningCapacityData TotalPlannedTravelTimeData
        {
            get
            {
                return TotalPlannedTravelTime != null
                    ? new RunningCapacityData
                    {
                        CurrentCapacity = TotalPlannedTravelTime.Value,
                        MaxOverallCapacity = MaxOverallTotalPlannedTravelTime
                    }
                    : null;
            }
        }

        public RunningCapacityData TotalTravelTimeData
        {
            get { return new RunningCapacityData { CurrentCapacity = TotalTravelTime, MaxOverallCapacity = MaxOverallTotalTravelTime }; }
        }

        public Distance MaxOverallTotalPlannedDistance { get; set; }

        public Distance MaxOverallTotalDistance { get; set; }

        /// <summary>
        /// True only for the two device-driven creation methods. This decides whether
        /// DisplayIdentifier shows Description.
        /// </summary>
        public bool WasGeneratedByDeviceData { get { return CreationMethod == RouteCreationMethod.GeneratedByMobileDeviceData || CreationMethod == RouteCreationMethod.GeneratedByTelematicsDeviceData; } }

        /// <summary>
        /// The format string is DistanceFormatString followed by the localized name of the current
        /// region's distance unit. The current and maximum values are set only when their Distance
        /// objects are non-null, so a missing total leaves the object's own default.
        /// </summary>
        public RunningCapacityData TotalPlannedDistanceData
        {
            get
            {
                var distanceData = new RunningCapacityData(TotalPlannedDistanceValidator.Expression, ProjectResources.DistanceFormatString + " " +
                    SingleRegionContext.CurrentDistanceUnit.ToLocalizedString());
                if (TotalPlannedDistance != null)
                {
                    distanceData.CurrentCapacity = TotalPlannedDistance.Value;
                }
                if (MaxOverallTotalPlannedDistance != null)
                {
                    distanceData.MaxOverallCapacity = MaxOverallTotalPlannedDistance.Value;
                }
                return distanceData;
            }
        }

        /// <summary>
        /// Same construction as TotalPlannedDistanceData, using TotalDistance, its validator and
        /// MaxOverallTotalDistance.
        /// </summary>
        public RunningCapacityData TotalDistanceData
        {
            get
            {
                var distanceData = new RunningCapacityData(TotalDistanceValidator.Expression, ProjectResources.DistanceFormatString + " " +
                    SingleRegionContext.CurrentDistanceUnit.ToLocalizedString());
                if (TotalDistance != null)
                {
                    distanceData.CurrentCapacity = TotalDistance.Value;
                }
                if (MaxOverallTotalDistance != null)
                {
                    distanceData.MaxOverallCapacity = MaxOverallTotalDistance.Value;
                }
                return distanceData;
            }
        }

        public double? MaxOverallCost { get; set; }

        public double? MaxOverallPlannedCost { get; set; }

        /// <summary>
        /// Null when Costs is null. The "{0}" format shows the bare number, and the overall maximum
        /// is set only when MaxOverallCost has a value.
        /// </summary>
        public RunningCapacityData TotalCostData
        {
            get
            {
                if (Costs != null)
                {
                    var costData = new RunningCapacityData(CostsTotalCostValidator.Expression, "{0}") { CurrentCapacity = Costs.TotalCost };
                    if (MaxOverallCost.HasValue)
                        costData.MaxOverallCapacity = MaxOverallCost.Value;
                    return costData;
                }
                return null;
            }
        }

        /// <summary>
        /// Same as TotalCostData, built from PlannedCosts and MaxOverallPlannedCost.
        /// </summary>
        public RunningCapacityData TotalPlannedCostData
        {
            get
            {
                if (PlannedCosts != null)
                {
                    var costData = new RunningCapacityData(PlannedCostsTotalCostValidator.Expression, "{0}") { CurrentCapacity = PlannedCosts.TotalCost };
                    if (MaxOverallPlannedCost.HasValue)
                        costData.MaxOverallCapacity = MaxOverallPlannedCost.Value;
                    return costData;
                }
                return null;
            }
        }

        public int NumberOfMissedTimeWindows
        {
            get { return NumberOfMissedServiceWindowsEarly + NumberOfMissedServiceWindowsLate; }
        }

        /// <summary>
        /// Adds the early and late planned counts when both exist, returns whichever one exists
        /// when only one does, and returns null when neither does. For example, 2 early and no late
        /// count gives 2, not null.
        /// </summary>
        public int? PlannedNumberOfMissedTimeWindows
        {
            get
            {
                var planEarly = PlannedNumberOfMissedServiceWindowsEarly;
                var planLate = PlannedNumberOfMissedServiceWindowsLate;
                if (planEarly.HasValue && planLate.HasValue)
                    return planEarly.Value + planLate.Value;
                if (planEarly.HasValue)
                    return planEarly.Value;
                if (planLate.HasValue)
                    return planLate.Value;

                return null;
            }
        }

        public int NumberOfMissedOpenCloseWindows
        {
            get { return NumberOfMissedOpenCloseEarly + NumberOfMissedOpenCloseLate; }
        }

        public int NumberOfStops
        {
            get { return NumberOfServiceableStops + NumberOfNonServiceableStops; }
        }

        /// <summary>
        /// Falls back to 0 when the route has no territory.
        /// </summary>
        public double MaxNumberOfServiceableStops
        {
            get
            {
                if (Territory != null)
                    return Territory.MaxNumberOfStops;
                return 0;
            }
        }

        /// <summary>
        /// The current value is NumberOfServiceableStops converted to double, and its maximum is
        /// MaxNumberOfServiceableStops.
        /// </summary>
        public RunningCapacityData NumberOfServiceableStopsData
        {
            get
            {
                return new RunningCapacityData(Territory.NumberOfStopsValidator.Expression, "{0}")
                {
                    CurrentCapacity = (double)NumberOfServiceableStops,
                    MaxOverallCapacity = MaxNumberOfServiceableStops
                };
            }
        }

        public TimeSpan MissedTimeWindowLateTime { get { return MissedServiceWindowsLateDuration; } }

        /// <summary>
        /// The "dddd" format gives the full weekday name in the current culture, taken from the
        /// region-adjusted DisplayedRegionStartTime.
        /// </summary>
        public string DayOfWeek { get { return DisplayedRegionStartTime.ToString("dddd"); } }

        /// <summary>
        /// The Stops array is read when this property is read, but the filter runs only when the
        /// result is enumerated. Cancelled stops and other stop types are left out. With no stops,
        /// the result is an empty array rather than null.
        /// </summary>
        public IEnumerable<ServiceableStop> ServiceableStops
        {
            get
            {
                if (Stops != null)
                    return from s in Stops.OfType<ServiceableStop>() where !s.IsCancelled select s;
                return new ServiceableStop[0];
            }
        }

        /// <summary>
        /// The counterpart of ServiceableStops: only ServiceableStop items that are cancelled;
        /// other stop types are never included.
        /// </summary>
        public IEnumerable<ServiceableStop> CanceledStops
        {
            get
            {
                if (Stops != null)
                    return from s in Stops.OfType<ServiceableStop>() where s.IsCancelled select s;
                return new ServiceableStop[0];
            }
        }

        /// <summary>
        /// This and the three views below filter Stops by their own stop type and drop cancelled
        /// stops, returning an empty array when Stops is null.
        /// </summary>
        public IEnumerable<MidRouteDepotStop> MidRouteDepotStops
        {
            get
            {
                if (Stops != null)
                    return from s in Stops.OfType<MidRouteDepotStop>() where !s.IsCancelled select s;
                return new MidRouteDepotStop[0];
            }
        }

        public IEnumerable<LayoverStop> LayoverStops
        {
            get
            {
                if (Stops != null)
                    return from s in Stops.OfType<LayoverStop>() where !s.IsCancelled select s;
                return new LayoverStop[0];
            }
        }

        public IEnumerable<MaintenanceStop> MaintenanceStops
        {
            get
            {
                if (Stops != null)
                    return from s in Stops.OfType<MaintenanceStop>() where !s.IsCancelled select s;
                return new MaintenanceStop[0];
            }
        }

        public IEnumerable<DiversionStop> DiversionStops
        {
            get
            {
                if (Stops != null)
                    return from s in Stops.OfType<DiversionStop>() where !s.IsCancelled select s;
                return new DiversionStop[0];
            }
        }

        /// <summary>
        /// Built on first read and then kept until the setter or the parameterless constructor
        /// replaces it. Each RouteEquipmentType entry contributes its type's compartments directly,
        /// and each RouteEquipment entry contributes the compartments of its equipment's type.
        /// Nothing is removed when one type appears more than once.
        /// </summary>
        public List<EquipmentTypeCompartment> EquipmentTypeCompartments
        {
            get
            {
                if (_compartments == null)
                {
                    _compartments = new List<EquipmentTypeCompartment>();
                    if (Equipment != null)
                    {
                        foreach (var equipment1 in Equipment)
                        {
                            if (equipment1 is RouteEquipmentType)
                            {
                                var eqType = EntityLookupTool.LookupEntityByKey<EquipmentType>((equipment1 as RouteEquipmentType).EquipmentTypeEntityKey);
                                if (eqType != null && eqType.Compartments != null)
                                {
                                    foreach (var compart in eqType.Compartments)
                                    {
                                        // Writes the type's three capacity sizes into the
                                        // compartment object obtained from the looked-up type
                                        // before adding it. That object carries the capacity even
                                        // outside this list.
                                        compart.EquipmentTypeCapacity = new Quantities
                                        {
                                            Size1 = eqType.Capacity.Size1,
                                            Size2 = eqType.Capacity.Size2,
                                            Size3 = eqType.Capacity.Size3
                                        };
                                        _compartments.Add(compart);
                                    }
                                }
                            }
                            else if (equipment1 is RouteEquipment)
                            {
                                var eq = EntityLookupTool.LookupEntityByKey<Equipment>((equipment1 as RouteEquipment).EquipmentEntityKey);
                                if (eq != null)
                                {
                                    var eqType = EntityLookupTool.LookupEntityByKey<EquipmentType>(eq.EquipmentTypeEntityKey);
                                    if (eqType != null && eqType.Compartments != null)
                                    {
                                        foreach (var compart in eqType.Compartments)
                                        {
                                            compart.EquipmentTypeCapacity = new Quantities
                                            {
                                                Size1 = eqType.Capacity.Size1,
                                                Size2 = eqType.Capacity.Size2,
                                                Size3 = eqType.Capacity.Size3
                                            };
                                            _compartments.Add(compart);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return _compartments;
            }
            set
            {
                // Assigning null is ignored, so the getter cannot be made to rebuild the list
                // through this setter.
                if (value != null)
                    _compartments = value;
            }
        }

        /// <summary>The stops of the route in their order on it.</summary>
        public IEnumerable<Stop> StopsOrderedByStopNumber()
        {
            // A null Stops array gives an empty sequence. OrderBy is a stable sort, so stops with
            // the same sequence number keep their array order.
            return (Stops ?? new Stop[0]).OrderBy(s => s.StopSequenceNumber);
        }
    }
}
