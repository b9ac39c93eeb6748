namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;


	/// <summary>
	/// The values for this enumeration are: 'NotApplicable = 0, MobileDevice = 1, ClientAppli
	/// cation = 2, System = 3'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="ManipulationSource", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum ManipulationSource
	{
		[EnumMemberAttribute()]
		NotApplicable = 0,

		[EnumMemberAttribute()]
		MobileDevice = 1,

		[EnumMemberAttribute()]
		ClientApplication = 2,

		[EnumMemberAttribute()]
		System = 3,
	}
}
