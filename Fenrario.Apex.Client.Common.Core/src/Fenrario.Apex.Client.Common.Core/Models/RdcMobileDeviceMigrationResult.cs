#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RdcMobileDeviceMigrationResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class RdcMobileDeviceMigrationResult : RdcEntityMigrationResult {
        
        [System.Runtime.Serialization.OptionalField()]
        private NotMigratedMobileDevice[] NotMigratedMobileDevicesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalDevicesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotMigratedMobileDevice[] NotMigratedMobileDevices {
            get {
                return this.NotMigratedMobileDevicesField;
            }
            set {
                this.NotMigratedMobileDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalDevices {
            get {
                return this.TotalDevicesField;
            }
            set {
                this.TotalDevicesField = value;
            }
        }
    }
}
