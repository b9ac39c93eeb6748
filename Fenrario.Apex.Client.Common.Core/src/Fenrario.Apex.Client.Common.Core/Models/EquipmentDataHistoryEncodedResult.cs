#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentDataHistoryEncodedResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Que" +
        "ry.DataContracts")]
    [System.SerializableAttribute()]
    public class EquipmentDataHistoryEncodedResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EquipmentDataSetEncoded[] EncodedEquipmentDataSetsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EncodedPositionDataPointsCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EquipmentInitialState InitialStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentDataSetEncoded[] EncodedEquipmentDataSets {
            get {
                return this.EncodedEquipmentDataSetsField;
            }
            set {
                this.EncodedEquipmentDataSetsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EncodedPositionDataPointsCount {
            get {
                return this.EncodedPositionDataPointsCountField;
            }
            set {
                this.EncodedPositionDataPointsCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentInitialState InitialState {
            get {
                return this.InitialStateField;
            }
            set {
                this.InitialStateField = value;
            }
        }
    }
}

#pragma warning restore 1591
