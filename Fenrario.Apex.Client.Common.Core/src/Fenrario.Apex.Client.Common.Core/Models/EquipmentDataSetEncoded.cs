#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentDataSetEncoded", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Que" +
        "ry.DataContracts")]
    [System.SerializableAttribute()]
    public class EquipmentDataSetEncoded : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] PositionDataPointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PositionDataPointsCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] TelemetryDataPointsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDateTime {
            get {
                return this.EndDateTimeField;
            }
            set {
                this.EndDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] PositionDataPoints {
            get {
                return this.PositionDataPointsField;
            }
            set {
                this.PositionDataPointsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PositionDataPointsCount {
            get {
                return this.PositionDataPointsCountField;
            }
            set {
                this.PositionDataPointsCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDateTime {
            get {
                return this.StartDateTimeField;
            }
            set {
                this.StartDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] TelemetryDataPoints {
            get {
                return this.TelemetryDataPointsField;
            }
            set {
                this.TelemetryDataPointsField = value;
            }
        }
    }
}

#pragma warning restore 1591
