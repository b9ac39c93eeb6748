namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="ServicePatternType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum ServicePatternType
	{
		[EnumMemberAttribute()]
		Regular = 0,

		[EnumMemberAttribute()]
		DayOfWeek = 1,

		[EnumMemberAttribute()]
		TimePeriod = 2,

		[EnumMemberAttribute()]
		WeekMatrix = 3,

		[EnumMemberAttribute()]
		Pattern = 4,

		[EnumMemberAttribute()]
		DailyFrequency = 5,

		[EnumMemberAttribute()]
		FixedCount = 6,

		[EnumMemberAttribute()]
		FixedInterval = 7,
	}
}
