namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Interstates = 1
	/// PrimaryRoads = 2
	/// SecondaryRoads = 3
	/// LocalRoads = 4
	/// Ramps = 5
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MapSyncRoadClassLevel", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mappin" +
		"g.DataContracts")]
	public enum MapSyncRoadClassLevel
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		Interstates = 1,

		[EnumMemberAttribute()]
		PrimaryRoads = 2,

		[EnumMemberAttribute()]
		SecondaryRoads = 3,

		[EnumMemberAttribute()]
		LocalRoads = 4,

		[EnumMemberAttribute()]
		Ramps = 5,
	}
}
