namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="SessionMode", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum SessionMode
	{
		[EnumMemberAttribute()]
		Advanced = 0,

		[EnumMemberAttribute()]
		Standard = 1,

		[EnumMemberAttribute()]
		Modeling = 2,

		[EnumMemberAttribute()]
		Operational = 3,

		[EnumMemberAttribute()]
		Editing = 4,

		[EnumMemberAttribute()]
		Draft = 5,

		[EnumMemberAttribute()]
		Planning = 6,

		[EnumMemberAttribute()]
		Live = 7,

		[EnumMemberAttribute()]
		Portable = 8,

		[EnumMemberAttribute()]
		Active = 9,

		[EnumMemberAttribute()]
		LiveMode = 10,

		[EnumMemberAttribute()]
		Solver = 11,

		[EnumMemberAttribute()]
		ModelingSessionMode = 12,

		[EnumMemberAttribute()]
		None = 13,

		[EnumMemberAttribute()]
		Open = 14,

		[EnumMemberAttribute()]
		UserDataEntry = 15,

		[EnumMemberAttribute()]
		Real = 16,

		[EnumMemberAttribute()]
		Locked = 17,

		[EnumMemberAttribute()]
		Pending = 18,
	}
}
