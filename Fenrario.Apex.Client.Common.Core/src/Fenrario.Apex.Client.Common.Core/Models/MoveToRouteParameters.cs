namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MoveToRouteParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class MoveToRouteParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private RouteStopInstances[] StopsField;

		[OptionalFieldAttribute()]
		private bool TemporaryGeocodeField;

		[OptionalFieldAttribute()]
		private DomainInstance[] UnassignedOrderGroupsField;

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
		public RouteStopInstances[] Stops
		{
			get
			{
				return this.StopsField;
			}
			set
			{
				this.StopsField = value;
			}
		}

		[DataMemberAttribute()]
		public bool TemporaryGeocode
		{
			get
			{
				return this.TemporaryGeocodeField;
			}
			set
			{
				this.TemporaryGeocodeField = value;
			}
		}

		[DataMemberAttribute()]
		public DomainInstance[] UnassignedOrderGroups
		{
			get
			{
				return this.UnassignedOrderGroupsField;
			}
			set
			{
				this.UnassignedOrderGroupsField = value;
			}
		}
	}
}
