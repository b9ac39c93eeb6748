namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="EntryMethod", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum EntryMethod
	{
		[EnumMemberAttribute()]
		Manually = 0,

		[EnumMemberAttribute()]
		Imported = 1,
	}
}
