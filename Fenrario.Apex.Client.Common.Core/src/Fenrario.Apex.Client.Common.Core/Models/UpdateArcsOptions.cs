namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdateArcsOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
	[System.SerializableAttribute()]
	public partial class UpdateArcsOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private PropertyInclusionMode PropertyInclusionModeField;

		[OptionalFieldAttribute()]
		private NetworkArcPropertyOptions PropertyOptionsField;

		[OptionalFieldAttribute()]
		private PropertyInclusionMode ReturnArcsPropertyInclusionModeField;

		[OptionalFieldAttribute()]
		private bool ReturnUpdatedArcsField;

		[OptionalFieldAttribute()]
		private PropertyInclusionMode SplitArcsPropertyInclusionModeField;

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

		[DataMemberAttribute()]
		public PropertyInclusionMode ReturnArcsPropertyInclusionMode
		{
			get
			{
				return this.ReturnArcsPropertyInclusionModeField;
			}
			set
			{
				this.ReturnArcsPropertyInclusionModeField = value;
			}
		}

		[DataMemberAttribute()]
		public bool ReturnUpdatedArcs
		{
			get
			{
				return this.ReturnUpdatedArcsField;
			}
			set
			{
				this.ReturnUpdatedArcsField = value;
			}
		}

		[DataMemberAttribute()]
		public PropertyInclusionMode SplitArcsPropertyInclusionMode
		{
			get
			{
				return this.SplitArcsPropertyInclusionModeField;
			}
			set
			{
				this.SplitArcsPropertyInclusionModeField = value;
			}
		}
	}
}
