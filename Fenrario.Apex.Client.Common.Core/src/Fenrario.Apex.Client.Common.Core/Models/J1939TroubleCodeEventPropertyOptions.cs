namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="J1939TroubleCodeEventPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class J1939TroubleCodeEventPropertyOptions : DiagnosticTroubleCodeEventPropertyOptions
	{
		[OptionalFieldAttribute()]
		private bool FailureModeIdentifierField;

		[OptionalFieldAttribute()]
		private bool OccurrenceCountField;

		[OptionalFieldAttribute()]
		private bool SourceAddressField;

		[OptionalFieldAttribute()]
		private bool SuspectParameterNumberField;

		[DataMemberAttribute()]
		public bool FailureModeIdentifier
		{
			get
			{
				return this.FailureModeIdentifierField;
			}
			set
			{
				this.FailureModeIdentifierField = value;
			}
		}

		[DataMemberAttribute()]
		public bool OccurrenceCount
		{
			get
			{
				return this.OccurrenceCountField;
			}
			set
			{
				this.OccurrenceCountField = value;
			}
		}

		[DataMemberAttribute()]
		public bool SourceAddress
		{
			get
			{
				return this.SourceAddressField;
			}
			set
			{
				this.SourceAddressField = value;
			}
		}

		[DataMemberAttribute()]
		public bool SuspectParameterNumber
		{
			get
			{
				return this.SuspectParameterNumberField;
			}
			set
			{
				this.SuspectParameterNumberField = value;
			}
		}
	}
}
