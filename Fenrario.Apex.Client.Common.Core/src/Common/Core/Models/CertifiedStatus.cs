using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "CertifiedStatus", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum CertifiedStatus
    {
        [EnumMember]
        Uncertified,
        [EnumMember]
        Certified,
        [EnumMember]
        Instructed,
        [EnumMember]
        Reviewed
    }
}
