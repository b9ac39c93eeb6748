/*
 * Describes one custom form as a serializable data contract: its description, identifier and
 * entity key, required and safe-to-operate flags, its controls as FormControlInfo entries, dynamic
 * assignment rules and a default performed-at value. The accessors store and return their fields
 * unchanged. DefaultFor is the one exception: it parses the text in PerformedAt_DefaultFor into a
 * PerformedAt and writes the member name back on set.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustomFormInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CustomFormInfo : DataTransferObject {
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string CustomFormDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private long CustomFormEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string CustomFormIdentifierField;
        
        /// <summary>
        /// The rule and control arrays are held by reference, and the getter returns the same
        /// instance the setter received. Changes made through a returned array therefore show in
        /// this object and in whatever else holds that array.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private CustomFormAssignmentRule[] DynamicAssignmentRulesField;
        
        /// <summary>
        /// The bool fields read false when unset or absent from the data. A form therefore reads as
        /// not required and without the safe-to-operate question unless the data sets them.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private bool EnableSafeToOperateQuestionField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private FormControlInfo[] FormControlsField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool IsRequiredField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string PerformedAt_DefaultForField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomFormDescription {
            get {
                return this.CustomFormDescriptionField;
            }
            set {
                this.CustomFormDescriptionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomFormEntityKey {
            get {
                return this.CustomFormEntityKeyField;
            }
            set {
                this.CustomFormEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomFormIdentifier {
            get {
                return this.CustomFormIdentifierField;
            }
            set {
                this.CustomFormIdentifierField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CustomFormAssignmentRule[] DynamicAssignmentRules {
            get {
                return this.DynamicAssignmentRulesField;
            }
            set {
                this.DynamicAssignmentRulesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableSafeToOperateQuestion {
            get {
                return this.EnableSafeToOperateQuestionField;
            }
            set {
                this.EnableSafeToOperateQuestionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FormControlInfo[] FormControls {
            get {
                return this.FormControlsField;
            }
            set {
                this.FormControlsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRequired {
            get {
                return this.IsRequiredField;
            }
            set {
                this.IsRequiredField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PerformedAt_DefaultFor {
            get {
                return this.PerformedAt_DefaultForField;
            }
            set {
                this.PerformedAt_DefaultForField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PerformedAt DefaultFor {
            get {
                PerformedAt enumValue;
                // The parse outcome is discarded. A null or unrecognized string leaves enumValue
                // at default(PerformedAt), the value with underlying number 0, so DefaultFor
                // cannot tell a missing value from that member. Check PerformedAt_DefaultFor for
                // null when that difference matters.
                global::System.Enum.TryParse(this.PerformedAt_DefaultFor, out enumValue);

                return enumValue;
            }
            set {
                // Stores the member name through ToString into the same field
                // PerformedAt_DefaultFor exposes, so setting either property replaces what the
                // other returns.
                this.PerformedAt_DefaultFor = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
