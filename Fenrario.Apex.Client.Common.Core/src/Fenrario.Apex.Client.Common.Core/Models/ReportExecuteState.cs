namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="ReportExecuteState", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum ReportExecuteState
	{
		[EnumMemberAttribute()]
		NotRun = 0,

		[EnumMemberAttribute()]
		RunError = 1,

		[EnumMemberAttribute()]
		RunInProgress = 2,

		[EnumMemberAttribute()]
		RunComplete = 3,

		[EnumMemberAttribute()]
		RunInitializing = 4,

		[EnumMemberAttribute()]
		Printing = 5,

		[EnumMemberAttribute()]
		Pending = 6,

		[EnumMemberAttribute()]
		InProgress = 7,

		[EnumMemberAttribute()]
		Failed = 8,

		[EnumMemberAttribute()]
		Success = 9,

		[EnumMemberAttribute()]
		Completed = 10,

		[EnumMemberAttribute()]
		Error = 11,

		[EnumMemberAttribute()]
		Executing = 12,

		[EnumMemberAttribute()]
		Ready = 13,

		[EnumMemberAttribute()]
		Preparing = 14,

		[EnumMemberAttribute()]
		Complete = 15,
	}
}
