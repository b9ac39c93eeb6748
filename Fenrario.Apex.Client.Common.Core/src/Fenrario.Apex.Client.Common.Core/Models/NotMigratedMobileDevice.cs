#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotMigratedMobileDevice", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class NotMigratedMobileDevice : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string MobileDeviceIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ReasonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceId {
            get {
                return this.MobileDeviceIdField;
            }
            set {
                this.MobileDeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reason {
            get {
                return this.ReasonField;
            }
            set {
                this.ReasonField = value;
            }
        }
    }
}
