using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "ImportStage")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ImportStage
    {
        [EnumMember]
        Initialization,
        [EnumMember]
        Validation,
        [EnumMember]
        Transferring,
        [EnumMember]
        Submitting,
        [EnumMember]
        Geocoding,
        [EnumMember]
        Routing,
        [EnumMember]
        GeneratingPath,
        [EnumMember]
        Unknown,
    }
}
