namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="RouteUsageFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
		".DataContracts")]
	[Flags]
	public enum RouteUsageFlags
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RouteTemplates = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DynamicRoutes = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ManuallyCreatedRoutes = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		StaticRoutes = 8,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		RouteExceptions = 16,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ZoneRouting = 32,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Reloads = 64,
	}
}
