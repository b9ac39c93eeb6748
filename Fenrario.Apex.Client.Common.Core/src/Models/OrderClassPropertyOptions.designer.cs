namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// There are no comments for OrderClassPropertyOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderClassPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class OrderClassPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeRestrictionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.EquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionOptionsField;
        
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
        /// There are no comments for EquipmentTypeRestriction in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeRestriction {
            get {
                return this.EquipmentTypeRestrictionField;
            }
            set {
                this.EquipmentTypeRestrictionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for EquipmentTypeRestrictionOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionOptions {
            get {
                return this.EquipmentTypeRestrictionOptionsField;
            }
            set {
                this.EquipmentTypeRestrictionOptionsField = value;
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
    }
}
