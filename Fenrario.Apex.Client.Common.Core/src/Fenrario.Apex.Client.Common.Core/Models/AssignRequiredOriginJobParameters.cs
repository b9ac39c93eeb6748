namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="AssignRequiredOriginJobParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class AssignRequiredOriginJobParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private long[] DepotEntityKeysField;

		[OptionalFieldAttribute()]
		private long[] RecurringOrderEntityKeysField;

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
		public long[] DepotEntityKeys
		{
			get
			{
				return this.DepotEntityKeysField;
			}
			set
			{
				this.DepotEntityKeysField = value;
			}
		}

		[DataMemberAttribute()]
		public long[] RecurringOrderEntityKeys
		{
			get
			{
				return this.RecurringOrderEntityKeysField;
			}
			set
			{
				this.RecurringOrderEntityKeysField = value;
			}
		}
	}
}
