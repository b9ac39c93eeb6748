namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Validation;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="J1587DiagnosticTroubleCodeCriteria", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class J1587DiagnosticTroubleCodeCriteria : DiagnosticTroubleCodeCriteria {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FailureModeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MessageIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ParameterIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SubsystemIdentifierField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FailureModeIdentifier {
            get {
                return this.FailureModeIdentifierField;
            }
            set {
                this.FailureModeIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MessageIdentifier {
            get {
                return this.MessageIdentifierField;
            }
            set {
                this.MessageIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ParameterIdentifier {
            get {
                return this.ParameterIdentifierField;
            }
            set {
                this.ParameterIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SubsystemIdentifier {
            get {
                return this.SubsystemIdentifierField;
            }
            set {
                this.SubsystemIdentifierField = value;
            }
        }
    }
}
