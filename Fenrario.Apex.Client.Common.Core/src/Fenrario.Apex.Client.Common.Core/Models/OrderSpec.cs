namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="OrderSpec", Namespace="http://fenrario.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class OrderSpec : OrderBaseSpec
	{
		public OrderSpec() : base()
		{
		}

		public OrderSpec(SimpleOrder order) : base(order)
		{
		}

		public OrderSpec(TransferOrder order) : base(order)
		{
		}
	}
}
