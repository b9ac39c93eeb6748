namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="RoutingStage", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RoutingStage
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PreparingData = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		CreatingRoutes = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		OptimizingRoutes = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		SavingRoutes = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Polishing = 4,
	}
}
