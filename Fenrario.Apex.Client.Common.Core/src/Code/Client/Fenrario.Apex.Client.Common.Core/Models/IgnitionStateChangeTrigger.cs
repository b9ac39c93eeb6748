using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "IgnitionStateChangeTrigger")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum IgnitionStateChangeTrigger
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        DataGap,
        [EnumMember]
        RPM,
        [EnumMember]
        BatteryVoltage,
        [EnumMember]
        Device,
    }
}
