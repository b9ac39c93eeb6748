namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// [Flags]
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.FlagsAttribute()]
	[DataContractAttribute(Name="MobileDeviceUsageFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Adminis" +
		"tration.DataContracts")]
	public enum MobileDeviceUsageFlags
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		JavaMobileDevices = 1,

		[EnumMemberAttribute()]
		AndroidMobileDevices = 2,

		[EnumMemberAttribute()]
		IOSMobileDevices = 4,

		[EnumMemberAttribute()]
		BelbemexMobileDevices = 8,
	}
}
