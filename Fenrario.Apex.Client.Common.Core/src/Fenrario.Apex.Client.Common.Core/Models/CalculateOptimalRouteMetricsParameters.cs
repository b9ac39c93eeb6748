namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="CalculateOptimalRouteMetricsParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class CalculateOptimalRouteMetricsParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private DomainInstance[] RouteInstancesField;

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
		public DomainInstance[] RouteInstances
		{
			get
			{
				return this.RouteInstancesField;
			}
			set
			{
				this.RouteInstancesField = value;
			}
		}
	}
}
