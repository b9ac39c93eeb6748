using System;
using System.CodeDom.Compiler;

namespace Fenrario.Apex.Client.Common.Core.Models {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="MobileScreenComponent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared." +
		"DataContracts.MobileWorkflow")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.MobileFormScreenComponent))]
	public partial class MobileScreenComponent: DomainEntity {

		[System.Runtime.Serialization.OptionalField()]
		private string AliasField;

		[System.Runtime.Serialization.OptionalField()]
		private string MobileScreenComponentDisplay_ComponentDisplayField;

		[System.Runtime.Serialization.OptionalField()]
		private string MobileScreenComponentType_ComponentTypeField;

		[System.Runtime.Serialization.OptionalField()]
		private int PriorityField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Alias {
			get {
				return this.AliasField;
			}
			set {
				this.AliasField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string MobileScreenComponentDisplay_ComponentDisplay {
			get {
				return this.MobileScreenComponentDisplay_ComponentDisplayField;
			}
			set {
				this.MobileScreenComponentDisplay_ComponentDisplayField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string MobileScreenComponentType_ComponentType {
			get {
				return this.MobileScreenComponentType_ComponentTypeField;
			}
			set {
				this.MobileScreenComponentType_ComponentTypeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Priority {
			get {
				return this.PriorityField;
			}
			set {
				this.PriorityField = value;
			}
		}
	}
}
