#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentDataHistoryResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class EquipmentDataHistoryResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string BookmarkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EquipmentDataHistory[] EquipmentDataHistoriesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasMoreDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime LatestReceivedTimestampField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime NextAsofDateTimeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bookmark {
            get {
                return this.BookmarkField;
            }
            set {
                this.BookmarkField = value;
            }
        }
        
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasMoreData {
            get {
                return this.HasMoreDataField;
            }
            set {
                this.HasMoreDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LatestReceivedTimestamp {
            get {
                return this.LatestReceivedTimestampField;
            }
            set {
                this.LatestReceivedTimestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime NextAsofDateTime {
            get {
                return this.NextAsofDateTimeField;
            }
            set {
                this.NextAsofDateTimeField = value;
            }
        }
    }
}

#pragma warning restore 1591
