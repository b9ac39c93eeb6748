/*
 * Carries one custom-form assignment as a serializable data contract: two long entity keys, four
 * string identifiers and a performed-at value. Each property is a plain accessor over its private
 * field, except PerformedAt. PerformedAt has no field of its own and converts to and from the text
 * kept in PerformedAt_PerformedAt. Both the text and the enum property are data members, so a
 * serializer writes the same stored value twice, and during deserialization whichever of the two
 * is set last decides it.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// The Name and Namespace in the DataContract attribute are the names written to and matched in
    /// serialized data. Renaming the class in code leaves the wire format alone, but editing those
    /// strings stops it from matching data that uses the current names.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustomFormAssignment", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CustomFormAssignment : DataTransferObject {
        
        /// <summary>
        /// OptionalField lets formatters that honour SerializableAttribute read a stream that lacks
        /// this field instead of failing. The same holds for every field below. A missing field
        /// keeps its default: 0 for the longs and null for the strings.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private long CustomFormEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string EquipmentIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string EquipmentTypeIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string LineItemIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string OrderIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string PerformedAt_PerformedAtField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private long StopEntityKeyField;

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
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LineItemIdentifier {
            get {
                return this.LineItemIdentifierField;
            }
            set {
                this.LineItemIdentifierField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderIdentifier {
            get {
                return this.OrderIdentifierField;
            }
            set {
                this.OrderIdentifierField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PerformedAt_PerformedAt {
            get {
                return this.PerformedAt_PerformedAtField;
            }
            set {
                this.PerformedAt_PerformedAtField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PerformedAt PerformedAt {
            get {
                PerformedAt enumValue;
                // The TryParse result is ignored. When the stored text is null, empty or names no
                // member, enumValue stays at default(PerformedAt), the value with underlying
                // number 0, so a missing value reads back the same as that member. This overload
                // matches names case-sensitively and also accepts numeric text, so "2" yields the
                // value 2.
                global::System.Enum.TryParse(this.PerformedAt_PerformedAt, out enumValue);

                return enumValue;
            }
            set {
                // ToString writes the member name, or the number when the value matches no named
                // member. The getter accepts either form, so setting a value and then reading it
                // returns the same value.
                this.PerformedAt_PerformedAt = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
