namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LineItemNote", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class LineItemNote : OrderNote
	{
		[OptionalFieldAttribute()]
		private string LineItemIdentifierField;

		[DataMemberAttribute()]
		public string LineItemIdentifier
		{
			get
			{
				return this.LineItemIdentifierField;
			}
			set
			{
				this.LineItemIdentifierField = value;
			}
		}
	}
}
