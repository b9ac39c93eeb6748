namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="DeleteUnassignedOrderGroupsJobParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class DeleteUnassignedOrderGroupsJobParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private long[] UnassignedOrderGroupKeysField;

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
		public long[] UnassignedOrderGroupKeys
		{
			get
			{
				return this.UnassignedOrderGroupKeysField;
			}
			set
			{
				this.UnassignedOrderGroupKeysField = value;
			}
		}
	}
}
