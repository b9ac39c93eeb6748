using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DefaultHostMode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Controllers.QuavitecEntityManager")]
    public enum DefaultHostMode
    {
        [EnumMember]
        Unspecified = 0,
        [EnumMember]
        Eld = 1,
        [EnumMember]
        Mixed = 2,
        [EnumMember]
        Aobrd = 3,
        [EnumMember]
        OnPrem = 4,
        [EnumMember]
        OnCore = 5,
        [EnumMember]
        ELDAndPortal = 6,
        [EnumMember]
        EDOnly = 7,
        [EnumMember]
        HosUSA = 8,
        [EnumMember]
        HosCanada = 9
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DefaultHostMode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    public enum DefaultHostMode1
    {
        [EnumMember]
        Unspecified = 0,
        [EnumMember]
        Eld = 1,
        [EnumMember]
        Mixed = 2,
        [EnumMember]
        Aobrd = 3
    }
}
