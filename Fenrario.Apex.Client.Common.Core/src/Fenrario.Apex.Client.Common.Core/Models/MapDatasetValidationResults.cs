namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MapDatasetValidationResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administrati" +
		"on.DataContracts")]
	[SerializableAttribute()]
	public class MapDatasetValidationResults : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> ArcBoundsFoundField;

		[OptionalFieldAttribute()]
		private string HistoricVendorField;

		[OptionalFieldAttribute()]
		private string RoutenetVersionField;

		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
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
		public System.Nullable<bool> ArcBoundsFound
		{
			get
			{
				return this.ArcBoundsFoundField;
			}
			set
			{
				this.ArcBoundsFoundField = value;
			}
		}

		[DataMemberAttribute()]
		public string HistoricVendor
		{
			get
			{
				return this.HistoricVendorField;
			}
			set
			{
				this.HistoricVendorField = value;
			}
		}

		[DataMemberAttribute()]
		public string RoutenetVersion
		{
			get
			{
				return this.RoutenetVersionField;
			}
			set
			{
				this.RoutenetVersionField = value;
			}
		}
	}
}
