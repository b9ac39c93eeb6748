namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'Sprint = 0, Verizon = 1, ATT = 2, TMobile = 3, B
	/// ellCanada = 4, Telus = 5, Rogers = 6, None = 7'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MobileNetworkOperator", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum MobileNetworkOperator
	{
		[EnumMemberAttribute()]
		Sprint = 0,

		[EnumMemberAttribute()]
		Verizon = 1,

		[EnumMemberAttribute()]
		ATT = 2,

		[EnumMemberAttribute()]
		TMobile = 3,

		[EnumMemberAttribute()]
		BellCanada = 4,

		[EnumMemberAttribute()]
		Telus = 5,

		[EnumMemberAttribute()]
		Rogers = 6,

		[EnumMemberAttribute()]
		None = 7,
	}
}
