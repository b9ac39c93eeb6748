namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// There are no comments for SKUPropertyOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SKUPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SKUPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PackageTypeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PackageTypeEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PackageTypeIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProductTypeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProductTypeEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProductTypeIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceTimeDetailsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceTimeDetailPropertyOptions ServiceTimeDetailsOptionsField;
        
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Identifier in the schema.
        /// </summary>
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
        /// There are no comments for IsDeleted in the schema.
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
        
        /// <summary>
        /// There are no comments for NetworkHazmatTypeFlags_HazmatTypeFlags in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for PackageTypeDescription in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PackageTypeDescription {
            get {
                return this.PackageTypeDescriptionField;
            }
            set {
                this.PackageTypeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for PackageTypeEntityKey in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PackageTypeEntityKey {
            get {
                return this.PackageTypeEntityKeyField;
            }
            set {
                this.PackageTypeEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for PackageTypeIdentifier in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PackageTypeIdentifier {
            get {
                return this.PackageTypeIdentifierField;
            }
            set {
                this.PackageTypeIdentifierField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ProductTypeDescription in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProductTypeDescription {
            get {
                return this.ProductTypeDescriptionField;
            }
            set {
                this.ProductTypeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ProductTypeEntityKey in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProductTypeEntityKey {
            get {
                return this.ProductTypeEntityKeyField;
            }
            set {
                this.ProductTypeEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ProductTypeIdentifier in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProductTypeIdentifier {
            get {
                return this.ProductTypeIdentifierField;
            }
            set {
                this.ProductTypeIdentifierField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceTimeDetails in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceTimeDetails {
            get {
                return this.ServiceTimeDetailsField;
            }
            set {
                this.ServiceTimeDetailsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceTimeDetailsOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceTimeDetailPropertyOptions ServiceTimeDetailsOptions {
            get {
                return this.ServiceTimeDetailsOptionsField;
            }
            set {
                this.ServiceTimeDetailsOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for HazmatTypeFlags in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlags;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value;
            }
        }
    }
}
