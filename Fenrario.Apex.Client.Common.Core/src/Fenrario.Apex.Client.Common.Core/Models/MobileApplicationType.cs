namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'None = 0, Delivery = 1, Tracking = 2, Complianc
	/// e = 3'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MobileApplicationType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum MobileApplicationType
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		Delivery = 1,

		[EnumMemberAttribute()]
		Tracking = 2,

		[EnumMemberAttribute()]
		Compliance = 3,

		[EnumMemberAttribute()]
		Onboard = 4,

		[EnumMemberAttribute()]
		Traverse = 5,
	}
}
