namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LoginStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum LoginStatus
	{
		[EnumMemberAttribute()]
		Success = 0,

		[EnumMemberAttribute()]
		ClientVersionMismatchUpdate = 1,

		[EnumMemberAttribute()]
		ClientCultureVersionMismatchUpdate = 2,

		[EnumMemberAttribute()]
		CultureVersionMismatchUpdate = 3,

		[EnumMemberAttribute()]
		ClientVersionTooOldForPartialTmsUpgrade = 4,

		[EnumMemberAttribute()]
		ClientVersionExceedsMaximumValueForPartialTmsUpgrade = 5,
	}
}
