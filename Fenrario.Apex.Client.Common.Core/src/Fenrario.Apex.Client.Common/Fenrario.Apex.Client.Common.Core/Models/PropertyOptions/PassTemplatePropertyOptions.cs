/*
 * Serves as the data-contract base for pass template option sets. It adds four boolean switches
 * and a nested PassAttributesPropertyOptions object to
 * RegionBasedAggregateRootEntityPropertyOptions, and DailyPassTemplatePropertyOptions and
 * StrategicPassTemplatePropertyOptions derive from it. The KnownType list names those classes and
 * the two that derive from StrategicPassTemplatePropertyOptions, so the data-contract serializer
 * accepts any of them where this base type is declared. For example, a
 * DailyPassTemplatePropertyOptions sent through a member typed as this class carries a type
 * attribute naming its own contract; without its KnownType entry the serializer rejects it. Each
 * property reads or writes only its own field.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PassTemplatePropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DailyPassTemplatePropertyOptions))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(StrategicPassTemplatePropertyOptions))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(AssignDaysPassTemplatePropertyOptions))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateTerritoriesPassTemplatePropertyOptions))]
    [global::System.SerializableAttribute()]
    public partial class PassTemplatePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        
        /// <summary>
        /// Every field here is OptionalField, so a formatter stream missing one deserializes with
        /// that field false, or null for the options object.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CommonAttributesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PassAttributesPropertyOptions CommonAttributesOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommonAttributes {
            get {
                return this.CommonAttributesField;
            }
            set {
                this.CommonAttributesField = value;
            }
        }
        
        /// <summary>
        /// Holds the nested options by reference: the getter returns the same instance that was
        /// set, so changes made through that instance show up here. The value is null until
        /// assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PassAttributesPropertyOptions CommonAttributesOptions {
            get {
                return this.CommonAttributesOptionsField;
            }
            set {
                this.CommonAttributesOptionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <summary>
        /// IsDeleted sorts after Description and Identifier, so it is the last element this class
        /// writes, ahead of any derived class's members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
    }
}
