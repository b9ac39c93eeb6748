namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ScenarioType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum ScenarioType
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AsIs = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Path = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Sequence = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Daily = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Cycle = 4,
	}
}
