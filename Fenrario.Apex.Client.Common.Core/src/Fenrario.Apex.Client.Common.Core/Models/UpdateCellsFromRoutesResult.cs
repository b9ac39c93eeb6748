namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdateCellsFromRoutesResult", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class UpdateCellsFromRoutesResult : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private UpdateCellsFromRoutesError[] ErrorsField;

		[OptionalFieldAttribute()]
		private Cell[] SavedCellsField;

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
		public UpdateCellsFromRoutesError[] Errors
		{
			get
			{
				return this.ErrorsField;
			}
			set
			{
				this.ErrorsField = value;
			}
		}

		[DataMemberAttribute()]
		public Cell[] SavedCells
		{
			get
			{
				return this.SavedCellsField;
			}
			set
			{
				this.SavedCellsField = value;
			}
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[DataContractAttribute(Name="UpdateCellsFromRoutesResult.UpdateCellsFromRoutesError", Namespace="http://fenrario.com/apex/DataContracts/")]
		[System.SerializableAttribute()]
		public partial class UpdateCellsFromRoutesError : object, IExtensibleDataObject
		{
			[System.NonSerializedAttribute()]
			private ExtensionDataObject extensionDataField;

			[OptionalFieldAttribute()]
			private string IdentifierField;

			[OptionalFieldAttribute()]
			private ErrorCode ReasonField;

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
			public string Identifier
			{
				get
				{
					return this.IdentifierField;
				}
				set
				{
					this.IdentifierField = value;
				}
			}

			[DataMemberAttribute()]
			public ErrorCode Reason
			{
				get
				{
					return this.ReasonField;
				}
				set
				{
					this.ReasonField = value;
				}
			}
		}
	}
}
