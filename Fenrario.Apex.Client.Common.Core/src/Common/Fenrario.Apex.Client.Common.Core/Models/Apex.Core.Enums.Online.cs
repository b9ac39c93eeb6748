using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DepotPlannerCalculationMode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Options")]
    public enum DepotPlannerCalculationMode
    {
        [EnumMember]
        ShortestTime = 0,
        [EnumMember]
        XYMode = 1,
        [EnumMember]
        ShortestPath = 2,
        [EnumMember]
        ServiceLocationGroup = 3,
        [EnumMember]
        All = 4,
        [EnumMember]
        MinimizeRouteMileage = 5,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DayOfWeek", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum DayOfWeek
    {
        [EnumMember]
        Sunday = 0,
        [EnumMember]
        Monday = 1,
        [EnumMember]
        Tuesday = 2,
        [EnumMember]
        Wednesday = 3,
        [EnumMember]
        Thursday = 4,
        [EnumMember]
        Friday = 5,
        [EnumMember]
        Saturday = 6
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContract(Name = "DayOfWeekFlags", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum DayOfWeekFlags
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Sunday = 1,
        [EnumMember]
        Monday = 2,
        [EnumMember]
        Tuesday = 4,
        [EnumMember]
        Wednesday = 8,
        [EnumMember]
        Thursday = 16,
        [EnumMember]
        Friday = 32,
        [EnumMember]
        Saturday = 64,
        [EnumMember]
        WeekDays = 62,
        [EnumMember]
        WeekendDays = 65,
        [EnumMember]
        All = 127
    }
}
