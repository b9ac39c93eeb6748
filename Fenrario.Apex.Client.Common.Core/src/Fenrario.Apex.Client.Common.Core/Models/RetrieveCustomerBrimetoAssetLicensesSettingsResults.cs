namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RetrieveCustomerBrimetoAssetLicensesSettingsResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administrati" +
		"on.DataContracts")]
	[SerializableAttribute()]
	public class RetrieveCustomerBrimetoAssetLicensesSettingsResults : object, System.Runtime.Serialization.IExtensibleDataObject
	{
		
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<bool> AllSettingsValidField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<bool> BearerTokenValidField;
		
		[OptionalFieldAttribute()]
		private int TotalNumActiveCoPilotLicensesField;
		
		[OptionalFieldAttribute()]
		private int TotalNumAssignedCoPilotLicensesField;
		
		[OptionalFieldAttribute()]
		private int TotalNumCoPilotLicensesAvailField;
		
		[OptionalFieldAttribute()]
		private int TotalNumUnusedCoPilotLicensesField;
		
		[OptionalFieldAttribute()]
		private string BrimetoAPIErrorMessageField;
		
		[OptionalFieldAttribute()]
		private string BrimetoAssetLicenseExpirationDateField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<bool> BrimetoAssetLicensesAreEnabledField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<bool> BrimetoSettingsValidField;
		
		[OptionalFieldAttribute()]
		private bool WasSelectedLicenseTypeFoundInResponseField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<bool> AllSettingsValid {
			get {
				return this.AllSettingsValidField;
			}
			set {
				this.AllSettingsValidField = value;
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<bool> BearerTokenValid {
			get {
				return this.BearerTokenValidField;
			}
			set {
				this.BearerTokenValidField = value;
			}
		}
		
		[DataMemberAttribute()]
		public int TotalNumActiveCoPilotLicenses {
			get {
				return this.TotalNumActiveCoPilotLicensesField;
			}
			set {
				this.TotalNumActiveCoPilotLicensesField = value;
			}
		}
		
		[DataMemberAttribute()]
		public int TotalNumAssignedCoPilotLicenses {
			get {
				return this.TotalNumAssignedCoPilotLicensesField;
			}
			set {
				this.TotalNumAssignedCoPilotLicensesField = value;
			}
		}
		
		[DataMemberAttribute()]
		public int TotalNumCoPilotLicensesAvail {
			get {
				return this.TotalNumCoPilotLicensesAvailField;
			}
			set {
				this.TotalNumCoPilotLicensesAvailField = value;
			}
		}
		
		[DataMemberAttribute()]
		public int TotalNumUnusedCoPilotLicenses {
			get {
				return this.TotalNumUnusedCoPilotLicensesField;
			}
			set {
				this.TotalNumUnusedCoPilotLicensesField = value;
			}
		}
		
		[DataMemberAttribute()]
		public string BrimetoAPIErrorMessage {
			get {
				return this.BrimetoAPIErrorMessageField;
			}
			set {
				this.BrimetoAPIErrorMessageField = value;
			}
		}
		
		[DataMemberAttribute()]
		public string BrimetoAssetLicenseExpirationDate {
			get {
				return this.BrimetoAssetLicenseExpirationDateField;
			}
			set {
				this.BrimetoAssetLicenseExpirationDateField = value;
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<bool> BrimetoAssetLicensesAreEnabled {
			get {
				return this.BrimetoAssetLicensesAreEnabledField;
			}
			set {
				this.BrimetoAssetLicensesAreEnabledField = value;
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<bool> BrimetoSettingsValid {
			get {
				return this.BrimetoSettingsValidField;
			}
			set {
				this.BrimetoSettingsValidField = value;
			}
		}
		
		[DataMemberAttribute()]
		public bool WasSelectedLicenseTypeFoundInResponse {
			get {
				return this.WasSelectedLicenseTypeFoundInResponseField;
			}
			set {
				this.WasSelectedLicenseTypeFoundInResponseField = value;
			}
		}
	}
}
