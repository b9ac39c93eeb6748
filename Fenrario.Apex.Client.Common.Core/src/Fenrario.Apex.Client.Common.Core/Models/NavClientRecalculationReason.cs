namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// DriverRequested = 0
	/// ApiRequested = 1
	/// AutoRecalculation = 2
	/// DetourRequested = 3
	/// DetourCanceled = 4
	/// PathRequested = 5
	/// ExternalAppRequested = 6
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="NavClientRecalculationReason", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services" +
		".Routing.DataContracts")]
	public enum NavClientRecalculationReason
	{
		[EnumMemberAttribute()]
		DriverRequested = 0,

		[EnumMemberAttribute()]
		ApiRequested = 1,

		[EnumMemberAttribute()]
		AutoRecalculation = 2,

		[EnumMemberAttribute()]
		DetourRequested = 3,

		[EnumMemberAttribute()]
		DetourCanceled = 4,

		[EnumMemberAttribute()]
		PathRequested = 5,

		[EnumMemberAttribute()]
		ExternalAppRequested = 6,
	}
}
