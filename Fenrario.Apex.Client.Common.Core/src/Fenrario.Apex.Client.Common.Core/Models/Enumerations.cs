using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// DataContractSerializer writes enums by member name, so these names and the contract's Name
    /// and Namespace must match the server's. The numbers matter only where a value is cast or
    /// stored as a number. No member is 0, so a field never assigned holds a value with no
    /// EnumMember, which the serializer cannot write.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "CustomEntityPropertyType")]
    public enum CustomEntityPropertyType
    {
        [System.Runtime.Serialization.EnumMember]
        Text = 1,
        [System.Runtime.Serialization.EnumMember]
        Date = 2,
        [System.Runtime.Serialization.EnumMember]
        DateTime = 3,
        [System.Runtime.Serialization.EnumMember]
        Integer = 4,
        [System.Runtime.Serialization.EnumMember]
        Duration = 5,
        [System.Runtime.Serialization.EnumMember]
        Decimal = 6,
        [System.Runtime.Serialization.EnumMember]
        Blob = 7,
        [System.Runtime.Serialization.EnumMember]
        Bool = 8,
        [System.Runtime.Serialization.EnumMember]
        Number = 9,
        [System.Runtime.Serialization.EnumMember]
        List = 10,
        [System.Runtime.Serialization.EnumMember]
        EmbeddedDocument = 11,
        [System.Runtime.Serialization.EnumMember]
        BigInteger = 12
    }

    /// <summary>
    /// None is 0 and so the value of any field never assigned. Sum through Max run from 1 to 9.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "CustomEntityPropertyCalculationMethod")]
    public enum CustomEntityPropertyCalculationMethod
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        Sum = 1,
        [System.Runtime.Serialization.EnumMember]
        Count = 2,
        [System.Runtime.Serialization.EnumMember]
        DistinctCount = 3,
        [System.Runtime.Serialization.EnumMember]
        Concatenate = 4,
        [System.Runtime.Serialization.EnumMember]
        DistinctConcatenate = 5,
        [System.Runtime.Serialization.EnumMember]
        Copy = 6,
        [System.Runtime.Serialization.EnumMember]
        Average = 7,
        [System.Runtime.Serialization.EnumMember]
        Min = 8,
        [System.Runtime.Serialization.EnumMember]
        Max = 9
    }

    /// <summary>
    /// Defines the Data Quality Enumeration for a position.  Data quality is assigned to a position
    /// when it is created. Data quality can change solely based on command input in the Driver
    /// Mobile Client.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "DataQuality")]
    public enum DataQuality
    {
        /// <summary>
        /// Used when a row is added to a table by script or conversion program. In these
        /// cases, they haven't dealt with the dataquality field. As a result, they've signaled
        /// that the dataquality has not been set.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        NotSet = 0,

        /// <summary>
        /// Used when a position is created in anticipation of an upcoming system state 
        /// change for route or stop. Example: A driver clicks depart stop in the mobile device.
        /// just before the event, an "at stop" position is created and is marked "projected."
        /// If the command does not complete successfully as a result of a network or 
        /// server error, this projected status can be used to identify an erroneous position
        /// that was created in case the command failed.
        /// Implies: 10 or greater
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Projected = 10,

        /// <summary>
        /// Used when a position is created as part of enabling a command. In some cases,
        /// a command will require a position as part of its input. When the mobile device
        /// is not able to provide a position, it is sometimes "faked" to prevent calling the
        /// command with a null position. In these cases the position will have an assumed
        /// data quality to indicate that there is either no position available, or the position
        /// is not reliable enough to consider part of the data store. The fact that the saved
        /// value is also "projected" is superfluous.
        /// Implies: 10 or greater
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        AssumedFromProjection = 11,

        /// <summary>
        /// Used when the dispatcher enters a position manually - as part of routing.
        /// Implies: 20 or greater
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        DispatcherEntered = 20,

        /// <summary>
        /// Implies: 30 or greater
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        AutoCaptured = 30,

        /// <summary>
        /// customer stop sequence cluster
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        AutoCapturedGroup = 35,

        /// <summary>
        /// Used when a position is calculated as part of call facility or
        /// by a price method.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        GeoComputed = 40,

        /// <summary>
        /// Used to indicate that the position is part of the compliance system.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ComplianceSystem = 41,

        /// <summary>
        /// Used when a position is calculated as part of a price method. The Longitude of the calculated position is computed by clustering the
        /// customers stop sequence positions
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        GeoComputedCluster = 50,

        /// <summary>
        /// Used when the mobile client captures the current timeTime.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        TimeCaptured = 60,

        /// <summary>
        /// Used when a position is calculated as part of price method...
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Computed = 70,

        /// <summary>
        /// Used when the mobile client captures an Odometer position.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        OdometerComputed = 80,

        /// <summary>
        /// Used when the system consumes a position from a navigation system.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        NavigationSystem = 90,

        /// <summary>
        /// Used when the position is mimicked from a remote mobile device (i.e. Ignition).
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        IgnitionComputed = 100,

        /// <summary>
        /// customer ignition cluster
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        IgnitionComputedCluster = 101
    }

    /// <summary>
    /// Defines the categorization of a given atomic unit of data warehouse data.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse", Name = "DataWarehouseAtomicMeasureType")]
    public enum DataWarehouseAtomicMeasureType
    {
        /// <summary>
        /// There are no explicit values, so members count up from 0 in declaration order:
        /// TravelTime is 0, StopTimeWindowVariance 10 and CargoQuantity 11. Inserting a member
        /// anywhere but the end shifts the number of every later one.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        TravelTime,
        [System.Runtime.Serialization.EnumMember]
        TravelDistance,
        [System.Runtime.Serialization.EnumMember]
        FuelQuantity,
        [System.Runtime.Serialization.EnumMember]
        HarshBrakingCount,
        [System.Runtime.Serialization.EnumMember]
        HarshCorneringCount,
        [System.Runtime.Serialization.EnumMember]
        HarshAccelerationCount,
        [System.Runtime.Serialization.EnumMember]
        SpeedingDistance,
        [System.Runtime.Serialization.EnumMember]
        SpeedingDuration,
        [System.Runtime.Serialization.EnumMember]
        SpeedingCount,
        [System.Runtime.Serialization.EnumMember]
        StopDuration,
        [System.Runtime.Serialization.EnumMember]
        StopTimeWindowVariance,
        [System.Runtime.Serialization.EnumMember]
        CargoQuantity,
        /// <summary>
        /// represents an atomic measure with a value of 1 that is aggregated at various levels.
        /// route count
        /// customer count
        /// region count
        /// day count
        /// week count
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        RouteCount,
        /// <summary>
        /// RouteCount above is 12 and StopCount is 13. The last member, TravelDistanceWithFuelData,
        /// is 86.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        StopCount,
        [System.Runtime.Serialization.EnumMember]
        ServiceWindowEarlyArrivalCount,
        [System.Runtime.Serialization.EnumMember]
        ServiceWindowLateArrivalCount,
        [System.Runtime.Serialization.EnumMember]
        ServiceWindowOnTimeArrivalCount,
        [System.Runtime.Serialization.EnumMember]
        StopTransportationCost,
        [System.Runtime.Serialization.EnumMember]
        EngineIdleTime,
        [System.Runtime.Serialization.EnumMember]
        EngineIdleCount,
        [System.Runtime.Serialization.EnumMember]
        OrderNonTransportationCost,
        [System.Runtime.Serialization.EnumMember]
        OffDayOrdersCount,
        [System.Runtime.Serialization.EnumMember]
        NetRevenue,
        [System.Runtime.Serialization.EnumMember]
        CargoExceptionsQuantity,
        [System.Runtime.Serialization.EnumMember]
        CargoCapacity,
        [System.Runtime.Serialization.EnumMember]
        RouteMaxCargoQuantity,
        [System.Runtime.Serialization.EnumMember]
        DoorStateExceptionCount,
        [System.Runtime.Serialization.EnumMember]
        DoorStateExceptionDuration,
        [System.Runtime.Serialization.EnumMember]
        TemperatureExceptionCount,
        [System.Runtime.Serialization.EnumMember]
        TemperatureExceptionDuration,
        [System.Runtime.Serialization.EnumMember]
        RouteCost,
        [System.Runtime.Serialization.EnumMember]
        RouteStartTimeVariance,
        [System.Runtime.Serialization.EnumMember]
        RouteEndTimeVariance,
        [System.Runtime.Serialization.EnumMember]
        EngineIdleFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        OrderCount,
        [System.Runtime.Serialization.EnumMember]
        StopArrivalTimeVariance,
        [System.Runtime.Serialization.EnumMember]
        StopDepartureTimeVariance,
        [System.Runtime.Serialization.EnumMember]
        TravelDistanceGps,
        [System.Runtime.Serialization.EnumMember]
        TravelDistanceOdometer,
        [System.Runtime.Serialization.EnumMember]
        RouteArrivalTimeVariance,
        [System.Runtime.Serialization.EnumMember]
        RouteDepartureTimeVariance,
        [System.Runtime.Serialization.EnumMember]
        PtoMotionTime,
        [System.Runtime.Serialization.EnumMember]
        PtoStationaryTime,
        [System.Runtime.Serialization.EnumMember]
        PtoDistance,
        [System.Runtime.Serialization.EnumMember]
        PtoCount,
        [System.Runtime.Serialization.EnumMember]
        CostOfEngineIdleFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        PtoMotionFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        PtoStationaryFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        DriveTime,
        [System.Runtime.Serialization.EnumMember]
        DriveFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        MovingTime,
        [System.Runtime.Serialization.EnumMember]
        MovingFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        EngineRunTime,
        [System.Runtime.Serialization.EnumMember]
        ExcessiveOverSpeedTime,
        [System.Runtime.Serialization.EnumMember]
        OverSpeedTime,
        [System.Runtime.Serialization.EnumMember]
        ExcessiveFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        OverSpeedFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        ParkTime,
        [System.Runtime.Serialization.EnumMember]
        ParkFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        TopGearTime,
        [System.Runtime.Serialization.EnumMember]
        StopEngineRunTime,
        [System.Runtime.Serialization.EnumMember]
        TravelEngineRunTime,
        [System.Runtime.Serialization.EnumMember]
        NavRecalculationCount,
        [System.Runtime.Serialization.EnumMember]
        NavRecalculationCalculationDuration,
        [System.Runtime.Serialization.EnumMember]
        NavRecalculationRemainingDistance,
        [System.Runtime.Serialization.EnumMember]
        NavRecalculationRemainingDuration,
        [System.Runtime.Serialization.EnumMember]
        StopSequenceScore,
        [System.Runtime.Serialization.EnumMember]
        StopSequenceSorts,
        [System.Runtime.Serialization.EnumMember]
        StopSequencePossibleSorts,
        [System.Runtime.Serialization.EnumMember]
        PerfMonDistance,
        [System.Runtime.Serialization.EnumMember]
        PerfMonEngineRunTime,
        [System.Runtime.Serialization.EnumMember]
        PerfMonFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        CruiseControlFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        CruiseControlDistance,
        [System.Runtime.Serialization.EnumMember]
        CruiseControlTime,
        [System.Runtime.Serialization.EnumMember]
        PerfMonIdleFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        PerfMonIdleTime,
        [System.Runtime.Serialization.EnumMember]
        PerfMonIdleAtDepotFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        PerfMonIdleAtDepotTime,
        [System.Runtime.Serialization.EnumMember]
        PerfMonPtoStationaryTime,
        [System.Runtime.Serialization.EnumMember]
        PerfMonPtoStationaryFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        PerfMonPtoMovingTime,
        [System.Runtime.Serialization.EnumMember]
        PerfMonPtoMovingFuelUsed,
        [System.Runtime.Serialization.EnumMember]
        PerfMonPtoDistance,
        [System.Runtime.Serialization.EnumMember]
        DeliveryRating,
        [System.Runtime.Serialization.EnumMember]
        OptimalRunTime,
        /// <summary>
        /// A member appended after this one takes 87.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        TravelDistanceWithFuelData
    }

    /// <summary>
    /// Defines the categorization of an atomic cargo validation exception type.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse", Name = "DataWarehouseCargoExceptionType")]
    public enum DataWarehouseCargoExceptionType
    {
        /// <summary>
        /// Over is 0, Short 1 and Damaged 2, so Over is what an unassigned field holds.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Over,
        [System.Runtime.Serialization.EnumMember]
        Short,
        [System.Runtime.Serialization.EnumMember]
        Damaged
    }

    /// <summary>
    /// Composite measure types describe a type of data warehouse measure that is computed only in
    /// the context of a set of atomic measures and/or a time window. A composite measure only
    /// contains a single data warehouse measure since there are no atomic measures specific
    /// to a composite measure. Another example is an average or percent, which only has two
    /// possible values
    /// and can be created by applying the comparison operator to measures for analysis.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse", Name = "DataWarehouseCompositeMeasureType")]
    public enum DataWarehouseCompositeMeasureType
    {
        //Time elapsed between the time a route starts loading and the time the route ends
        //unloading.  The time elapsed between a <Route-Event> attribute that marks the beginning
        //of route execution, and the time marked by a <Route-Event> that marks the end of route execution.
        [System.Runtime.Serialization.EnumMember]
        RunTime,
        //The percentage of the cargo capacity that a route actually utilized.
        //The percentage of the cargo that the truck was capable of carrying on a route that was used to
        //deliver on that route.  This is determined by taking the cargo delivered on the route and divided by the
        //maximum amount of cargo the truck could carry. 
        [System.Runtime.Serialization.EnumMember]
        CargoCapacityUtilization,
        [System.Runtime.Serialization.EnumMember]
        MissedTimeWindowsCount,
        [System.Runtime.Serialization.EnumMember]
        PercentOnTime,
        [System.Runtime.Serialization.EnumMember]
        CumulativeStopSequenceScore,
        [System.Runtime.Serialization.EnumMember]
        PerfMonPtoTime,
        [System.Runtime.Serialization.EnumMember]
        PerfMonPtoFuelUsed,
        /// <summary>
        /// The members above count from 0, RunTime 0 through PerfMonPercentIdleTime 7. Custom is
        /// pinned at -1, so members appended before it never take its value.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        PerfMonPercentIdleTime,

        /// <summary>
        /// Special type constant used to denote a Custom measure. Used internally to DataWarehouseItemsManager
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Custom = -1
    }

    /// <summary>
    /// Defines constants for the states of a critical event detail's measurement.
    /// </summary>
    /// <remarks>
    /// MUST be kept in sync with the Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEventsDataContracts
    /// assembly's CriticalEventDetailStatus.cs file.
    /// </remarks>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents", Name = "CriticalEventDetailStatus")]
    public enum CriticalEventDetailStatus
    {
        /// <summary>
        /// Unknown is first, so it is 0 and the value of an unset field. A member added on one side
        /// only makes the serializer fail when the other side meets a name it lacks.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Unknown,
        [System.Runtime.Serialization.EnumMember]
        Off,
        [System.Runtime.Serialization.EnumMember]
        On,
        [System.Runtime.Serialization.EnumMember]
        Error,
        [System.Runtime.Serialization.EnumMember]
        NotApplicable
    }

    /// <summary>
    /// Defines constants for the incident types a critical event can be flagged for
    /// </summary>
    /// <remarks>
    /// MUST be kept in sync with Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEventsDataContracts
    /// assembly's CriticalEventIncidentType.cs file.
    /// </remarks>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents", Name = "CriticalEventIncidentType")]
    public enum CriticalEventIncidentType
    {
        /// <summary>
        /// Unknown is 0 here too, and the six incident kinds run from 1 to 6.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Unknown,
        [System.Runtime.Serialization.EnumMember]
        HardBrake,
        [System.Runtime.Serialization.EnumMember]
        LaneDepartureWarning,
        [System.Runtime.Serialization.EnumMember]
        StabilityControl,
        [System.Runtime.Serialization.EnumMember]
        FollowingTime,
        [System.Runtime.Serialization.EnumMember]
        ForwardCollisionWarning,
        [System.Runtime.Serialization.EnumMember]
        OverSpeed
    }

    /// <summary>
    /// Defines constants for the type of a critical event
    /// </summary>
    /// <remarks>
    /// MUST be kept in sync with Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEventsDataContracts
    /// assembly's CriticalEventType.cs file.
    /// </remarks>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents", Name = "CriticalEventType")]
    public enum CriticalEventType
    {
        /// <summary>
        /// Unknown is 0, WorkerRequest 1, BlackBoxExceptionEvent 2 and Manual 3.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Unknown,
        [System.Runtime.Serialization.EnumMember]
        WorkerRequest,
        [System.Runtime.Serialization.EnumMember]
        BlackBoxExceptionEvent,
        [System.Runtime.Serialization.EnumMember]
        Manual
    }

    /// <summary>
    /// Defines constants for a direction of travel
    /// </summary>
    /// <remarks>
    /// MUST be kept in sync with Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEventsDataContracts
    /// assembly's CompassDirection.cs file.
    /// </remarks>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "CompassDirection")]
    public enum CompassDirection
    {
        /// <summary>
        /// Unlike the critical event enums above, Unknown is last (8), so an unset field reads as
        /// North (0). The Namespace also differs from theirs, and each must stay as the server
        /// declares it.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        North,
        [System.Runtime.Serialization.EnumMember]
        South,
        [System.Runtime.Serialization.EnumMember]
        East,
        [System.Runtime.Serialization.EnumMember]
        West,
        [System.Runtime.Serialization.EnumMember]
        Northeast,
        [System.Runtime.Serialization.EnumMember]
        Northwest,
        [System.Runtime.Serialization.EnumMember]
        Southeast,
        [System.Runtime.Serialization.EnumMember]
        Southwest,
        [System.Runtime.Serialization.EnumMember]
        Unknown,
    }

    /// <summary>
    /// Defines constants for a direction of travel including 8 cardinal directions (and one in between each)
    /// </summary>
    /// <remarks>
    /// MUST be kept in sync with Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEventsDataContracts
    /// assembly's CompassDirectionExtended.cs file.
    /// </remarks>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "CompassDirectionExt")]
    public enum CompassDirectionExt
    {
        /// <summary>
        /// The first eight members match CompassDirection in order and value, North 0 through
        /// Southwest 7. There is no Unknown, and 8 is NorthNortheast, so casting
        /// CompassDirection.Unknown across by number yields NorthNortheast.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        North,
        [System.Runtime.Serialization.EnumMember]
        South,
        [System.Runtime.Serialization.EnumMember]
        East,
        [System.Runtime.Serialization.EnumMember]
        West,
        [System.Runtime.Serialization.EnumMember]
        Northeast,
        [System.Runtime.Serialization.EnumMember]
        Northwest,
        [System.Runtime.Serialization.EnumMember]
        Southeast,
        [System.Runtime.Serialization.EnumMember]
        Southwest,
        [System.Runtime.Serialization.EnumMember]
        NorthNortheast,
        [System.Runtime.Serialization.EnumMember]
        EastNortheast,
        [System.Runtime.Serialization.EnumMember]
        EastSoutheast,
        [System.Runtime.Serialization.EnumMember]
        SouthSoutheast,
        [System.Runtime.Serialization.EnumMember]
        SouthSouthwest,
        [System.Runtime.Serialization.EnumMember]
        WestSouthwest,
        [System.Runtime.Serialization.EnumMember]
        WestNorthwest,
        [System.Runtime.Serialization.EnumMember]
        NorthNorthwest
    }

    /// <summary>
    /// Each member is its own bit, so values combine with |: EnableRegionHierarchy | SingleSignOn
    /// is 1 + 16 = 17. The serializer writes a combination as its member names separated by spaces,
    /// so every bit that can be set needs an EnumMember. The next free bit is 32768.
    /// </summary>
    [Flags()]
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "CustomerUsageFlags")]
    public enum CustomerUsageFlags
    {
        /// <summary>
        /// None is the value with no bit set and the default of an unassigned field.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        EnableRegionHierarchy = 1,
        [System.Runtime.Serialization.EnumMember]
        ComplianceHostModeEld = 2,// Either Eld or Mixed will set up to 2 and the 2 flag for display only
        [System.Runtime.Serialization.EnumMember]
        ComplianceHostModeMixed = 4,// Either Eld or Mixed will set up to 4 and the 4 flag to display
        [System.Runtime.Serialization.EnumMember]
        ComplianceHostModeAobrd = 8,
        [System.Runtime.Serialization.EnumMember]
        SingleSignOn = 16,
        [System.Runtime.Serialization.EnumMember]
        EnableMilesAhead = 32,
        [System.Runtime.Serialization.EnumMember]
        EnableCompressedDataSetMessage = 64,
        [System.Runtime.Serialization.EnumMember]
        UseNavigationPathCalculator = 128,
        [System.Runtime.Serialization.EnumMember]
        SingleSignOnUnity = 256,
        [System.Runtime.Serialization.EnumMember]
        SingleSignOnFederated = 512,
        [System.Runtime.Serialization.EnumMember]
        EnableBelbemexOneUI = 1024,
        [System.Runtime.Serialization.EnumMember]
        EnableHOS3MobileMigration = 2048,
        [System.Runtime.Serialization.EnumMember]
        Lgpd = 4096,
        [System.Runtime.Serialization.EnumMember]
        Gdpr = 8192,
        [System.Runtime.Serialization.EnumMember]
        SingleSignOnGP2 = 16384,
    }

    /// <summary>
    /// The underlying type is long, but there is no Flags attribute, so a value names one region
    /// rather than a set of bits. Parent groups take 1 to 9, the USA 15 to 68 and Canada 75 to 88,
    /// while 10 to 14 and 69 to 74 are unused.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "CoPilotMapDataRegionsEx")]
    public enum CoPilotMapDataRegionsEx : long
    {
        [System.Runtime.Serialization.EnumMember]
        None =              0,

        [System.Runtime.Serialization.EnumMember]
        Parent_All_USA_CAN = 1,
        [System.Runtime.Serialization.EnumMember]
        Parent_Eastern =    2,      //CT, DE, DC, ME, MD, MA, NH, NJ, NY, PA, RI, VT, VA, WV (NC was in Southern, Apex has it in Eastern)
        [System.Runtime.Serialization.EnumMember]
        Parent_South =      3,      //AL, AR, FL, GA, KY, LA, MS, NC, SC, TN
        [System.Runtime.Serialization.EnumMember]
        Parent_Midwest =    4,      //IL, IN, MI, MO, OH, WI, IA, MN (aka Central)
        [System.Runtime.Serialization.EnumMember]
        Parent_PlainsRockies = 5,   //KS, NE, ND, OK, SD, TX, WY, MT, CO (group Central + North America West)
        [System.Runtime.Serialization.EnumMember]
        Parent_Southwest =  6,      //AZ, NV, NM, UT, CA (aka West)
        [System.Runtime.Serialization.EnumMember]
        Parent_Northwest =  7,      //CA, OR, WA, ID
        [System.Runtime.Serialization.EnumMember]
        Parent_Other =      8,      //AK, HI, USInterModal, Puerto Rico, US Virgin Islands
        [System.Runtime.Serialization.EnumMember]
        Parent_CanadianProvinces =  9,


        //Regions for USA
        [System.Runtime.Serialization.EnumMember]
        AllUsa =            15,
        /// <summary>
        /// After AllUsa (15), single USA regions run from 16 to 68.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Alaska =            16,
        [System.Runtime.Serialization.EnumMember]
        Alabama =           17,
        [System.Runtime.Serialization.EnumMember]
        Arkansas =          18,
        [System.Runtime.Serialization.EnumMember]
        Arizona =           19,
        [System.Runtime.Serialization.EnumMember]
        California =        20,
        [System.Runtime.Serialization.EnumMember]
        Colorado =          21,
        [System.Runtime.Serialization.EnumMember]
        Connecticut =       22,
        [System.Runtime.Serialization.EnumMember]
        DistrictOfColumbia = 23,
        [System.Runtime.Serialization.EnumMember]
        Delaware =          24,
        [System.Runtime.Serialization.EnumMember]
        Florida =           25,
        [System.Runtime.Serialization.EnumMember]
        Georgia =           26,
        [System.Runtime.Serialization.EnumMember]
        Hawaii =            27,
        [System.Runtime.Serialization.EnumMember]
        Iowa =              28,
        [System.Runtime.Serialization.EnumMember]
        Idaho =             29,
        [System.Runtime.Serialization.EnumMember]
        Illinois =          30,
        [System.Runtime.Serialization.EnumMember]
        Indiana =           31,
        [System.Runtime.Serialization.EnumMember]
        Kansas =            32,
        [System.Runtime.Serialization.EnumMember]
        Kentucky =          33,
        [System.Runtime.Serialization.EnumMember]
        Louisiana =         34,
        [System.Runtime.Serialization.EnumMember]
        Massachusetts =     35,
        [System.Runtime.Serialization.EnumMember]
        Maryland =          36,
        [System.Runtime.Serialization.EnumMember]
        Maine =             37,
        [System.Runtime.Serialization.EnumMember]
        Michigan =          38,
        [System.Runtime.Serialization.EnumMember]
        Minnesota =         39,
        [System.Runtime.Serialization.EnumMember]
        Missouri =          40,
        [System.Runtime.Serialization.EnumMember]
        Mississippi =       41,
        [System.Runtime.Serialization.EnumMember]
        Montana =           42,
        [System.Runtime.Serialization.EnumMember]
        NorthCarolina =     43,
        [System.Runtime.Serialization.EnumMember]
        NorthDakota =       44,
        [System.Runtime.Serialization.EnumMember]
        Nebraska =          45,
        [System.Runtime.Serialization.EnumMember]
        NewHampshire =      46,
        [System.Runtime.Serialization.EnumMember]
        NewJersey =         47,
        [System.Runtime.Serialization.EnumMember]
        NewMexico =         48,
        [System.Runtime.Serialization.EnumMember]
        Nevada =            49,
        [System.Runtime.Serialization.EnumMember]
        NewYork =           50,
        [System.Runtime.Serialization.EnumMember]
        Ohio =              51,
        [System.Runtime.Serialization.EnumMember]
        Oklahoma =          52,
        [System.Runtime.Serialization.EnumMember]
        Oregon =            53,
        [System.Runtime.Serialization.EnumMember]
        Pennsylvania =      54,
        [System.Runtime.Serialization.EnumMember]
        RhodeIsland =       55,
        [System.Runtime.Serialization.EnumMember]
        SouthCarolina =     56,
        [System.Runtime.Serialization.EnumMember]
        SouthDakota =       57,
        [System.Runtime.Serialization.EnumMember]
        Tennessee =         58,
        [System.Runtime.Serialization.EnumMember]
        Texas =             59,
        [System.Runtime.Serialization.EnumMember]
        Utah =              60,
        [System.Runtime.Serialization.EnumMember]
        Virginia =          61,
        [System.Runtime.Serialization.EnumMember]
        Vermont =           62,
        [System.Runtime.Serialization.EnumMember]
        Washington =        63,
        [System.Runtime.Serialization.EnumMember]
        WestVirginia =      64,
        [System.Runtime.Serialization.EnumMember]
        Wisconsin =         65,
        [System.Runtime.Serialization.EnumMember]
        Wyoming =           66,
        [System.Runtime.Serialization.EnumMember]
        PuertoRico =        67,
        [System.Runtime.Serialization.EnumMember]
        UsVirginIslands =   68,


        //Regions for Canada
        [System.Runtime.Serialization.EnumMember]
        AllCan =            75,
        /// <summary>
        /// After AllCan (75), single provinces and territories run from 76 to 88.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Alberta =           76,
        [System.Runtime.Serialization.EnumMember]
        BritishColumbia =   77,
        [System.Runtime.Serialization.EnumMember]
        Manitoba =          78,
        [System.Runtime.Serialization.EnumMember]
        NewBrunswick =      79,
        [System.Runtime.Serialization.EnumMember]
        NewfoundlandLabrador = 80,
        [System.Runtime.Serialization.EnumMember]
        NovaScotia =        81,
        [System.Runtime.Serialization.EnumMember]
        NorthwestTerritories = 82,
        [System.Runtime.Serialization.EnumMember]
        Nunavut =           83,
        [System.Runtime.Serialization.EnumMember]
        Ontario =           84,
        [System.Runtime.Serialization.EnumMember]
        PrinceEdwardIsland = 85,
        [System.Runtime.Serialization.EnumMember]
        Quebec =            86,
        [System.Runtime.Serialization.EnumMember]
        Saskatchewan =      87,
        [System.Runtime.Serialization.EnumMember]
        YukonTerritory =    88
    }

    /// <summary>
    /// Import/Export Enumeration for Driver Mobile LastPosition Information
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Name = "CoordinateFormat", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public enum CoordinateFormat
    {
        /// <summary>
        /// Defines values for decimal degrees. examples: 40.0000 -74.23245
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        DecimalDegree,

        /// <summary>
        /// Defines values for decimal degrees multiply 10000 .
        /// Examples: 400000 -742450 Resulting decimal degree data, 40.00000 -74.24500
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        DecimalDegreeMultiplyTenThousands,

        /// <summary>
        /// Defines values for decimal degrees multiply by a million .
        /// Examples: 4000003 Resulting decimal degree data, 40.00030
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        DecimalDegreeMultiplyMillion,

        /// <summary>
        /// Degrees, minutes, seconds.
        /// Example: 404310 -741353 Resulting decimal degree data 40.07277. -74.2314
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        DegMinSec,

        /// <summary>
        /// Degrees, minutes, seconds, 100ths of a second
        /// Example: 40347684 -74103524
        /// Resulting decimal degree data, 40.579901388888889 -74.176455555555556
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        DegMinSecHsec,

        /// <summary>
        /// Degrees, minutes, 10,000ths of a minute.
        /// Example: 408243 -74425032
        /// Resulting decimal degree data, 46.980771666666668 -75.083386666666673
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        DegMinTenThousandsOfMin,
        /// <summary>
        /// Values count from 0: DecimalDegree is 0 up to DegMinTenThousandsOfMin at 5, so Default
        /// is 6 and Csv 7. Default is not the zero value, and an unset field reads as
        /// DecimalDegree.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Default,
        [System.Runtime.Serialization.EnumMember]
        Csv,
    }


    /// <summary>
    /// This is not a Flags enum. Both is 2, a value of its own, not RouteOnly | NonRouteOnly (0 | 1
    /// = 1). RouteOnly (0) is the default.
    /// </summary>
    [Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Core.Domain.Admin.DataWarehouse", Name = "DataLoaderMode")]
    public enum DataLoaderMode
    {
        [System.Runtime.Serialization.EnumMember]
        RouteOnly,
        [System.Runtime.Serialization.EnumMember]
        NonRouteOnly,
        [System.Runtime.Serialization.EnumMember]
        Both
    }
}
