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
	[DataContract(Name="OpportunityScenarioPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class OpportunityScenarioPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ExamplesField;
		
		[System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.OpportunityExamplePropertyOptions ExamplesOptionsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ScenarioType_TypeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool TotalMetricsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.OpportunityMetricsPropertyOptions TotalMetricsOptionsField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Examples {
			get {
				return this.ExamplesField;
			}
			set {
				this.ExamplesField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OpportunityExamplePropertyOptions ExamplesOptions {
			get {
				return this.ExamplesOptionsField;
			}
			set {
				this.ExamplesOptionsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool ScenarioType_Type {
			get {
				return this.ScenarioType_TypeField;
			}
			set {
				this.ScenarioType_TypeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool TotalMetrics {
			get {
				return this.TotalMetricsField;
			}
			set {
				this.TotalMetricsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OpportunityMetricsPropertyOptions TotalMetricsOptions {
			get {
				return this.TotalMetricsOptionsField;
			}
			set {
				this.TotalMetricsOptionsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Type {
			get {
				return this.ScenarioType_Type;
			}
			set {
				this.ScenarioType_Type = value;
			}
		}
	}
}

#pragma warning restore 1591
