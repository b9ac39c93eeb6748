namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RoutePhase", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RoutePhase
	{
		[EnumMemberAttribute()]
		Plan = 1,

		Planning = Plan,

		[EnumMemberAttribute()]
		Dispatch = 2,

		[EnumMemberAttribute()]
		NotDeployed = 3,

		[EnumMemberAttribute()]
		Locked = 4,

		Dispatched = Dispatch,

		[EnumMemberAttribute()]
		Transferred = 6,

		[EnumMemberAttribute()]
		NotInPlan = 7,

		[EnumMemberAttribute()]
		Pending = 8,

		Planned = Plan,

		Completed = Archive,

		[EnumMemberAttribute()]
		Hold = 11,

		[EnumMemberAttribute()]
		Archive = 12,

		[EnumMemberAttribute()]
		Strategic = 13,

		[EnumMemberAttribute()]
		Schedule = 0,

		Unassigned = Strategic,

		Building = Dispatch,

		Edit = Strategic,

		[EnumMemberAttribute()]
		Update = 18,

		Dispatching = Dispatch,

		[EnumMemberAttribute()]
		Unplanned = 20,

		Mobile = Dispatch,

		Staged = Plan,

		Routed = Dispatch,

		ManifestCommitted = Strategic,

		PLAN = Plan,

		STRATEGIC_SEQUENCING = Strategic,

		PLANNED = Strategic,

		Paused = Strategic,

		Active = Dispatch,

		[EnumMemberAttribute()]
		Reconcilation = 30,

		Rolling = Strategic,

		StrategicPlanning = Strategic,

		Manifested = Plan,

		Abandoned = Archive,

		DispatchPhase = Dispatch,

		PlanningPhase = Plan,

		Archived = Archive,

		Future = Strategic,

		Historical = Archive,

		Execution = Dispatch,

		Manual = Strategic,

		Unconfirmed = Plan,

		Confirmed = Dispatch,

		Released = Dispatch,

		InProgress = Dispatch,

		Scheduling = Schedule,

		[EnumMemberAttribute()]
		StagedAndDispatched = 47,

		Territory = Strategic,

		[EnumMemberAttribute()]
		Assigned = 49,

		Main = Strategic,

		Frozen = Strategic,

		Prepared = Strategic,
	}
}
