#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentDataHistory", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class EquipmentDataHistory : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string BaseMobileDeviceDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long BaseMobileDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BaseMobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EquipmentDataPoint[] EquipmentDataPointsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentVehicleIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> WorkerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorkerIdentifierField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseMobileDeviceDescription {
            get {
                return this.BaseMobileDeviceDescriptionField;
            }
            set {
                this.BaseMobileDeviceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BaseMobileDeviceEntityKey {
            get {
                return this.BaseMobileDeviceEntityKeyField;
            }
            set {
                this.BaseMobileDeviceEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseMobileDeviceIdentifier {
            get {
                return this.BaseMobileDeviceIdentifierField;
            }
            set {
                this.BaseMobileDeviceIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentDataPoint[] EquipmentDataPoints {
            get {
                return this.EquipmentDataPointsField;
            }
            set {
                this.EquipmentDataPointsField = value;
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
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentVehicleIdentificationNumber {
            get {
                return this.EquipmentVehicleIdentificationNumberField;
            }
            set {
                this.EquipmentVehicleIdentificationNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }
    }
}

#pragma warning restore 1591
