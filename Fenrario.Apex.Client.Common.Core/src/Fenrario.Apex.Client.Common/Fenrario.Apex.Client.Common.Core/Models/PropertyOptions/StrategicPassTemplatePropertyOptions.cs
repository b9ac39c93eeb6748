/*
 * Derives from PassTemplatePropertyOptions and adds one boolean switch plus a nested
 * StrategicPassAttributesPropertyOptions object, which can in turn hold routing-goal options. Its
 * KnownType entries let AssignDaysPassTemplatePropertyOptions and
 * CreateTerritoriesPassTemplatePropertyOptions be serialized wherever this type is declared. Its
 * members are written after all of the inherited PassTemplatePropertyOptions members.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StrategicPassTemplatePropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(AssignDaysPassTemplatePropertyOptions))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateTerritoriesPassTemplatePropertyOptions))]
    [global::System.SerializableAttribute()]
    public partial class StrategicPassTemplatePropertyOptions : PassTemplatePropertyOptions {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StrategicAttributesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private StrategicPassAttributesPropertyOptions StrategicAttributesOptionsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool StrategicAttributes {
            get {
                return this.StrategicAttributesField;
            }
            set {
                this.StrategicAttributesField = value;
            }
        }
        
        /// <summary>
        /// Null until assigned. The getter hands back the set instance itself, and a null value is
        /// written as a nil element. StrategicAttributes is a separate switch that this setter does
        /// not touch.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public StrategicPassAttributesPropertyOptions StrategicAttributesOptions {
            get {
                return this.StrategicAttributesOptionsField;
            }
            set {
                this.StrategicAttributesOptionsField = value;
            }
        }
    }
}
