namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// The property options for a <see cref="ReportGroup"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportGroupPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ReportGroupPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CollateReportsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportGroupMembersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ReportGroupMemberPropertyOptions ReportGroupMembersOptionsField;
        
        /// <summary>
        /// Gets or sets a value indicating whether CollateReports should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CollateReports {
            get {
                return this.CollateReportsField;
            }
            set {
                this.CollateReportsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether Description should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether Identifier should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether Name should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether ReportEntityKeys should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportEntityKeys {
            get {
                return this.ReportEntityKeysField;
            }
            set {
                this.ReportEntityKeysField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether ReportGroupMembers should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportGroupMembers {
            get {
                return this.ReportGroupMembersField;
            }
            set {
                this.ReportGroupMembersField = value;
            }
        }
        
        /// <summary>
        /// Used for nested properties of <see cref="ReportGroupMembers"/> when the owner is a
        /// <see cref="ReportGroup"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportGroupMemberPropertyOptions ReportGroupMembersOptions {
            get {
                return this.ReportGroupMembersOptionsField;
            }
            set {
                this.ReportGroupMembersOptionsField = value;
            }
        }
    }
}
