namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="SaveOrderOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class SaveOrderOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private bool IsAtomicOperationField;

		[OptionalFieldAttribute()]
		private SaveOptions SaveOptionsField;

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
		public bool IsAtomicOperation
		{
			get
			{
				return this.IsAtomicOperationField;
			}
			set
			{
				this.IsAtomicOperationField = value;
			}
		}

		[DataMemberAttribute()]
		public SaveOptions SaveOptions
		{
			get
			{
				return this.SaveOptionsField;
			}
			set
			{
				this.SaveOptionsField = value;
			}
		}
	}
}
