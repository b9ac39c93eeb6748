namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="SequencingGoal", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
		".Options")]
	public enum SequencingGoal
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Default = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Cost = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TimeWindow = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DriveTime = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Pass = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 5,
	}
}
