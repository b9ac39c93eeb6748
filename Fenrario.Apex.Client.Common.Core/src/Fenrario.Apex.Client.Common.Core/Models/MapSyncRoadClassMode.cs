namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// EntireDatabase = 1
	/// LimitToState = 2
	/// LimitToView = 3
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MapSyncRoadClassMode", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mappin" +
		"g.DataContracts")]
	public enum MapSyncRoadClassMode
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		EntireDatabase = 1,

		[EnumMemberAttribute()]
		LimitToState = 2,

		[EnumMemberAttribute()]
		LimitToView = 3,
	}
}
