namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RolePermission", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RolePermission
	{
		[EnumMemberAttribute()]
		BusinessUnitView = 0,

		[EnumMemberAttribute()]
		ViewRegions = 1,
	}
}
