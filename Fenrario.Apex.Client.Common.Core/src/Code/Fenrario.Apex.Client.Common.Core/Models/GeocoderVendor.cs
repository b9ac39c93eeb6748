using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "GeocoderVendor")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum GeocoderVendor
    {
        [EnumMember]
        None,
        [EnumMember]
        Belbemex,
        [EnumMember]
        HERE,
        [EnumMember]
        TomTom,
        [EnumMember]
        Bing,
        [EnumMember]
        Nokia,
        [EnumMember]
        Fenrario,
    }
}
