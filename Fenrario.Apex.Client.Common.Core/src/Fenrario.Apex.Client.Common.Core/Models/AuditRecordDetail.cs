namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="AuditRecordDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class AuditRecordDetail : DomainEntity
	{
		[OptionalFieldAttribute()]
		private string NewValueField;

		[OptionalFieldAttribute()]
		private string OldValueField;

		[OptionalFieldAttribute()]
		private string PropertyNameField;

		[DataMemberAttribute()]
		public string NewValue
		{
			get
			{
				return this.NewValueField;
			}
			set
			{
				this.NewValueField = value;
			}
		}

		[DataMemberAttribute()]
		public string OldValue
		{
			get
			{
				return this.OldValueField;
			}
			set
			{
				this.OldValueField = value;
			}
		}

		[DataMemberAttribute()]
		public string PropertyName
		{
			get
			{
				return this.PropertyNameField;
			}
			set
			{
				this.PropertyNameField = value;
			}
		}
	}
}
