namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="OrderType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum OrderType
	{
		[EnumMemberAttribute()]
		Pickup = 0,

		[EnumMemberAttribute()]
		Standard = 1,

		[EnumMemberAttribute()]
		Transfer = 2,

		[EnumMemberAttribute()]
		Delivery = 3,

		[EnumMemberAttribute()]
		DeliveryAndPickup = 4,

		[EnumMemberAttribute()]
		None = 5,

		[EnumMemberAttribute()]
		DelayOrder = 6,

		[EnumMemberAttribute()]
		Service = 7,

		[EnumMemberAttribute()]
		Break = 8,

		[EnumMemberAttribute()]
		DeliveryOrPickup = 9,

		[EnumMemberAttribute()]
		Undefined = 10,
	}
}
