namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="OnboardCodeType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum OnboardCodeType
	{
		[EnumMemberAttribute()]
		Rest = 0,

		[EnumMemberAttribute()]
		Break = 1,

		[EnumMemberAttribute()]
		Wait = 2,

		[EnumMemberAttribute()]
		Layover = 3,
	}
}
