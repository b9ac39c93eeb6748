namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'Java = 0, Android = 1, iOS = 2, WindowsMobile = 
	/// 3, Belbemex = 4'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MobilePlatform", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum MobilePlatform
	{
		[EnumMemberAttribute()]
		Java = 0,

		[EnumMemberAttribute()]
		Android = 1,

		[EnumMemberAttribute()]
		iOS = 2,

		[EnumMemberAttribute()]
		WindowsMobile = 3,

		[EnumMemberAttribute()]
		Belbemex = 4,

		[EnumMemberAttribute()]
		Always = 5,
	}
}
