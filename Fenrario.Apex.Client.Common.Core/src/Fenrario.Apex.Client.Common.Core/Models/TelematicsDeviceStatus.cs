using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name = "TelematicsDeviceStatus", Namespace = "http://routing.example/apex/DataContracts/")]
	public class TelematicsDeviceStatus : DataTransferObject
	{
		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.TelematicsInputOutputAccessoryStatus[] AccessoryStatusesField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeEvent[] ActiveTroubleCodesField;

		[OptionalField()]
		private System.Nullable<double> BatteryVoltageField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Distance CalculatedOdometerField;

		[OptionalField()]
		private string CurrentRouteDisplayNameField;

		[OptionalField()]
		private System.Nullable<long> CurrentRouteEntityKeyField;

		[OptionalField()]
		private string CurrentRoutingSessionDateField;

		[OptionalField()]
		private string DataCommunicationsType_CurrentDataCommunicationsTypeField;

		[OptionalField()]
		private string DevicePhoneNumberField;

		[OptionalField()]
		private System.Nullable<long> EquipmentEntityKeyField;

		[OptionalField()]
		private string EquipmentIdentifierField;

		[OptionalField()]
		private string EquipmentTypeIdentifierField;

		[OptionalField()]
		private string FirmwareVersionField;

		[OptionalField()]
		private bool HasPendingUpdateField;

		[OptionalField()]
		private string IgnitionState_IgnitionStateField;

		[OptionalField()]
		private System.Nullable<bool> Input0Field;

		[OptionalField()]
		private System.Nullable<bool> Input1Field;

		[OptionalField()]
		private string Input1ValueField;

		[OptionalField()]
		private System.Nullable<bool> Input2Field;

		[OptionalField()]
		private string Input2ValueField;

		[OptionalField()]
		private System.Nullable<bool> Input3Field;

		[OptionalField()]
		private string Input3ValueField;

		[OptionalField()]
		private System.Nullable<bool> Input4Field;

		[OptionalField()]
		private string Input4ValueField;

		[OptionalField()]
		private System.Nullable<bool> Input5Field;

		[OptionalField()]
		private string Input5ValueField;

		[OptionalField()]
		private System.Nullable<bool> Input6Field;

		[OptionalField()]
		private string Input6ValueField;

		[OptionalField()]
		private System.Nullable<bool> Input7Field;

		[OptionalField()]
		private string Input7ValueField;

		[OptionalField()]
		private string[] InstalledPackagesField;

		[OptionalField()]
		private global::System.Nullable<global::System.DateTime> LastContactTimeField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Coordinate LastKnownPositionField;

		[OptionalField()]
		private global::System.Nullable<global::System.DateTime> LastKnownPositionTimeField;

		[OptionalField()]
		private string LastUsedRegionDescriptionField;

		[OptionalField()]
		private string LastUsedRegionIdentifierField;

		[OptionalField()]
		private string ModelField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Distance OdometerOffsetField;

		[OptionalField()]
		private string OdometerSource_OdometerSourceField;

		[OptionalField()]
		private System.Nullable<bool> Output1Field;

		[OptionalField()]
		private string Output1ValueField;

		[OptionalField()]
		private System.Nullable<bool> Output2Field;

		[OptionalField()]
		private string Output2ValueField;

		[OptionalField()]
		private System.Nullable<bool> Output3Field;

		[OptionalField()]
		private string Output3ValueField;

		[OptionalField()]
		private System.Nullable<bool> Output4Field;

		[OptionalField()]
		private string Output4ValueField;

		[OptionalField()]
		private string PendingFirmwareVersionField;

		[OptionalField()]
		private string PendingScriptVersionField;

		[OptionalField()]
		private string PendingVehicleDatabaseVersionField;

		[OptionalField()]
		private string PendingVehicleInterfaceFirmwareVersionField;

		[OptionalField()]
		private string PowerSource_CurrentPowerSourceField;

		[OptionalField()]
		private System.Nullable<double> ReceivedSignalStrengthIndicatorField;

		[OptionalField()]
		private long[] RegionEntityKeysField;

		[OptionalField()]
		private string SatelliteModemIdentifierField;

		[OptionalField()]
		private string SatelliteModemSSIDField;

		[OptionalField()]
		private string ScriptVersionField;

		[OptionalField()]
		private string TelematicsDeviceDescriptionField;

		[OptionalField()]
		private long TelematicsDeviceEntityKeyField;

		[OptionalField()]
		private string TelematicsDeviceHardwarePlatform_HardwarePlatformField;

		[OptionalField()]
		private string TelematicsDeviceIdentifierField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Distance TelematicsDeviceReportedOdometerField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Distance TelematicsDeviceReportedOdometerOffsetField;

		[OptionalField()]
		private string TelematicsProviderType_ProviderTypeField;

		[OptionalField()]
		private string TemperatureSensor1Field;

		[OptionalField()]
		private string TemperatureSensor2Field;

		[OptionalField()]
		private string TemperatureSensor3Field;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensorValueField;

		[OptionalField()]
		private System.Nullable<System.TimeSpan> TimeSinceLastContactField;

		[OptionalField()]
		private System.Nullable<System.TimeSpan> TimeSinceLastPositionUpdateField;

		[OptionalField()]
		private System.Nullable<System.TimeSpan> TotalEngineRunTimeField;

		[OptionalField()]
		private string TotalEngineRuntimeSource_TotalEngineRuntimeSourceField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.LiquidVolume TotalFuelUsedField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Distance VehicleBusReportedOdometerField;

		[OptionalField()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Distance VehicleBusReportedOdometerOffsetField;

		[OptionalField()]
		private string VehicleBusStatus_VehicleBusStatusField;

		[OptionalField()]
		private string VehicleDatabaseVersionField;

		[OptionalField()]
		private string VehicleIdentificationNumberField;

		[OptionalField()]
		private string VehicleInterfaceFirmwareVersionField;

		[OptionalField()]
		private string VehicleInterface_FenrarioTelematicsVehicleInterfaceField;

		[OptionalField()]
		private bool? VisibleInAllRegionsField;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.TelematicsInputOutputAccessoryStatus[] AccessoryStatuses
		{
			get
			{
				return this.AccessoryStatusesField;
			}
			set
			{
				this.AccessoryStatusesField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeEvent[] ActiveTroubleCodes
		{
			get
			{
				return this.ActiveTroubleCodesField;
			}
			set
			{
				this.ActiveTroubleCodesField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> BatteryVoltage
		{
			get
			{
				return this.BatteryVoltageField;
			}
			set
			{
				this.BatteryVoltageField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Distance CalculatedOdometer
		{
			get
			{
				return this.CalculatedOdometerField;
			}
			set
			{
				this.CalculatedOdometerField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string CurrentRouteDisplayName
		{
			get
			{
				return this.CurrentRouteDisplayNameField;
			}
			set
			{
				this.CurrentRouteDisplayNameField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> CurrentRouteEntityKey
		{
			get
			{
				return this.CurrentRouteEntityKeyField;
			}
			set
			{
				this.CurrentRouteEntityKeyField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string CurrentRoutingSessionDate
		{
			get
			{
				return this.CurrentRoutingSessionDateField;
			}
			set
			{
				this.CurrentRoutingSessionDateField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DataCommunicationsType_CurrentDataCommunicationsType
		{
			get
			{
				return this.DataCommunicationsType_CurrentDataCommunicationsTypeField;
			}
			set
			{
				this.DataCommunicationsType_CurrentDataCommunicationsTypeField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DevicePhoneNumber
		{
			get
			{
				return this.DevicePhoneNumberField;
			}
			set
			{
				this.DevicePhoneNumberField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> EquipmentEntityKey
		{
			get
			{
				return this.EquipmentEntityKeyField;
			}
			set
			{
				this.EquipmentEntityKeyField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string EquipmentTypeIdentifier
		{
			get
			{
				return this.EquipmentTypeIdentifierField;
			}
			set
			{
				this.EquipmentTypeIdentifierField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string IgnitionState_IgnitionState
		{
			get
			{
				return this.IgnitionState_IgnitionStateField;
			}
			set
			{
				this.IgnitionState_IgnitionStateField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Input1Value
		{
			get
			{
				return this.Input1ValueField;
			}
			set
			{
				this.Input1ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Input2Value
		{
			get
			{
				return this.Input2ValueField;
			}
			set
			{
				this.Input2ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Input3Value
		{
			get
			{
				return this.Input3ValueField;
			}
			set
			{
				this.Input3ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Input4Value
		{
			get
			{
				return this.Input4ValueField;
			}
			set
			{
				this.Input4ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Input5Value
		{
			get
			{
				return this.Input5ValueField;
			}
			set
			{
				this.Input5ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Input6Value
		{
			get
			{
				return this.Input6ValueField;
			}
			set
			{
				this.Input6ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Input7Value
		{
			get
			{
				return this.Input7ValueField;
			}
			set
			{
				this.Input7ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string[] InstalledPackages
		{
			get
			{
				return this.InstalledPackagesField;
			}
			set
			{
				this.InstalledPackagesField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> LastContactTime
		{
			get
			{
				return this.LastContactTimeField;
			}
			set
			{
				this.LastContactTimeField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Coordinate LastKnownPosition
		{
			get
			{
				return this.LastKnownPositionField;
			}
			set
			{
				this.LastKnownPositionField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> LastKnownPositionTime
		{
			get
			{
				return this.LastKnownPositionTimeField;
			}
			set
			{
				this.LastKnownPositionTimeField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string LastUsedRegionDescription
		{
			get
			{
				return this.LastUsedRegionDescriptionField;
			}
			set
			{
				this.LastUsedRegionDescriptionField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string LastUsedRegionIdentifier
		{
			get
			{
				return this.LastUsedRegionIdentifierField;
			}
			set
			{
				this.LastUsedRegionIdentifierField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Distance OdometerOffset
		{
			get
			{
				return this.OdometerOffsetField;
			}
			set
			{
				this.OdometerOffsetField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string OdometerSource_OdometerSource
		{
			get
			{
				return this.OdometerSource_OdometerSourceField;
			}
			set
			{
				this.OdometerSource_OdometerSourceField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<bool> Output1
		{
			get
			{
				return this.Output1Field;
			}
			set
			{
				this.Output1Field = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Output1Value
		{
			get
			{
				return this.Output1ValueField;
			}
			set
			{
				this.Output1ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<bool> Output2
		{
			get
			{
				return this.Output2Field;
			}
			set
			{
				this.Output2Field = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Output2Value
		{
			get
			{
				return this.Output2ValueField;
			}
			set
			{
				this.Output2ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<bool> Output3
		{
			get
			{
				return this.Output3Field;
			}
			set
			{
				this.Output3Field = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Output3Value
		{
			get
			{
				return this.Output3ValueField;
			}
			set
			{
				this.Output3ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<bool> Output4
		{
			get
			{
				return this.Output4Field;
			}
			set
			{
				this.Output4Field = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Output4Value
		{
			get
			{
				return this.Output4ValueField;
			}
			set
			{
				this.Output4ValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> ReceivedSignalStrengthIndicator
		{
			get
			{
				return this.ReceivedSignalStrengthIndicatorField;
			}
			set
			{
				this.ReceivedSignalStrengthIndicatorField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long[] RegionEntityKeys
		{
			get
			{
				return this.RegionEntityKeysField;
			}
			set
			{
				this.RegionEntityKeysField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TelematicsDeviceDescription
		{
			get
			{
				return this.TelematicsDeviceDescriptionField;
			}
			set
			{
				this.TelematicsDeviceDescriptionField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long TelematicsDeviceEntityKey
		{
			get
			{
				return this.TelematicsDeviceEntityKeyField;
			}
			set
			{
				this.TelematicsDeviceEntityKeyField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TelematicsDeviceIdentifier
		{
			get
			{
				return this.TelematicsDeviceIdentifierField;
			}
			set
			{
				this.TelematicsDeviceIdentifierField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Distance TelematicsDeviceReportedOdometer
		{
			get
			{
				return this.TelematicsDeviceReportedOdometerField;
			}
			set
			{
				this.TelematicsDeviceReportedOdometerField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Distance TelematicsDeviceReportedOdometerOffset
		{
			get
			{
				return this.TelematicsDeviceReportedOdometerOffsetField;
			}
			set
			{
				this.TelematicsDeviceReportedOdometerOffsetField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TemperatureSensor1
		{
			get
			{
				return this.TemperatureSensor1Field;
			}
			set
			{
				this.TemperatureSensor1Field = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TemperatureSensor2
		{
			get
			{
				return this.TemperatureSensor2Field;
			}
			set
			{
				this.TemperatureSensor2Field = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TemperatureSensor3
		{
			get
			{
				return this.TemperatureSensor3Field;
			}
			set
			{
				this.TemperatureSensor3Field = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensorValue
		{
			get
			{
				return this.TemperatureSensorValueField;
			}
			set
			{
				this.TemperatureSensorValueField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan> TimeSinceLastContact
		{
			get
			{
				return this.TimeSinceLastContactField;
			}
			set
			{
				this.TimeSinceLastContactField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan> TimeSinceLastPositionUpdate
		{
			get
			{
				return this.TimeSinceLastPositionUpdateField;
			}
			set
			{
				this.TimeSinceLastPositionUpdateField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan> TotalEngineRunTime
		{
			get
			{
				return this.TotalEngineRunTimeField;
			}
			set
			{
				this.TotalEngineRunTimeField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TotalEngineRuntimeSource_TotalEngineRuntimeSource
		{
			get
			{
				return this.TotalEngineRuntimeSource_TotalEngineRuntimeSourceField;
			}
			set
			{
				this.TotalEngineRuntimeSource_TotalEngineRuntimeSourceField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.LiquidVolume TotalFuelUsed
		{
			get
			{
				return this.TotalFuelUsedField;
			}
			set
			{
				this.TotalFuelUsedField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Distance VehicleBusReportedOdometer
		{
			get
			{
				return this.VehicleBusReportedOdometerField;
			}
			set
			{
				this.VehicleBusReportedOdometerField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Distance VehicleBusReportedOdometerOffset
		{
			get
			{
				return this.VehicleBusReportedOdometerOffsetField;
			}
			set
			{
				this.VehicleBusReportedOdometerOffsetField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string VehicleIdentificationNumber
		{
			get
			{
				return this.VehicleIdentificationNumberField;
			}
			set
			{
				this.VehicleIdentificationNumberField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<bool> VisibleInAllRegions
		{
			get
			{
				return this.VisibleInAllRegionsField;
			}
			set
			{
				this.VisibleInAllRegionsField = value;
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.PowerSource CurrentPowerSource
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.PowerSource result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.PowerSource>(this.PowerSource_CurrentPowerSource, out result);
				return result;
			}
			set
			{
				this.PowerSource_CurrentPowerSource = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceHardwarePlatform HardwarePlatform
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceHardwarePlatform result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceHardwarePlatform>(this.TelematicsDeviceHardwarePlatform_HardwarePlatform, out result);
				return result;
			}
			set
			{
				this.TelematicsDeviceHardwarePlatform_HardwarePlatform = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType ProviderType
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType>(this.TelematicsProviderType_ProviderType, out result);
				return result;
			}
			set
			{
				this.TelematicsProviderType_ProviderType = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.TotalEngineRuntimeSource TotalEngineRuntimeSource
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.TotalEngineRuntimeSource result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.TotalEngineRuntimeSource>(this.TotalEngineRuntimeSource_TotalEngineRuntimeSource, out result);
				return result;
			}
			set
			{
				this.TotalEngineRuntimeSource_TotalEngineRuntimeSource = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.VehicleBusStatus VehicleBusStatus
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.VehicleBusStatus result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.VehicleBusStatus>(this.VehicleBusStatus_VehicleBusStatus, out result);
				return result;
			}
			set
			{
				this.VehicleBusStatus_VehicleBusStatus = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.VehicleInterface FenrarioTelematicsVehicleInterface
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.VehicleInterface result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.VehicleInterface>(this.VehicleInterface_FenrarioTelematicsVehicleInterface, out result);
				return result;
			}
			set
			{
				this.VehicleInterface_FenrarioTelematicsVehicleInterface = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.DataCommunicationsType CurrentDataCommunicationsType
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.DataCommunicationsType result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.DataCommunicationsType>(this.DataCommunicationsType_CurrentDataCommunicationsType, out result);
				return result;
			}
			set
			{
				this.DataCommunicationsType_CurrentDataCommunicationsType = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.IgnitionState IgnitionState
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.IgnitionState result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.IgnitionState>(this.IgnitionState_IgnitionState, out result);
				return result;
			}
			set
			{
				this.IgnitionState_IgnitionState = value.ToString();
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.OdometerSource OdometerSource
		{
			get
			{
				global::Fenrario.Apex.Client.Common.Core.Models.OdometerSource result;
				global::System.Enum.TryParse<global::Fenrario.Apex.Client.Common.Core.Models.OdometerSource>(this.OdometerSource_OdometerSource, out result);
				return result;
			}
			set
			{
				this.OdometerSource_OdometerSource = value.ToString();
			}
		}
	}
}
