namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Contains all the states and provinces.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MapDataRegionsEx", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared" +
		"")]
	public enum MapDataRegionsEx : long
	{
		[EnumMemberAttribute()]
		None = 0L,

		[EnumMemberAttribute()]
		Alaska = 1L,

		[EnumMemberAttribute()]
		Alabama = 2L,

		[EnumMemberAttribute()]
		Arkansas = 3L,

		[EnumMemberAttribute()]
		Arizona = 4L,

		[EnumMemberAttribute()]
		California = 5L,

		[EnumMemberAttribute()]
		Colorado = 6L,

		[EnumMemberAttribute()]
		Connecticut = 7L,

		[EnumMemberAttribute()]
		DistrictOfColumbia = 8L,

		[EnumMemberAttribute()]
		Delaware = 9L,

		[EnumMemberAttribute()]
		Florida = 10L,

		[EnumMemberAttribute()]
		Georgia = 11L,

		[EnumMemberAttribute()]
		Hawaii = 12L,

		[EnumMemberAttribute()]
		Iowa = 13L,

		[EnumMemberAttribute()]
		Idaho = 14L,

		[EnumMemberAttribute()]
		Illinois = 15L,

		[EnumMemberAttribute()]
		Indiana = 16L,

		[EnumMemberAttribute()]
		Kansas = 17L,

		[EnumMemberAttribute()]
		Kentucky = 18L,

		[EnumMemberAttribute()]
		Louisiana = 19L,

		[EnumMemberAttribute()]
		Massachusetts = 20L,

		[EnumMemberAttribute()]
		Maryland = 21L,

		[EnumMemberAttribute()]
		Maine = 22L,

		[EnumMemberAttribute()]
		Michigan = 23L,

		[EnumMemberAttribute()]
		Minnesota = 24L,

		[EnumMemberAttribute()]
		Missouri = 25L,

		[EnumMemberAttribute()]
		Mississippi = 26L,

		[EnumMemberAttribute()]
		Montana = 27L,

		[EnumMemberAttribute()]
		NorthCarolina = 28L,

		[EnumMemberAttribute()]
		NorthDakota = 29L,

		[EnumMemberAttribute()]
		Nebraska = 30L,

		[EnumMemberAttribute()]
		NewHampshire = 31L,

		[EnumMemberAttribute()]
		NewJersey = 32L,

		[EnumMemberAttribute()]
		NewMexico = 33L,

		[EnumMemberAttribute()]
		Nevada = 34L,

		[EnumMemberAttribute()]
		NewYork = 35L,

		[EnumMemberAttribute()]
		Ohio = 36L,

		[EnumMemberAttribute()]
		Oklahoma = 37L,

		[EnumMemberAttribute()]
		Oregon = 38L,

		[EnumMemberAttribute()]
		Pennsylvania = 39L,

		[EnumMemberAttribute()]
		RhodeIsland = 40L,

		[EnumMemberAttribute()]
		SouthCarolina = 41L,

		[EnumMemberAttribute()]
		SouthDakota = 42L,

		[EnumMemberAttribute()]
		Tennessee = 43L,

		[EnumMemberAttribute()]
		Texas = 44L,

		[EnumMemberAttribute()]
		Utah = 45L,

		[EnumMemberAttribute()]
		Virginia = 46L,

		[EnumMemberAttribute()]
		Vermont = 47L,

		[EnumMemberAttribute()]
		Washington = 48L,

		[EnumMemberAttribute()]
		WestVirginia = 49L,

		[EnumMemberAttribute()]
		Wisconsin = 50L,

		[EnumMemberAttribute()]
		Wyoming = 51L,

		[EnumMemberAttribute()]
		PuertoRico = 52L,

		[EnumMemberAttribute()]
		UsVirginIslands = 53L,

		[EnumMemberAttribute()]
		Alberta = 54L,

		[EnumMemberAttribute()]
		BritishColumbia = 55L,

		[EnumMemberAttribute()]
		Manitoba = 56L,

		[EnumMemberAttribute()]
		NewBrunswick = 57L,

		[EnumMemberAttribute()]
		NewfoundlandLabrador = 58L,

		[EnumMemberAttribute()]
		NovaScotia = 59L,

		[EnumMemberAttribute()]
		NorthwestTerritories = 60L,

		[EnumMemberAttribute()]
		Nunavut = 61L,

		[EnumMemberAttribute()]
		Ontario = 62L,

		[EnumMemberAttribute()]
		PrinceEdwardIsland = 63L,

		[EnumMemberAttribute()]
		Quebec = 64L,

		[EnumMemberAttribute()]
		Saskatchewan = 65L,

		[EnumMemberAttribute()]
		YukonTerritory = 66L,
	}
}
