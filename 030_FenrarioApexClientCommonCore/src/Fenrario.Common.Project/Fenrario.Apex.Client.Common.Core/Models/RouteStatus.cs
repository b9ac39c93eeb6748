namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RouteStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RouteStatus
	{
		[EnumMemberAttribute()]
		Unlocked = 0,

		[EnumMemberAttribute()]
		Finalized = 1,

		[EnumMemberAttribute()]
		None = 2,

		[EnumMemberAttribute()]
		Active = 3,

		[EnumMemberAttribute()]
		Built = 4,

		[EnumMemberAttribute()]
		Undispatched = 5,

		[EnumMemberAttribute()]
		LoadedForHaulSort = 6,

		[EnumMemberAttribute()]
		Scheduled = 7,

		[EnumMemberAttribute()]
		UNINITIALIZED = 8,

		[EnumMemberAttribute()]
		Generated = 9,

		[EnumMemberAttribute()]
		Dispatched = 10,

		[EnumMemberAttribute()]
		Created = 11,

		[EnumMemberAttribute()]
		InPlan = 12,

		[EnumMemberAttribute()]
		Complete = 13,

		[EnumMemberAttribute()]
		RoutingError = 14,

		[EnumMemberAttribute()]
		PlanActive = 15,

		[EnumMemberAttribute()]
		PlanBuilt = 16,

		[EnumMemberAttribute()]
		OK = 17,

		[EnumMemberAttribute()]
		Open = 18,
	}
}
