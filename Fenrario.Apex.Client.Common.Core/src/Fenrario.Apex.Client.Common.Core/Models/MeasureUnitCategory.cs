namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'Time = 0, Distance = 1, Currency = 2, LiquidVolu
	/// me = 3, Number = 4, Count = 5, Percent = 6'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MeasureUnitCategory", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShar" +
		"ed.DataContracts.DataWarehouse")]
	public enum MeasureUnitCategory
	{
		[EnumMemberAttribute()]
		Time = 0,

		[EnumMemberAttribute()]
		Distance = 1,

		[EnumMemberAttribute()]
		Currency = 2,

		[EnumMemberAttribute()]
		LiquidVolume = 3,

		[EnumMemberAttribute()]
		Number = 4,

		[EnumMemberAttribute()]
		Count = 5,

		[EnumMemberAttribute()]
		Percent = 6,
	}
}
