namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="DistanceUnit", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Base.Measurement")]
	public enum DistanceUnit1
	{
		[EnumMemberAttribute()]
		Meter = 0,
	}
}
