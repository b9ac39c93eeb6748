namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="TestCustomerQuavitecSettingsParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
		".DataContracts")]
	[SerializableAttribute()]
	public class TestCustomerQuavitecSettingsParameters : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private string CompanyIdField;

		[OptionalFieldAttribute()]
		private string CompanyLoginIdField;

		[OptionalFieldAttribute()]
		private string ComplianceIntegrationTypeField;

		[OptionalFieldAttribute()]
		private string NonAdminUserRoleField;

		[OptionalFieldAttribute()]
		private string PublicWebServicesUrlField;

		[OptionalFieldAttribute()]
		private string TopLevelOrganizationIdField;

		[OptionalFieldAttribute()]
		private bool UseLegacyQuavitecIntegrationField;

		[OptionalFieldAttribute()]
		private long WebPortalFacilityEntityKeyField;

		[OptionalFieldAttribute()]
		private string WebPortalUrlField;

		[OptionalFieldAttribute()]
		private long WebServicesFacilityEntityKeyField;

		[OptionalFieldAttribute()]
		private string WebServicesPasswordField;

		[OptionalFieldAttribute()]
		private string WebServicesUrlField;

		[OptionalFieldAttribute()]
		private string WebServicesUsernameField;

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
		public string CompanyId
		{
			get
			{
				return this.CompanyIdField;
			}
			set
			{
				this.CompanyIdField = value;
			}
		}

		[DataMemberAttribute()]
		public string CompanyLoginId
		{
			get
			{
				return this.CompanyLoginIdField;
			}
			set
			{
				this.CompanyLoginIdField = value;
			}
		}

		[DataMemberAttribute()]
		public string ComplianceIntegrationType
		{
			get
			{
				return this.ComplianceIntegrationTypeField;
			}
			set
			{
				this.ComplianceIntegrationTypeField = value;
			}
		}

		[DataMemberAttribute()]
		public string NonAdminUserRole
		{
			get
			{
				return this.NonAdminUserRoleField;
			}
			set
			{
				this.NonAdminUserRoleField = value;
			}
		}

		[DataMemberAttribute()]
		public string PublicWebServicesUrl
		{
			get
			{
				return this.PublicWebServicesUrlField;
			}
			set
			{
				this.PublicWebServicesUrlField = value;
			}
		}

		[DataMemberAttribute()]
		public string TopLevelOrganizationId
		{
			get
			{
				return this.TopLevelOrganizationIdField;
			}
			set
			{
				this.TopLevelOrganizationIdField = value;
			}
		}

		[DataMemberAttribute()]
		public bool UseLegacyQuavitecIntegration
		{
			get
			{
				return this.UseLegacyQuavitecIntegrationField;
			}
			set
			{
				this.UseLegacyQuavitecIntegrationField = value;
			}
		}

		[DataMemberAttribute()]
		public long WebPortalFacilityEntityKey
		{
			get
			{
				return this.WebPortalFacilityEntityKeyField;
			}
			set
			{
				this.WebPortalFacilityEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public string WebPortalUrl
		{
			get
			{
				return this.WebPortalUrlField;
			}
			set
			{
				this.WebPortalUrlField = value;
			}
		}

		[DataMemberAttribute()]
		public long WebServicesFacilityEntityKey
		{
			get
			{
				return this.WebServicesFacilityEntityKeyField;
			}
			set
			{
				this.WebServicesFacilityEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public string WebServicesPassword
		{
			get
			{
				return this.WebServicesPasswordField;
			}
			set
			{
				this.WebServicesPasswordField = value;
			}
		}

		[DataMemberAttribute()]
		public string WebServicesUrl
		{
			get
			{
				return this.WebServicesUrlField;
			}
			set
			{
				this.WebServicesUrlField = value;
			}
		}

		[DataMemberAttribute()]
		public string WebServicesUsername
		{
			get
			{
				return this.WebServicesUsernameField;
			}
			set
			{
				this.WebServicesUsernameField = value;
			}
		}
	}
}
