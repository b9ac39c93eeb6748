namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TaskState", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum TaskState
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unassigned = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Assigned = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Dispatched = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Serviced = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Inactive = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Cancelled = 5,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PartiallyAssigned = 6,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PartiallyDispatched = 7,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PartiallyServiced = 8,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PartiallyInactive = 9,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PartiallyCancelled = 10,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unserviceable = 11,
	}
}
