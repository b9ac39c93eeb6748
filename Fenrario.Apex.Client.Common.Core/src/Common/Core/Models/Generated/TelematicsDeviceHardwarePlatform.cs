namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceHardwarePlatform", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared")]
	public enum TelematicsDeviceHardwarePlatform
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unspecified = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Relay = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AMGC = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		FenrarioTelematics = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		IVGB = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		B200 = 5,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		SkyBitz = 6,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TT150 = 7,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TT100 = 8,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TT210 = 9,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TTID = 10,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TT200 = 11,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		SR4 = 12,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Brightdrop = 13,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Geometris = 14,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved = 15,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		SR5 = 16,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AMTS = 17,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		IvgObc = 18,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AUS = 19,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ThirdParty = 20,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		P7000_P8000_P9000 = 21,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ExternalClone = 22,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		OMS = 23,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		MCP = 24,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Gw3 = 25,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		GenericNmeaWA0310 = 26,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		GenericNmeaEM0302 = 27,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		NilarGeotabAndroid = 28,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ZebraTabletAndroid = 29,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		NilarSamsungAndroid = 30,
	}
}
