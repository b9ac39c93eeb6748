using Fenrario.Base.Measurement;
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelemetryDataPoint", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class TelemetryDataPoint : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private Speed ECMSpeedField;

        [System.Runtime.Serialization.OptionalField()]
        private string IgnitionState_IgnitionStateField;

        [System.Runtime.Serialization.OptionalField()]
        private Distance OdometerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> ReceivedTimestampField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed ECMSpeed {
            get {
                return this.ECMSpeedField;
            }
            set {
                this.ECMSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionState_IgnitionState {
            get {
                return this.IgnitionState_IgnitionStateField;
            }
            set {
                this.IgnitionState_IgnitionStateField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance Odometer {
            get {
                return this.OdometerField;
            }
            set {
                this.OdometerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ReceivedTimestamp {
            get {
                return this.ReceivedTimestampField;
            }
            set {
                this.ReceivedTimestampField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnitionState IgnitionState
        {
            get
            {
                IgnitionState output;
                System.Enum.TryParse(this.IgnitionState_IgnitionState, out output);
                return output;
            }
            set
            {
                this.IgnitionState_IgnitionState = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
