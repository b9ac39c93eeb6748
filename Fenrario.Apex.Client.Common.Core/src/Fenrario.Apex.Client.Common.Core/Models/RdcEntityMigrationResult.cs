#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RdcEntityMigrationResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RdcMobileDeviceMigrationResult))]
    public partial class RdcEntityMigrationResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private int FailedCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FailedCount {
            get {
                return this.FailedCountField;
            }
            set {
                this.FailedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalCount {
            get {
                return this.TotalCountField;
            }
            set {
                this.TotalCountField = value;
            }
        }
    }
}
