using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContractAttribute(Name = "AutonomousOptimizationIgnoreFlags", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum AutonomousOptimizationIgnoreFlags : long
    {
        [EnumMember]
        None = 0x00000000,
        [EnumMember]
        MaxTime = 0x00000001,
        [EnumMember]
        RouteMinimums = 0x00000002,
        [EnumMember]
        MaxQuantity = 0x00000004,
        [EnumMember]
        Template = 0x00000008,
        [EnumMember]
        ReloadAsLastStop = 0x00000010,
        [EnumMember]
        MaxStops = 0x00000020,
        [EnumMember]
        MaxReloads = 0x00000040,
        [EnumMember]
        RequiredOrigin = 0x00000080,
        [EnumMember]
        LocationEquipmentTypeRestrictions = 0x0000100,
        [EnumMember]
        CellBoundaries = 0x00000200,
        [EnumMember]
        PreferredRouteId = 0x00000400,
        [EnumMember]
        OrderBeginEndDate = 0x00000800,
        [EnumMember]
        CellEquipmentTypeRestrictions = 0x00001000,
        [EnumMember]
        TripMaxTime = 0x00002000,
        [EnumMember]
        TripMinimums = 0x00004000,
        [EnumMember]
        RunningCap = 0x00008000,
        /// <summary>
        /// DEPRECATED
        /// </summary>
        [EnumMember]
        MustMakeTimeWindow = 0x00010000,
        [EnumMember]
        Priority = 0x00020000,
        /// <summary>
        /// DEPRECATED
        /// </summary>
        [EnumMember]
        PickupsAtEnd = 0x00040000,
        [EnumMember]
        ReloadCapThreshold = 0x00200000,
        [EnumMember]
        AllowedDeliveryDays = 0x00400000,
        [EnumMember]
        Filter = 0x00800000,
        [EnumMember]
        TimeOfDay = 0x01000000,
        [EnumMember]
        VehicleRestriction = 0x02000000,
        [EnumMember]
        WorkerRemainingHOSDutyTime = 0x04000000,
        [EnumMember]
        WorkerRemainingHOSDriveTime = 0x08000000,
        /// <summary>
        /// DEPRECATED
        /// </summary>
        [EnumMember]
        OrderBeginDate = 0x10000000,
        /// <summary>
        /// DEPRECATED
        /// </summary>
        [EnumMember]
        OrderEndDate = 0x20000000,
        [EnumMember]
        MaxTravelTime = 0x40000000,
        [EnumMember]
        CompartmentCapacity = 0x80000000,
        [EnumMember]
        NoMatchingCompartment = 0x100000000,
        [EnumMember]
        LocationWorkerRestrictions = 0x200000000,
        [EnumMember]
        All = 0x3FFE7FFFF
    }
}
