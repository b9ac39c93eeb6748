namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RoutePhase", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RoutePhase
	{
		[EnumMemberAttribute()]
		Plan = 0,

		[EnumMemberAttribute()]
		Planning = 1,

		[EnumMemberAttribute()]
		Dispatch = 2,

		[EnumMemberAttribute()]
		NotDeployed = 3,

		[EnumMemberAttribute()]
		Locked = 4,

		[EnumMemberAttribute()]
		Dispatched = 5,

		[EnumMemberAttribute()]
		Transferred = 6,

		[EnumMemberAttribute()]
		NotInPlan = 7,

		[EnumMemberAttribute()]
		Pending = 8,

		[EnumMemberAttribute()]
		Planned = 9,

		[EnumMemberAttribute()]
		Completed = 10,

		[EnumMemberAttribute()]
		Hold = 11,

		[EnumMemberAttribute()]
		Archive = 12,

		[EnumMemberAttribute()]
		Strategic = 13,

		[EnumMemberAttribute()]
		Schedule = 14,

		[EnumMemberAttribute()]
		Unassigned = 15,

		[EnumMemberAttribute()]
		Building = 16,

		[EnumMemberAttribute()]
		Edit = 17,

		[EnumMemberAttribute()]
		Update = 18,

		[EnumMemberAttribute()]
		Dispatching = 19,

		[EnumMemberAttribute()]
		Unplanned = 20,

		[EnumMemberAttribute()]
		Mobile = 21,

		[EnumMemberAttribute()]
		Staged = 22,

		[EnumMemberAttribute()]
		Routed = 23,

		[EnumMemberAttribute()]
		ManifestCommitted = 24,

		[EnumMemberAttribute()]
		PLAN = 25,

		[EnumMemberAttribute()]
		STRATEGIC_SEQUENCING = 26,

		[EnumMemberAttribute()]
		PLANNED = 27,

		[EnumMemberAttribute()]
		Paused = 28,

		[EnumMemberAttribute()]
		Active = 29,

		[EnumMemberAttribute()]
		Reconcilation = 30,

		[EnumMemberAttribute()]
		Rolling = 31,

		[EnumMemberAttribute()]
		StrategicPlanning = 32,

		[EnumMemberAttribute()]
		Manifested = 33,

		[EnumMemberAttribute()]
		Abandoned = 34,

		[EnumMemberAttribute()]
		DispatchPhase = 35,

		[EnumMemberAttribute()]
		PlanningPhase = 36,

		[EnumMemberAttribute()]
		Archived = 37,

		[EnumMemberAttribute()]
		Future = 38,

		[EnumMemberAttribute()]
		Historical = 39,

		[EnumMemberAttribute()]
		Execution = 40,

		[EnumMemberAttribute()]
		Manual = 41,

		[EnumMemberAttribute()]
		Unconfirmed = 42,

		[EnumMemberAttribute()]
		Confirmed = 43,

		[EnumMemberAttribute()]
		Released = 44,

		[EnumMemberAttribute()]
		InProgress = 45,

		[EnumMemberAttribute()]
		Scheduling = 46,

		[EnumMemberAttribute()]
		StagedAndDispatched = 47,

		[EnumMemberAttribute()]
		Territory = 48,

		[EnumMemberAttribute()]
		Assigned = 49,

		[EnumMemberAttribute()]
		Main = 50,

		[EnumMemberAttribute()]
		Frozen = 51,

		[EnumMemberAttribute()]
		Prepared = 52,
	}
}
