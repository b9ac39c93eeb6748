namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="J1587TroubleCodeEventPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class J1587TroubleCodeEventPropertyOptions : DiagnosticTroubleCodeEventPropertyOptions
	{
		[OptionalFieldAttribute()]
		private bool FailureModeIdentifierField;

		[OptionalFieldAttribute()]
		private bool IsProprietaryCodeField;

		[OptionalFieldAttribute()]
		private bool MessageIdentifierField;

		[OptionalFieldAttribute()]
		private bool OccurrenceCountField;

		[OptionalFieldAttribute()]
		private bool ParameterIdentifierField;

		[OptionalFieldAttribute()]
		private bool SubsystemIdentifierField;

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
		public bool IsProprietaryCode
		{
			get
			{
				return this.IsProprietaryCodeField;
			}
			set
			{
				this.IsProprietaryCodeField = value;
			}
		}

		[DataMemberAttribute()]
		public bool MessageIdentifier
		{
			get
			{
				return this.MessageIdentifierField;
			}
			set
			{
				this.MessageIdentifierField = value;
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
		public bool ParameterIdentifier
		{
			get
			{
				return this.ParameterIdentifierField;
			}
			set
			{
				this.ParameterIdentifierField = value;
			}
		}

		[DataMemberAttribute()]
		public bool SubsystemIdentifier
		{
			get
			{
				return this.SubsystemIdentifierField;
			}
			set
			{
				this.SubsystemIdentifierField = value;
			}
		}
	}
}
