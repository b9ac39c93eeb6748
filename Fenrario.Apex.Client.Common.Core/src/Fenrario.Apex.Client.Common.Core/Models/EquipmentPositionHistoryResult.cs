#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentPositionHistoryResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class EquipmentPositionHistoryResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private EquipmentDataHistory[] EquipmentDataHistoriesField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentDataHistory[] EquipmentDataHistories {
            get {
                return this.EquipmentDataHistoriesField;
            }
            set {
                this.EquipmentDataHistoriesField = value;
            }
        }
    }
}

#pragma warning restore 1591
