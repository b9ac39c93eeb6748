using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ScheduleEquipmentMaintenanceArgs", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class ScheduleEquipmentMaintenanceArgs : DataTransferObject
    {
        [OptionalField]
        private long EquipmentMaintenanceInfoEntityKeyField;
        [OptionalField]
        private string ScheduledDateField;

        [DataMember]
        public long EquipmentMaintenanceInfoEntityKey { get { return EquipmentMaintenanceInfoEntityKeyField; } set { EquipmentMaintenanceInfoEntityKeyField = value; } }

        [DataMember]
        public string ScheduledDate { get { return ScheduledDateField; } set { ScheduledDateField = value; } }
    }
}
