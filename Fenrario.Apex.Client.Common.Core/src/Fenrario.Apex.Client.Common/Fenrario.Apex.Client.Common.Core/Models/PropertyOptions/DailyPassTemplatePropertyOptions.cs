/*
 * Extends PassTemplatePropertyOptions with one boolean switch and one nested
 * DailyPassAttributesPropertyOptions object, both serialized as data members after the inherited
 * ones. The switch and the object are stored separately: setting one never changes the other, and
 * the object stays null until it is assigned.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DailyPassTemplatePropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    public partial class DailyPassTemplatePropertyOptions : PassTemplatePropertyOptions {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DailyAttributesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DailyPassAttributesPropertyOptions DailyAttributesOptionsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DailyAttributes {
            get {
                return this.DailyAttributesField;
            }
            set {
                this.DailyAttributesField = value;
            }
        }
        
        /// <summary>
        /// A null here is still written, as an element marked nil, because EmitDefaultValue is not
        /// turned off, and a reader gets null back; the getter returns the very instance that was
        /// set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DailyPassAttributesPropertyOptions DailyAttributesOptions {
            get {
                return this.DailyAttributesOptionsField;
            }
            set {
                this.DailyAttributesOptionsField = value;
            }
        }
    }
}
