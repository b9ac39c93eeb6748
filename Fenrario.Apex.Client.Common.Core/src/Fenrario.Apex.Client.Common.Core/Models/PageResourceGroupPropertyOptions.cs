namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PageResourceGroupPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.ResourceGroups")]
    [System.SerializableAttribute()]
    public partial class PageResourceGroupPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmptyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalElementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPagesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Content {
            get {
                return this.ContentField;
            }
            set {
                this.ContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Empty {
            get {
                return this.EmptyField;
            }
            set {
                this.EmptyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Size {
            get {
                return this.SizeField;
            }
            set {
                this.SizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalElements {
            get {
                return this.TotalElementsField;
            }
            set {
                this.TotalElementsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPages {
            get {
                return this.TotalPagesField;
            }
            set {
                this.TotalPagesField = value;
            }
        }
    }
}
