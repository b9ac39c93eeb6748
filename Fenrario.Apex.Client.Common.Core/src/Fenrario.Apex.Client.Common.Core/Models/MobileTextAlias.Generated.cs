using System;
using System.CodeDom.Compiler;

namespace Fenrario.Apex.Client.Common.Core.Models {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="MobileTextAlias", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.D" +
		"ataContracts.MobileWorkflow")]
	public partial class MobileTextAlias: RegionBasedAggregateRootEntity {

		[System.Runtime.Serialization.OptionalField()]
		private string AliasKeyField;

		[System.Runtime.Serialization.OptionalField()]
		private string AliasTextField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string AliasKey {
			get {
				return this.AliasKeyField;
			}
			set {
				this.AliasKeyField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string AliasText {
			get {
				return this.AliasTextField;
			}
			set {
				this.AliasTextField = value;
			}
		}
	}
}
