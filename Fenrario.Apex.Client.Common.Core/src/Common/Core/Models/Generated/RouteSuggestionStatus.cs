namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="RouteSuggestionStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RouteSuggestionStatus
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Pending = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DriverAccepted = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DriverRejected = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SystemRejected = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RejectedForRoute = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UnableToApplySuggestion = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DriverRejectedAllForRoute = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DriverNoResponse = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DispatcherAccepted = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DispatcherRejected = 9,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DispatcherRejectedAllForRoute = 10,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DispatcherNoResponse = 11,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SystemAccepted = 12,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Applied = 13,
	}
}
