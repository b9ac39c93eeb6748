namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="LoginResult", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class LoginResult : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private ClientInstallInfo ClientInstallInfoField;

		[OptionalFieldAttribute()]
		private DefaultHostMode ComplianceModuleDefaultHostModeField;

		[OptionalFieldAttribute()]
		private System.Nullable<short> DaysLeftUntilPasswordExpirationField;

		[OptionalFieldAttribute()]
		private string EnvironmentField;

		[OptionalFieldAttribute()]
		private LicenseComplianceViolationInfo LicenseComplianceViolationInfoField;

		[OptionalFieldAttribute()]
		private string QueryServiceUrlField;

		[OptionalFieldAttribute()]
		private LoginStatus StatusField;

		[OptionalFieldAttribute()]
		private SystemMessageInfo[] SystemMessagesField;

		[OptionalFieldAttribute()]
		private User UserField;

		[OptionalFieldAttribute()]
		private UserSession UserSessionField;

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
		public ClientInstallInfo ClientInstallInfo
		{
			get
			{
				return this.ClientInstallInfoField;
			}
			set
			{
				this.ClientInstallInfoField = value;
			}
		}

		[DataMemberAttribute()]
		public DefaultHostMode ComplianceModuleDefaultHostMode
		{
			get
			{
				return this.ComplianceModuleDefaultHostModeField;
			}
			set
			{
				this.ComplianceModuleDefaultHostModeField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<short> DaysLeftUntilPasswordExpiration
		{
			get
			{
				return this.DaysLeftUntilPasswordExpirationField;
			}
			set
			{
				this.DaysLeftUntilPasswordExpirationField = value;
			}
		}

		[DataMemberAttribute()]
		public string Environment
		{
			get
			{
				return this.EnvironmentField;
			}
			set
			{
				this.EnvironmentField = value;
			}
		}

		[DataMemberAttribute()]
		public LicenseComplianceViolationInfo LicenseComplianceViolationInfo
		{
			get
			{
				return this.LicenseComplianceViolationInfoField;
			}
			set
			{
				this.LicenseComplianceViolationInfoField = value;
			}
		}

		[DataMemberAttribute()]
		public string QueryServiceUrl
		{
			get
			{
				return this.QueryServiceUrlField;
			}
			set
			{
				this.QueryServiceUrlField = value;
			}
		}

		[DataMemberAttribute()]
		public LoginStatus Status
		{
			get
			{
				return this.StatusField;
			}
			set
			{
				this.StatusField = value;
			}
		}

		[DataMemberAttribute()]
		public SystemMessageInfo[] SystemMessages
		{
			get
			{
				return this.SystemMessagesField;
			}
			set
			{
				this.SystemMessagesField = value;
			}
		}

		[DataMemberAttribute()]
		public User User
		{
			get
			{
				return this.UserField;
			}
			set
			{
				this.UserField = value;
			}
		}

		[DataMemberAttribute()]
		public UserSession UserSession
		{
			get
			{
				return this.UserSessionField;
			}
			set
			{
				this.UserSessionField = value;
			}
		}
	}
}
