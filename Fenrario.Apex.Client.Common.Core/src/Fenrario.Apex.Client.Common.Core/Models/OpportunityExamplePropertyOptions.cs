#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models

{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	

	[DebuggerStepThrough()]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Serializable()]
	[DataContract(Name="OpportunityExamplePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class OpportunityExamplePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		
		[System.Runtime.Serialization.OptionalField()]
		private bool BaseImageField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool BaseMetricsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.OpportunityMetricsPropertyOptions BaseMetricsOptionsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool IdentifierField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool OpportunityMetricsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.OpportunityMetricsPropertyOptions OpportunityMetricsOptionsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool OptimizedImageField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool BaseImage {
			get {
				return this.BaseImageField;
			}
			set {
				this.BaseImageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool BaseMetrics {
			get {
				return this.BaseMetricsField;
			}
			set {
				this.BaseMetricsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OpportunityMetricsPropertyOptions BaseMetricsOptions {
			get {
				return this.BaseMetricsOptionsField;
			}
			set {
				this.BaseMetricsOptionsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Identifier {
			get {
				return this.IdentifierField;
			}
			set {
				this.IdentifierField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool OpportunityMetrics {
			get {
				return this.OpportunityMetricsField;
			}
			set {
				this.OpportunityMetricsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OpportunityMetricsPropertyOptions OpportunityMetricsOptions {
			get {
				return this.OpportunityMetricsOptionsField;
			}
			set {
				this.OpportunityMetricsOptionsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool OptimizedImage {
			get {
				return this.OptimizedImageField;
			}
			set {
				this.OptimizedImageField = value;
			}
		}
	}
}

#pragma warning restore 1591
