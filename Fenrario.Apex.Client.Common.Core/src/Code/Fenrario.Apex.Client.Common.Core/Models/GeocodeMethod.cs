using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "GeocodeMethod")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum GeocodeMethod
    {
        [EnumMember]
        GeocoderAuto,
        [EnumMember]
        GeocoderInteractive,
        [EnumMember]
        GPS,
        [EnumMember]
        UserSupplied,
        [EnumMember]
        UserInteractive,
        [EnumMember]
        None,
        [EnumMember]
        Manual,
        [EnumMember]
        Ignored,
        [EnumMember]
        AutomaticSoftware,
        [EnumMember]
        Unknown,
        [EnumMember]
        ManuallyCorrected,
        [EnumMember]
        FenrarioAnywherePreprocessing,
    }
}
