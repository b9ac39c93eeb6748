namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdateArcErrorInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
	[System.SerializableAttribute()]
	public partial class UpdateArcErrorInfo : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private ErrorCode ErrorCodeField;

		[OptionalFieldAttribute()]
		private ValidationFailure[] ValidationFailuresField;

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
		public ErrorCode ErrorCode
		{
			get
			{
				return this.ErrorCodeField;
			}
			set
			{
				this.ErrorCodeField = value;
			}
		}

		[DataMemberAttribute()]
		public ValidationFailure[] ValidationFailures
		{
			get
			{
				return this.ValidationFailuresField;
			}
			set
			{
				this.ValidationFailuresField = value;
			}
		}
	}
}
