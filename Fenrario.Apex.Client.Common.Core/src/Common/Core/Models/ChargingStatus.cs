using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ChargingStatus", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum ChargingStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        NotCharging,
        [EnumMember]
        Charging,
        [EnumMember]
        Full
    }
}
