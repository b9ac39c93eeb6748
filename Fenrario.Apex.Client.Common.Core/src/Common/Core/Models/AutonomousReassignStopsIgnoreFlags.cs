using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContractAttribute(Name = "AutonomousReassignStopsIgnoreFlags", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared")]
    public enum AutonomousReassignStopsIgnoreFlags : long
    {
        [EnumMember]
        None = 0x00000000,
        [EnumMember]
        MaxTime = 0x00000001,
        [EnumMember]
        MaxQuantity = 0x00000002,
        [EnumMember]
        Template = 0x00000004,
        [EnumMember]
        ReloadAsLastStop = 0x00000008,
        [EnumMember]
        MaxStops = 0x00000010,
        [EnumMember]
        RequiredOrigin = 0x00000020,
        [EnumMember]
        LocationEquipmentTypeRestrictions = 0x0000040,
        [EnumMember]
        CellBoundaries = 0x00000080,
        [EnumMember]
        PreferredRouteId = 0x00000100,
        [EnumMember]
        AllowedDeliveryDays = 0x00000200,
        [EnumMember]
        TripMaxTime = 0x00000400,
        [EnumMember]

        RunningCap = 0x00000800,
        [EnumMember]
        MustMakeTimeWindow = 0x00001000,
        [EnumMember]
        Priority = 0x00002000,
        [EnumMember]
        PickupsAtEnd = 0x00004000,
        [EnumMember]
        ReloadCapThreshold = 0x00008000,
        /// <summary>
        /// DEPRECATED
        /// </summary>
        [EnumMember]
        OrderBeginDate = 0x00010000,
        /// <summary>
        /// DEPRECATED
        /// </summary>
        [EnumMember]
        OrderEndDate = 0x00020000,
        [EnumMember]
        MaxTravelTime = 0x00040000,
        [EnumMember]
        CompartmentCapacity = 0x00080000,
        [EnumMember]
        NoMatchingCompartment = 0x00100000,
        [EnumMember]
        LocationWorkerRestrictions = 0x00200000,
        [EnumMember]
        All = 0x003FFFFF
    }
}
