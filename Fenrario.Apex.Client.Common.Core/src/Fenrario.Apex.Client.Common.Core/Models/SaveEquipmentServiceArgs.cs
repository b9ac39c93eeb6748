namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>The data of an equipment service record to save.</summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SaveEquipmentServiceArgs", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class SaveEquipmentServiceArgs : DataTransferObject
    {
        [OptionalField]
        private double? CostField;

        [OptionalField]
        private string DateOfServiceField;

        [OptionalField]
        private TimeSpan? DurationField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private long EquipmentEntityKeyField;

        [OptionalField]
        private string NotesField;

        [OptionalField]
        private Distance OdometerField;

        [OptionalField]
        private UpdatePerformedMaintenanceArgs[] PerformedMaintenanceUpdatesField;

        [OptionalField]
        private TimeSpan? TotalEngineRuntimeField;

        [OptionalField]
        private string VendorField;

        [DataMember]
        public double? Cost
        {
            get { return CostField; }
            set { CostField = value; }
        }

        [DataMember]
        public string DateOfService
        {
            get { return DateOfServiceField; }
            set { DateOfServiceField = value; }
        }

        [DataMember]
        public TimeSpan? Duration
        {
            get { return DurationField; }
            set { DurationField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public long EquipmentEntityKey
        {
            get { return EquipmentEntityKeyField; }
            set { EquipmentEntityKeyField = value; }
        }

        [DataMember]
        public string Notes
        {
            get { return NotesField; }
            set { NotesField = value; }
        }

        [DataMember]
        public Distance Odometer
        {
            get { return OdometerField; }
            set { OdometerField = value; }
        }

        [DataMember]
        public UpdatePerformedMaintenanceArgs[] PerformedMaintenanceUpdates
        {
            get { return PerformedMaintenanceUpdatesField; }
            set { PerformedMaintenanceUpdatesField = value; }
        }

        [DataMember]
        public TimeSpan? TotalEngineRuntime
        {
            get { return TotalEngineRuntimeField; }
            set { TotalEngineRuntimeField = value; }
        }

        [DataMember]
        public string Vendor
        {
            get { return VendorField; }
            set { VendorField = value; }
        }

        public SaveEquipmentServiceArgs()
        {
        }
    }
}
