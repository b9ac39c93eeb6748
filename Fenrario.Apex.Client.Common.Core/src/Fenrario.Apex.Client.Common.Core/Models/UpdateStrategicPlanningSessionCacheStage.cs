namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdateStrategicPlanningSessionCacheStage", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum UpdateStrategicPlanningSessionCacheStage
	{
		[EnumMemberAttribute()]
		INITIALIZING = 0,

		[EnumMemberAttribute()]
		SAVING_CACHE = 1,

		[EnumMemberAttribute()]
		REVERTING_CACHE_STATE = 2,
	}
}
