using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.FenraRiowork.Geocoding", Name = "GeocoderVendor")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum GeocoderVendor1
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
    }
}
