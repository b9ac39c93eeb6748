namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UploadCustomReportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
		".DataContracts")]
	[SerializableAttribute()]
	public class UploadCustomReportParameters : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private long[] BusinessUnitEntityKeysField;

		[OptionalFieldAttribute()]
		private long CustomerEntityKeyField;

		[OptionalFieldAttribute()]
		private Report ReportField;

		[OptionalFieldAttribute()]
		private string ReportFileNameField;

		[OptionalFieldAttribute()]
		private string StoredProcedureScriptFileNameField;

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
		public long[] BusinessUnitEntityKeys
		{
			get
			{
				return this.BusinessUnitEntityKeysField;
			}
			set
			{
				this.BusinessUnitEntityKeysField = value;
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
		public Report Report
		{
			get
			{
				return this.ReportField;
			}
			set
			{
				this.ReportField = value;
			}
		}

		[DataMemberAttribute()]
		public string ReportFileName
		{
			get
			{
				return this.ReportFileNameField;
			}
			set
			{
				this.ReportFileNameField = value;
			}
		}

		[DataMemberAttribute()]
		public string StoredProcedureScriptFileName
		{
			get
			{
				return this.StoredProcedureScriptFileNameField;
			}
			set
			{
				this.StoredProcedureScriptFileNameField = value;
			}
		}
	}
}
