namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RetrieveRestrictedPathsAndPolygonsResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
	[System.SerializableAttribute()]
	public partial class RetrieveRestrictedPathsAndPolygonsResults : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private NetworkRestrictedPath[] TravelPathsField;

		[OptionalFieldAttribute()]
		private NetworkTravelPolygon[] TravelPolygonsField;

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
		public NetworkRestrictedPath[] TravelPaths
		{
			get
			{
				return this.TravelPathsField;
			}
			set
			{
				this.TravelPathsField = value;
			}
		}

		[DataMemberAttribute()]
		public NetworkTravelPolygon[] TravelPolygons
		{
			get
			{
				return this.TravelPolygonsField;
			}
			set
			{
				this.TravelPolygonsField = value;
			}
		}
	}
}
