namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'None = 0, ServiceWindowEarly = 1, ServiceWindowL
	/// ate = 2, OpenCloseEarly = 3, OpenCloseLate = 4'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MissedTimeWindowType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum MissedTimeWindowType
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		ServiceWindowEarly = 1,

		[EnumMemberAttribute()]
		ServiceWindowLate = 2,

		[EnumMemberAttribute()]
		OpenCloseEarly = 3,

		[EnumMemberAttribute()]
		OpenCloseLate = 4,

		[EnumMemberAttribute()]
		EarlyBoth = 5,

		[EnumMemberAttribute()]
		EarlyOnly = 6,

		[EnumMemberAttribute()]
		LateForNumberOfHours = 7,

		[EnumMemberAttribute()]
		LateForTimeOfDay = 8,

		[EnumMemberAttribute()]
		EarlyForNumberOfHours = 9,

		[EnumMemberAttribute()]
		EarlyForTimeOfDay = 10,
	}
}
