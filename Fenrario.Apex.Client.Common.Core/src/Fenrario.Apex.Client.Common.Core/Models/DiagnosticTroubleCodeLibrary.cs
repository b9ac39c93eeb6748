using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DiagnosticTroubleCodeLibrary", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DiagnosticTroubleCodeLibrary : DataTransferObject
    {
        
        [OptionalField()]
        private J1587FailureModeIndicator[] J1587FailureModeIndicatorsField;
        
        [OptionalField()]
        private J1587MessageIdentifier[] J1587MessageIdentifiersField;
        
        [OptionalField()]
        private J1587ParameterIdentifier[] J1587ParameterIdentifiersField;
        
        [OptionalField()]
        private J1587SubsystemIdentifier[] J1587SubsystemIdentifiersField;
        
        [OptionalField()]
        private J1939FailureModeIndicator[] J1939FailureModeIndicatorsField;
        
        [OptionalField()]
        private J1939SourceAddress[] J1939SourceAddressesField;
        
        [OptionalField()]
        private J1939SuspectParameterNumber[] J1939SuspectParameterNumbersField;
        
        [OptionalField()]
        private OBD2DiagnosticTroubleCode[] OBD2DiagnosticTroubleCodesField;

        [DataMember()]
        public J1587FailureModeIndicator[] J1587FailureModeIndicators {
            get {
                return this.J1587FailureModeIndicatorsField;
            }
            set {
                this.J1587FailureModeIndicatorsField = value;
            }
        }

        [DataMember()]
        public J1587MessageIdentifier[] J1587MessageIdentifiers {
            get {
                return this.J1587MessageIdentifiersField;
            }
            set {
                this.J1587MessageIdentifiersField = value;
            }
        }

        [DataMember()]
        public J1587ParameterIdentifier[] J1587ParameterIdentifiers {
            get {
                return this.J1587ParameterIdentifiersField;
            }
            set {
                this.J1587ParameterIdentifiersField = value;
            }
        }

        [DataMember()]
        public J1587SubsystemIdentifier[] J1587SubsystemIdentifiers {
            get {
                return this.J1587SubsystemIdentifiersField;
            }
            set {
                this.J1587SubsystemIdentifiersField = value;
            }
        }

        [DataMember()]
        public J1939FailureModeIndicator[] J1939FailureModeIndicators {
            get {
                return this.J1939FailureModeIndicatorsField;
            }
            set {
                this.J1939FailureModeIndicatorsField = value;
            }
        }

        [DataMember()]
        public J1939SourceAddress[] J1939SourceAddresses {
            get {
                return this.J1939SourceAddressesField;
            }
            set {
                this.J1939SourceAddressesField = value;
            }
        }

        [DataMember()]
        public J1939SuspectParameterNumber[] J1939SuspectParameterNumbers {
            get {
                return this.J1939SuspectParameterNumbersField;
            }
            set {
                this.J1939SuspectParameterNumbersField = value;
            }
        }

        [DataMember()]
        public OBD2DiagnosticTroubleCode[] OBD2DiagnosticTroubleCodes {
            get {
                return this.OBD2DiagnosticTroubleCodesField;
            }
            set {
                this.OBD2DiagnosticTroubleCodesField = value;
            }
        }
    }
}
