using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FormControlResponseOption", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    public class FormControlResponseOption: DomainEntity
    {
        [OptionalField]
        private bool IsCannedField;

        [OptionalField]
        private int SequenceNumberField;

        [OptionalField]
        private string TextField;

        public FormControlResponseOption() : base()
        {
        }

        [DataMember]
        public bool IsCanned
        {
            get => this.IsCannedField;

            set => this.IsCannedField = value;
        }

        [DataMember]
        public int SequenceNumber
        {
            get => this.SequenceNumberField;

            set => this.SequenceNumberField = value;
        }

        [DataMember]
        public string Text
        {
            get => this.TextField;

            set => this.TextField = value;
        }
    }
}
