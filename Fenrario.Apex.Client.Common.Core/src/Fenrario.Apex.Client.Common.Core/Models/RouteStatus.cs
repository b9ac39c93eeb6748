namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RouteStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RouteStatus
	{
		Unlocked = Active,

		[EnumMemberAttribute()]
		Finalized = 1,

		None = Active,

		[EnumMemberAttribute()]
		Active = 0,

		[EnumMemberAttribute()]
		Built = 4,

		Undispatched = Active,

		[EnumMemberAttribute()]
		LoadedForHaulSort = 6,

		Scheduled = Active,

		UNINITIALIZED = Active,

		Generated = Active,

		Dispatched = Built,

		Created = Active,

		InPlan = Active,

		[EnumMemberAttribute()]
		Complete = 13,

		RoutingError = Active,

		PlanActive = Active,

		PlanBuilt = Built,

		OK = Active,

		Open = Active,
	}
}
