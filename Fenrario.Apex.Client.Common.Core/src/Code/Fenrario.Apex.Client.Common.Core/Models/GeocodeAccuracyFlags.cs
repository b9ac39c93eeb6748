using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Flags]
    [DataContract(
        Namespace = "http://fenrario.com/apex/DataContracts/",
        Name = "GeocodeAccuracyFlags")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum GeocodeAccuracyFlags
    {
        [EnumMember]
        None = 0x0000,

        [EnumMember]
        StreetExact = 0x0001,

        [EnumMember]
        RooftopExact = 0x0002,

        [EnumMember]
        StreetHigh = 0x0004,

        [EnumMember]
        RooftopHigh = 0x0008,

        [EnumMember]
        StreetMedium = 0x0010,

        [EnumMember]
        RooftopMedium = 0x0020,

        [EnumMember]
        StreetLow = 0x0040,

        [EnumMember]
        RooftopLow = 0x0080,

        [EnumMember]
        PostalDetail = 0x0100,

        [EnumMember]
        Postal = 0x0200,

        [EnumMember]
        City = 0x0400
    }
}
