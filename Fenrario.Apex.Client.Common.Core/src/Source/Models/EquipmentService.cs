using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentService", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    public class EquipmentService: BusinessUnitBasedAggregateRootEntity
    {
        [OptionalField]
        private double? CostField;

        [OptionalField]
        private string DateOfServiceField;

        [OptionalField]
        private TimeSpan? DurationField;

        [OptionalField]
        private long EquipmentEntityKeyField;

        [OptionalField]
        private string NotesField;

        [OptionalField]
        private Distance OdometerField;

        [OptionalField]
        private EquipmentService.PerformedMaintenanceDetail[] PerformedMaintenanceField;

        [OptionalField]
        private TimeSpan? TotalEngineRuntimeField;

        [OptionalField]
        private string VendorField;

        public EquipmentService() : base()
        {
        }

        [DataMember]
        public double? Cost
        {
            get => this.CostField;

            set => this.CostField = value;
        }

        [DataMember]
        public string DateOfService
        {
            get => this.DateOfServiceField;

            set => this.DateOfServiceField = value;
        }

        [DataMember]
        public TimeSpan? Duration
        {
            get => this.DurationField;

            set => this.DurationField = value;
        }

        [DataMember]
        public long EquipmentEntityKey
        {
            get => this.EquipmentEntityKeyField;

            set => this.EquipmentEntityKeyField = value;
        }

        [DataMember]
        public string Notes
        {
            get => this.NotesField;

            set => this.NotesField = value;
        }

        [DataMember]
        public Distance Odometer
        {
            get => this.OdometerField;

            set => this.OdometerField = value;
        }

        [DataMember]
        public EquipmentService.PerformedMaintenanceDetail[] PerformedMaintenance
        {
            get => this.PerformedMaintenanceField;

            set => this.PerformedMaintenanceField = value;
        }

        [DataMember]
        public TimeSpan? TotalEngineRuntime
        {
            get => this.TotalEngineRuntimeField;

            set => this.TotalEngineRuntimeField = value;
        }

        [DataMember]
        public string Vendor
        {
            get => this.VendorField;

            set => this.VendorField = value;
        }

        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "EquipmentService.PerformedMaintenanceDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [Serializable]
        public class PerformedMaintenanceDetail: IExtensibleDataObject
        {
            [NonSerialized]
            private ExtensionDataObject extensionDataField;

            [OptionalField]
            private long EquipmentMaintenanceInfoEntityKeyField;

            [OptionalField]
            private string EquipmentMaintenancePlanDescriptionField;

            [OptionalField]
            private string EquipmentMaintenancePlanIdentifierField;

            public PerformedMaintenanceDetail()
            {
            }

            public ExtensionDataObject ExtensionData
            {
                get => this.extensionDataField;

                set => this.extensionDataField = value;
            }

            [DataMember]
            public long EquipmentMaintenanceInfoEntityKey
            {
                get => this.EquipmentMaintenanceInfoEntityKeyField;

                set => this.EquipmentMaintenanceInfoEntityKeyField = value;
            }

            [DataMember]
            public string EquipmentMaintenancePlanDescription
            {
                get => this.EquipmentMaintenancePlanDescriptionField;

                set => this.EquipmentMaintenancePlanDescriptionField = value;
            }

            [DataMember]
            public string EquipmentMaintenancePlanIdentifier
            {
                get => this.EquipmentMaintenancePlanIdentifierField;

                set => this.EquipmentMaintenancePlanIdentifierField = value;
            }
        }
    }
}
