using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    [DataContractAttribute(Name = "ActiveAlertMessageTypeFlags", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum ActiveAlertMessageTypeFlags
    {
        [EnumMember]
        None = 0x00000000,
        [EnumMember]
        InitialServiceStartWindow = 0x00000001,
        [EnumMember]
        ServiceStartWindowChanged = 0x00000002,
        [EnumMember]
        BeforeServiceStartTime = 0x00000004,
        [EnumMember]
        Serviced = 0x00000008,
        [EnumMember]
        Cancelled = 0x00000010,
        [EnumMember]
        Unserviceable = 0x00000020,
        [EnumMember]
        MissedServiceWindow = 0x00000040,
        [EnumMember]
        Arrived = 0x00000080,
        [EnumMember]
        Scheduled = 0x00000100,
        [EnumMember]
        Rescheduled = 0x00000200,
        [EnumMember]
        All = 0x000003FF
    }
}
