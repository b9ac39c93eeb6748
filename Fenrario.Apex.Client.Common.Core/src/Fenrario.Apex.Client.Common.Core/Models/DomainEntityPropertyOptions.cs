#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DomainEntityPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntityPropertyOptions))]
    public class DomainEntityPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomRelatedEntitiesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomProperties {
            get {
                return this.CustomPropertiesField;
            }
            set {
                this.CustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomRelatedEntities {
            get {
                return this.CustomRelatedEntitiesField;
            }
            set {
                this.CustomRelatedEntitiesField = value;
            }
        }
    }
}

#pragma warning restore 1591
