namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains the results of a server lookup operation to validate a telematics device.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Login", Name = "LookupTelematicsDeviceResult")]
    public class LookupTelematicsDeviceResult : LookupDeviceResult
    {
        /// <summary>
        /// Gets or sets the device message processing facility entity key.
        /// </summary>
        ///<value>
        /// Device message processing facility entity key.
        ///</value>
        [DataMember()]
        public long DeviceMessageProcessingFacilityEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the equipment entity key.
        /// </summary>
        /// <value>
        /// Equipment entity key.
        /// </value>
        [DataMember()]
        public long? EquipmentEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the hardware platform.
        /// </summary>
        /// <value>
        /// Hardware platform.
        /// </value>
        [DataMember()]
        public string HardwarePlatform { get; set; }
        
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// Identifier.
        /// </value>
        [DataMember()]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the telematics device's customer link entity key.
        /// </summary>
        /// <value>
        /// Telematics device's customer link entity key.
        /// </value>
        [DataMember()]
        public long TelematicsDeviceCustomerLinkEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the telematics device entity key.
        /// </summary>
        /// <value>
        /// Telematics device entity key.
        /// </value>
        [DataMember()]
        public long TelematicsDeviceEntityKey { get; set; }
    }
}
