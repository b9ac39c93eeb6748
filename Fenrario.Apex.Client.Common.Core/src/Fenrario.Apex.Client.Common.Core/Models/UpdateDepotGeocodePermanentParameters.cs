namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdateDepotGeocodePermanentParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class UpdateDepotGeocodePermanentParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private Coordinate CoordinateField;

		[OptionalFieldAttribute()]
		private DomainInstance DepotInstanceField;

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
		public Coordinate Coordinate
		{
			get
			{
				return this.CoordinateField;
			}
			set
			{
				this.CoordinateField = value;
			}
		}

		[DataMemberAttribute()]
		public DomainInstance DepotInstance
		{
			get
			{
				return this.DepotInstanceField;
			}
			set
			{
				this.DepotInstanceField = value;
			}
		}
	}
}
