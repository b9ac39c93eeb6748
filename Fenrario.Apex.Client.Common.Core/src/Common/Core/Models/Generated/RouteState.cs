namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="RouteState", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RouteState
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Pending = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Started = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Traveling = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WaitingAtStop = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServicingStop = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AtNonServiceableStop = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AtMidRouteDepotStop = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Arrived = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Completed = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Delayed = 9,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PreStartDelay = 10,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PostStartDelay = 11,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AtUnknownStop = 12,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AtRestrictedStop = 13,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AtLayoverStop = 14,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Suspended = 15,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AtMaintenanceStop = 16,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Deployed = 17,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InProgress = 18,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Paused = 19,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OutsideControl = 20,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CancelPending = 21,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReturnCompleted = 22,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		StartOfRouteVisited = 23,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		StartOfRouteListPosted = 24,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CouldNotUpdate = 25,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LoadedInDiff = 26,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Projected = 27,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CompletedCompliant = 28,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		NotLoaded = 29,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Departed = 30,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Open = 31,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Loading = 32,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Dispatched = 33,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Staging = 34,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Returning = 35,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Enroute = 36,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Impending = 37,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WillCall = 38,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unloading = 39,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OnHold = 40,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CheckedOut = 41,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Aborted = 42,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Canceled = 43,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Locked = 44,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Merged = 45,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Published = 46,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AtLocation = 47,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 48,
	}
}
