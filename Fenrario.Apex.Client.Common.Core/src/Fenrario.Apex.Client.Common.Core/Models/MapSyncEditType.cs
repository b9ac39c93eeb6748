namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// AddArc = 1
	/// DeleteArc = 2
	/// UpdateArc = 3
	/// AddPOI = 4
	/// DeletePOI = 5
	/// UpdatePOI = 6
	/// TurnPenalty = 7
	/// AddImpasse = 8
	/// DeleteImpasse = 9
	/// RoadClass = 10
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MapSyncEditType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Data" +
		"Contracts")]
	public enum MapSyncEditType
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		AddArc = 1,

		[EnumMemberAttribute()]
		DeleteArc = 2,

		[EnumMemberAttribute()]
		UpdateArc = 3,

		[EnumMemberAttribute()]
		AddPOI = 4,

		[EnumMemberAttribute()]
		DeletePOI = 5,

		[EnumMemberAttribute()]
		UpdatePOI = 6,

		[EnumMemberAttribute()]
		TurnPenalty = 7,

		[EnumMemberAttribute()]
		AddImpasse = 8,

		[EnumMemberAttribute()]
		DeleteImpasse = 9,

		[EnumMemberAttribute()]
		RoadClass = 10,
	}
}
