using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContractAttribute(Name = "AutonomousSequenceIgnoreFlags", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum AutonomousSequenceIgnoreFlags : long
    {
        [EnumMember]
        None = 0x00000000,
        [EnumMember]
        MaxTime = 0x00000001,
        [EnumMember]
        Template = 0x00000002,
        [EnumMember]
        ReloadAsLastStop = 0x00000004,
        [EnumMember]
        RequiredOrigin = 0x00000008,
        [EnumMember]
        LocationEquipmentTypeRestrictions = 0x0000010,
        [EnumMember]
        CellBoundaries = 0x00000020,
        /// <summary>
        /// DEPRECATED
        /// </summary>
        [EnumMember]
        PickupsAtEnd = 0x00000040,
        [EnumMember]
        TripMaxTime = 0x00000080,
        [EnumMember]
        RunningCap = 0x00000100,
        [EnumMember]
        MustMakeTimeWindow = 0x00000200,
        [EnumMember]
        Priority = 0x00000400,
        [EnumMember]
        MaxTravelTime = 0x00000800,
        [EnumMember]
        CompartmentCapacity = 0x00001000,
        [EnumMember]
        NoMatchingCompartment = 0x00002000,
        [EnumMember]
        LocationWorkerRestrictions = 0x00004000,
        [EnumMember]
        All = 0x00007FFF
    }
}
