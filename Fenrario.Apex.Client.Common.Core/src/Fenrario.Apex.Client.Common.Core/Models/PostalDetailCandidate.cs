namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="PostalDetailCandidate", Namespace="http://dispatch.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class PostalDetailCandidate : GeocodeCandidate
	{
		[OptionalFieldAttribute()]
		private string PostalCodeField;

		[DataMemberAttribute()]
		public string PostalCode
		{
			get
			{
				return this.PostalCodeField;
			}
			set
			{
				this.PostalCodeField = value;
			}
		}
	}
}
