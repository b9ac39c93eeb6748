using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "HosSource")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum HosSource
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Quavitec = 1,
        [EnumMember]
        Hos3 = 2
    }
}
