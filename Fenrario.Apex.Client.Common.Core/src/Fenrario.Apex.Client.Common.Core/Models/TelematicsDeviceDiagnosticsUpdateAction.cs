namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceDiagnosticsUpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]
    [System.SerializableAttribute()]
    public class TelematicsDeviceDiagnosticsUpdateAction : MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ConnectionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceFirmwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevicePhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] InstalledPackagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> RSSIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SatelliteModemIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SatelliteModemSSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScriptVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SignalStrengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDatabaseVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleInterfaceFirmwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleInterface_FenrarioTelematicsVehicleInterfaceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VehicleTopGearValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationIdentifier {
            get {
                return this.ApplicationIdentifierField;
            }
            set {
                this.ApplicationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ConnectionStatus {
            get {
                return this.ConnectionStatusField;
            }
            set {
                this.ConnectionStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceFirmwareVersion {
            get {
                return this.DeviceFirmwareVersionField;
            }
            set {
                this.DeviceFirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DevicePhoneNumber {
            get {
                return this.DevicePhoneNumberField;
            }
            set {
                this.DevicePhoneNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] InstalledPackages {
            get {
                return this.InstalledPackagesField;
            }
            set {
                this.InstalledPackagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> RSSI {
            get {
                return this.RSSIField;
            }
            set {
                this.RSSIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SatelliteModemIdentifier {
            get {
                return this.SatelliteModemIdentifierField;
            }
            set {
                this.SatelliteModemIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SatelliteModemSSID {
            get {
                return this.SatelliteModemSSIDField;
            }
            set {
                this.SatelliteModemSSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScriptVersion {
            get {
                return this.ScriptVersionField;
            }
            set {
                this.ScriptVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SignalStrength {
            get {
                return this.SignalStrengthField;
            }
            set {
                this.SignalStrengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDatabaseVersion {
            get {
                return this.VehicleDatabaseVersionField;
            }
            set {
                this.VehicleDatabaseVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleIdentificationNumber {
            get {
                return this.VehicleIdentificationNumberField;
            }
            set {
                this.VehicleIdentificationNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInterfaceFirmwareVersion {
            get {
                return this.VehicleInterfaceFirmwareVersionField;
            }
            set {
                this.VehicleInterfaceFirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInterface_FenrarioTelematicsVehicleInterface {
            get {
                return this.VehicleInterface_FenrarioTelematicsVehicleInterfaceField;
            }
            set {
                this.VehicleInterface_FenrarioTelematicsVehicleInterfaceField = value;
            }
        }

        [DataMember]
        public System.Nullable<int> VehicleTopGearValue
        {
            get { return this.VehicleTopGearValueField; }
            set { this.VehicleTopGearValueField = value; }
        }

        [DataMember]
        public VehicleInterface FenrarioTelematicsVehicleInterface
        {
            get
            {
                VehicleInterface vehicleInterface;
                System.Enum.TryParse(this.VehicleInterface_FenrarioTelematicsVehicleInterface, out vehicleInterface);
                return vehicleInterface;
            }
            set
            {
                this.VehicleInterface_FenrarioTelematicsVehicleInterface = value.ToString();
            }
        }
    }
}
