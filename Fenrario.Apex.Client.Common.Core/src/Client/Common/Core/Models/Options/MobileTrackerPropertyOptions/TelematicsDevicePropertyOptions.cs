using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "TelematicsDevicePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class TelematicsDevicePropertyOptions : BaseMobileDevicePropertyOptions
	{
		[OptionalField]
		private bool BlueToothAddressField;
		[OptionalField]
		private bool CurrentRegionDescriptionField;
		[OptionalField]
		private bool CurrentRegionIdentifierField;
		[OptionalField]
		private bool EnableBelbemexNavigationField;
		[OptionalField]
		private bool EnableBelbemexNavigationPlusField;
		[OptionalField]
		private bool EnableVerizonNavGEField;
		[OptionalField]
		private bool EnableVoiceNavigationField;
		[OptionalField]
		private bool EquipmentIdentifierField;
		[OptionalField]
		private bool FirmwareVersionField;
		[OptionalField]
		private bool HasPendingUpdateField;
		[OptionalField]
		private bool Input0Field;
		[OptionalField]
		private bool Input1Field;
		[OptionalField]
		private bool Input2Field;
		[OptionalField]
		private bool Input3Field;
		[OptionalField]
		private bool Input4Field;
		[OptionalField]
		private bool Input5Field;
		[OptionalField]
		private bool Input6Field;
		[OptionalField]
		private bool Input7Field;
		[OptionalField]
		private bool InputOutputConfigurationEntityKeyField;
		[OptionalField]
		private bool InstalledHardwareField;
		[OptionalField]
		private bool IsThirdPartyDeviceField;
		[OptionalField]
		private bool ModelField;
		[OptionalField]
		private bool BelbemexNavigationActivationCodeField;
		[OptionalField]
		private bool PendingFirmwareVersionField;
		[OptionalField]
		private bool PendingScriptVersionField;
		[OptionalField]
		private bool PendingVehicleDatabaseVersionField;
		[OptionalField]
		private bool PendingVehicleInterfaceFirmwareVersionField;
		[OptionalField]
		private bool PowerSource_CurrentPowerSourceField;
		[OptionalField]
		private bool SatelliteConnectionStatusField;
		[OptionalField]
		private bool SatelliteModemIdentifierField;
		[OptionalField]
		private bool SatelliteModemSSIDField;
		[OptionalField]
		private bool SatelliteReceivedSignalStrengthIndicatorField;
		[OptionalField]
		private bool SatelliteSignalStrengthBarsField;
		[OptionalField]
		private bool ScriptVersionField;
		[OptionalField]
		private bool TelematicsDeviceHardwarePlatform_HardwarePlatformField;
		[OptionalField]
		private bool TelematicsProviderType_ProviderTypeField;
		[OptionalField]
		private bool VehicleBusStatus_VehicleBusStatusField;
		[OptionalField]
		private bool VehicleDatabaseVersionField;
		[OptionalField]
		private bool VehicleInterfaceFirmwareVersionField;
		[OptionalField]
		private bool VehicleInterface_FenrarioTelematicsVehicleInterfaceField;

		[DataMember]
		public bool BlueToothAddress
        {
            get
            {
                return BlueToothAddressField;
            }
            set
            {
                BlueToothAddressField = value;
            }
        }

		[DataMember]
		public bool CurrentRegionDescription
        {
            get
            {
                return CurrentRegionDescriptionField;
            }
            set
            {
                CurrentRegionDescriptionField = value;
            }
        }

		[DataMember]
		public bool CurrentRegionIdentifier
        {
            get
            {
                return CurrentRegionIdentifierField;
            }
            set
            {
                CurrentRegionIdentifierField = value;
            }
        }

		[DataMember]
		public bool EnableBelbemexNavigation
        {
            get
            {
                return EnableBelbemexNavigationField;
            }
            set
            {
                EnableBelbemexNavigationField = value;
            }
        }

		[DataMember]
		public bool EnableBelbemexNavigationPlus
        {
            get
            {
                return EnableBelbemexNavigationPlusField;
            }
            set
            {
                EnableBelbemexNavigationPlusField = value;
            }
        }

		[DataMember]
		public bool EnableVerizonNavGE
        {
            get
            {
                return EnableVerizonNavGEField;
            }
            set
            {
                EnableVerizonNavGEField = value;
            }
        }

		[DataMember]
		public bool EnableVoiceNavigation
        {
            get
            {
                return EnableVoiceNavigationField;
            }
            set
            {
                EnableVoiceNavigationField = value;
            }
        }

		[DataMember]
		public bool EquipmentIdentifier
        {
            get
            {
                return EquipmentIdentifierField;
            }
            set
            {
                EquipmentIdentifierField = value;
            }
        }

		[DataMember]
		public bool FirmwareVersion
        {
            get
            {
                return FirmwareVersionField;
            }
            set
            {
                FirmwareVersionField = value;
            }
        }

		[DataMember]
		public bool HasPendingUpdate
        {
            get
            {
                return HasPendingUpdateField;
            }
            set
            {
                HasPendingUpdateField = value;
            }
        }

		[DataMember]
		public bool Input0
        {
            get
            {
                return Input0Field;
            }
            set
            {
                Input0Field = value;
            }
        }

		[DataMember]
		public bool Input1
        {
            get
            {
                return Input1Field;
            }
            set
            {
                Input1Field = value;
            }
        }

		[DataMember]
		public bool Input2
        {
            get
            {
                return Input2Field;
            }
            set
            {
                Input2Field = value;
            }
        }

		[DataMember]
		public bool Input3
        {
            get
            {
                return Input3Field;
            }
            set
            {
                Input3Field = value;
            }
        }

		[DataMember]
		public bool Input4
        {
            get
            {
                return Input4Field;
            }
            set
            {
                Input4Field = value;
            }
        }

		[DataMember]
		public bool Input5
        {
            get
            {
                return Input5Field;
            }
            set
            {
                Input5Field = value;
            }
        }

		[DataMember]
		public bool Input6
        {
            get
            {
                return Input6Field;
            }
            set
            {
                Input6Field = value;
            }
        }

		[DataMember]
		public bool Input7
        {
            get
            {
                return Input7Field;
            }
            set
            {
                Input7Field = value;
            }
        }

		[DataMember]
		public bool InputOutputConfigurationEntityKey
        {
            get
            {
                return InputOutputConfigurationEntityKeyField;
            }
            set
            {
                InputOutputConfigurationEntityKeyField = value;
            }
        }

		[DataMember]
		public bool InstalledHardware
        {
            get
            {
                return InstalledHardwareField;
            }
            set
            {
                InstalledHardwareField = value;
            }
        }

		[DataMember]
		public bool IsThirdPartyDevice
        {
            get
            {
                return IsThirdPartyDeviceField;
            }
            set
            {
                IsThirdPartyDeviceField = value;
            }
        }

		[DataMember]
		public bool Model
        {
            get
            {
                return ModelField;
            }
            set
            {
                ModelField = value;
            }
        }

		[DataMember]
		public bool BelbemexNavigationActivationCode
        {
            get
            {
                return BelbemexNavigationActivationCodeField;
            }
            set
            {
                BelbemexNavigationActivationCodeField = value;
            }
        }

		[DataMember]
		public bool PendingFirmwareVersion
        {
            get
            {
                return PendingFirmwareVersionField;
            }
            set
            {
                PendingFirmwareVersionField = value;
            }
        }

		[DataMember]
		public bool PendingScriptVersion
        {
            get
            {
                return PendingScriptVersionField;
            }
            set
            {
                PendingScriptVersionField = value;
            }
        }

		[DataMember]
		public bool PendingVehicleDatabaseVersion
        {
            get
            {
                return PendingVehicleDatabaseVersionField;
            }
            set
            {
                PendingVehicleDatabaseVersionField = value;
            }
        }

		[DataMember]
		public bool PendingVehicleInterfaceFirmwareVersion
        {
            get
            {
                return PendingVehicleInterfaceFirmwareVersionField;
            }
            set
            {
                PendingVehicleInterfaceFirmwareVersionField = value;
            }
        }

		[DataMember]
		public bool PowerSource_CurrentPowerSource
        {
            get
            {
                return PowerSource_CurrentPowerSourceField;
            }
            set
            {
                PowerSource_CurrentPowerSourceField = value;
            }
        }

		[DataMember]
		public bool SatelliteConnectionStatus
        {
            get
            {
                return SatelliteConnectionStatusField;
            }
            set
            {
                SatelliteConnectionStatusField = value;
            }
        }

		[DataMember]
		public bool SatelliteModemIdentifier
        {
            get
            {
                return SatelliteModemIdentifierField;
            }
            set
            {
                SatelliteModemIdentifierField = value;
            }
        }

		[DataMember]
		public bool SatelliteModemSSID
        {
            get
            {
                return SatelliteModemSSIDField;
            }
            set
            {
                SatelliteModemSSIDField = value;
            }
        }

		[DataMember]
		public bool SatelliteReceivedSignalStrengthIndicator
        {
            get
            {
                return SatelliteReceivedSignalStrengthIndicatorField;
            }
            set
            {
                SatelliteReceivedSignalStrengthIndicatorField = value;
            }
        }

		[DataMember]
		public bool SatelliteSignalStrengthBars
        {
            get
            {
                return SatelliteSignalStrengthBarsField;
            }
            set
            {
                SatelliteSignalStrengthBarsField = value;
            }
        }

		[DataMember]
		public bool ScriptVersion
        {
            get
            {
                return ScriptVersionField;
            }
            set
            {
                ScriptVersionField = value;
            }
        }

		[DataMember]
		public bool TelematicsDeviceHardwarePlatform_HardwarePlatform
        {
            get
            {
                return TelematicsDeviceHardwarePlatform_HardwarePlatformField;
            }
            set
            {
                TelematicsDeviceHardwarePlatform_HardwarePlatformField = value;
            }
        }

		[DataMember]
		public bool TelematicsProviderType_ProviderType
        {
            get
            {
                return TelematicsProviderType_ProviderTypeField;
            }
            set
            {
                TelematicsProviderType_ProviderTypeField = value;
            }
        }

		[DataMember]
		public bool VehicleBusStatus_VehicleBusStatus
        {
            get
            {
                return VehicleBusStatus_VehicleBusStatusField;
            }
            set
            {
                VehicleBusStatus_VehicleBusStatusField = value;
            }
        }

		[DataMember]
		public bool VehicleDatabaseVersion
        {
            get
            {
                return VehicleDatabaseVersionField;
            }
            set
            {
                VehicleDatabaseVersionField = value;
            }
        }

		[DataMember]
		public bool VehicleInterfaceFirmwareVersion
        {
            get
            {
                return VehicleInterfaceFirmwareVersionField;
            }
            set
            {
                VehicleInterfaceFirmwareVersionField = value;
            }
        }

		[DataMember]
		public bool VehicleInterface_FenrarioTelematicsVehicleInterface
        {
            get
            {
                return VehicleInterface_FenrarioTelematicsVehicleInterfaceField;
            }
            set
            {
                VehicleInterface_FenrarioTelematicsVehicleInterfaceField = value;
            }
        }

		[DataMember]
		public bool CurrentPowerSource
        {
            get
            {
                return PowerSource_CurrentPowerSource;
            }
            set
            {
                PowerSource_CurrentPowerSource = value;
            }
        }

		[DataMember]
		public bool HardwarePlatform
        {
            get
            {
                return TelematicsDeviceHardwarePlatform_HardwarePlatform;
            }
            set
            {
                TelematicsDeviceHardwarePlatform_HardwarePlatform = value;
            }
        }

		[DataMember]
		public bool ProviderType
        {
            get
            {
                return TelematicsProviderType_ProviderType;
            }
            set
            {
                TelematicsProviderType_ProviderType = value;
            }
        }

		[DataMember]
		public bool VehicleBusStatus
        {
            get
            {
                return VehicleBusStatus_VehicleBusStatus;
            }
            set
            {
                VehicleBusStatus_VehicleBusStatus = value;
            }
        }

		[DataMember]
		public bool FenrarioTelematicsVehicleInterface
        {
            get
            {
                return VehicleInterface_FenrarioTelematicsVehicleInterface;
            }
            set
            {
                VehicleInterface_FenrarioTelematicsVehicleInterface = value;
            }
        }
	}
}
