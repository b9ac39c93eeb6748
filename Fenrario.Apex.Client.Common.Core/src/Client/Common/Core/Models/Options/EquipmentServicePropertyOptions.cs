using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "EquipmentServicePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class EquipmentServicePropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
	{
		[OptionalField]
		private bool CostField;
		[OptionalField]
		private bool DateOfServiceField;
		[OptionalField]
		private bool DurationField;
		[OptionalField]
		private bool EquipmentEntityKeyField;
		[OptionalField]
		private bool NotesField;
		[OptionalField]
		private bool OdometerField;
		[OptionalField]
		private bool PerformedMaintenanceField;
		[OptionalField]
		private bool TotalEngineRuntimeField;
		[OptionalField]
		private bool VendorField;

		[DataMember]
		public bool Cost
        {
            get
            {
                return CostField;
            }
            set
            {
                CostField = value;
            }
        }

		[DataMember]
		public bool DateOfService
        {
            get
            {
                return DateOfServiceField;
            }
            set
            {
                DateOfServiceField = value;
            }
        }

		[DataMember]
		public bool Duration
        {
            get
            {
                return DurationField;
            }
            set
            {
                DurationField = value;
            }
        }

		[DataMember]
		public bool EquipmentEntityKey
        {
            get
            {
                return EquipmentEntityKeyField;
            }
            set
            {
                EquipmentEntityKeyField = value;
            }
        }

		[DataMember]
		public bool Notes
        {
            get
            {
                return NotesField;
            }
            set
            {
                NotesField = value;
            }
        }

		[DataMember]
		public bool Odometer
        {
            get
            {
                return OdometerField;
            }
            set
            {
                OdometerField = value;
            }
        }

		[DataMember]
		public bool PerformedMaintenance
        {
            get
            {
                return PerformedMaintenanceField;
            }
            set
            {
                PerformedMaintenanceField = value;
            }
        }

		[DataMember]
		public bool TotalEngineRuntime
        {
            get
            {
                return TotalEngineRuntimeField;
            }
            set
            {
                TotalEngineRuntimeField = value;
            }
        }

		[DataMember]
		public bool Vendor
        {
            get
            {
                return VendorField;
            }
            set
            {
                VendorField = value;
            }
        }
	}
}
