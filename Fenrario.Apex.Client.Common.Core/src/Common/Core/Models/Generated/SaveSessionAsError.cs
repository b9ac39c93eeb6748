namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="SaveSessionAsError", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum SaveSessionAsError
	{

		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DuplicateSession = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FailedToResetRoute = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FailedToMoveRouteToPlan = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InvalidStartDate = 4,
	}
}
