namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LoggingSettings", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.Dat" +
		"aContracts")]
	[SerializableAttribute()]
	public class LoggingSettings : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private bool IsIntegrationServiceRequestLoggingEnabledField;

		[OptionalFieldAttribute()]
		private string LoggingLevel_LoggingLevelField;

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
		public bool IsIntegrationServiceRequestLoggingEnabled
		{
			get
			{
				return this.IsIntegrationServiceRequestLoggingEnabledField;
			}
			set
			{
				this.IsIntegrationServiceRequestLoggingEnabledField = value;
			}
		}

		[DataMemberAttribute()]
		public string LoggingLevel_LoggingLevel
		{
			get
			{
				return this.LoggingLevel_LoggingLevelField;
			}
			set
			{
				this.LoggingLevel_LoggingLevelField = value;
			}
		}

		[DataMemberAttribute()]
		public LoggingLevel LoggingLevel {
            get {
                Enum.TryParse(LoggingLevel_LoggingLevel, out LoggingLevel loggingLevel);
                return loggingLevel;
            }

            set => LoggingLevel_LoggingLevel = value.ToString();
        }
    }
}
