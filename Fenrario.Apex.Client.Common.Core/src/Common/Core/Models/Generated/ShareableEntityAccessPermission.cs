namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ShareableEntityAccessPermission", Namespace="http://fenrario.com/apex/DataContracts/")]
	[Flags]
	public enum ShareableEntityAccessPermission
	{
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Read = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Write = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Delete = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		All = 7,
	}
}
