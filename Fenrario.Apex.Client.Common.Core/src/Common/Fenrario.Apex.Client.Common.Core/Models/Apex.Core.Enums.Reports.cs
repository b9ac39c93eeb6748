using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContract(Name = "DataWarehouseMeasureUsageOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseMeasureUsageOptions
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Measure = 1,
        [EnumMember]
        Average = 2
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehousePlannedActualType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehousePlannedActualType
    {
        [EnumMember]
        Planned = 0,
        [EnumMember]
        Actual = 1,
        [EnumMember]
        PlannedOptimal = 2,
        [EnumMember]
        PlannedOptimalConstrained = 3
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehousePlannedAndActualType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehousePlannedAndActualType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        PlannedOnly = 1,
        [EnumMember]
        ActualOnly = 2,
        [EnumMember]
        PlannedAndActual = 3
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseTransactionType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseTransactionType
    {
        [EnumMember]
        Route = 0,
        [EnumMember]
        TravelLeg = 1,
        [EnumMember]
        Stop = 2,
        [EnumMember]
        TelematicsEvent = 3,
        [EnumMember]
        NavEvent = 4,
        [EnumMember]
        Event = -1
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DiagnosticTroubleCodeClassification", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum DiagnosticTroubleCodeClassification
    {
        [EnumMember]
        Engine = 0,
        [EnumMember]
        Transmission = 1,
        [EnumMember]
        Brakes = 2,
        [EnumMember]
        ClimateControl = 3,
        [EnumMember]
        GearSelector = 4,
        [EnumMember]
        Steering = 5,
        [EnumMember]
        CruiseControl = 6,
        [EnumMember]
        Immobilizer = 7,
        [EnumMember]
        Fuel = 8,
        [EnumMember]
        Battery = 9,
        [EnumMember]
        ElectronicControlUnit = 10,
        [EnumMember]
        SpeedSensor = 11,
        [EnumMember]
        RoughRoadSensor = 12,
        [EnumMember]
        Body = 13,
        [EnumMember]
        Chassis = 14,
        [EnumMember]
        Other = 99
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseStagedStopType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    public enum DataWarehouseStagedStopType
    {
        [EnumMember]
        Service = 0,
        [EnumMember]
        Break = 1,
        [EnumMember]
        Wait = 2,
        [EnumMember]
        Layover = 3,
        [EnumMember]
        Reload = 4,
        [EnumMember]
        Restricted = 5,
        [EnumMember]
        Unknown = 6,
        [EnumMember]
        Maintenance = 7
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseStopType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseStopType
    {
        [EnumMember]
        Break = 0,
        [EnumMember]
        Wait = 1,
        [EnumMember]
        Layover = 2,
        [EnumMember]
        RouteStart = 3,
        [EnumMember]
        RouteEnd = 4,
        [EnumMember]
        Service = 5,
        [EnumMember]
        Reload = 6,
        [EnumMember]
        Unknown = 7,
        [EnumMember]
        Delay = 8,
        [EnumMember]
        Restricted = 9,
        [EnumMember]
        Maintenance = 10
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseTimeVarianceType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseTimeVarianceType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Early = 1,
        [EnumMember]
        OnTime = 2,
        [EnumMember]
        Late = 3
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseKpiLogicalOperatorType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseKpiLogicalOperatorType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        And = 1,
        [EnumMember]
        Or = 2
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseSecondaryDimensionType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseSecondaryDimensionType
    {
        [EnumMember]
        Worker = 0,
        [EnumMember]
        WorkerType = 1,
        [EnumMember]
        RouteDescriptor = 2,
        [EnumMember]
        ServiceType = 3,
        [EnumMember]
        CargoUnitType = 4,
        [EnumMember]
        Location = 5,
        [EnumMember]
        Equipment = 6,
        [EnumMember]
        EquipmentType = 7,
        [EnumMember]
        CargoExceptionType = 8,
        [EnumMember]
        StopType = 9,
        [EnumMember]
        DayOfWeek = 10,
        [EnumMember]
        EngineIdleExceptionRule = 11,
        [EnumMember]
        SpeedingExceptionRule = 12,
        [EnumMember]
        EquipmentClass = 13,
        [EnumMember]
        PlannedAndActual = 14,
        [EnumMember]
        EquipmentManufacturer = 15,
        [EnumMember]
        ServiceLocationCategory = 16,
        [EnumMember]
        Account = 17,
        [EnumMember]
        DoorStateExceptionRule = 18,
        [EnumMember]
        TemperatureExceptionRule = 19,
        [EnumMember]
        CostType = 20,
        [EnumMember]
        RouteInfo = 21,
        [EnumMember]
        StopInfo = 22,
        [EnumMember]
        TelematicsDeviceInputOutputAccessory = 23,
        [EnumMember]
        PowerTakeOffExceptionRule = 24,
        [EnumMember]
        IdlingType = 25,
        [EnumMember]
        MobileDevice = 26,
        [EnumMember]
        TelematicsDevice = 27,
        [EnumMember]
        NavRecalculationReason = 28
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseCostType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseCostType
    {
        [EnumMember]
        Total = 0,
        [EnumMember]
        EquipmentFixedCost = 1,
        [EnumMember]
        EquipmentDistanceCost = 2,
        [EnumMember]
        WorkerHourlyCost = 3,
        [EnumMember]
        WorkerOvertimeCost = 4,
        [EnumMember]
        WorkerStopCost = 5,
        [EnumMember]
        WorkerDistanceCost = 6,
        [EnumMember]
        WorkerPerQuantityCost = 7,
        [EnumMember]
        WorkerFixedCost = 8,
        [EnumMember]
        Fee = 9,
        [EnumMember]
        FuelUsedCost = 10
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseDataLoaderMode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseDataLoaderMode
    {
        [EnumMember]
        RouteOnly = 0,
        [EnumMember]
        NonRouteOnly = 1,
        [EnumMember]
        Both = 2
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseDimensionAttributeType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseDimensionAttributeType
    {
        [EnumMember]
        EquipmentDimension_Model = 0,
        [EnumMember]
        EquipmentDimension_ModelYear = 1,
        [EnumMember]
        LocationDimension_LocationType = 2,
        [EnumMember]
        RouteInfoDimension_PlannedAndActual = 3,
        [EnumMember]
        RouteInfoDimension_RouteEndTimeVarianceType = 4,
        [EnumMember]
        RouteInfoDimension_RouteStartTimeVarianceType = 5,
        [EnumMember]
        StopInfoDimension_Type = 6,
        [EnumMember]
        StopInfoDimension_ArrivalVarianceType = 7,
        [EnumMember]
        StopInfoDimension_DepartureVarianceType = 8,
        [EnumMember]
        StopInfoDimension_ExecutionType = 9,
        [EnumMember]
        StopInfoDimension_ServicedDuringOffDay = 10,
        [EnumMember]
        StopInfoDimension_PlannedTimeWindowVarianceType = 11,
        [EnumMember]
        StopInfoDimension_ActualTimeWindowVarianceType = 12,
        [EnumMember]
        RouteInfoDimension_RouteArrivalTimeVarianceType = 13,
        [EnumMember]
        RouteInfoDimension_RouteDepartureTimeVarianceType = 14,
        [EnumMember]
        RouteInfoDimension_CeaseDispatchUsed = 15,
        [EnumMember]
        RouteInfoDimension_RouteDataTransferUsed = 16
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseResourceEventType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseResourceEventType
    {
        [EnumMember]
        NetworkSpeed = 0,
        [EnumMember]
        StaticSpeed = 1,
        [EnumMember]
        Custom = 2,
        [EnumMember]
        ExcessiveIdling = 3,
        [EnumMember]
        HarshAcceleration = 4,
        [EnumMember]
        HarshBraking = 5,
        [EnumMember]
        HarshCornering = 6,
        [EnumMember]
        DoorState = 7,
        [EnumMember]
        Temperature = 8
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseLocationType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public enum DataWarehouseLocationType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Known = 1,
        [EnumMember]
        Depot = 2
    }
}
