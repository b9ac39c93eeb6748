namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StopState", Namespace="http://fenrario.com/apex/DataContracts/")]
    public enum StopState
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Pending = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Arrived = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Servicing = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Departed = 3,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Pulled = 4,
		PendingAfter = Departed,
		TemporaryPlan = Departed,
	}
}
