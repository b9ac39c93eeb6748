namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="DiagnosticTroubleCodeCriteria", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	[KnownTypeAttribute(typeof(J1587DiagnosticTroubleCodeCriteria))]
	[KnownTypeAttribute(typeof(J1939DiagnosticTroubleCodeCriteria))]
	[KnownTypeAttribute(typeof(OBD2DiagnosticTroubleCodeCriteria))]
	public partial class DiagnosticTroubleCodeCriteria : DataTransferObject
	{
	}
}
