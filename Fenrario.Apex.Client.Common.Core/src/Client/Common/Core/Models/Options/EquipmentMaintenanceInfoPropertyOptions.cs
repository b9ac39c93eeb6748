using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "EquipmentMaintenanceInfoPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class EquipmentMaintenanceInfoPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
	{
		[OptionalField]
		private bool CalculatedDueDateField;
		[OptionalField]
		private bool DaysUntilDueDateField;
		[OptionalField]
		private bool DistanceUntilDueOdometerField;
		[OptionalField]
		private bool DueDateField;
		[OptionalField]
		private bool DueOdometerField;
		[OptionalField]
		private bool DueTotalEngineRunTimeField;
		[OptionalField]
		private bool EquipmentDescriptionField;
		[OptionalField]
		private bool EquipmentEntityKeyField;
		[OptionalField]
		private bool EquipmentIdentifierField;
		[OptionalField]
		private bool EquipmentMaintenanceInfoState_StateField;
		[OptionalField]
		private bool EquipmentMaintenancePlanEntityKeyField;
		[OptionalField]
		private bool EquipmentServiceEntityKeyField;
		[OptionalField]
		private bool EquipmentTypeIdentifierField;
		[OptionalField]
		private bool HoursUntilDueEngineHoursField;
		[OptionalField]
		private bool MaintenancePlanDescriptionField;
		[OptionalField]
		private bool MaintenancePlanIdentifierField;
		[OptionalField]
		private bool ScheduledDateField;

		[DataMember]
		public bool CalculatedDueDate
        {
            get
            {
                return CalculatedDueDateField;
            }
            set
            {
                CalculatedDueDateField = value;
            }
        }

		[DataMember]
		public bool DaysUntilDueDate
        {
            get
            {
                return DaysUntilDueDateField;
            }
            set
            {
                DaysUntilDueDateField = value;
            }
        }

		[DataMember]
		public bool DistanceUntilDueOdometer
        {
            get
            {
                return DistanceUntilDueOdometerField;
            }
            set
            {
                DistanceUntilDueOdometerField = value;
            }
        }

		[DataMember]
		public bool DueDate
        {
            get
            {
                return DueDateField;
            }
            set
            {
                DueDateField = value;
            }
        }

		[DataMember]
		public bool DueOdometer
        {
            get
            {
                return DueOdometerField;
            }
            set
            {
                DueOdometerField = value;
            }
        }

		[DataMember]
		public bool DueTotalEngineRunTime
        {
            get
            {
                return DueTotalEngineRunTimeField;
            }
            set
            {
                DueTotalEngineRunTimeField = value;
            }
        }

		[DataMember]
		public bool EquipmentDescription
        {
            get
            {
                return EquipmentDescriptionField;
            }
            set
            {
                EquipmentDescriptionField = value;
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
		public bool EquipmentIdentifier
        {
            get
            {
                return EquipmentIdentifierField;
            }
            set
            {
                EquipmentIdentifierField = value;
            }
        }

		[DataMember]
		public bool EquipmentMaintenanceInfoState_State
        {
            get
            {
                return EquipmentMaintenanceInfoState_StateField;
            }
            set
            {
                EquipmentMaintenanceInfoState_StateField = value;
            }
        }

		[DataMember]
		public bool EquipmentMaintenancePlanEntityKey
        {
            get
            {
                return EquipmentMaintenancePlanEntityKeyField;
            }
            set
            {
                EquipmentMaintenancePlanEntityKeyField = value;
            }
        }

		[DataMember]
		public bool EquipmentServiceEntityKey
        {
            get
            {
                return EquipmentServiceEntityKeyField;
            }
            set
            {
                EquipmentServiceEntityKeyField = value;
            }
        }

		[DataMember]
		public bool EquipmentTypeIdentifier
        {
            get
            {
                return EquipmentTypeIdentifierField;
            }
            set
            {
                EquipmentTypeIdentifierField = value;
            }
        }

		[DataMember]
		public bool HoursUntilDueEngineHours
        {
            get
            {
                return HoursUntilDueEngineHoursField;
            }
            set
            {
                HoursUntilDueEngineHoursField = value;
            }
        }

		[DataMember]
		public bool MaintenancePlanDescription
        {
            get
            {
                return MaintenancePlanDescriptionField;
            }
            set
            {
                MaintenancePlanDescriptionField = value;
            }
        }

		[DataMember]
		public bool MaintenancePlanIdentifier
        {
            get
            {
                return MaintenancePlanIdentifierField;
            }
            set
            {
                MaintenancePlanIdentifierField = value;
            }
        }

		[DataMember]
		public bool ScheduledDate
        {
            get
            {
                return ScheduledDateField;
            }
            set
            {
                ScheduledDateField = value;
            }
        }

		[DataMember]
		public bool State
        {
            get
            {
                return EquipmentMaintenanceInfoState_State;
            }
            set
            {
                EquipmentMaintenanceInfoState_State = value;
            }
        }
	}
}
