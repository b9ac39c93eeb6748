namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.FlagsAttribute()]
	[DataContractAttribute(Name="QuantityType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum QuantityType
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		Delivery = 1,

		[EnumMemberAttribute()]
		Pickup = 2,

		[EnumMemberAttribute()]
		Over = 4,

		[EnumMemberAttribute()]
		Short = 8,

		[EnumMemberAttribute()]
		Damaged = 16,
	}
}
