/*
 * Carries one verification history record as a data contract: keys of the related route, stop,
 * worker and reason code, a timestamp, a quantities object and three enum-valued facts. Each enum
 * is held only as a string in its backing field. The string-named property exposes that string
 * raw, and the matching typed property parses it on read and formats it on write, so both views
 * share one value and whichever is assigned last wins. Parsing never throws: a missing or
 * unrecognised string reads back as the enum's zero value.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using global::System.Runtime.Serialization;

    /// <summary>
    /// [DataContract] and [Serializable] both apply. DataContractSerializer uses the DataMember
    /// properties, while formatter-based serialization uses the private fields, where OptionalField
    /// lets payloads that lack a field still load. DebuggerStepThrough makes the debugger step over
    /// these accessors.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="VerificationHistoryItem", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    public class VerificationHistoryItem : DataTransferObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities QuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuantityInputQuality_QualityField;
        
        /// <summary>
        /// The entity keys are nullable, so a missing related entity is null rather than a sentinel
        /// such as 0. Callers must check HasValue before reading .Value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuantityReasonCodeEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouteEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> StopEntityKeyField;
        
        /// <summary>
        /// Unlike the keys, this DateTime cannot be null. A payload without a timestamp leaves it
        /// at default(DateTime), which cannot be told apart from that value being sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimestampField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VerificationLocationType_VerificationLocationTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VerificationType_VerificationTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> WorkerEntityKeyField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// This property is the raw storage behind Quality. An unknown name is kept here unchanged,
        /// even though Quality reads it as the zero value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string QuantityInputQuality_Quality {
            get {
                return this.QuantityInputQuality_QualityField;
            }
            set {
                this.QuantityInputQuality_QualityField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuantityReasonCodeEntityKey {
            get {
                return this.QuantityReasonCodeEntityKeyField;
            }
            set {
                this.QuantityReasonCodeEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VerificationLocationType_VerificationLocationType {
            get {
                return this.VerificationLocationType_VerificationLocationTypeField;
            }
            set {
                this.VerificationLocationType_VerificationLocationTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VerificationType_VerificationType {
            get {
                return this.VerificationType_VerificationTypeField;
            }
            set {
                this.VerificationType_VerificationTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }

        /// <summary>
        /// Reads use case-sensitive Enum.TryParse. A null, empty, mis-cased or unknown name yields
        /// the enum's zero value without error, while a numeric string such as "2" parses to that
        /// number even if no member defines it. Writes store value.ToString(): the member name, or
        /// the number for an undefined value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QuantityInputQuality Quality {
            get {
                QuantityInputQuality eval;
                System.Enum.TryParse(this.QuantityInputQuality_Quality, out eval);
                return eval;
            }
            set {
                this.QuantityInputQuality_Quality = value.ToString();
            }
        }

        /// <summary>
        /// This property uses the same string round trip as Quality, over
        /// VerificationLocationType_VerificationLocationType. Assigning either property replaces
        /// the value seen through the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VerificationLocationType VerificationLocationType {
            get {
                VerificationLocationType eval;
                System.Enum.TryParse(this.VerificationLocationType_VerificationLocationType, out eval);
                return eval;
            }
            set {
                this.VerificationLocationType_VerificationLocationType = value.ToString();
            }
        }

        /// <summary>
        /// This property and VerificationType_VerificationType are both data members backed by one
        /// field. A payload that carries both therefore ends with whichever value is assigned last.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VerificationType VerificationType {
            get {
                VerificationType eval;
                System.Enum.TryParse(this.VerificationType_VerificationType, out eval);
                return eval;
            }
            set {
                this.VerificationType_VerificationType = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
