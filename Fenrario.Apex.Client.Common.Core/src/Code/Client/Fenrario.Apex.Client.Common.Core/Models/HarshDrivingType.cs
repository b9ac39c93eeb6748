using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts", Name = "HarshDrivingType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum HarshDrivingType
    {
        [EnumMember]
        Acceleration = 0,
        [EnumMember]
        Braking = 1,
        [EnumMember]
        Cornering = 2
    }
}
