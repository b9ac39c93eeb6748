using System;
using System.CodeDom.Compiler;

namespace Fenrario.Apex.Client.Common.Core.Models {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationSubstitution", Namespace="http://fenrario.com/apex/DataContracts/")]
	public partial class ServiceLocationSubstitution: RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {

		[System.Runtime.Serialization.OptionalField()]
		private string DestinationServiceLocationDescriptionField;

		[System.Runtime.Serialization.OptionalField()]
		private string DestinationServiceLocationIdentifierField;

		[System.Runtime.Serialization.OptionalField()]
		private string SourceServiceLocationDescriptionField;

		[System.Runtime.Serialization.OptionalField()]
		private string SourceServiceLocationIdentifierField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DestinationServiceLocationDescription {
			get {
				return this.DestinationServiceLocationDescriptionField;
			}
			set {
				this.DestinationServiceLocationDescriptionField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DestinationServiceLocationIdentifier {
			get {
				return this.DestinationServiceLocationIdentifierField;
			}
			set {
				this.DestinationServiceLocationIdentifierField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string SourceServiceLocationDescription {
			get {
				return this.SourceServiceLocationDescriptionField;
			}
			set {
				this.SourceServiceLocationDescriptionField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string SourceServiceLocationIdentifier {
			get {
				return this.SourceServiceLocationIdentifierField;
			}
			set {
				this.SourceServiceLocationIdentifierField = value;
			}
		}
	}
}
