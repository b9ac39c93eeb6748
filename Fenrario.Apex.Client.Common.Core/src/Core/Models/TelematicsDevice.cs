namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Core.Validation;
    
    
    /// <summary>
    ///TelematicsDevice
    ///</summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDevice", Namespace="http://vendor.example/apex/DataContracts/")]
    public partial class TelematicsDevice : BaseMobileDevice, IEntityTypeAttributesAware, IStandardDescribableEntity, IDescribableEntity, IDeletableInUseEntity
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> BlueToothAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableBelbemexNavigationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableBelbemexNavigationPlusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableVerizonNavGEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableVoiceNavigationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirmwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPendingUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input0Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> InputOutputConfigurationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TelematicsDevice.TelematicsDeviceHardware InstalledHardwareField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsThirdPartyDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BelbemexNavigationActivationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PendingFirmwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PendingScriptVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PendingVehicleDatabaseVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PendingVehicleInterfaceFirmwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PowerSource_CurrentPowerSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SatelliteConnectionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SatelliteModemIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SatelliteModemSSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> SatelliteReceivedSignalStrengthIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SatelliteSignalStrengthBarsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScriptVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsDeviceHardwarePlatform_HardwarePlatformField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsProviderType_ProviderTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleBusStatus_VehicleBusStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDatabaseVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleInterfaceFirmwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleInterface_FenrarioTelematicsVehicleInterfaceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> BlueToothAddress
        {
            get
            {
                return this.BlueToothAddressField;
            }
            set
            {
                this.BlueToothAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRegionDescription
        {
            get
            {
                return this.CurrentRegionDescriptionField;
            }
            set
            {
                this.CurrentRegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRegionIdentifier
        {
            get
            {
                return this.CurrentRegionIdentifierField;
            }
            set
            {
                this.CurrentRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableBelbemexNavigation
        {
            get
            {
                return this.EnableBelbemexNavigationField;
            }
            set
            {
                this.EnableBelbemexNavigationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableBelbemexNavigationPlus
        {
            get
            {
                return this.EnableBelbemexNavigationPlusField;
            }
            set
            {
                this.EnableBelbemexNavigationPlusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableVerizonNavGE
        {
            get
            {
                return this.EnableVerizonNavGEField;
            }
            set
            {
                this.EnableVerizonNavGEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableVoiceNavigation
        {
            get
            {
                return this.EnableVoiceNavigationField;
            }
            set
            {
                this.EnableVoiceNavigationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier
        {
            get
            {
                return this.EquipmentIdentifierField;
            }
            set
            {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion
        {
            get
            {
                return this.FirmwareVersionField;
            }
            set
            {
                this.FirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPendingUpdate
        {
            get
            {
                return this.HasPendingUpdateField;
            }
            set
            {
                this.HasPendingUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input0
        {
            get
            {
                return this.Input0Field;
            }
            set
            {
                this.Input0Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input1
        {
            get
            {
                return this.Input1Field;
            }
            set
            {
                this.Input1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input2
        {
            get
            {
                return this.Input2Field;
            }
            set
            {
                this.Input2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input3
        {
            get
            {
                return this.Input3Field;
            }
            set
            {
                this.Input3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input4
        {
            get
            {
                return this.Input4Field;
            }
            set
            {
                this.Input4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input5
        {
            get
            {
                return this.Input5Field;
            }
            set
            {
                this.Input5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input6
        {
            get
            {
                return this.Input6Field;
            }
            set
            {
                this.Input6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input7
        {
            get
            {
                return this.Input7Field;
            }
            set
            {
                this.Input7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> InputOutputConfigurationEntityKey
        {
            get
            {
                return this.InputOutputConfigurationEntityKeyField;
            }
            set
            {
                this.InputOutputConfigurationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelematicsDevice.TelematicsDeviceHardware InstalledHardware
        {
            get
            {
                return this.InstalledHardwareField;
            }
            set
            {
                this.InstalledHardwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsThirdPartyDevice
        {
            get
            {
                return this.IsThirdPartyDeviceField;
            }
            set
            {
                this.IsThirdPartyDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model
        {
            get
            {
                return this.ModelField;
            }
            set
            {
                this.ModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BelbemexNavigationActivationCode
        {
            get
            {
                return this.BelbemexNavigationActivationCodeField;
            }
            set
            {
                this.BelbemexNavigationActivationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PendingFirmwareVersion
        {
            get
            {
                return this.PendingFirmwareVersionField;
            }
            set
            {
                this.PendingFirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PendingScriptVersion
        {
            get
            {
                return this.PendingScriptVersionField;
            }
            set
            {
                this.PendingScriptVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PendingVehicleDatabaseVersion
        {
            get
            {
                return this.PendingVehicleDatabaseVersionField;
            }
            set
            {
                this.PendingVehicleDatabaseVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PendingVehicleInterfaceFirmwareVersion
        {
            get
            {
                return this.PendingVehicleInterfaceFirmwareVersionField;
            }
            set
            {
                this.PendingVehicleInterfaceFirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PowerSource_CurrentPowerSource
        {
            get
            {
                return this.PowerSource_CurrentPowerSourceField;
            }
            set
            {
                this.PowerSource_CurrentPowerSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SatelliteConnectionStatus
        {
            get
            {
                return this.SatelliteConnectionStatusField;
            }
            set
            {
                this.SatelliteConnectionStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SatelliteModemIdentifier
        {
            get
            {
                return this.SatelliteModemIdentifierField;
            }
            set
            {
                this.SatelliteModemIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SatelliteModemSSID
        {
            get
            {
                return this.SatelliteModemSSIDField;
            }
            set
            {
                this.SatelliteModemSSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> SatelliteReceivedSignalStrengthIndicator
        {
            get
            {
                return this.SatelliteReceivedSignalStrengthIndicatorField;
            }
            set
            {
                this.SatelliteReceivedSignalStrengthIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SatelliteSignalStrengthBars
        {
            get
            {
                return this.SatelliteSignalStrengthBarsField;
            }
            set
            {
                this.SatelliteSignalStrengthBarsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScriptVersion
        {
            get
            {
                return this.ScriptVersionField;
            }
            set
            {
                this.ScriptVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsDeviceHardwarePlatform_HardwarePlatform
        {
            get
            {
                return this.TelematicsDeviceHardwarePlatform_HardwarePlatformField;
            }
            set
            {
                this.TelematicsDeviceHardwarePlatform_HardwarePlatformField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsProviderType_ProviderType
        {
            get
            {
                return this.TelematicsProviderType_ProviderTypeField;
            }
            set
            {
                this.TelematicsProviderType_ProviderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleBusStatus_VehicleBusStatus
        {
            get
            {
                return this.VehicleBusStatus_VehicleBusStatusField;
            }
            set
            {
                this.VehicleBusStatus_VehicleBusStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDatabaseVersion
        {
            get
            {
                return this.VehicleDatabaseVersionField;
            }
            set
            {
                this.VehicleDatabaseVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInterfaceFirmwareVersion
        {
            get
            {
                return this.VehicleInterfaceFirmwareVersionField;
            }
            set
            {
                this.VehicleInterfaceFirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInterface_FenrarioTelematicsVehicleInterface
        {
            get
            {
                return this.VehicleInterface_FenrarioTelematicsVehicleInterfaceField;
            }
            set
            {
                this.VehicleInterface_FenrarioTelematicsVehicleInterfaceField = value;
            }
        }
    }
    
    public partial class TelematicsDevice
    {
        #region Fields
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.TelematicsDeviceEntityTitlePlural,
            TitleSingular = ProjectResources.TelematicsDeviceEntityTitleSingular,
            IconImageSmall = ProjectResources.TelematicsDeviceIconImageSmall,
            ImportIconImage = ProjectResources.TelematicsDeviceImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = true,
            IsUndeleteSupported = false,
            IsSmartSearchable = true
        };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
        #endregion

        public TelematicsDevice()
        {
            ProviderType = TelematicsProviderType.Fenrario;
        }

        public string LocalizedProviderType => TelematicsProviderTypeExtensions.ToLocalizedString(ProviderType);

        #region ToString()
        /// <summary>
        /// Override ToString()
        /// </summary>
        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
        #endregion

        #region Property Mapping

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PowerSource CurrentPowerSource
        {
            get
            {
                PowerSource result;
                Enum.TryParse(this.PowerSource_CurrentPowerSource, out result);
                return result;
            }
            set
            {
                this.PowerSource_CurrentPowerSource = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelematicsDeviceHardwarePlatform HardwarePlatform
        {
            get
            {
                TelematicsDeviceHardwarePlatform result;
                Enum.TryParse(this.TelematicsDeviceHardwarePlatform_HardwarePlatform, out result);
                return result;
            }
            set
            {
                this.TelematicsDeviceHardwarePlatform_HardwarePlatform = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelematicsProviderType ProviderType
        {
            get
            {
                TelematicsProviderType result;
                Enum.TryParse(this.TelematicsProviderType_ProviderType, out result);
                return result;
            }
            set
            {
                this.TelematicsProviderType_ProviderType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleBusStatus VehicleBusStatus
        {
            get
            {
                VehicleBusStatus result;
                Enum.TryParse(this.VehicleBusStatus_VehicleBusStatus, out result);
                return result;
            }
            set
            {
                this.VehicleBusStatus_VehicleBusStatus = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleInterface FenrarioTelematicsVehicleInterface
        {
            get
            {
                VehicleInterface result;
                Enum.TryParse(this.VehicleInterface_FenrarioTelematicsVehicleInterface, out result);
                return result;
            }
            set
            {
                this.VehicleInterface_FenrarioTelematicsVehicleInterface = value.ToString();
            }
        }
        
        #endregion

        /// <summary>
        /// Defines the Engine derating and Ignition killswitch specifications of the TelematicsDevice.
        /// </summary>
        [System.Serializable]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDevice.TelematicsDeviceHardware", Namespace="http://vendor.example/apex/DataContracts/")]
        public class TelematicsDeviceHardware : DataTransferObject
        {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EngineDeratingDeviceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool IgnitionKillSwitchField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EngineDeratingDevice
            {
                get
                {
                    return this.EngineDeratingDeviceField;
                }
                set
                {
                    this.EngineDeratingDeviceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IgnitionKillSwitch
            {
                get
                {
                    return this.IgnitionKillSwitchField;
                }
                set
                {
                    this.IgnitionKillSwitchField = value;
                }
            }
        }
    }
}
