namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'DriverRequested = 0, ApiRequested = 1, AutoRecal
	/// culation = 2, DetourRequested = 3, DetourCanceled = 4, PathRequested = 5, ExternalAppR
	/// equested = 6'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="NavRecalculationReason", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum NavRecalculationReason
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
