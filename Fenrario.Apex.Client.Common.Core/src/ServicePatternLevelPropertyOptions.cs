#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServicePatternLevelPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServicePatternLevelPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PatternEntityKeysField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinQuantity {
            get {
                return this.MinQuantityField;
            }
            set {
                this.MinQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PatternEntityKeys {
            get {
                return this.PatternEntityKeysField;
            }
            set {
                this.PatternEntityKeysField = value;
            }
        }
    }
}

#pragma warning restore 1591
