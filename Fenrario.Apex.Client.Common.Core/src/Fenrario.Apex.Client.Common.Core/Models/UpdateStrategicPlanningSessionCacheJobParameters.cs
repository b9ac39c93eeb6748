namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UpdateStrategicPlanningSessionCacheJobParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class UpdateStrategicPlanningSessionCacheJobParameters : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private bool SaveChangesToDBField;

		[OptionalFieldAttribute()]
		private long StrategicRoutingSessionPkeyField;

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
		public bool SaveChangesToDB
		{
			get
			{
				return this.SaveChangesToDBField;
			}
			set
			{
				this.SaveChangesToDBField = value;
			}
		}

		[DataMemberAttribute()]
		public long StrategicRoutingSessionPkey
		{
			get
			{
				return this.StrategicRoutingSessionPkeyField;
			}
			set
			{
				this.StrategicRoutingSessionPkeyField = value;
			}
		}
	}
}
