namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RoutePathOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	[System.SerializableAttribute()]
	public partial class RoutePathOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private MeasurementOptions MeasurementOptionsField;

		[OptionalFieldAttribute()]
		private RoutePathResultPropertyOptions PropertyOptionsField;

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
		public MeasurementOptions MeasurementOptions
		{
			get
			{
				return this.MeasurementOptionsField;
			}
			set
			{
				this.MeasurementOptionsField = value;
			}
		}

		[DataMemberAttribute()]
		public RoutePathResultPropertyOptions PropertyOptions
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
