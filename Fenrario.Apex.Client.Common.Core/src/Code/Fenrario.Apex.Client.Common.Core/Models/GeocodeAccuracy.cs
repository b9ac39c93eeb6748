using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "GeocodeAccuracy")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum GeocodeAccuracy
    {
        [EnumMember]
        NotApplicable = 0,
        [EnumMember]
        StreetExact = 1,
        [EnumMember]
        RooftopExact = 2,
        [EnumMember]
        StreetHigh = 3,
        [EnumMember]
        RooftopHigh = 4,
        [EnumMember]
        StreetMedium = 5,
        [EnumMember]
        RooftopMedium = 6,
        [EnumMember]
        StreetLow = 7,
        [EnumMember]
        RooftopLow = 8,
        [EnumMember]
        PostalDetail = 9,
        [EnumMember]
        Postal = 10,
        [EnumMember]
        City = 11,
        [EnumMember]
        Unknown = 12,
        [EnumMember]
        Default = 13
    }
}
