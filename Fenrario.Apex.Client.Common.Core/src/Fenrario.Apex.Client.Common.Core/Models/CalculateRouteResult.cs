namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="CalculateRouteResult", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class CalculateRouteResult : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private long RouteEntityKeyField;

		[OptionalFieldAttribute()]
		private bool RouteIsModifiedField;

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
		public long RouteEntityKey
		{
			get
			{
				return this.RouteEntityKeyField;
			}
			set
			{
				this.RouteEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public bool RouteIsModified
		{
			get
			{
				return this.RouteIsModifiedField;
			}
			set
			{
				this.RouteIsModifiedField = value;
			}
		}
	}
}
