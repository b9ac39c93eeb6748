namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Base.Measurement;
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticTroubleCodeEventNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class DiagnosticTroubleCodeEventNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> DiagnosticTroubleCodeEventEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DiagnosticTroubleCodeTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance EndOdometerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> EndTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> EndTotalEngineHoursField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> FailureModeIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsActiveField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> OccurrenceCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> SourceAddressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance StartOdometerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> StartTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> StartTotalEngineHoursField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TroubleCodeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DiagnosticTroubleCodeEventEntityKey {
            get {
                return this.DiagnosticTroubleCodeEventEntityKeyField;
            }
            set {
                this.DiagnosticTroubleCodeEventEntityKeyField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiagnosticTroubleCodeType {
            get {
                return this.DiagnosticTroubleCodeTypeField;
            }
            set {
                this.DiagnosticTroubleCodeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance EndOdometer {
            get {
                return this.EndOdometerField;
            }
            set {
                this.EndOdometerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EndTotalEngineHours {
            get {
                return this.EndTotalEngineHoursField;
            }
            set {
                this.EndTotalEngineHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }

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
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OccurrenceCount {
            get {
                return this.OccurrenceCountField;
            }
            set {
                this.OccurrenceCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SourceAddress {
            get {
                return this.SourceAddressField;
            }
            set {
                this.SourceAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance StartOdometer {
            get {
                return this.StartOdometerField;
            }
            set {
                this.StartOdometerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> StartTotalEngineHours {
            get {
                return this.StartTotalEngineHoursField;
            }
            set {
                this.StartTotalEngineHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TroubleCode {
            get {
                return this.TroubleCodeField;
            }
            set {
                this.TroubleCodeField = value;
            }
        }

        }
}
