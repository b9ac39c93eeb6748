using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentClassification", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum EquipmentClassification
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Car = 1,
        [EnumMember]
        Van = 2,
        [EnumMember]
        Pickup = 3,
        [EnumMember]
        WalkIn = 4,
        [EnumMember]
        StraightTruck = 5,
        [EnumMember]
        Tractor = 6,
        [EnumMember]
        Vehicle = 7
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DeviceErrorType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum DeviceErrorType
    {
        [EnumMember]
        VehicleBusError = 0,
        [EnumMember]
        NoGpsFix = 1,
        [EnumMember]
        CellModuleRebooted = 2,
        [EnumMember]
        MissedIgnitionEvent = 3
    }

    public enum Elevation
    {
        PlusFiveAboveGround = 5,
        PlusFourAboveGround = 4,
        PlusThreeAboveGround = 3,
        PlusTwoAboveGround = 2,
        PlusOneAboveGround = 1,
        GroundLevel = 0,
        MinusOneBelowGround = -1,
        MinusTwoBelowGround = -2,
        MinusThreeBelowGround = -3,
        MinusFourBelowGround = -4,
        MinusFiveBelowGround = -5
    }
}
