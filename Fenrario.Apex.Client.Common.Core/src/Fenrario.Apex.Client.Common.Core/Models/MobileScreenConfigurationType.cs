namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are:
	/// 
	/// Unknown = 0
	/// AtDepot = 1
	/// InTransit = 2
	/// AtStop = 3
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MobileScreenConfigurationType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Servic" +
		"es.WCFShared.DataContracts.MobileWorkflow")]
	public enum MobileScreenConfigurationType
	{
		[EnumMemberAttribute()]
		Unknown = 0,

		[EnumMemberAttribute()]
		AtDepot = 1,

		[EnumMemberAttribute()]
		InTransit = 2,

		[EnumMemberAttribute()]
		AtStop = 3,
	}
}
