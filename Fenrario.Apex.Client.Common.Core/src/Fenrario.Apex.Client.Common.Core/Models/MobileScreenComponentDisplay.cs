namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'Default = 0, Hidden = 1, QuickAction = 2, TaskLi
	/// st = 3, Menu = 4'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MobileScreenComponentDisplay", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Servic" +
		"es.WCFShared.DataContracts.MobileWorkflow")]
	public enum MobileScreenComponentDisplay
	{
		[EnumMemberAttribute()]
		Default = 0,

		[EnumMemberAttribute()]
		Hidden = 1,

		[EnumMemberAttribute()]
		QuickAction = 2,

		[EnumMemberAttribute()]
		TaskList = 3,

		[EnumMemberAttribute()]
		Menu = 4,
	}
}
