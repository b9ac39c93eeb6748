/*
 * Describes one control placed on a custom form: the FormControl it shows, its position as an int
 * Sequence and a string ParentSequence, a condition string, whether an answer and a comment are
 * required, and its control type. The type is held as text and exposed as a FormControlType enum
 * through a converting property. Every other accessor stores and returns its field as is, so no
 * condition is evaluated and no sequence is checked here.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="FormControlInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FormControlInfo : DataTransferObject {
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool CommentRequiredField;
        
        /// <summary>
        /// The condition is opaque text to this class and is neither parsed nor validated.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string ConditionField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private FormControl FormControlField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string FormControlType_FormControlTypeField;
        
        /// <summary>
        /// ParentSequence is text while Sequence is an int, and this class does not convert between
        /// them. Matching a parent reference against a Sequence needs the caller to parse or format
        /// one side, e.g. ParentSequence "3" against Sequence 3.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string ParentSequenceField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool RequiredField;
        
        /// <summary>
        /// An unset Sequence reads 0, which cannot be told apart from an explicit 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private int SequenceField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommentRequired {
            get {
                return this.CommentRequiredField;
            }
            set {
                this.CommentRequiredField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Condition {
            get {
                return this.ConditionField;
            }
            set {
                this.ConditionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FormControl FormControl {
            get {
                return this.FormControlField;
            }
            set {
                this.FormControlField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FormControlType_FormControlType {
            get {
                return this.FormControlType_FormControlTypeField;
            }
            set {
                this.FormControlType_FormControlTypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentSequence {
            get {
                return this.ParentSequenceField;
            }
            set {
                this.ParentSequenceField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Required {
            get {
                return this.RequiredField;
            }
            set {
                this.RequiredField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                this.SequenceField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FormControlType FormControlType {
            get {
                FormControlType enumValue;
                // An unmatched or null type string leaves enumValue at default(FormControlType),
                // the value with underlying number 0. That value is returned with no signal that
                // parsing failed.
                global::System.Enum.TryParse(this.FormControlType_FormControlType, out enumValue);

                return enumValue;
            }
            set {
                // Writes the member name into the same text FormControlType_FormControlType
                // serializes, so both members carry one value.
                this.FormControlType_FormControlType = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
