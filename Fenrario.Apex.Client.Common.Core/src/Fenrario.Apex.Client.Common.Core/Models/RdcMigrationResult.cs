#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RdcMigrationResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class RdcMigrationResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RdcEntityMigrationResult RdcEquipmentMigrationResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RdcMigrationSucceededField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RdcMobileDeviceMigrationResult RdcMobileDeviceMigrationResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RdcEntityMigrationResult RdcRegionMigrationResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RdcEntityMigrationResult RdcUserMigrationResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RdcEntityMigrationResult RdcWorkerMigrationResultField;

        [System.Runtime.Serialization.OptionalField()]
        private byte[] ResultWorkbookField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                this.ErrorMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RdcEntityMigrationResult RdcEquipmentMigrationResult {
            get {
                return this.RdcEquipmentMigrationResultField;
            }
            set {
                this.RdcEquipmentMigrationResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RdcMigrationSucceeded {
            get {
                return this.RdcMigrationSucceededField;
            }
            set {
                this.RdcMigrationSucceededField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RdcMobileDeviceMigrationResult RdcMobileDeviceMigrationResult {
            get {
                return this.RdcMobileDeviceMigrationResultField;
            }
            set {
                this.RdcMobileDeviceMigrationResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RdcEntityMigrationResult RdcRegionMigrationResult {
            get {
                return this.RdcRegionMigrationResultField;
            }
            set {
                this.RdcRegionMigrationResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RdcEntityMigrationResult RdcUserMigrationResult {
            get {
                return this.RdcUserMigrationResultField;
            }
            set {
                this.RdcUserMigrationResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RdcEntityMigrationResult RdcWorkerMigrationResult {
            get {
                return this.RdcWorkerMigrationResultField;
            }
            set {
                this.RdcWorkerMigrationResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ResultWorkbook
        {
            get
            {
                return this.ResultWorkbookField;
            }
            set
            {
                this.ResultWorkbookField = value;
            }
        }
    }
}
