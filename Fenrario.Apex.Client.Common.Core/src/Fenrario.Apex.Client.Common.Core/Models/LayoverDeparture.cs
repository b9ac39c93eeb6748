namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LayoverDeparture", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	[KnownTypeAttribute(typeof(FixedArrivalAtNextStopLayover))]
	[KnownTypeAttribute(typeof(FixedDepartureLayover))]
	[KnownTypeAttribute(typeof(FixedDurationLayover))]
	public partial class LayoverDeparture : DataTransferObject
	{
	}
}
