namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RetrieveMapChangedAreasOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
	[System.SerializableAttribute()]
	public partial class RetrieveMapChangedAreasOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private bool ForceEditsRefreshField;

		[OptionalFieldAttribute()]
		private int MaxNumberOfArcEditsField;

		[OptionalFieldAttribute()]
		private PropertyInclusionMode PropertyInclusionModeField;

		[OptionalFieldAttribute()]
		private NetworkArcPropertyOptions PropertyOptionsField;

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
		public bool ForceEditsRefresh
		{
			get
			{
				return this.ForceEditsRefreshField;
			}
			set
			{
				this.ForceEditsRefreshField = value;
			}
		}

		[DataMemberAttribute()]
		public int MaxNumberOfArcEdits
		{
			get
			{
				return this.MaxNumberOfArcEditsField;
			}
			set
			{
				this.MaxNumberOfArcEditsField = value;
			}
		}

		[DataMemberAttribute()]
		public PropertyInclusionMode PropertyInclusionMode
		{
			get
			{
				return this.PropertyInclusionModeField;
			}
			set
			{
				this.PropertyInclusionModeField = value;
			}
		}

		[DataMemberAttribute()]
		public NetworkArcPropertyOptions PropertyOptions
		{
			get
			{
				return this.PropertyOptionsField;
			}
			set
			{
				this.PropertyOptionsField = value;
			}
		}
	}
}
