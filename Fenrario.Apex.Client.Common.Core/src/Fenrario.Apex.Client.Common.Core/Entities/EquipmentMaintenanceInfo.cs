using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "EquipmentMaintenanceInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class EquipmentMaintenanceInfo : BusinessUnitBasedAggregateRootEntity, IEntityTypeAttributesAware
	{
		[OptionalField]
		private string CalculatedDueDateField;
		[OptionalField]
		private int? DaysUntilDueDateField;
		[OptionalField]
		private Distance DistanceUntilDueOdometerField;
		[OptionalField]
		private string DueDateField;
		[OptionalField]
		private Distance DueOdometerField;
		[OptionalField]
		private TimeSpan? DueTotalEngineRunTimeField;
		[OptionalField]
		private string EquipmentDescriptionField;
		[OptionalField]
		private long EquipmentEntityKeyField;
		[OptionalField]
		private string EquipmentIdentifierField;
		[OptionalField]
		private string EquipmentMaintenanceInfoState_StateField;
		[OptionalField]
		private long EquipmentMaintenancePlanEntityKeyField;
		[OptionalField]
		private long? EquipmentServiceEntityKeyField;
		[OptionalField]
		private string EquipmentTypeIdentifierField;
		[OptionalField]
		private int? HoursUntilDueEngineHoursField;
		[OptionalField]
		private string MaintenancePlanDescriptionField;
		[OptionalField]
		private string MaintenancePlanIdentifierField;
		[OptionalField]
		private string ScheduledDateField;

		[DataMember]
		public string CalculatedDueDate
		{
			get { return CalculatedDueDateField; }
			set { CalculatedDueDateField = value; }
		}

		[DataMember]
		public int? DaysUntilDueDate
		{
			get { return DaysUntilDueDateField; }
			set { DaysUntilDueDateField = value; }
		}

		[DataMember]
		public Distance DistanceUntilDueOdometer
		{
			get { return DistanceUntilDueOdometerField; }
			set { DistanceUntilDueOdometerField = value; }
		}

		[DataMember]
		public string DueDate
		{
			get { return DueDateField; }
			set { DueDateField = value; }
		}

		[DataMember]
		public Distance DueOdometer
		{
			get { return DueOdometerField; }
			set { DueOdometerField = value; }
		}

		[DataMember]
		public TimeSpan? DueTotalEngineRunTime
		{
			get { return DueTotalEngineRunTimeField; }
			set { DueTotalEngineRunTimeField = value; }
		}

		[DataMember]
		public string EquipmentDescription
		{
			get { return EquipmentDescriptionField; }
			set { EquipmentDescriptionField = value; }
		}

		[DataMember]
		public long EquipmentEntityKey
		{
			get { return EquipmentEntityKeyField; }
			set { EquipmentEntityKeyField = value; }
		}

		[DataMember]
		public string EquipmentIdentifier
		{
			get { return EquipmentIdentifierField; }
			set { EquipmentIdentifierField = value; }
		}

		[DataMember]
		public string EquipmentMaintenanceInfoState_State
		{
			get { return EquipmentMaintenanceInfoState_StateField; }
			set { EquipmentMaintenanceInfoState_StateField = value; }
		}

		[DataMember]
		public long EquipmentMaintenancePlanEntityKey
		{
			get { return EquipmentMaintenancePlanEntityKeyField; }
			set { EquipmentMaintenancePlanEntityKeyField = value; }
		}

		[DataMember]
		public long? EquipmentServiceEntityKey
		{
			get { return EquipmentServiceEntityKeyField; }
			set { EquipmentServiceEntityKeyField = value; }
		}

		[DataMember]
		public string EquipmentTypeIdentifier
		{
			get { return EquipmentTypeIdentifierField; }
			set { EquipmentTypeIdentifierField = value; }
		}

		[DataMember]
		public int? HoursUntilDueEngineHours
		{
			get { return HoursUntilDueEngineHoursField; }
			set { HoursUntilDueEngineHoursField = value; }
		}

		[DataMember]
		public string MaintenancePlanDescription
		{
			get { return MaintenancePlanDescriptionField; }
			set { MaintenancePlanDescriptionField = value; }
		}

		[DataMember]
		public string MaintenancePlanIdentifier
		{
			get { return MaintenancePlanIdentifierField; }
			set { MaintenancePlanIdentifierField = value; }
		}

		[DataMember]
		public string ScheduledDate
		{
			get { return ScheduledDateField; }
			set { ScheduledDateField = value; }
		}

		[DataMember]
		public EquipmentMaintenanceInfoState State
		{
			get
			{
				EquipmentMaintenanceInfoState state;
				Enum.TryParse(EquipmentMaintenanceInfoState_State, out state);
				return state;
			}
			set
			{
				EquipmentMaintenanceInfoState_State = value.ToString();
			}
		}

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.EquipmentMaintenanceInfoTitlePlural,
            TitleSingular = ProjectResources.EquipmentMaintenanceInfoTitleSingular,
            IconImageSmall = ProjectResources.EquipmentIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            HasPermissions = true,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = false
        };
    }
}
