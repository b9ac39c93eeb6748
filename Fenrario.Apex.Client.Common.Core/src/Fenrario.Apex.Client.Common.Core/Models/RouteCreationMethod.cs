namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RouteCreationMethod", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RouteCreationMethod
	{
		[EnumMemberAttribute()]
		SuggestRouteNewRouteServer = 0,

		[EnumMemberAttribute()]
		SuggestRouteNewRoute = 1,

		[EnumMemberAttribute()]
		GeneratedByMobileDeviceData = 2,

		[EnumMemberAttribute()]
		GeneratedByTelematicsDeviceData = 3,

		[EnumMemberAttribute()]
		Manual = 4,

		[EnumMemberAttribute()]
		Dynamic = 5,

		[EnumMemberAttribute()]
		Template = 6,

		[EnumMemberAttribute()]
		Import = 7,

		[EnumMemberAttribute()]
		FromPoints = 8,

		[EnumMemberAttribute()]
		FromSplit = 9,
	}
}
