namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// AbsoluteValue = 1
	/// PercentIncrease = 2
	/// PercentDecrease = 3
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MapSyncRoadClassOperation", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapp" +
		"ing.DataContracts")]
	public enum MapSyncRoadClassOperation
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		AbsoluteValue = 1,

		[EnumMemberAttribute()]
		PercentIncrease = 2,

		[EnumMemberAttribute()]
		PercentDecrease = 3,
	}
}
