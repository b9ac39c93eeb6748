namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// There are 4 allowed values:
	/// AsNeeded = 0
	/// Full = 1
	/// Empty = 2
	/// None = 3
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LoadAction", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum LoadAction
	{
		[EnumMemberAttribute()]
		AsNeeded = 0,

		[EnumMemberAttribute()]
		Full = 1,

		[EnumMemberAttribute()]
		Empty = 2,

		[EnumMemberAttribute()]
		None = 3,

		[EnumMemberAttribute()]
		OptimizeWithRoute = 4,

		[EnumMemberAttribute()]
		RetainInventoryAdjusted = 5,

		[EnumMemberAttribute()]
		Deliver = 6,

		[EnumMemberAttribute()]
		Both = 7,
	}
}
