namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="VideoResolution", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum VideoResolution
	{
		[EnumMemberAttribute()]
		CifAt5Fps = 0,

		[EnumMemberAttribute()]
		D1At15Fps = 1,

		[EnumMemberAttribute()]
		D1At5Fps = 2,
	}
}
