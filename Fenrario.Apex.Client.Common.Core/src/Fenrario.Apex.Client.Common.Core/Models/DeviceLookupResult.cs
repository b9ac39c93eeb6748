namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A result for the device search
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceLookupResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class DeviceLookupResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long BusinessUnitEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessUnitIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevicePhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTelematicsDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionIdentifierField;
        
        /// <summary>
        /// Business Unit Entitiy Key
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BusinessUnitEntityKey {
            get {
                return this.BusinessUnitEntityKeyField;
            }
            set {
                this.BusinessUnitEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// The Business Unit Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessUnitIdentifier {
            get {
                return this.BusinessUnitIdentifierField;
            }
            set {
                this.BusinessUnitIdentifierField = value;
            }
        }
        
        /// <summary>
        /// The Customer Description
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerDescription {
            get {
                return this.CustomerDescriptionField;
            }
            set {
                this.CustomerDescriptionField = value;
            }
        }
        
        /// <summary>
        /// The Customer EntityKey
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// The Customer Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerIdentifier {
            get {
                return this.CustomerIdentifierField;
            }
            set {
                this.CustomerIdentifierField = value;
            }
        }
        
        /// <summary>
        /// The Device Description
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceDescription {
            get {
                return this.DeviceDescriptionField;
            }
            set {
                this.DeviceDescriptionField = value;
            }
        }
        
        /// <summary>
        /// The Device Entity Key
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeviceEntityKey {
            get {
                return this.DeviceEntityKeyField;
            }
            set {
                this.DeviceEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// The Device Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceIdentifier {
            get {
                return this.DeviceIdentifierField;
            }
            set {
                this.DeviceIdentifierField = value;
            }
        }
        
        /// <summary>
        /// The Device Phone Number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DevicePhoneNumber {
            get {
                return this.DevicePhoneNumberField;
            }
            set {
                this.DevicePhoneNumberField = value;
            }
        }
        
        /// <summary>
        /// Is active
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        /// <summary>
        /// Is deleted
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <summary>
        /// Is Telematics Device
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelematicsDevice {
            get {
                return this.IsTelematicsDeviceField;
            }
            set {
                this.IsTelematicsDeviceField = value;
            }
        }
        
        /// <summary>
        /// The Region Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }
    }
}
