namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Source", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum Source
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Undefined = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ActiveAlert = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MobileAdministration = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserAdministration = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ResourceExceptionProcessor = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReportScheduleProcessor = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Insight = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PanicButton = 7,
	}
}
