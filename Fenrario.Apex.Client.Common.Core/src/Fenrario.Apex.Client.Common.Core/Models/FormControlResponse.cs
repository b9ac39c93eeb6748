#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormControlResponse", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FormControlResponse : DomainEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> AnsweredTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long FormControlEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FormControlIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FormControlTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> RepetitionNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> SequenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private FormControlResponseValue ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AnsweredTime {
            get {
                return this.AnsweredTimeField;
            }
            set {
                this.AnsweredTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FormControlEntityKey {
            get {
                return this.FormControlEntityKeyField;
            }
            set {
                this.FormControlEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormControlIdentifier {
            get {
                return this.FormControlIdentifierField;
            }
            set {
                this.FormControlIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormControlText {
            get {
                return this.FormControlTextField;
            }
            set {
                this.FormControlTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RepetitionNumber {
            get {
                return this.RepetitionNumberField;
            }
            set {
                this.RepetitionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Sequence {
            get {
                return this.SequenceField;
            }
            set {
                this.SequenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FormControlResponseValue Value
        {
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
