using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AccessoryState", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public enum AccessoryState
    {
        [EnumMember]
        VoltageHigh,
        [EnumMember]
        VoltageLow,
        [EnumMember]
        Any
    }
}
