namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="ShiftDaysJobParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class ShiftDaysJobParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private DayShiftOptions OptionsField;

		[OptionalFieldAttribute()]
		private DomainInstance[] RecurringOrdersField;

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
		public DayShiftOptions Options
		{
			get
			{
				return this.OptionsField;
			}
			set
			{
				this.OptionsField = value;
			}
		}

		[DataMemberAttribute()]
		public DomainInstance[] RecurringOrders
		{
			get
			{
				return this.RecurringOrdersField;
			}
			set
			{
				this.RecurringOrdersField = value;
			}
		}
	}
}
