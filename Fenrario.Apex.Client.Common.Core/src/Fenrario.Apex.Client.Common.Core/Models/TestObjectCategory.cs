namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The category contained in the test object for unit testing.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="TestObjectCategory", Namespace="http://fenrario.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class TestObjectCategory : AggregateRootEntity
	{
	}
}
