namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// [Flags]
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.FlagsAttribute()]
	[DataContractAttribute(Name="MapNodeTypeFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Data" +
		"Contracts")]
	public enum MapNodeTypeFlags
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		NonPenalized = 1,

		[EnumMemberAttribute()]
		Penalized = 2,

		[EnumMemberAttribute()]
		Impasse = 4,

		[EnumMemberAttribute()]
		All = 15,

		[EnumMemberAttribute()]
		ImpassedIntersection = 8,

		[EnumMemberAttribute()]
		Intersection = NonPenalized | Penalized,
	}
}
