namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="TestCustomerQuavitecSettingsResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administratio" +
		"n.DataContracts")]
	[SerializableAttribute()]
	public class TestCustomerQuavitecSettingsResults : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> AllSettingsValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> CompanyIdValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> CompanyLoginIdValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> LoginCredentialsValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> NonAdminUserRoleValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> PublicWebServicesUrlValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> TopLevelOrganizationIdValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> WebPortalUrlValidField;

		[OptionalFieldAttribute()]
		private System.Nullable<bool> WebServicesUrlValidField;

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
		public System.Nullable<bool> AllSettingsValid
		{
			get
			{
				return this.AllSettingsValidField;
			}
			set
			{
				this.AllSettingsValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> CompanyIdValid
		{
			get
			{
				return this.CompanyIdValidField;
			}
			set
			{
				this.CompanyIdValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> CompanyLoginIdValid
		{
			get
			{
				return this.CompanyLoginIdValidField;
			}
			set
			{
				this.CompanyLoginIdValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> LoginCredentialsValid
		{
			get
			{
				return this.LoginCredentialsValidField;
			}
			set
			{
				this.LoginCredentialsValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> NonAdminUserRoleValid
		{
			get
			{
				return this.NonAdminUserRoleValidField;
			}
			set
			{
				this.NonAdminUserRoleValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> PublicWebServicesUrlValid
		{
			get
			{
				return this.PublicWebServicesUrlValidField;
			}
			set
			{
				this.PublicWebServicesUrlValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> TopLevelOrganizationIdValid
		{
			get
			{
				return this.TopLevelOrganizationIdValidField;
			}
			set
			{
				this.TopLevelOrganizationIdValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> WebPortalUrlValid
		{
			get
			{
				return this.WebPortalUrlValidField;
			}
			set
			{
				this.WebPortalUrlValidField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<bool> WebServicesUrlValid
		{
			get
			{
				return this.WebServicesUrlValidField;
			}
			set
			{
				this.WebServicesUrlValidField = value;
			}
		}
	}
}
