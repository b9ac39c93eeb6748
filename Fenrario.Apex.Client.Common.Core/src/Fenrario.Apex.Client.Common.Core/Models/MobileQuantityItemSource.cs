namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'None = 0, Planned = 1, DispatcherAdded = 2, Driv
	/// erAdded = 3, HelperAdded = 4'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MobileQuantityItemSource", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum MobileQuantityItemSource
	{
		[EnumMemberAttribute()]
		None = 0,

		[EnumMemberAttribute()]
		Planned = 1,

		[EnumMemberAttribute()]
		DispatcherAdded = 2,

		[EnumMemberAttribute()]
		DriverAdded = 3,

		[EnumMemberAttribute()]
		HelperAdded = 4,
	}
}
