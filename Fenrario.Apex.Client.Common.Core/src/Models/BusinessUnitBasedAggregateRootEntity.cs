using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// The BusinessUnitBasedAggregateRootEntity class is a Business Unit entity (aggregate root).
	/// </summary>
	[Serializable()]
	[DebuggerStepThrough()]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "BusinessUnitBasedAggregateRootEntity", Namespace = "http://fenrario.com/apex/DataContracts/")]
	[KnownType(typeof(VisibleInMultipleRegionsAggregateRootEntity))]
	[KnownType(typeof(Carrier))]
	[KnownType(typeof(Equipment))]
	[KnownType(typeof(BaseMobileDevice))]
	[KnownType(typeof(MobileDevice))]
	[KnownType(typeof(TelematicsDevice))]
	[KnownType(typeof(LocationCategory))]
	[KnownType(typeof(ContactList))]
	[KnownType(typeof(CompartmentType))]
	[KnownType(typeof(ComplianceAlert))]
	[KnownType(typeof(CorrespondenceMailingList))]
	[KnownType(typeof(ProductType))]
	[KnownType(typeof(ResourceExceptionRuleEx))]
	[KnownType(typeof(EquipmentProfile))]
	[KnownType(typeof(DiagnosticTroubleCodeEvent))]
	[KnownType(typeof(J1587TroubleCodeEvent))]
	[KnownType(typeof(J1939TroubleCodeEvent))]
	[KnownType(typeof(OBD2TroubleCodeEvent))]
	[KnownType(typeof(WorkerAlert))]
	[KnownType(typeof(PrintTemplate))]
	[KnownType(typeof(CustomForm))]
	[KnownType(typeof(ReportSchedule))]
	[KnownType(typeof(DailyReportSchedule))]
	[KnownType(typeof(MonthlyReportSchedule))]
	[KnownType(typeof(WeeklyReportSchedule))]
	[KnownType(typeof(Location))]
	[KnownType(typeof(LandmarkLocation))]
	[KnownType(typeof(MaintenanceLocation))]
	[KnownType(typeof(FuelLocation))]
	[KnownType(typeof(LayoverLocation))]
	[KnownType(typeof(RestrictedLocation))]
	[KnownType(typeof(Depot))]
	[KnownType(typeof(ServiceLocation))]
	[KnownType(typeof(OnboardCode))]
	[KnownType(typeof(PackageType))]
	[KnownType(typeof(EquipmentMaintenancePlan))]
	[KnownType(typeof(Account))]
	[KnownType(typeof(OrderClass))]
	[KnownType(typeof(SKU))]
	[KnownType(typeof(TimeWindowType))]
	[KnownType(typeof(ServiceLocationCategory))]
	[KnownType(typeof(WorkerType))]
	[KnownType(typeof(EquipmentType))]
	[KnownType(typeof(ServiceTimeType))]
	[KnownType(typeof(Worker))]
	[KnownType(typeof(TelematicsInputOutputAccessory))]
	[KnownType(typeof(ActiveAlertProfile))]
	[KnownType(typeof(ActiveAlertRecipient))]
	[KnownType(typeof(Camera))]
	[KnownType(typeof(RegionLevel))]
	[KnownType(typeof(ActiveAlertRecipientType))]
	[KnownType(typeof(CannedTextMessage))]
	[KnownType(typeof(TelematicsDeviceInputOutputConfiguration))]
	[KnownType(typeof(EquipmentMaintenanceInfo))]
	[KnownType(typeof(EquipmentService))]
	[KnownType(typeof(EquipmentManufacturer))]
	[KnownType(typeof(FormControl))]
	[KnownType(typeof(ServicePattern))]
	[KnownType(typeof(DayOfWeekServicePattern))]
	[KnownType(typeof(TimePeriodServicePattern))]
	[KnownType(typeof(ServicePatternSet))]
	[KnownType(typeof(ReportGroup))]
	[KnownType(typeof(Report))]
	[KnownType(typeof(NotificationRecipient))]
	[KnownType(typeof(TransferTemplateSet))]
	[KnownType(typeof(Region))]
	[KnownType(typeof(WorkflowConfiguration))]
	[KnownType(typeof(ReasonCodeBase))]
	[KnownType(typeof(RouteOptimizationRejectionReasonCode))]
	[KnownType(typeof(RouteBreakReasonCode))]
	[KnownType(typeof(RouteDelayReasonCode))]
	[KnownType(typeof(StopUnserviceableReasonCode))]
	[KnownType(typeof(QuantityReasonCode))]
	public class BusinessUnitBasedAggregateRootEntity : AggregateRootEntity
	{
		[OptionalField()]
		private Int64 BusinessUnitEntityKeyField;

		/// <summary>
		/// Gets or sets the BusinessUnitEntityKey for the entity.
		/// </summary>
		[DataMember()]
		public Int64 BusinessUnitEntityKey
		{
			get
			{
				return this.BusinessUnitEntityKeyField;
			}
			set
			{
				this.BusinessUnitEntityKeyField = value;
			}
		}
	}
}
