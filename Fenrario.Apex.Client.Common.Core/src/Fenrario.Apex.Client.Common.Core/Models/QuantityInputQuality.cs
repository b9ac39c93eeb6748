namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="QuantityInputQuality", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum QuantityInputQuality
	{
		[EnumMemberAttribute()]
		NotSet = 0,

		[EnumMemberAttribute()]
		Scanned = 1,

		[EnumMemberAttribute()]
		Checked = 2,

		[EnumMemberAttribute()]
		Entered = 3,

		[EnumMemberAttribute()]
		GroupScanned = 4,

		[EnumMemberAttribute()]
		GroupChecked = 5,
	}
}
