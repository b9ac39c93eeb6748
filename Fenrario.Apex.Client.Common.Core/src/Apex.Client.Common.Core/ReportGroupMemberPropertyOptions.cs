namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// The property options for a <see cref="ReportGroupMember"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportGroupMemberPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ReportGroupMemberPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportGroupMemberParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ReportGroupMemberParameterPropertyOptions ReportGroupMemberParametersOptionsField;
        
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
        /// Gets or sets a value indicating whether ReportGroupMemberParameters should be
        /// returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportGroupMemberParameters {
            get {
                return this.ReportGroupMemberParametersField;
            }
            set {
                this.ReportGroupMemberParametersField = value;
            }
        }
        
        /// <summary>
        /// Used for nested properties of <see cref="ReportGroupMemberParameters"/> when the
        /// owner is a <see cref="ReportGroupMember"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportGroupMemberParameterPropertyOptions ReportGroupMemberParametersOptions {
            get {
                return this.ReportGroupMemberParametersOptionsField;
            }
            set {
                this.ReportGroupMemberParametersOptionsField = value;
            }
        }
    }
}
