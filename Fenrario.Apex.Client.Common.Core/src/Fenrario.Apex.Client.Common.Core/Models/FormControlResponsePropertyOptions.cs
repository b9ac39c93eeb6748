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
	[DataContract(Name="FormControlResponsePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class FormControlResponsePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		
		[System.Runtime.Serialization.OptionalField()]
		private bool AnsweredTimeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool FormControlEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool FormControlIdentifierField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool FormControlTextField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool RepetitionNumberField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool SequenceField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ValueField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AnsweredTime {
			get {
				return this.AnsweredTimeField;
			}
			set {
				this.AnsweredTimeField = value;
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
		public bool FormControlIdentifier {
			get {
				return this.FormControlIdentifierField;
			}
			set {
				this.FormControlIdentifierField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool FormControlText {
			get {
				return this.FormControlTextField;
			}
			set {
				this.FormControlTextField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool RepetitionNumber {
			get {
				return this.RepetitionNumberField;
			}
			set {
				this.RepetitionNumberField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Sequence {
			get {
				return this.SequenceField;
			}
			set {
				this.SequenceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Value {
			get {
				return this.ValueField;
			}
			set {
				this.ValueField = value;
			}
		}
	}
}

#pragma warning restore 1591
