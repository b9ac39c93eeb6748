using System;
using System.CodeDom.Compiler;

namespace Fenrario.Apex.Client.Common.Core.Models {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="MobileFormScreenComponent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared" +
		".DataContracts.MobileWorkflow")]
	public partial class MobileFormScreenComponent: MobileScreenComponent {

		[System.Runtime.Serialization.OptionalField()]
		private string CustomFormDescriptionField;

		[System.Runtime.Serialization.OptionalField()]
		private System.Nullable<long> CustomFormEntityKeyField;

		[System.Runtime.Serialization.OptionalField()]
		private string CustomFormIdentifierField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string CustomFormDescription {
			get {
				return this.CustomFormDescriptionField;
			}
			set {
				this.CustomFormDescriptionField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> CustomFormEntityKey {
			get {
				return this.CustomFormEntityKeyField;
			}
			set {
				this.CustomFormEntityKeyField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string CustomFormIdentifier {
			get {
				return this.CustomFormIdentifierField;
			}
			set {
				this.CustomFormIdentifierField = value;
			}
		}
	}
}
