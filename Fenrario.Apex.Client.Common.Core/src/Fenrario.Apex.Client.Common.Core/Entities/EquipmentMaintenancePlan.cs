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
	[DataContract(Name = "EquipmentMaintenancePlan", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class EquipmentMaintenancePlan : VisibleInMultipleRegionsAggregateRootEntity, IEntityTypeAttributesAware
	{
		[OptionalField]
		private string DescriptionField;
		[OptionalField]
		private long[] EquipmentTypeEntityKeysField;
		[OptionalField]
		private string IdentifierField;
		[OptionalField]
		private bool IsDeletedField;
		[OptionalField]
		private bool ScheduleByDistanceField;
		[OptionalField]
		private Distance ScheduleByDistanceValueField;
		[OptionalField]
		private bool ScheduleByEngineHoursField;
		[OptionalField]
		private int? ScheduleByEngineHoursValueField;
		[OptionalField]
		private bool ScheduleByMonthsField;
		[OptionalField]
		private int? ScheduleByMonthsValueField;

		public override string ToString()
		{
			return EntityDescriber.Describe(this);
		}

		public override bool ShouldAssignPrimaryRegion()
		{
			return false;
		}

		[DataMember]
		public string Description
		{
			get { return DescriptionField; }
			set { DescriptionField = value; }
		}

		[DataMember]
		public long[] EquipmentTypeEntityKeys
		{
			get { return EquipmentTypeEntityKeysField; }
			set { EquipmentTypeEntityKeysField = value; }
		}

		[DataMember]
		public string Identifier
		{
			get { return IdentifierField; }
			set { IdentifierField = value; }
		}

		[DataMember]
		public bool IsDeleted
		{
			get { return IsDeletedField; }
			set { IsDeletedField = value; }
		}

		[DataMember]
		public bool ScheduleByDistance
		{
			get { return ScheduleByDistanceField; }
			set { ScheduleByDistanceField = value; }
		}

		[DataMember]
		public Distance ScheduleByDistanceValue
		{
			get { return ScheduleByDistanceValueField; }
			set { ScheduleByDistanceValueField = value; }
		}

		[DataMember]
		public bool ScheduleByEngineHours
		{
			get { return ScheduleByEngineHoursField; }
			set { ScheduleByEngineHoursField = value; }
		}

		[DataMember]
		public int? ScheduleByEngineHoursValue
		{
			get { return ScheduleByEngineHoursValueField; }
			set { ScheduleByEngineHoursValueField = value; }
		}

		[DataMember]
		public bool ScheduleByMonths
		{
			get { return ScheduleByMonthsField; }
			set { ScheduleByMonthsField = value; }
		}

		[DataMember]
		public int? ScheduleByMonthsValue
		{
			get { return ScheduleByMonthsValueField; }
			set { ScheduleByMonthsValueField = value; }
		}

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.EquipmentMaintenancePlanTitlePlural,
            TitleSingular = ProjectResources.EquipmentMaintenancePlanTitleSingular,
            IconImageSmall = ProjectResources.EquipmentIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            HasPermissions = true,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = false
        };
	}
}
