#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// What a retrieval asks the server for: the entity type, the filter, the order, the page and the properties.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrievalOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrievalOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SimpleExpressionBase ExpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FilterChildrenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SortingDetail[] OrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PagedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyInclusionMode PropertyInclusionModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyOptions PropertyOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReturnTotalItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReturnTotalPagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;

        public RetrievalOptions() {
        }
        
        /// <summary>
        /// A copy of the given options, whose filter can be widened without touching the caller's.
        /// </summary>
        public RetrievalOptions(RetrievalOptions options) {
            this.ExpressionField = options.ExpressionField;
            this.FilterChildrenField = options.FilterChildrenField;
            this.IncludeDeletedField = options.IncludeDeletedField;
            this.OrderField = options.OrderField;
            this.PageIndexField = options.PageIndexField;
            this.PageSizeField = options.PageSizeField;
            this.PagedField = options.PagedField;
            this.PropertyInclusionModeField = options.PropertyInclusionModeField;
            this.PropertyOptionsField = options.PropertyOptionsField;
            this.ReturnTotalItemsField = options.ReturnTotalItemsField;
            this.ReturnTotalPagesField = options.ReturnTotalPagesField;
            this.TypeField = options.TypeField;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleExpressionBase Expression {
            get {
                return this.ExpressionField;
            }
            set {
                this.ExpressionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FilterChildren {
            get {
                return this.FilterChildrenField;
            }
            set {
                this.FilterChildrenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeDeleted {
            get {
                return this.IncludeDeletedField;
            }
            set {
                this.IncludeDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SortingDetail[] Order {
            get {
                return this.OrderField;
            }
            set {
                this.OrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageIndex {
            get {
                return this.PageIndexField;
            }
            set {
                this.PageIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageSize {
            get {
                return this.PageSizeField;
            }
            set {
                this.PageSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Paged {
            get {
                return this.PagedField;
            }
            set {
                this.PagedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyInclusionMode PropertyInclusionMode {
            get {
                return this.PropertyInclusionModeField;
            }
            set {
                this.PropertyInclusionModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyOptions PropertyOptions {
            get {
                return this.PropertyOptionsField;
            }
            set {
                this.PropertyOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReturnTotalItems {
            get {
                return this.ReturnTotalItemsField;
            }
            set {
                this.ReturnTotalItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReturnTotalPages {
            get {
                return this.ReturnTotalPagesField;
            }
            set {
                this.ReturnTotalPagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
}

#pragma warning restore 1591
