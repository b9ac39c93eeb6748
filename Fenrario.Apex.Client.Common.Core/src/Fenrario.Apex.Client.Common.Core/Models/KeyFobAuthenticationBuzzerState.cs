namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="KeyFobAuthenticationBuzzerState", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum KeyFobAuthenticationBuzzerState
	{
		[EnumMemberAttribute()]
		UseRegionSetting = 0,

		[EnumMemberAttribute()]
		Disabled = 1,

		[EnumMemberAttribute()]
		Enabled = 2,
	}
}
