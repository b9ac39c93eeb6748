namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceOutputType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum TelematicsDeviceOutputType
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		NotAssigned = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		IgnitionKillSwitch = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		EngineDeratingDevice = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TelematicsDeviceInputOutputAccessory = 3,
	}
}
