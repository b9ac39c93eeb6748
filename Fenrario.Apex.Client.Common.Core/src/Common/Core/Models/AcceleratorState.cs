using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AcceleratorState", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum AcceleratorState
    {
        [EnumMember]
        AcceleratorEnabled,
        [EnumMember]
        EnableAcceleratorRequested,
        [EnumMember]
        EnableAcceleratorRequestReceived,
        [EnumMember]
        AcceleratorDisabled,
        [EnumMember]
        DisableAcceleratorRequested,
        [EnumMember]
        DisableAcceleratorRequestReceived
    }
}
