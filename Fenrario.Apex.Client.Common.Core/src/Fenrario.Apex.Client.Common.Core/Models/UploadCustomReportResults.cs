namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UploadCustomReportResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
		".DataContracts")]
	[SerializableAttribute()]
	public class UploadCustomReportResults : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private bool ReportFileUploadedField;

		[OptionalFieldAttribute()]
		private bool ReportSavedField;

		[OptionalFieldAttribute()]
		private bool StoredProcedureCreatedField;

		[OptionalFieldAttribute()]
		private bool StoredProcedureIsNeededField;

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
		public bool ReportFileUploaded
		{
			get
			{
				return this.ReportFileUploadedField;
			}
			set
			{
				this.ReportFileUploadedField = value;
			}
		}

		[DataMemberAttribute()]
		public bool ReportSaved
		{
			get
			{
				return this.ReportSavedField;
			}
			set
			{
				this.ReportSavedField = value;
			}
		}

		[DataMemberAttribute()]
		public bool StoredProcedureCreated
		{
			get
			{
				return this.StoredProcedureCreatedField;
			}
			set
			{
				this.StoredProcedureCreatedField = value;
			}
		}

		[DataMemberAttribute()]
		public bool StoredProcedureIsNeeded
		{
			get
			{
				return this.StoredProcedureIsNeededField;
			}
			set
			{
				this.StoredProcedureIsNeededField = value;
			}
		}
	}
}
