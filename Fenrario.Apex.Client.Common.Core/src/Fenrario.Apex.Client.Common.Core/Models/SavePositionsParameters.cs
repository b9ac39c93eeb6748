/*
 * Request payload for saving equipment positions: a device key, an optional equipment key and a
 * batch of timestamped samples, each pairing a position data point with a telemetry data point.
 */
using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract(Name = "SavePositionsParameters", Namespace = "http://fenrario.com/apex/")]
    public class SavePositionsParameters : IExtensibleDataObject
    {
        /// <summary>
        /// Keeps data-contract members this type does not define so they survive a round trip;
        /// NonSerialized leaves it out of binary serialization.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionData;

        public SavePositionsParameters()
        {
        }

        public ExtensionDataObject ExtensionData
        {
            get { return extensionData; }
            set { extensionData = value; }
        }

        [DataMember]
        public EquipmentDataPoint[] DataPoints { get; set; }

        [DataMember]
        public long DeviceEntityKey { get; set; }

        [DataMember]
        public long? EquipmentEntityKey { get; set; }
    }
    [Serializable]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class EquipmentDataPoint : DataTransferObject
    {
        [DataMember]
        public PositionDataPoint PositionDataPoint { get; set; }
        [DataMember]
        public TelemetryDataPoint TelemetryDataPoint { get; set; }
        [DataMember]
        public DateTime Timestamp { get; set; }
    }
}
