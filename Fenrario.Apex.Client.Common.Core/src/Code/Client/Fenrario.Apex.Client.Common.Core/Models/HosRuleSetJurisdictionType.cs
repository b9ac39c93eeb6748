using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "HosRuleSetJurisdictionType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum HosRuleSetJurisdictionType
    {
        [EnumMember]
        UsFederal = 1,
        [EnumMember]
        UsState = 2,
        [EnumMember]
        Canadian = 3,
        [EnumMember]
        CanadianNonFederal = 4,
        [EnumMember]
        CanadianExemption = 5,
        [EnumMember]
        UsFederalCoDriver = 6,
        [EnumMember]
        None = 7,
        [EnumMember]
        CanadaAlberta = 8,
        [EnumMember]
        CanadaQuebec = 9,
    }
}
