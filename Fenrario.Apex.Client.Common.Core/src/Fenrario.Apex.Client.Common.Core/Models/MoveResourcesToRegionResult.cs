#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveResourcesToRegionResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class MoveResourcesToRegionResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private Dictionary<Equipment, ErrorCode> FailedEquipmentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Dictionary<MobileDevice, ErrorCode> FailedMobileDevicesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Dictionary<Worker, ErrorCode> FailedWorkersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dictionary<Equipment, ErrorCode> FailedEquipment {
            get {
                return this.FailedEquipmentField;
            }
            set {
                this.FailedEquipmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dictionary<MobileDevice, ErrorCode> FailedMobileDevices {
            get {
                return this.FailedMobileDevicesField;
            }
            set {
                this.FailedMobileDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dictionary<Worker, ErrorCode> FailedWorkers {
            get {
                return this.FailedWorkersField;
            }
            set {
                this.FailedWorkersField = value;
            }
        }
    }
}
