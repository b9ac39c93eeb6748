namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="AllowDisallow", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum AllowDisallow
	{
		[EnumMemberAttribute()]
		Allow = 0,

		[EnumMemberAttribute()]
		Disallow = 1,

		[EnumMemberAttribute()]
		Disallowed = 2,

		[EnumMemberAttribute()]
		Allowed = 3,
	}
}
