namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LineItemType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum LineItemType
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		Delivery = 1,

		[EnumMemberAttribute()]
		Pickup = 2,

		[EnumMemberAttribute()]
		Transfer = 3,
	}
}
