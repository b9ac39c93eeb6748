namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="RouteTenderState", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum RouteTenderState
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Tendered = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Accepted = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Declined = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Withdrawn = 4,
	}
}
