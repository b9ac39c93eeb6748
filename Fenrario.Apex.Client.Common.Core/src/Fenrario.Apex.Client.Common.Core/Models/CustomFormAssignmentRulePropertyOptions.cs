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
	[DataContract(Name="CustomFormAssignmentRulePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class CustomFormAssignmentRulePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		
		[System.Runtime.Serialization.OptionalField()]
		private bool AssignmentCriteriaField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool IsEvaluatedDynamicallyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool PerformedAt_PerformedAtField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AssignmentCriteria {
			get {
				return this.AssignmentCriteriaField;
			}
			set {
				this.AssignmentCriteriaField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsEvaluatedDynamically {
			get {
				return this.IsEvaluatedDynamicallyField;
			}
			set {
				this.IsEvaluatedDynamicallyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool PerformedAt_PerformedAt {
			get {
				return this.PerformedAt_PerformedAtField;
			}
			set {
				this.PerformedAt_PerformedAtField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool PerformedAt {
			get {
				return this.PerformedAt_PerformedAt;
			}
			set {
				this.PerformedAt_PerformedAt = value;
			}
		}
	}
}

#pragma warning restore 1591
