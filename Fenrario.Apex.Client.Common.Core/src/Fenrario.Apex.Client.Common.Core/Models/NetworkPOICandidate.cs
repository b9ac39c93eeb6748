namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="NetworkPOICandidate", Namespace="http://dispatch.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class NetworkPOICandidate : GeocodeCandidate
	{
		[OptionalFieldAttribute()]
		private NetworkPOI NetPOIField;

		[DataMemberAttribute()]
		public NetworkPOI NetPOI
		{
			get
			{
				return this.NetPOIField;
			}
			set
			{
				this.NetPOIField = value;
			}
		}
	}
}
