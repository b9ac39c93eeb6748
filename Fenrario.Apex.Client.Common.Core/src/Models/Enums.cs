using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents the properties of a NetworkArc.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkArcPropertyFlags", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    [Flags]
    public enum NetworkArcPropertyFlags : long
    {
        [EnumMember]
        None = 0L,

        [EnumMember]
        IsDeleted = 0x1L,

        [EnumMember]
        Path = 0x2L,

        [EnumMember]
        RenderingCode = 0x4L,

        [EnumMember]
        EndpointZLevels = 0x8L,

        [EnumMember]
        Locality = 0x10L,

        [EnumMember]
        StreetName = 0x20L,

        [EnumMember]
        StreetNamePhonetics = 0x40L,

        [EnumMember]
        AddressNumberRange = 0x80L,

        [EnumMember]
        NominalSpeed = 0x100L,

        [EnumMember]
        PostedSpeedLimit = 0x200L,

        [EnumMember]
        TruckSpeedLimit = 0x400L,

        [EnumMember]
        TravelDirection = 0x800L,

        [EnumMember]
        TravelImportance = 0x1000L,

        [EnumMember]
        IsEnabled = 0x2000L,

        [EnumMember]
        IsLoadable = 0x4000L,

        [EnumMember]
        IsTollRoad = 0x8000L,

        [EnumMember]
        IsIntersection = 0x10000L,

        [EnumMember]
        IsTruckPreferred = 0x20000L,

        [EnumMember]
        IsBelbemexPreferred = 0x40000L,

        [EnumMember]
        TmcCodes = 0x80000L,

        [EnumMember]
        WeeklyTravelSpeeds = 0x100000L,

        [EnumMember]
        TravelRules = 0x200000L,

        [EnumMember]
        TurnRules = 0x400000L,

        [EnumMember]
        ConnectedArcIDs = 0x800000L,

        [EnumMember]
        Lanes = 0x1000000L,

        [EnumMember]
        AdvisoryPostedSpeedLimit = 0x2000000L,

        [EnumMember]
        AdvisoryTruckSpeedLimit = 0x4000000L,

        [EnumMember]
        TimeZone = 0x8000000L,

        [EnumMember]
        IsFrontageRoad = 0x10000000L,

        [EnumMember]
        NoThruTraffic = 0x20000000L,

        [EnumMember]
        Barriers = 0x40000000L,

        [EnumMember]
        BikeLaneDirection = -0x80000000L,

        [EnumMember]
        OpenLrFRC = 0x1L,

        [EnumMember]
        OpenLrFOW = 0x2L,

        [EnumMember]
        VisualInfo = 0xEL,

        [EnumMember]
        NamingInfo = 0xF0L,

        [EnumMember]
        BasicTravelInfo = -33030397,

        [EnumMember]
        TravelInfo = -8388861,

        [EnumMember]
        All = -1
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="NetworkArcRenderingCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkArcRenderingCode
    {
        [EnumMember]
        Interstate,
        [EnumMember]
        Primary,
        [EnumMember]
        Secondary,
        [EnumMember]
        Local,
        [EnumMember]
        HighwayRamp,
        [EnumMember]
        LocalRamp,
        [EnumMember]
        TrafficCircle,
        [EnumMember]
        UnpavedRoad,
        [EnumMember]
        VehicleFerry,
        [EnumMember]
        PassengerFerry,
        [EnumMember]
        Walkway,
        [EnumMember]
        Alley,
        [EnumMember]
        ParkingAisle,
        [EnumMember]
        Driveway,
        [EnumMember]
        RoughTerrain,
        [EnumMember]
        Default,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContract(Name = "NetworkArcRenderingCodeFlags", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkArcRenderingCodeFlags
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Interstate = 0x1,
        [EnumMember]
        Primary = 0x2,
        [EnumMember]
        Secondary = 0x4,
        [EnumMember]
        Local = 0x8,
        [EnumMember]
        HighwayRamp = 0x10,
        [EnumMember]
        LocalRamp = 0x20,
        [EnumMember]
        TrafficCircle = 0x40,
        [EnumMember]
        UnpavedRoad = 0x80,
        [EnumMember]
        VehicleFerry = 0x100,
        [EnumMember]
        PassengerFerry = 0x200,
        [EnumMember]
        Walkway = 0x400,
        [EnumMember]
        Alley = 0x800,
        [EnumMember]
        ParkingAisle = 0x1000,
        [EnumMember]
        Driveway = 0x2000,
        [EnumMember]
        RoughTerrain = 0x4000,
        [EnumMember]
        Ramp = HighwayRamp | LocalRamp,
        [EnumMember]
        Ferry = VehicleFerry | PassengerFerry,
        [EnumMember]
        All = Interstate | Primary | Secondary | Local | HighwayRamp | LocalRamp | TrafficCircle | UnpavedRoad |
              VehicleFerry | PassengerFerry | Walkway | Alley | ParkingAisle | Driveway | RoughTerrain | Toll,
        [EnumMember]
        Toll = 0x8000,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="NetworkDateType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkDateType
    {
        [EnumMember]
        Daily
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkEditAction", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    public enum NetworkEditAction
    {
        [EnumMember]
        Add,
        [EnumMember]
        Delete,
        [EnumMember]
        Update
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkEditOperationSource", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    public enum NetworkEditOperationSource
    {
        [EnumMember]
        Customer,
        [EnumMember]
        CommunityRequest,
        [EnumMember]
        CommunityApproved
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkEditOperationStatus", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    public enum NetworkEditOperationStatus
    {
        [EnumMember]
        Pending,
        [EnumMember]
        Approved,
        [EnumMember]
        Rejected
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContract(Name = "NetworkEditOperationStatusFlags", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    public enum NetworkEditOperationStatusFlags
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Pending = 0x1,
        [EnumMember]
        Approved = 0x2,
        [EnumMember]
        Rejected = 0x4,
        [EnumMember]
        All = Pending | Approved | Rejected
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContract(Name = "NetworkHazmatMode", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkHazmatMode
    {
        [EnumMember]
        Prohibited = 0,
        [EnumMember]
        Restricted = 1,
        [EnumMember]
        Preferred = 2
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContract(Name = "NetworkHazmatTypeFlags", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkHazmatTypeFlags
    {
        [EnumMember]
        None = 0x0,
        [EnumMember]
        Class1 = 0x2,
        [EnumMember]
        Class2 = 0x4,
        [EnumMember]
        Class3 = 0x8,
        [EnumMember]
        Class4 = 0x10,
        [EnumMember]
        Class5 = 0x20,
        [EnumMember]
        Class6 = 0x40,
        [EnumMember]
        Class7 = 0x80,
        [EnumMember]
        Class8 = 0x100,
        [EnumMember]
        Class9 = 0x200
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkPOIType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkPOIType
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Administrative = 1,
        [EnumMember]
        Auto = 2,
        [EnumMember]
        Cultural = 3,
        [EnumMember]
        Lodging = 4,
        [EnumMember]
        Other = 5,
        [EnumMember]
        Public = 6,
        [EnumMember]
        Recreation = 7,
        [EnumMember]
        Restaurant = 8,
        [EnumMember]
        Retail = 9,
        [EnumMember]
        Transportation = 10,
        [EnumMember]
        Building = 11,
        [EnumMember]
        PhoneNumber = 12,
        [EnumMember]
        EmergencyServices = 13
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkSpatialItemType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    public enum NetworkSpatialItemType
    {
        [EnumMember]
        Arc,
        [EnumMember]
        PointAddress,
        [EnumMember]
        POI,
        [EnumMember]
        TravelPolygon,
        [EnumMember]
        TravelPath,
        [EnumMember]
        Impasse,
        [EnumMember]
        TurnRule
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkTravelDirection", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkTravelDirection
    {
        [EnumMember]
        TwoWay, 
        [EnumMember]
        OneWayTowardStart, 
        [EnumMember]
        OneWayTowardEnd 
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkTravelModelTimePeriodType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkTravelModelTimePeriodType
    {
        [EnumMember]
        Explicit,
        [EnumMember]
        TimePeriod1,
        [EnumMember]
        TimePeriod2,
        [EnumMember]
        TimePeriod3,
        [EnumMember]
        Default,
        [EnumMember]
        AllDay,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkTravelModelType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NetworkTravelModelType
    {
        [EnumMember]
        RushHour, 
        [EnumMember]
        Restricted 
    }

    // NOTE: this intentionally wasn't generated from the schema and must match the order
    //       listed since it is serialized as an ordinal value and is compared relationally
    //       on the server and client.  Updating this order will break business rules.
    /// <summary>
    /// Provides enumerable values to represent the various accessibilities of a turn between two arcs.
    /// </summary>
    public enum NetworkTurnAccessibility
    {
        /// <summary>
        /// The turn is travel compliant, OR the turn has been marked as valid to travel in the first place.
        /// </summary>
        Accessible,

        /// <summary>
        /// The turn data contains penalty rules by which the turn ranks "friendlier" to more preferred vehicles.
        /// </summary>
        Penalized,

        /// <summary>
        /// The turn data contains restricted rules by which the turn ranks "friendlier" to more preferred vehicles.
        /// </summary>
        Restricted,

        /// <summary>
        /// The turn data is impassable due to specified turn restriction or travel rule(s).
        /// </summary>
        Prohibited
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkVehicleConstraintType", Namespace="http://fenrario.com/apex/DataContracts/")]
    public enum NetworkVehicleConstraintType
    {
        [EnumMember]
        Commercial, 
        [EnumMember]
        Hazmat, 
        [EnumMember]
        MaxHeight, 
        [EnumMember]
        MaxWeight, 
        [EnumMember]
        MaxWidth, 
        [EnumMember]
        HighOccupancy, 
        [EnumMember]
        Delivery, 
        [EnumMember]
        TotalLength, 
        [EnumMember]
        KpraLength, 
        [EnumMember]
        AxleCount, 
        [EnumMember]
        WeightPerAxle, 
        [EnumMember]
        TrailerCount, 
        [EnumMember]
        TrailerLength, 
        [EnumMember]
        HazmatClass, 
        [EnumMember]
        PhysicalHeight, 
        [EnumMember]
        LegalHeight, 
        [EnumMember]
        PhysicalWeight, 
        [EnumMember]
        LegalWeight, 
        [EnumMember]
        PhysicalWidth, 
        [EnumMember]
        LegalWidth, 
        [EnumMember]
        MinAxleCount 
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NonServiceableStopPlacementMethodType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public enum NonServiceableStopPlacementMethodType
    {
        [EnumMember]
        Unspecified = 0,
        [EnumMember]
        CompleteCurrentStop = 1,
        [EnumMember]
        UnserviceCurrentStop = 2,
        [EnumMember]
        SuspendCurrentStop = 3
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NonServiceableStopType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public enum NonServiceableStopType
    {
        [EnumMember]
        Break, 
        [EnumMember]
        Layover, 
        [EnumMember]
        Delay, 
        [EnumMember]
        Unknown 
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotificationMethod", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NotificationMethod
    {
        [EnumMember]
        Email, 
        [EnumMember]
        SMS, 
        [EnumMember]
        Voice,
        [EnumMember]
        WhatsApp,
        [EnumMember]
        MobileApp,
        [EnumMember]
        DSDMobileApp,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotificationSubscriptionType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NotificationSubscriptionType
    {
        [EnumMember]
        TextMessageToDriver, 
        [EnumMember]
        StopSequence, 
        [EnumMember]
        RouteChange, 
        [EnumMember]
        TelematicsDeviceParameterChange, 
        [EnumMember]
        StopArrived,
        [EnumMember]
        StopServicing, 
        [EnumMember]
        StopDeparted, 
        [EnumMember]
        StopCancelled, 
        [EnumMember]
        RouteStarted, 
        [EnumMember]
        RouteTraveling, 
        [EnumMember]
        RouteWaitingAtStop, 
        [EnumMember]
        RouteServicingStop, 
        [EnumMember]
        RouteAtNonServiceableStop,
        [EnumMember]
        RouteAtMidRouteDepotStop, 
        [EnumMember]
        RouteArrived, 
        [EnumMember]
        RouteCompleted, 
        [EnumMember]
        RouteDelayed, 
        [EnumMember]
        RoutePreStartDelay, 
        [EnumMember]
        RoutePostStartDelay, 
        [EnumMember]
        RouteAtUnknownStop, 
        [EnumMember]
        RouteAtRestrictedStop, 
        [EnumMember]
        RoutePhaseChange, 
        [EnumMember]
        RouteAtLayoverStop, 
        [EnumMember]
        TelematicsDeviceOutputChange, 
        [EnumMember]
        RouteSuspended, 
        [EnumMember]
        RouteStatusChange, 
        [EnumMember]
        StopDeliveryDetailsUpdated,
        [EnumMember]
        InternalFenrarioTelematics,
        [EnumMember]
        WorkerLogin,
        [EnumMember]
        WorkerLogout,
        [EnumMember]
        RouteLoaded,
        [EnumMember]
        RouteDeparted,
        [EnumMember]
        RouteTender,
        [EnumMember]
        RouteOptimization,
        [EnumMember]
        InternalMilesAhead,
        [EnumMember]
        CriticalEvent,
        [EnumMember]
        RouteAtMaintenanceStop,
        [EnumMember]
        MilesAheadTask,
        [EnumMember]
        IgnitionStateChange,
        [EnumMember]
        DiagnosticTroubleCode,
        [EnumMember]
        ContactlessSignatureCapture,
        [EnumMember]
        SendOrders,
        [EnumMember]
        ActiveAlertToDriver,
        [EnumMember]
        SendOrderSkippedRecordCount,
        [EnumMember]
        RouteCompletedByAdminApp,
        [EnumMember]
        RouteArrivedByAdminApp,
        [EnumMember]
        StopCancelledByAdminApp,
        [EnumMember]
        StopStatusChanged,
        [EnumMember]
        StopDetailStatusChanged,
        [EnumMember]
        WorkerOnline,
        [EnumMember]
        WorkerOffline,
        [EnumMember]
        WorkflowTaskChanged
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotificationType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum NotificationType
    {
        [EnumMember]
        TextMessageToDriver, 
        [EnumMember]
        StopSequence, 
        [EnumMember]
        RouteChange, 
        [EnumMember]
        TelematicsDeviceParameterChange, 
        [EnumMember]
        TelematicsDeviceOutputChange, 
        [EnumMember]
        StopStateChange, 
        [EnumMember]
        RouteStateChange, 
        [EnumMember]
        RoutePhaseChange, 
        [EnumMember]
        RouteStatusChange, 
        [EnumMember]
        StopDeliveryDetailsUpdate, 
        [EnumMember]
        TelematicsDeviceIgnitionKillSwitchChange, 
        [EnumMember]
        TelematicsDeviceRequestReboot, 
        [EnumMember]
        RequestDeviceToCheckIn, 
        [EnumMember]
        WorkerLoginStateChange, 
        [EnumMember]
        RouteLoaded, 
        [EnumMember]
        RouteDeparted, 
        [EnumMember]
        RouteTender, 
        [EnumMember]
        RouteOptimization, 
        [EnumMember]
        CorrespondenceSent, 

        /// <summary>
        /// MilesAhead calls back to MOS when a telematics event is detected for a <see cref="TelematicsRoute"/>
        /// </summary>
        [EnumMember]
        InternalMilesAhead, 

        /// <summary>
        /// Telematics event that triggers the Critical Event task to be started.
        /// </summary>
        [EnumMember]
        CriticalEvent,

        /// <summary>
        /// The NotificationType used to signal that a Vehicle Maintenance event has occurred.
        /// </summary>
        [EnumMember]
        MilesAheadTask,
        
        [EnumMember]
        IgnitionStateChange,

        [EnumMember]
        DiagnosticTroubleCode,

        [EnumMember]
        ContactlessSignatureCapture,

        [EnumMember]
        TelematicsDeviceDoorLockChange,

        /// <summary>
        /// Notification type that is generated when there is a need
        /// to send a specific order to DSD mobile app.
        /// </summary>
        [EnumMember]
        SendOrders,
        
        [EnumMember]
        ActiveAlert
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OMMCardVisibilityPermissions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum OMMCardVisibilityPermissions
    {
        [EnumMember]
        None,
        [EnumMember]
        CanViewRoutes,
        [EnumMember]
        CanViewExceptions,
        [EnumMember]
        CanViewCancelledOrders,
        [EnumMember]
        CanViewUnassignedOrders,
        [EnumMember]
        CanViewWorkers,
        [EnumMember]
        CanViewEquipment,
        [EnumMember]
        CanViewOrderStatus
    }

    /// <summary>
    /// Represents the possible sources for an OdometerReading on a Device.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OdometerSource", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum OdometerSource
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        VehicleBus,

        [EnumMember]
        Device,

        [EnumMember]
        None
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "BelbemexOneDataPushEquipmentDataHistory.DataSource", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum BelbemexOneDataPushEquipmentDataHistoryDataSource
    {
        [EnumMember]
        BelbemexOne,
        [EnumMember]
        BelbemexES,
        [EnumMember]
        Geotab,
        [EnumMember]
        Skypatrol,
        [EnumMember]
        PeopleNet,
        [EnumMember]
        VTS,
        [EnumMember]
        FleetMatics,
        [EnumMember]
        DriveCam,
        [EnumMember]
        Volvo,
        [EnumMember]
        BelbemexMexico,
        [EnumMember]
        GpsInsight,
        [EnumMember]
        Inthinc,
        [EnumMember]
        Samsara,
        [EnumMember]
        BlackBerry,
        [EnumMember]
        Cooltrax,
        [EnumMember]
        GreenRoad,
        [EnumMember]
        BasicGPS,
        [EnumMember]
        Unknown
    }

    /// <summary>
    /// Represents the set of enabled features discovered for the tenant at runtime.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContract(Name = "BelbemexOneFeatureUsageFlags", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    public enum BelbemexOneFeatureUsageFlags
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        EnterpriseServicesIntegration = 1,

        [EnumMember]
        QtracsEntityManagement = 2
    }
}
