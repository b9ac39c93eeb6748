using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts", Name = "LampStatus")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LampStatus
    {
        [EnumMember]
        Off = 0,
        [EnumMember]
        On = 1,
        [EnumMember]
        Reserved = 2
    }
}
