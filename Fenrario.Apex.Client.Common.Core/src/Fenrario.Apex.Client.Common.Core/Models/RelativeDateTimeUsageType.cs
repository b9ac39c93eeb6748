namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RelativeDateTimeUsageType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RelativeDateTimeUsageType
	{
		[EnumMemberAttribute()]
		StartDate = 0,

		[EnumMemberAttribute()]
		EndDate = 1,

		[EnumMemberAttribute()]
		Distinct = 2,

		[EnumMemberAttribute()]
		Any = 3,

		[EnumMemberAttribute()]
		Range = 4,
	}
}
