#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveEquipmentPositionHistoryOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrieveEquipmentPositionHistoryOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime EndDateTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MaxDataIntervalInSecondsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int PageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int PageSizeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PositionHistoryTimeSource_TimeSourceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartDateTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> TelemetryDataTimestampToleranceField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDateTime {
            get {
                return this.EndDateTimeField;
            }
            set {
                this.EndDateTimeField = value;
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
        public System.Nullable<int> MaxDataIntervalInSeconds {
            get {
                return this.MaxDataIntervalInSecondsField;
            }
            set {
                this.MaxDataIntervalInSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Page {
            get {
                return this.PageField;
            }
            set {
                this.PageField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageSize {
            get {
                return this.PageSizeField;
            }
            set {
                this.PageSizeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PositionHistoryTimeSource_TimeSource {
            get {
                return this.PositionHistoryTimeSource_TimeSourceField;
            }
            set {
                this.PositionHistoryTimeSource_TimeSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDateTime {
            get {
                return this.StartDateTimeField;
            }
            set {
                this.StartDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> TelemetryDataTimestampTolerance {
            get {
                return this.TelemetryDataTimestampToleranceField;
            }
            set {
                this.TelemetryDataTimestampToleranceField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PositionHistoryTimeSource TimeSource
        {
            get
            {
                PositionHistoryTimeSource output;
                System.Enum.TryParse(this.PositionHistoryTimeSource_TimeSource, out output);
                return output;
            }
            set
            {
                this.PositionHistoryTimeSource_TimeSource = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
