namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.FlagsAttribute()]
	[DataContractAttribute(Name="PurchasableModules", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum PurchasableModules : long
	{
		[EnumMemberAttribute()]
		HoursOfService = 1,

		[EnumMemberAttribute()]
		Core = 2,

		[EnumMemberAttribute()]
		Planning = 4,

		[EnumMemberAttribute()]
		FullPackage = 8,

		[EnumMemberAttribute()]
		BasePlatform = 16,

		[EnumMemberAttribute()]
		LatitudeNavigator = 32,

		[EnumMemberAttribute()]
		LatitudeSafety = 64,

		[EnumMemberAttribute()]
		Routing = 128,

		[EnumMemberAttribute()]
		Authoring = 256,

		[EnumMemberAttribute()]
		Envision = 512,

		[EnumMemberAttribute()]
		Compliance = 1024,

		[EnumMemberAttribute()]
		Eld = 2048,

		[EnumMemberAttribute()]
		Ifta = 4096,

		[EnumMemberAttribute()]
		Messaging = 8192,

		[EnumMemberAttribute()]
		BaseHome = 16384,

		[EnumMemberAttribute()]
		DualDevice = 32768,

		[EnumMemberAttribute()]
		TelematicsB = 65536,

		[EnumMemberAttribute()]
		TerritoryManagement = 131072,

		[EnumMemberAttribute()]
		Territory = 262144,

		[EnumMemberAttribute()]
		LoadExecution = 524288,

		[EnumMemberAttribute()]
		ActiveAlert = 1048576,

		[EnumMemberAttribute()]
		Dispatch = 2097152,

		[EnumMemberAttribute()]
		TripLens = 4194304,

		[EnumMemberAttribute()]
		DSDMobile = 8388608,

		[EnumMemberAttribute()]
		DSDManagement = 16777216,

		[EnumMemberAttribute()]
		RollingHorizonRouting = 33554432,

		[EnumMemberAttribute()]
		DVIR = 67108864,

		[EnumMemberAttribute()]
		IFTA = 134217728,

		[EnumMemberAttribute()]
		Navigation = 268435456,

		[EnumMemberAttribute()]
		Telematics = 536870912,

		[EnumMemberAttribute()]
		All = 1073741824,

		[EnumMemberAttribute()]
		Insight = 2147483648L,

		[EnumMemberAttribute()]
		EnhancedMessaging = 4294967296L,

		[EnumMemberAttribute()]
		RIC = 8589934592L,

		[EnumMemberAttribute()]
		HOS3 = 17179869184L,

		[EnumMemberAttribute()]
		DVIRDrive = 34359738368L,

		[EnumMemberAttribute()]
		RoutingModule = 68719476736L,

		[EnumMemberAttribute()]
		OptimizationSequencing = 137438953472L,

		[EnumMemberAttribute()]
		Route = 274877906944L,

		[EnumMemberAttribute()]
		AdvancedRouting = 549755813888L,

		[EnumMemberAttribute()]
		DispatchExecution = 1099511627776L,

		[EnumMemberAttribute()]
		OrderingAndDispatchers = 2199023255552L,

		[EnumMemberAttribute()]
		BaseClients = 4398046511104L,

		[EnumMemberAttribute()]
		Optimization = 8796093022208L,

		[EnumMemberAttribute()]
		TeamExplorer = 17592186044416L,

		[EnumMemberAttribute()]
		RoutingSensitiveServices = 35184372088832L,

		[EnumMemberAttribute()]
		CtPlusFullPack = 70368744177664L,

		[EnumMemberAttribute()]
		BasicRouting = 140737488355328L,

		[EnumMemberAttribute()]
		DisabledEquipment = 281474976710656L,

		[EnumMemberAttribute()]
		FenrarioAnywhere = 562949953421312L,
	}
}
