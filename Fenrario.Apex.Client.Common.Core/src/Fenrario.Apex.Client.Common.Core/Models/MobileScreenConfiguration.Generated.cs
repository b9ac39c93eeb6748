using System;
using System.CodeDom.Compiler;

namespace Fenrario.Apex.Client.Common.Core.Models {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="MobileScreenConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.D" +
		"ataContracts.MobileWorkflow")]
	public partial class MobileScreenConfiguration: RegionBasedAggregateRootEntity {

		[System.Runtime.Serialization.OptionalField()]
		private string MobileScreenConfigurationType_ConfigurationTypeField;

		[System.Runtime.Serialization.OptionalField()]
		private MobileScreenComponent[] ScreenComponentsField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string MobileScreenConfigurationType_ConfigurationType {
			get {
				return this.MobileScreenConfigurationType_ConfigurationTypeField;
			}
			set {
				this.MobileScreenConfigurationType_ConfigurationTypeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public MobileScreenComponent[] ScreenComponents {
			get {
				return this.ScreenComponentsField;
			}
			set {
				this.ScreenComponentsField = value;
			}
		}
	}
}
