namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="NetworkPointAddressCandidate", Namespace="http://dispatch.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class NetworkPointAddressCandidate : GeocodeCandidate
	{
		[OptionalFieldAttribute()]
		private NetworkPointAddress NetPointAddressField;

		[DataMemberAttribute()]
		public NetworkPointAddress NetPointAddress
		{
			get
			{
				return this.NetPointAddressField;
			}
			set
			{
				this.NetPointAddressField = value;
			}
		}
	}
}
