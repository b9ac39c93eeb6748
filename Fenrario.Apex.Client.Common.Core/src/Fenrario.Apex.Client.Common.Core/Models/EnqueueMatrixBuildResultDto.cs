namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="EnqueueMatrixBuildResultDto", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
		".DataContracts")]
	[SerializableAttribute()]
	public class EnqueueMatrixBuildResultDto : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private long CustomerEntityKeyField;

		[OptionalFieldAttribute()]
		private bool EnqueueSuccessfulField;

		[OptionalFieldAttribute()]
		private long RegionEntityKeyField;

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
		public long CustomerEntityKey
		{
			get
			{
				return this.CustomerEntityKeyField;
			}
			set
			{
				this.CustomerEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public bool EnqueueSuccessful
		{
			get
			{
				return this.EnqueueSuccessfulField;
			}
			set
			{
				this.EnqueueSuccessfulField = value;
			}
		}

		[DataMemberAttribute()]
		public long RegionEntityKey
		{
			get
			{
				return this.RegionEntityKeyField;
			}
			set
			{
				this.RegionEntityKeyField = value;
			}
		}
	}
}
