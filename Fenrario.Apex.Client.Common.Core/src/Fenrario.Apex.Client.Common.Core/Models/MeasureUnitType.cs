namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'Hours = 0, Miles = 1, Currency = 2, Number = 3, 
	/// Count = 4, Percent = 5, Gallons = 6, Kilometers = 7, Liters = 8, Minutes = 9'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MeasureUnitType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared" +
		".DataContracts.DataWarehouse")]
	public enum MeasureUnitType
	{
		[EnumMemberAttribute()]
		Hours = 0,

		[EnumMemberAttribute()]
		Miles = 1,

		[EnumMemberAttribute()]
		Currency = 2,

		[EnumMemberAttribute()]
		Number = 3,

		[EnumMemberAttribute()]
		Count = 4,

		[EnumMemberAttribute()]
		Percent = 5,

		[EnumMemberAttribute()]
		Gallons = 6,

		[EnumMemberAttribute()]
		Kilometers = 7,

		[EnumMemberAttribute()]
		Liters = 8,

		[EnumMemberAttribute()]
		Minutes = 9,
	}
}
