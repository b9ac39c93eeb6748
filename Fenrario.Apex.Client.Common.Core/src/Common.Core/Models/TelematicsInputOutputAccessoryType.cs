using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Enum type locates the telematics input/output accessories
    /// </summary>
    [DataContract(Name = "TelematicsInputOutputAccessoryType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TelematicsInputOutputAccessoryType
    {
        /// <summary>
        /// The power take off
        /// </summary>
        [EnumMember]
        PowerTakeOff,

        /// <summary>
        /// The binary sensor
        /// </summary>
        [EnumMember]
        BinarySensor,

        /// <summary>
        /// The door lock
        /// </summary>
        [EnumMember]
        DoorLock,

        /// <summary>
        /// The temperature sensor
        /// </summary>
        [EnumMember]
        TemperatureSensor
    }
}
