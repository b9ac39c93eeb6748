namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="AutoCompleteRouteOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class AutoCompleteRouteOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private bool ForceCompletionOnErrorField;

		[OptionalFieldAttribute()]
		private RemoveStopOptions RemoveStopOptionsField;

		[OptionalFieldAttribute()]
		private AutoCompleteRouteStopOptions StopOptionsField;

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
		public bool ForceCompletionOnError
		{
			get
			{
				return this.ForceCompletionOnErrorField;
			}
			set
			{
				this.ForceCompletionOnErrorField = value;
			}
		}

		[DataMemberAttribute()]
		public RemoveStopOptions RemoveStopOptions
		{
			get
			{
				return this.RemoveStopOptionsField;
			}
			set
			{
				this.RemoveStopOptionsField = value;
			}
		}

		[DataMemberAttribute()]
		public AutoCompleteRouteStopOptions StopOptions
		{
			get
			{
				return this.StopOptionsField;
			}
			set
			{
				this.StopOptionsField = value;
			}
		}
	}
}
