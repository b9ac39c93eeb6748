namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// The property options for a <see cref="ReportGroupMemberParameter"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportGroupMemberParameterPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ReportGroupMemberParameterPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ParameterNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportParameterDefinition_ParameterValueType_ParameterValueTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValueField;
        
        /// <summary>
        /// Gets or sets a value indicating whether ParameterName should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParameterName {
            get {
                return this.ParameterNameField;
            }
            set {
                this.ParameterNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether ReportEntityKey should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportEntityKey {
            get {
                return this.ReportEntityKeyField;
            }
            set {
                this.ReportEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether
        /// ReportParameterDefinition_ParameterValueType_ParameterValueType should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportParameterDefinition_ParameterValueType_ParameterValueType {
            get {
                return this.ReportParameterDefinition_ParameterValueType_ParameterValueTypeField;
            }
            set {
                this.ReportParameterDefinition_ParameterValueType_ParameterValueTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether Value should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether ParameterValueType should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParameterValueType {
            get {
                return this.ReportParameterDefinition_ParameterValueType_ParameterValueType;
            }
            set {
                this.ReportParameterDefinition_ParameterValueType_ParameterValueType = value;
            }
        }
    }
}
