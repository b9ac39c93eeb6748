namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StatusType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum StatusType
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unknown = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Delivery = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UndeterminedBounce = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PermanentBounce = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TransientBounce = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Complaint = 5,
	}
}
