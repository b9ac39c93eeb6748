namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="SearchableEntities", Namespace="http://fenrario.com/apex/DataContracts/")]
	[Flags]
	public enum SearchableEntities : long {

		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Equipment = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Depot = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LayoverLocation = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceLocation = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Order = 16,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PackageType = 32,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Route = 64,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RouteTemplate = 128,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceableStop = 256,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceableStopTemplate = 512,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Sku = 1024,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UnassignedOrderGroup = 2048,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		User = 4096,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Worker = 8192,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MaintenanceLocation = 16384,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		All = 262143,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Dropped = 32768,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ArchivedDropped = 65536,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SensitiveAddress = 131072
	}
}
