namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.FlagsAttribute()]
	[DataContractAttribute(Name="RouteAlertFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RouteAlertFlags
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		All = 1,

		[EnumMemberAttribute()]
		Unspecified = 2,

		[EnumMemberAttribute()]
		CellBoundaries = 4,

		[EnumMemberAttribute()]
		CellEquipmentTypeRestrictions = 8,

		[EnumMemberAttribute()]
		HasStopAlerts = 16,

		[EnumMemberAttribute()]
		MaxQuantitySize1 = 32,

		[EnumMemberAttribute()]
		MaxQuantitySize2 = 64,

		[EnumMemberAttribute()]
		MaxQuantitySize3 = 128,

		[EnumMemberAttribute()]
		MaxReloads = 256,

		[EnumMemberAttribute()]
		MaxServiceStops = 512,

		[EnumMemberAttribute()]
		MaxTime = 1024,

		[EnumMemberAttribute()]
		MaxTravelTime = 2048,

		[EnumMemberAttribute()]
		PickupsAtEnd = 4096,

		[EnumMemberAttribute()]
		PreferredRouteTime = 8192,

		[EnumMemberAttribute()]
		Priority = 16384,

		[EnumMemberAttribute()]
		ReloadAsLastStop = 32768,

		[EnumMemberAttribute()]
		RoadRestrictions = 65536,

		[EnumMemberAttribute()]
		RouteMinimums = 131072,

		[EnumMemberAttribute()]
		RunningCapacitySize1 = 262144,

		[EnumMemberAttribute()]
		RunningCapacitySize2 = 524288,

		[EnumMemberAttribute()]
		RunningCapacitySize3 = 1048576,

		[EnumMemberAttribute()]
		TemplateStopSequence = 2097152,

		[EnumMemberAttribute()]
		TimeOfDayRestriction = 4194304,

		[EnumMemberAttribute()]
		CompartmentCapacity = 8388608,

		[EnumMemberAttribute()]
		NoMatchingCompartment = 16777216,

		[EnumMemberAttribute()]
		ReloadDepotSKUMinimumRestriction = 33554432,
	}
}
