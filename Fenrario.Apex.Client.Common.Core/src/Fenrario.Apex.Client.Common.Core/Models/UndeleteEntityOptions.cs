namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UndeleteEntityOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class UndeleteEntityOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private long[] EntityKeysField;

		[OptionalFieldAttribute()]
		private string EntityTypeField;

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
		public long[] EntityKeys
		{
			get
			{
				return this.EntityKeysField;
			}
			set
			{
				this.EntityKeysField = value;
			}
		}

		[DataMemberAttribute()]
		public string EntityType
		{
			get
			{
				return this.EntityTypeField;
			}
			set
			{
				this.EntityTypeField = value;
			}
		}
	}
}
