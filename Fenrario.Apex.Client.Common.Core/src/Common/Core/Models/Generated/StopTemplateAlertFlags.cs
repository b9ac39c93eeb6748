namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StopTemplateAlertFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
	[Flags]
	public enum StopTemplateAlertFlags : long
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		GeocodeAttention = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Priority = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BuildingDeliverySequence = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LocationWorkerRestrictions = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		All = 15,
	}
}
