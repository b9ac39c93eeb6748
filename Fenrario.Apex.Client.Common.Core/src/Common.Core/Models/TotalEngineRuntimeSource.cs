using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Source for a total engine runtime value.
    /// </summary>
    [DataContract(Name = "TotalEngineRuntimeSource", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared")]
    public enum TotalEngineRuntimeSource
    {
        /// <summary>
        /// Unknown source.
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Derived from a CAN vehicle bus
        /// </summary>
        [EnumMember]
        VehicleBus,

        /// <summary>
        /// Derived from a telematics device.
        /// </summary>
        [EnumMember]
        Device,

        /// <summary>
        /// Chosen automatically.
        /// </summary>
        [EnumMember]
        Auto
    }
}
