namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdateNodeCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
	[System.SerializableAttribute()]
	public partial class UpdateNodeCriteria : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private MapNode NodeField;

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
		public MapNode Node
		{
			get
			{
				return this.NodeField;
			}
			set
			{
				this.NodeField = value;
			}
		}
	}
}
