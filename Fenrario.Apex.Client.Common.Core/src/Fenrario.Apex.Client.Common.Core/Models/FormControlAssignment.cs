using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>Represents the assignment of a FormControl to CustomForm</summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
	public class FormControlAssignment : DomainEntity
	{
		[OptionalField(VersionAdded=1)]
		private string ConditionField;

		[OptionalField(VersionAdded=1)]
		private Nullable<long> FormControlEntityKeyField;

		[OptionalField(VersionAdded=1)]
		private string FormControlType_FormControlTypeField;

		[OptionalField(VersionAdded=1)]
		private bool IsCommentRequiredField;

		[OptionalField(VersionAdded=1)]
		private bool IsResponseRequiredField;

		[OptionalField(VersionAdded=1)]
		private string ParentSequenceField;

		[OptionalField(VersionAdded=1)]
		private int SequenceNumberField;

        [DataMember]
        public string Condition
        {
            get { return this.ConditionField; }
            set { this.ConditionField = value; }
        }
        [DataMember]
        public Nullable<long> FormControlEntityKey
        {
            get { return this.FormControlEntityKeyField; }
            set { this.FormControlEntityKeyField = value; }
        }
        [DataMember]
        public string FormControlType_FormControlType
        {
            get { return this.FormControlType_FormControlTypeField; }
            set { this.FormControlType_FormControlTypeField = value; }
        }
        [DataMember]
        public bool IsCommentRequired
        {
            get { return this.IsCommentRequiredField; }
            set { this.IsCommentRequiredField = value; }
        }
        [DataMember]
        public bool IsResponseRequired
        {
            get { return this.IsResponseRequiredField; }
            set { this.IsResponseRequiredField = value; }
        }
        [DataMember]
        public string ParentSequence
        {
            get { return this.ParentSequenceField; }
            set { this.ParentSequenceField = value; }
        }
        [DataMember]
        public int SequenceNumber
        {
            get { return this.SequenceNumberField; }
            set { this.SequenceNumberField = value; }
        }
        [DataMember]
        public FormControlType FormControlType
        {
			get { FormControlType result; Enum.TryParse(this.FormControlType_FormControlType, out result); return result; }
			set { this.FormControlType_FormControlType = value.ToString(); }
        }
	}
}
