namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LoggingLevel", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
		".DataContracts")]
	public enum LoggingLevel
	{
		[EnumMemberAttribute()]
		Fatal = 0,

		[EnumMemberAttribute()]
		Error = 1,

		[EnumMemberAttribute()]
		Warn = 2,

		[EnumMemberAttribute()]
		Info = 3,

		[EnumMemberAttribute()]
		Debug = 4,

		[EnumMemberAttribute()]
		Off = 5,
	}
}
