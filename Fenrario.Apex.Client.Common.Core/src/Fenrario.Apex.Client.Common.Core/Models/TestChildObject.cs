namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// A child of the test object for unit testing.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="TestChildObject", Namespace="http://fenrario.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class TestChildObject : DomainEntity
	{
	}
}
