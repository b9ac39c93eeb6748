namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RouteStopInstances", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class RouteStopInstances : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private DomainInstance OwningRouteField;

		[OptionalFieldAttribute()]
		private long[] StopEntityKeysField;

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
		public DomainInstance OwningRoute
		{
			get
			{
				return this.OwningRouteField;
			}
			set
			{
				this.OwningRouteField = value;
			}
		}

		[DataMemberAttribute()]
		public long[] StopEntityKeys
		{
			get
			{
				return this.StopEntityKeysField;
			}
			set
			{
				this.StopEntityKeysField = value;
			}
		}
	}
}
