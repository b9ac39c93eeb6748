namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StopAlertFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
	[Flags]
	public enum StopAlertFlags : long
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]	
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]	
		RequiredOrigin = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LocationEquipmentTypeRestriction = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PreferredRouteId = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MustMakeTimeWindow = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AllowedDeliveryDays = 16,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OrderBeginEndDate = 32,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		GeocodeAttention = 64,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Priority = 128,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ArriveBeforeOpenTime = 256,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ArriveAfterCloseTime = 512,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		WorkPastCloseTime = 1024,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		MissedTimeWindow = 2048,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TimeWindowImportance = 4096,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		BuildingDeliverySequence = 8192,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Template = 16384,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DependentTaskOnDifferentRoute = 32768,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DependentTaskIncorrectSequence = 65536,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		LocationWorkerRestriction = 131072,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Urgency = 262144,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		All = 425983,
	}
}
