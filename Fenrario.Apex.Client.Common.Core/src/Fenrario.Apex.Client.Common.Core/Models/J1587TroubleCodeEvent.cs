namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="J1587TroubleCodeEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class J1587TroubleCodeEvent : Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeEvent {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FailureModeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsProprietaryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MessageIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OccurrenceCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ParameterIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SubsystemIdentifierField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FailureModeIdentifier {
            get {
                return this.FailureModeIdentifierField;
            }
            set {
                this.FailureModeIdentifierField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProprietaryCode {
            get {
                return this.IsProprietaryCodeField;
            }
            set {
                this.IsProprietaryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MessageIdentifier {
            get {
                return this.MessageIdentifierField;
            }
            set {
                this.MessageIdentifierField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OccurrenceCount {
            get {
                return this.OccurrenceCountField;
            }
            set {
                this.OccurrenceCountField = value;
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
