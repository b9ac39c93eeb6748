namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RushHourOverrides", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RushHourOverrides
	{
		[EnumMemberAttribute()]
		PlanToScale = 0,

		[EnumMemberAttribute()]
		None = 1,

		[EnumMemberAttribute()]
		EmbeddedAV = 2,

		[EnumMemberAttribute()]
		Historic = 3,

		[EnumMemberAttribute()]
		NoRushHour = 4,
	}
}
