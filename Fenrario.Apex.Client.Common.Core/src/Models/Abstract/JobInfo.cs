/*
 * Base serializable status record for a background job: start and finish times, state and failure
 * reason, sent as a data contract and extended by each job-specific subclass. State and failure
 * reason are stored as strings, and the State and FailureReason properties convert between those
 * strings and enums on every get and set. Each pair shares one backing field, and both forms of
 * each pair are emitted as data members. The KnownType list lets a subclass instance travel
 * through a member typed as JobInfo and be read back as its own type.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	// The DataContractSerializer accepts a derived type in place of JobInfo only if it is named
	// here, so a new job subclass needs its own KnownType entry or serializing it through a
	// JobInfo member fails.
	[Serializable]
	[DataContract(Name = "JobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	[KnownType(typeof(DeleteCustomerJobInfo))]
	[KnownType(typeof(DeleteDailyRoutingSessionJobInfo))]
	[KnownType(typeof(DeleteTerritoriesJobInfo))]
	[KnownType(typeof(AssignRequiredOriginJobInfo))]
	[KnownType(typeof(DeleteUnassignedOrderGroupsJobInfo))]
	[KnownType(typeof(EnhancedMessagingEntityMigrationJobInfo))]
	[KnownType(typeof(NavigationReportAuditJobInfo))]
	[KnownType(typeof(SessionFactoryRefreshJobInfo))]
	[KnownType(typeof(SetupCarriersFromRegionsJobInfo))]
	[KnownType(typeof(ExportPlanningSolutionJobInfo))]
	[KnownType(typeof(CreateTelematicsDeviceNotificationsJobInfo))]
	[KnownType(typeof(BelbemexOneV3CredentialMigrationJobInfo))]
	[KnownType(typeof(BelbemexOneV3EntitySyncJobInfo))]
	[KnownType(typeof(ComputeTollCostsJobInfo))]
	[KnownType(typeof(SaveOrderJobInfo))]
	[KnownType(typeof(SendOrdersJobInfo))]
	[KnownType(typeof(ShadowCopyObfuscationJobInfo))]
	[KnownType(typeof(PrepareTelsavelMigrationDataJobInfo))]
	[KnownType(typeof(RecalculateRoutesJobInfo))]
	[KnownType(typeof(SameDayMatricesJobInfo))]
	[KnownType(typeof(DeleteStrategicRoutingSessionJobInfo))]
	[KnownType(typeof(DeleteBusinessUnitJobInfo))]
	[KnownType(typeof(ShiftDaysJobInfo))]
	[KnownType(typeof(TransferRecurringOrdersJobInfo))]
	[KnownType(typeof(TransferRegionsToBusinessUnitJobInfo))]
	[KnownType(typeof(UpdatePreviousDaysAndWeeksJobInfo))]
	[KnownType(typeof(UpdateStrategicPlanningSessionCacheJobInfo))]
	[KnownType(typeof(SuggestTerritoryJobInfo))]
	[KnownType(typeof(UpdateDailyRoutesJobInfo))]
	[KnownType(typeof(AttachCustomerJobInfo))]
	[KnownType(typeof(CalculateOptimalRouteMetricsJobInfo))]
	[KnownType(typeof(DeleteRoutesJobInfo))]
	[KnownType(typeof(DeleteRegionJobInfo))]
	[KnownType(typeof(CreateTerritoriesJobInfo))]
	[KnownType(typeof(MoveResourcesToRegionJobInfo))]
	[KnownType(typeof(MoveUnassignedOrdersToSessionJobInfo))]
	[KnownType(typeof(OptimizeTerritoriesJobInfo))]
	[KnownType(typeof(RdcMigrationJobInfo))]
	[KnownType(typeof(ComplianceDataRetrievalJobInfo))]
	[KnownType(typeof(QuavitecMigrationJobInfo))]
	[KnownType(typeof(ImportOBD2DiagnosticCodesJobInfo))]
	[KnownType(typeof(GeocodeLocationsJobInfo))]
	[KnownType(typeof(PrepareForNextDayJobInfo))]
	[KnownType(typeof(StrategicRoutingJobInfo))]
	[KnownType(typeof(GenerateRdcMigrationWorkbookJobInfo))]
	[KnownType(typeof(ServicePatternAnalyzerJobInfo))]
	[KnownType(typeof(SaveSessionAsJobInfo))]
	[KnownType(typeof(UpdateCustomerRegionsJobInfo))]
	[KnownType(typeof(InitializeDataWarehouseJobInfo))]
	[KnownType(typeof(ScorecardJobInfo))]
	[KnownType(typeof(UpdateConvertedCustomerJobInfo))]
	[KnownType(typeof(CreateCustomerJobInfo))]
	[KnownType(typeof(CreateDatabaseJobInfo))]
	[KnownType(typeof(ReportGroupJobInfo))]
	[KnownType(typeof(ReportJobInfo))]
	[KnownType(typeof(ShadowProductionJobInfo))]
	[KnownType(typeof(CreateRoutesJobInfo))]
	[KnownType(typeof(GeocodeJobInfo))]
	[KnownType(typeof(RoutingJobInfo))]
	[KnownType(typeof(UpdateServiceTimeJobInfo))]
	[KnownType(typeof(ImportJobInfo))]
	[KnownType(typeof(DataWarehouseKpiExportJobInfo))]
	[KnownType(typeof(DataWarehouseCleansingJobInfo))]
	[KnownType(typeof(FindCustomersJobInfo))]
	[KnownType(typeof(DataWarehouseKpiExecutionJobInfo))]
	public class JobInfo : AggregateRootEntity {
		/// <summary>
		/// OptionalField lets payloads written without this field still deserialize under
		/// formatter-based serialization, leaving it at its default, here null.
		/// </summary>
		[OptionalField]
		private Nullable<DateTime> FinishTimeField;

		[OptionalField]
		private string JobFailureReason_FailureReasonField;

		[OptionalField]
		private string JobState_StateField;

		[OptionalField]
		private Nullable<DateTime> StartTimeField;

		[DataMember()]
		public Nullable<DateTime> FinishTime {
			get { return this.FinishTimeField; }
			set { this.FinishTimeField = value; }
		}

		[DataMember()]
		public string JobFailureReason_FailureReason {
			get { return this.JobFailureReason_FailureReasonField; }
			set { this.JobFailureReason_FailureReasonField = value; }
		}

		/// <summary>
		/// Raw text behind State; setting either this or State changes the other, since State reads
		/// and writes this string.
		/// </summary>
		[DataMember()]
		public string JobState_State {
			get { return this.JobState_StateField; }
			set { this.JobState_StateField = value; }
		}

		[DataMember()]
		public Nullable<DateTime> StartTime {
			get { return this.StartTimeField; }
			set { this.StartTimeField = value; }
		}

		[DataMember]
		public JobFailureReason FailureReason {
			get {
				JobFailureReason value;
				// The TryParse result is ignored: null, empty or unmatched text leaves value at
				// the enum's zero value, and matching is case-sensitive. A numeric string such as
				// "2" parses to the value 2 whether or not a member has it.
				Enum.TryParse(JobFailureReason_FailureReason, out value);
				return value;
			}
			// Stores the member name, so a defined value survives a round trip through the string;
			// an undefined value is stored as its digits.
			set { JobFailureReason_FailureReason = value.ToString(); }
		}

		[DataMember]
		public JobState State {
			get {
				JobState value;
				// Same fallback as FailureReason: text that doesn't parse makes State report the
				// zero-valued JobState member.
				Enum.TryParse(JobState_State, out value);
				return value;
			}
			set { JobState_State = value.ToString(); }
		}
	}
}
