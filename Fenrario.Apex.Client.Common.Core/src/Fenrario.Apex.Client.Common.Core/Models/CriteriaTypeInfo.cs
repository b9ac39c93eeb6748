/*
 * Describes one scorecard criterion in the data contract CriteriaTypeInfo. It holds a criteria
 * type, a linked resource exception rule given by description, nullable entity key and rule type,
 * and an array of scale-type and text pairs. ScorecardTemplateCriteriaInfo carries these objects
 * as an array. Unrecognized incoming elements are kept in ExtensionData.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// Implements object containing a the criteria information.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CriteriaTypeInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.S" +
        "corecard")]
    [System.SerializableAttribute()]
    public class CriteriaTypeInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Being NonSerialized, extension data is lost whenever the object is copied by binary
        /// serialization.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// When the element is missing, this keeps default(CriteriaType), which is 0, whether or
        /// not the enum names a member for 0.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScorecardTemplateCriteria.CriteriaType CriteriaTypeField;
        
        /// <summary>
        /// Stays null when the element is not sent. The setter stores any string unchecked.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResourceExceptionRuleDescriptionField;
        
        /// <summary>
        /// Being nullable, it can tell an absent key apart from a key of 0. Callers need to check
        /// HasValue before reading Value.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ResourceExceptionRuleEntityKeyField;
        
        /// <summary>
        /// This uses ResourceExceptionRuleEx.RuleType, which is a different type from
        /// ResourceExceptionRule.RuleType. Values of one cannot be used as the other without a
        /// cast.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResourceExceptionRuleEx.RuleType ResourceExceptionRuleTypeField;
        
        /// <summary>
        /// This is an array of pairs rather than a dictionary. Entries keep the order they were
        /// sent in, and nothing stops two pairs from sharing a ScaleType, so a lookup has to scan
        /// the array and pick which match to use.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[] ScaleTypesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScorecardTemplateCriteria.CriteriaType CriteriaType {
            get {
                return this.CriteriaTypeField;
            }
            set {
                this.CriteriaTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResourceExceptionRuleDescription {
            get {
                return this.ResourceExceptionRuleDescriptionField;
            }
            set {
                this.ResourceExceptionRuleDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ResourceExceptionRuleEntityKey {
            get {
                return this.ResourceExceptionRuleEntityKeyField;
            }
            set {
                this.ResourceExceptionRuleEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionRuleEx.RuleType ResourceExceptionRuleType {
            get {
                return this.ResourceExceptionRuleTypeField;
            }
            set {
                this.ResourceExceptionRuleTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[] ScaleTypes {
            get {
                return this.ScaleTypesField;
            }
            set {
                this.ScaleTypesField = value;
            }
        }
    }
}
#pragma warning restore 1591
