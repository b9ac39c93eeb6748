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
	[DataContract(Name="FormControlAssignmentPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class FormControlAssignmentPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
	
		[System.Runtime.Serialization.OptionalField()]
		private bool ConditionField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool FormControlEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool FormControlType_FormControlTypeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool IsCommentRequiredField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool IsResponseRequiredField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ParentSequenceField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool SequenceNumberField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Condition {
			get {
				return this.ConditionField;
			}
			set {
				this.ConditionField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool FormControlEntityKey {
			get {
				return this.FormControlEntityKeyField;
			}
			set {
				this.FormControlEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool FormControlType_FormControlType {
			get {
				return this.FormControlType_FormControlTypeField;
			}
			set {
				this.FormControlType_FormControlTypeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsCommentRequired {
			get {
				return this.IsCommentRequiredField;
			}
			set {
				this.IsCommentRequiredField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsResponseRequired {
			get {
				return this.IsResponseRequiredField;
			}
			set {
				this.IsResponseRequiredField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool ParentSequence {
			get {
				return this.ParentSequenceField;
			}
			set {
				this.ParentSequenceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SequenceNumber {
			get {
				return this.SequenceNumberField;
			}
			set {
				this.SequenceNumberField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool FormControlType {
			get {
				return this.FormControlType_FormControlType;
			}
			set {
				this.FormControlType_FormControlType = value;
			}
		}
	}
}

#pragma warning restore 1591
