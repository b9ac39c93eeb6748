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
    [System.Runtime.Serialization.DataContractAttribute(Name="J1939DiagnosticTroubleCodeCriteria", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class J1939DiagnosticTroubleCodeCriteria : DiagnosticTroubleCodeCriteria {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FailureModeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SourceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectParameterNumberField;
        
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
        public int SourceAddress {
            get {
                return this.SourceAddressField;
            }
            set {
                this.SourceAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectParameterNumber {
            get {
                return this.SuspectParameterNumberField;
            }
            set {
                this.SuspectParameterNumberField = value;
            }
        }
    }
}
