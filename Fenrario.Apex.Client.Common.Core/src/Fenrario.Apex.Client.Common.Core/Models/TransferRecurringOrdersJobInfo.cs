namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="TransferRecurringOrdersJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class TransferRecurringOrdersJobInfo : JobInfo
	{
		[OptionalFieldAttribute()]
		private TransferRecurringOrdersResult ResultField;

		[DataMemberAttribute()]
		public TransferRecurringOrdersResult Result
		{
			get
			{
				return this.ResultField;
			}
			set
			{
				this.ResultField = value;
			}
		}
	}
}
