namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdatePreviousDaysAndWeeksJobParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class UpdatePreviousDaysAndWeeksJobParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private RecurringOrderDaysAndWeeksData[] OrdersToUpdateField;

		public ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		[DataMemberAttribute()]
		public RecurringOrderDaysAndWeeksData[] OrdersToUpdate
		{
			get
			{
				return this.OrdersToUpdateField;
			}
			set
			{
				this.OrdersToUpdateField = value;
			}
		}
	}
}
