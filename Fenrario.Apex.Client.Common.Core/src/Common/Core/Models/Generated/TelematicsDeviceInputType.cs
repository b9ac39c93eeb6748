namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceInputType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum TelematicsDeviceInputType
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		NotAssigned = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TelematicsDeviceInputOutputAccessory = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		IgnitionKillSwitch = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		EngineDeratingDevice = 3,
	}
}
