namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RestrictedEquipmentHoursMode", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RestrictedEquipmentHoursMode
	{
		[EnumMemberAttribute()]
		InsufficientDays = 0,

		[EnumMemberAttribute()]
		ConsiderDepotOpenCloseTimes = 1,

		[EnumMemberAttribute()]
		ConsiderRegionRestrictedOperatingTimes = 2,
	}
}
