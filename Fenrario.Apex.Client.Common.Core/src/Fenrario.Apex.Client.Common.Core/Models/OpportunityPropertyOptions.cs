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
	[DataContract(Name="OpportunityPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class OpportunityPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
    
		[System.Runtime.Serialization.OptionalField()]
		private bool EndDateField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ScenariosField;
		
		[System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.OpportunityScenarioPropertyOptions ScenariosOptionsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool StartDateField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EndDate {
			get {
				return this.EndDateField;
			}
			set {
				this.EndDateField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Scenarios {
			get {
				return this.ScenariosField;
			}
			set {
				this.ScenariosField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OpportunityScenarioPropertyOptions ScenariosOptions {
			get {
				return this.ScenariosOptionsField;
			}
			set {
				this.ScenariosOptionsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool StartDate {
			get {
				return this.StartDateField;
			}
			set {
				this.StartDateField = value;
			}
		}
	}
}

#pragma warning restore 1591
