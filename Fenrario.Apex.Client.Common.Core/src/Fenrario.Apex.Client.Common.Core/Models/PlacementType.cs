namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="PlacementType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum PlacementType
	{
		[EnumMemberAttribute()]
		AttachedIndeterminateLocation = 0,

		[EnumMemberAttribute()]
		Attached = 1,

		[EnumMemberAttribute()]
		Detached = 2,

		[EnumMemberAttribute()]
		AttachedIndeterminate = 3,

		[EnumMemberAttribute()]
		Manual = 4,
	}
}
