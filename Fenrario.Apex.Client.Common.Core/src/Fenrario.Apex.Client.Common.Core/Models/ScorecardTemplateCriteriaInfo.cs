/*
 * Gathers, in the data contract ScorecardTemplateCriteriaInfo, an array of CriteriaTypeInfo
 * objects and several lookup tables. There are example texts and scale-type tables keyed by two
 * separate enums, ResourceExceptionRule.RuleType and ResourceExceptionRuleEx.RuleType, plus two
 * text tables keyed by ScaleType. Every table is an array of KeyValuePair rather than a
 * dictionary, so entries keep their order and keys may repeat. The class keeps no link between the
 * arrays, so matching entries across them by key is up to the caller. Any array is null when its
 * element was not sent.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// Implements object containing a dictionary entries for creating scorecard mappings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScorecardTemplateCriteriaInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.S" +
        "corecard")]
    [System.SerializableAttribute()]
    public class ScorecardTemplateCriteriaInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Marked NonSerialized, so a binary copy drops unknown elements and only
        /// DataContractSerializer round trips keep them.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Each element is a full CriteriaTypeInfo with its own ExtensionData. Unknown members are
        /// preserved per element as well as on this object.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CriteriaTypeInfo[] CriteriaTypeInfoCollectionField;
        
        /// <summary>
        /// Holds example texts keyed by ResourceExceptionRuleEx.RuleType. The matching table for
        /// ResourceExceptionRule.RuleType sits three fields below, and because the enum types
        /// differ, a key from one cannot search the other without a cast.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.KeyValuePair<ResourceExceptionRuleEx.RuleType, string>[] ResourceExceptionRuleExExampleMappingsField;
        
        /// <summary>
        /// This is a nested table in which each outer pair maps one rule type to its own array of
        /// scale-type and text pairs. For example, two rule types offering three scales each give
        /// an outer array of 2 entries, each holding an inner array of 3. An inner array may itself
        /// be null.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.KeyValuePair<ResourceExceptionRuleEx.RuleType, System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[]>[] ResourceExceptionRuleExScaleTypeMappingsField;
        
        /// <summary>
        /// Has the same shape as ResourceExceptionRuleExExampleMappings but is keyed by
        /// ResourceExceptionRule.RuleType.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.KeyValuePair<ResourceExceptionRule.RuleType, string>[] ResourceExceptionRuleExampleMappingsField;
        
        /// <summary>
        /// Mirrors ResourceExceptionRuleExScaleTypeMappings for the ResourceExceptionRule.RuleType
        /// enum. The two nested tables are filled and read independently of each other.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.KeyValuePair<ResourceExceptionRule.RuleType, System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[]>[] ResourceExceptionRuleScaleTypeMappingsField;
        
        /// <summary>
        /// This table and ScaleTypeThresholdDescriptionMappings are both keyed by ScaleType but
        /// hold different texts. An entry in one says nothing about the other.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[] ScaleTypeExampleMappingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[] ScaleTypeThresholdDescriptionMappingsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The setter keeps the array reference it is given, so later changes to that array show
        /// through this property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CriteriaTypeInfo[] CriteriaTypeInfoCollection {
            get {
                return this.CriteriaTypeInfoCollectionField;
            }
            set {
                this.CriteriaTypeInfoCollectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<ResourceExceptionRuleEx.RuleType, string>[] ResourceExceptionRuleExExampleMappings {
            get {
                return this.ResourceExceptionRuleExExampleMappingsField;
            }
            set {
                this.ResourceExceptionRuleExExampleMappingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<ResourceExceptionRuleEx.RuleType, System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[]>[] ResourceExceptionRuleExScaleTypeMappings {
            get {
                return this.ResourceExceptionRuleExScaleTypeMappingsField;
            }
            set {
                this.ResourceExceptionRuleExScaleTypeMappingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<ResourceExceptionRule.RuleType, string>[] ResourceExceptionRuleExampleMappings {
            get {
                return this.ResourceExceptionRuleExampleMappingsField;
            }
            set {
                this.ResourceExceptionRuleExampleMappingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<ResourceExceptionRule.RuleType, System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[]>[] ResourceExceptionRuleScaleTypeMappings {
            get {
                return this.ResourceExceptionRuleScaleTypeMappingsField;
            }
            set {
                this.ResourceExceptionRuleScaleTypeMappingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[] ScaleTypeExampleMappings {
            get {
                return this.ScaleTypeExampleMappingsField;
            }
            set {
                this.ScaleTypeExampleMappingsField = value;
            }
        }
        
        /// <summary>
        /// Members without an Order are written alphabetically, so this one comes last. Renaming
        /// any member can move it within the element sequence.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<ScorecardTemplateCriteria.ScaleType, string>[] ScaleTypeThresholdDescriptionMappings {
            get {
                return this.ScaleTypeThresholdDescriptionMappingsField;
            }
            set {
                this.ScaleTypeThresholdDescriptionMappingsField = value;
            }
        }
    }
}
#pragma warning restore 1591
