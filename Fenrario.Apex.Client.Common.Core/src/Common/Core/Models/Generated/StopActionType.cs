namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StopActionType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum StopActionType
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Delivery = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Pickup = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Break = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Layover = 3,
	}
}
