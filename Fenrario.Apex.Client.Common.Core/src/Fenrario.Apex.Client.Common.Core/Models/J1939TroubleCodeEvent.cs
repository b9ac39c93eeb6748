namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="J1939TroubleCodeEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class J1939TroubleCodeEvent : Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeEvent {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FailureModeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OccurrenceCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SourceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SuspectParameterNumberField;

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
        public int SuspectParameterNumber {
            get {
                return this.SuspectParameterNumberField;
            }
            set {
                this.SuspectParameterNumberField = value;
            }
        }
    }
}
