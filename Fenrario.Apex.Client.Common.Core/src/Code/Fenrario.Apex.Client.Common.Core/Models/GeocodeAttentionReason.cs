using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "GeocodeAttentionReason")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum GeocodeAttentionReason
    {
        [EnumMember]
        None,
        [EnumMember]
        Ambiguous,
        [EnumMember]
        Threshold,
        [EnumMember]
        MissingFields,
        [EnumMember]
        NoMatches,
        [EnumMember]
        GeocodeError,
        [EnumMember]
        CountryNotSupported,
        [EnumMember]
        CountryNotFound,
        [EnumMember]
        NoResponse,
        [EnumMember]
        NotGeocoded,
    }
}
