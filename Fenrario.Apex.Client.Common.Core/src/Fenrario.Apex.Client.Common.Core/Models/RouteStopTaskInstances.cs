namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RouteStopTaskInstances", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class RouteStopTaskInstances : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private DomainInstance OwningRouteField;

		[OptionalFieldAttribute()]
		private long[] TaskEntityKeysField;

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
		public long[] TaskEntityKeys
		{
			get
			{
				return this.TaskEntityKeysField;
			}
			set
			{
				this.TaskEntityKeysField = value;
			}
		}
	}
}
