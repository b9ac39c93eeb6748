using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "ImportConstantOperation")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ImportConstantOperation
    {
        [EnumMember]
        None,
        [EnumMember]
        Append,
        [EnumMember]
        Prepend,
        [EnumMember]
        Replace,
        [EnumMember]
        KeepExisting,
    }
}
