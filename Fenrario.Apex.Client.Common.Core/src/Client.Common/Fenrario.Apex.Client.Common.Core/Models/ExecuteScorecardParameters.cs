/*
 * Holds the inputs for running a scorecard: a template entity key, a start and end date, an
 * optional depot key and a type that is either Worker or Equipment. The type is kept as text in
 * ScorecardType_Type, and the Type property converts it through the nested ScorecardType enum in
 * both directions. The other properties are direct field accessors, and nothing here checks that
 * StartDate precedes EndDate or that the template key is set.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ExecuteScorecardParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ExecuteScorecardParameters : DataTransferObject {
        
        /// <summary>
        /// This key is nullable, so null (no depot given) stays distinct from a key of 0. The
        /// template key is a plain long and reads 0 when unset, and both DateTime fields read
        /// DateTime.MinValue when unset.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> DepotEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.DateTime EndDateField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private long ScorecardTemplateEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string ScorecardType_TypeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartDateField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DepotEntityKey {
            get {
                return this.DepotEntityKeyField;
            }
            set {
                this.DepotEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ScorecardTemplateEntityKey {
            get {
                return this.ScorecardTemplateEntityKeyField;
            }
            set {
                this.ScorecardTemplateEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ScorecardType_Type {
            get {
                return this.ScorecardType_TypeField;
            }
            set {
                this.ScorecardType_TypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ExecuteScorecardParameters.ScorecardType Type {
            get {
                ExecuteScorecardParameters.ScorecardType enumValue;
                // Worker is declared first with no explicit value, so it is 0. It is what a null,
                // empty or unmatched ScorecardType_Type yields. For example, "equipment" in lower
                // case does not match this case-sensitive parse and reads as Worker, while "1"
                // parses to Equipment.
                global::System.Enum.TryParse(this.ScorecardType_Type, out enumValue);

                return enumValue;
            }
            set {
                this.ScorecardType_Type = value.ToString();
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="ExecuteScorecardParameters.ScorecardType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ScorecardType {
            
            [global::System.Runtime.Serialization.EnumMember()]
            Worker,
            
            [global::System.Runtime.Serialization.EnumMember()]
            Equipment,
        }
    }
}

#pragma warning restore 1591
