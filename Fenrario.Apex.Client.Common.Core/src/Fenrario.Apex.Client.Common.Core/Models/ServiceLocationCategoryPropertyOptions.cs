#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationCategoryPropertyOptions", Namespace="http://routing-vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class ServiceLocationCategoryPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
#pragma warning restore 1591
