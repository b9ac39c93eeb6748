namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="NetworkArcCandidate", Namespace="http://dispatch.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class NetworkArcCandidate : GeocodeCandidate
	{
		[OptionalFieldAttribute()]
		private NetworkArc NetArcField;

		[DataMemberAttribute()]
		public NetworkArc NetArc
		{
			get
			{
				return this.NetArcField;
			}
			set
			{
				this.NetArcField = value;
			}
		}
	}
}
