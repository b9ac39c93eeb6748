namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RetrieveNodesOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
	[System.SerializableAttribute()]
	public partial class RetrieveNodesOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private PropertyInclusionMode ImpasseNodePropertyInclusionModeField;

		[OptionalFieldAttribute()]
		private ImpasseNodePropertyOptions ImpasseNodePropertyOptionsField;

		[OptionalFieldAttribute()]
		private PropertyInclusionMode IntersectionNodePropertyInclusionModeField;

		[OptionalFieldAttribute()]
		private IntersectionNodePropertyOptions IntersectionNodePropertyOptionsField;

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
		public PropertyInclusionMode ImpasseNodePropertyInclusionMode
		{
			get
			{
				return this.ImpasseNodePropertyInclusionModeField;
			}
			set
			{
				this.ImpasseNodePropertyInclusionModeField = value;
			}
		}

		[DataMemberAttribute()]
		public ImpasseNodePropertyOptions ImpasseNodePropertyOptions
		{
			get
			{
				return this.ImpasseNodePropertyOptionsField;
			}
			set
			{
				this.ImpasseNodePropertyOptionsField = value;
			}
		}

		[DataMemberAttribute()]
		public PropertyInclusionMode IntersectionNodePropertyInclusionMode
		{
			get
			{
				return this.IntersectionNodePropertyInclusionModeField;
			}
			set
			{
				this.IntersectionNodePropertyInclusionModeField = value;
			}
		}

		[DataMemberAttribute()]
		public IntersectionNodePropertyOptions IntersectionNodePropertyOptions
		{
			get
			{
				return this.IntersectionNodePropertyOptionsField;
			}
			set
			{
				this.IntersectionNodePropertyOptionsField = value;
			}
		}
	}
}
