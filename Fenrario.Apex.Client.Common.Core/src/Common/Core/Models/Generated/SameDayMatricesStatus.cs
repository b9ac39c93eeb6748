namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="SameDayMatricesStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum SameDayMatricesStatus
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BuildRequestQueued = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BuildStarted = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BuildCompleted = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BuildFailed = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InputAvailable = 5,
	}
}
