namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StopType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum StopType
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DiversionStop = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MaintenanceStop = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MidRouteDepotStop = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceableStop = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Break = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LayoverStop = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RestrictedStop = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RouteDelayStop = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UnknownStop = 8,
	}
}
