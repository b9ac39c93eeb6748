namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="SingleSignOnMode", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Admini" +
		"stration.DataContracts")]
	public enum SingleSignOnMode {

		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Legacy = 1,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Federated = 2,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		GP2 = 3,
	}
}
