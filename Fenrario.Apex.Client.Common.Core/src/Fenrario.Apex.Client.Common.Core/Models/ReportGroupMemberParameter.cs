namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="ReportGroupMemberParameter", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class ReportGroupMemberParameter : DomainEntity
	{
		[OptionalFieldAttribute()]
		private string ParameterNameField;

		[OptionalFieldAttribute()]
		private long ReportEntityKeyField;

		[OptionalFieldAttribute()]
		private string ReportParameterDefinition_ParameterValueType_ParameterValueTypeField;

		[OptionalFieldAttribute()]
		private object ValueField;

		[DataMemberAttribute()]
		public string ParameterName
		{
			get
			{
				return this.ParameterNameField;
			}
			set
			{
				this.ParameterNameField = value;
			}
		}

		[DataMemberAttribute()]
		public long ReportEntityKey
		{
			get
			{
				return this.ReportEntityKeyField;
			}
			set
			{
				this.ReportEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public string ReportParameterDefinition_ParameterValueType_ParameterValueType
		{
			get
			{
				return this.ReportParameterDefinition_ParameterValueType_ParameterValueTypeField;
			}
			set
			{
				this.ReportParameterDefinition_ParameterValueType_ParameterValueTypeField = value;
			}
		}

		[DataMemberAttribute()]
		public object Value
		{
			get
			{
				return this.ValueField;
			}
			set
			{
				this.ValueField = value;
			}
		}

		public ReportParameterDefinition.ParameterValueType ParameterValueType
		{
			get
			{
				ReportParameterDefinition.ParameterValueType result;
				System.Enum.TryParse(this.ReportParameterDefinition_ParameterValueType_ParameterValueType, out result);
				return result;
			}
			set
			{
				this.ReportParameterDefinition_ParameterValueType_ParameterValueType = value.ToString();
			}
		}
	}
}
