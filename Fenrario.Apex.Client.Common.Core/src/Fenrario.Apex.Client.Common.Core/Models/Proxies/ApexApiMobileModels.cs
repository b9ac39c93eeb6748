using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CurrentEquipmentStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CurrentEquipmentStatus : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AcceleratorState_AcceleratorStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CurrentRegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance EquipmentCalculatedOdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> EquipmentCalculatedTotalEngineTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EquipmentTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnitionKillSwitchState_IgnitionKillSwitchStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnitionState_IgnitionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate LastKnownPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastKnownPositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastKnownPositionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDeviceDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MobileDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotionState_LastKnownMotionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OdometerSource_EquipmentOdometerSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PanicButtonState_PanicButtonStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsDeviceDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TelematicsDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatusTelemetryData TelemetryDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatusTelemetryData TelemetryDataLFField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TotalEngineRuntimeSource_EquipmentTotalEngineRuntimeSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatusWorker[] WorkersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AcceleratorState_AcceleratorState {
            get {
                return this.AcceleratorState_AcceleratorStateField;
            }
            set {
                this.AcceleratorState_AcceleratorStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRegionDescription {
            get {
                return this.CurrentRegionDescriptionField;
            }
            set {
                this.CurrentRegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CurrentRegionEntityKey {
            get {
                return this.CurrentRegionEntityKeyField;
            }
            set {
                this.CurrentRegionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRegionIdentifier {
            get {
                return this.CurrentRegionIdentifierField;
            }
            set {
                this.CurrentRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance EquipmentCalculatedOdometer {
            get {
                return this.EquipmentCalculatedOdometerField;
            }
            set {
                this.EquipmentCalculatedOdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EquipmentCalculatedTotalEngineTime {
            get {
                return this.EquipmentCalculatedTotalEngineTimeField;
            }
            set {
                this.EquipmentCalculatedTotalEngineTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeDescription {
            get {
                return this.EquipmentTypeDescriptionField;
            }
            set {
                this.EquipmentTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentTypeEntityKey {
            get {
                return this.EquipmentTypeEntityKeyField;
            }
            set {
                this.EquipmentTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionKillSwitchState_IgnitionKillSwitchState {
            get {
                return this.IgnitionKillSwitchState_IgnitionKillSwitchStateField;
            }
            set {
                this.IgnitionKillSwitchState_IgnitionKillSwitchStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionState_IgnitionState {
            get {
                return this.IgnitionState_IgnitionStateField;
            }
            set {
                this.IgnitionState_IgnitionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate LastKnownPosition {
            get {
                return this.LastKnownPositionField;
            }
            set {
                this.LastKnownPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastKnownPositionText {
            get {
                return this.LastKnownPositionTextField;
            }
            set {
                this.LastKnownPositionTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastKnownPositionTime {
            get {
                return this.LastKnownPositionTimeField;
            }
            set {
                this.LastKnownPositionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceDescription {
            get {
                return this.MobileDeviceDescriptionField;
            }
            set {
                this.MobileDeviceDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotionState_LastKnownMotionState {
            get {
                return this.MotionState_LastKnownMotionStateField;
            }
            set {
                this.MotionState_LastKnownMotionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OdometerSource_EquipmentOdometerSource {
            get {
                return this.OdometerSource_EquipmentOdometerSourceField;
            }
            set {
                this.OdometerSource_EquipmentOdometerSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PanicButtonState_PanicButtonState {
            get {
                return this.PanicButtonState_PanicButtonStateField;
            }
            set {
                this.PanicButtonState_PanicButtonStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteDescription {
            get {
                return this.RouteDescriptionField;
            }
            set {
                this.RouteDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsDeviceDescription {
            get {
                return this.TelematicsDeviceDescriptionField;
            }
            set {
                this.TelematicsDeviceDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsDeviceIdentifier {
            get {
                return this.TelematicsDeviceIdentifierField;
            }
            set {
                this.TelematicsDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatusTelemetryData TelemetryData {
            get {
                return this.TelemetryDataField;
            }
            set {
                this.TelemetryDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatusTelemetryData TelemetryDataLF {
            get {
                return this.TelemetryDataLFField;
            }
            set {
                this.TelemetryDataLFField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensor {
            get {
                return this.TemperatureSensorField;
            }
            set {
                this.TemperatureSensorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalEngineRuntimeSource_EquipmentTotalEngineRuntimeSource {
            get {
                return this.TotalEngineRuntimeSource_EquipmentTotalEngineRuntimeSourceField;
            }
            set {
                this.TotalEngineRuntimeSource_EquipmentTotalEngineRuntimeSourceField = value;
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
        public Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatusWorker[] Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.AcceleratorState AcceleratorState {
            get {
                Fenrario.Apex.Client.Common.Core.Models.AcceleratorState result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.AcceleratorState>(AcceleratorState_AcceleratorState, out result);
                return result;
            }
            set {
                AcceleratorState_AcceleratorState = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.IgnitionKillSwitchState IgnitionKillSwitchState {
            get {
                Fenrario.Apex.Client.Common.Core.Models.IgnitionKillSwitchState result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.IgnitionKillSwitchState>(IgnitionKillSwitchState_IgnitionKillSwitchState, out result);
                return result;
            }
            set {
                IgnitionKillSwitchState_IgnitionKillSwitchState = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.IgnitionState IgnitionState {
            get {
                Fenrario.Apex.Client.Common.Core.Models.IgnitionState result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.IgnitionState>(IgnitionState_IgnitionState, out result);
                return result;
            }
            set {
                IgnitionState_IgnitionState = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.MotionState LastKnownMotionState {
            get {
                Fenrario.Apex.Client.Common.Core.Models.MotionState result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.MotionState>(MotionState_LastKnownMotionState, out result);
                return result;
            }
            set {
                MotionState_LastKnownMotionState = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OdometerSource EquipmentOdometerSource {
            get {
                Fenrario.Apex.Client.Common.Core.Models.OdometerSource result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.OdometerSource>(OdometerSource_EquipmentOdometerSource, out result);
                return result;
            }
            set {
                OdometerSource_EquipmentOdometerSource = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PanicButtonState PanicButtonState {
            get {
                Fenrario.Apex.Client.Common.Core.Models.PanicButtonState result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.PanicButtonState>(PanicButtonState_PanicButtonState, out result);
                return result;
            }
            set {
                PanicButtonState_PanicButtonState = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TotalEngineRuntimeSource EquipmentTotalEngineRuntimeSource {
            get {
                Fenrario.Apex.Client.Common.Core.Models.TotalEngineRuntimeSource result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.TotalEngineRuntimeSource>(TotalEngineRuntimeSource_EquipmentTotalEngineRuntimeSource, out result);
                return result;
            }
            set {
                TotalEngineRuntimeSource_EquipmentTotalEngineRuntimeSource = value.ToString();
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CurrentEquipmentStatusTelemetryData", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CurrentEquipmentStatusTelemetryData : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature AmbientAirTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> BatteryVoltageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CoolantLevelPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature CoolantTemperatureValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CruiseControlStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.Speed EcmSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.FuelEconomy EngineAverageFuelEconomyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> EngineOilLevelPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EngineRPMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature EngineTemperatureValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LiquidVolume EngineTotalIdleFuelUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> EngineTotalIdleHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LiquidVolume FuelLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> FuelLevelTank1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> FuelLevelTank2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FuelLevelTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParkBrakeStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LiquidVolume TotalFuelUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> VehicleBusReportedBatteryVoltageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Temperature AmbientAirTemperature {
            get {
                return this.AmbientAirTemperatureField;
            }
            set {
                this.AmbientAirTemperatureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> BatteryVoltage {
            get {
                return this.BatteryVoltageField;
            }
            set {
                this.BatteryVoltageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CoolantLevelPercentage {
            get {
                return this.CoolantLevelPercentageField;
            }
            set {
                this.CoolantLevelPercentageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Temperature CoolantTemperatureValue {
            get {
                return this.CoolantTemperatureValueField;
            }
            set {
                this.CoolantTemperatureValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CruiseControlStatus {
            get {
                return this.CruiseControlStatusField;
            }
            set {
                this.CruiseControlStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.Speed EcmSpeed {
            get {
                return this.EcmSpeedField;
            }
            set {
                this.EcmSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.FuelEconomy EngineAverageFuelEconomy {
            get {
                return this.EngineAverageFuelEconomyField;
            }
            set {
                this.EngineAverageFuelEconomyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> EngineOilLevelPercentage {
            get {
                return this.EngineOilLevelPercentageField;
            }
            set {
                this.EngineOilLevelPercentageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EngineRPM {
            get {
                return this.EngineRPMField;
            }
            set {
                this.EngineRPMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Temperature EngineTemperatureValue {
            get {
                return this.EngineTemperatureValueField;
            }
            set {
                this.EngineTemperatureValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LiquidVolume EngineTotalIdleFuelUsed {
            get {
                return this.EngineTotalIdleFuelUsedField;
            }
            set {
                this.EngineTotalIdleFuelUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EngineTotalIdleHours {
            get {
                return this.EngineTotalIdleHoursField;
            }
            set {
                this.EngineTotalIdleHoursField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LiquidVolume FuelLevel {
            get {
                return this.FuelLevelField;
            }
            set {
                this.FuelLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> FuelLevelTank1 {
            get {
                return this.FuelLevelTank1Field;
            }
            set {
                this.FuelLevelTank1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> FuelLevelTank2 {
            get {
                return this.FuelLevelTank2Field;
            }
            set {
                this.FuelLevelTank2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FuelLevelTime {
            get {
                return this.FuelLevelTimeField;
            }
            set {
                this.FuelLevelTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearState {
            get {
                return this.GearStateField;
            }
            set {
                this.GearStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ParkBrakeStatus {
            get {
                return this.ParkBrakeStatusField;
            }
            set {
                this.ParkBrakeStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LiquidVolume TotalFuelUsed {
            get {
                return this.TotalFuelUsedField;
            }
            set {
                this.TotalFuelUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> VehicleBusReportedBatteryVoltage {
            get {
                return this.VehicleBusReportedBatteryVoltageField;
            }
            set {
                this.VehicleBusReportedBatteryVoltageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CurrentEquipmentStatusWorker", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CurrentEquipmentStatusWorker : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long WorkerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName WorkerNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName WorkerName {
            get {
                return this.WorkerNameField;
            }
            set {
                this.WorkerNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentInformation", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class EquipmentInformation : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotionState_MotionStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotionState_MotionState {
            get {
                return this.MotionState_MotionStateField;
            }
            set {
                this.MotionState_MotionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.MotionState MotionState {
            get {
                Fenrario.Apex.Client.Common.Core.Models.MotionState result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.MotionState>(MotionState_MotionState, out result);
                return result;
            }
            set {
                MotionState_MotionState = value.ToString();
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BelbemexOneV3IntegrationMessage", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class BelbemexOneV3IntegrationMessage : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid BusinessAccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataTransferObject EntityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] OperationalUnitIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> ParentOperationalUnitIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> PrimaryRegionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> RootRegionIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid BusinessAccountId {
            get {
                return this.BusinessAccountIdField;
            }
            set {
                this.BusinessAccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerIdentifier {
            get {
                return this.CustomerIdentifierField;
            }
            set {
                this.CustomerIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DataTransferObject Entity {
            get {
                return this.EntityField;
            }
            set {
                this.EntityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] OperationalUnitIds {
            get {
                return this.OperationalUnitIdsField;
            }
            set {
                this.OperationalUnitIdsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ParentOperationalUnitId {
            get {
                return this.ParentOperationalUnitIdField;
            }
            set {
                this.ParentOperationalUnitIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PrimaryRegionId {
            get {
                return this.PrimaryRegionIdField;
            }
            set {
                this.PrimaryRegionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RootRegionId {
            get {
                return this.RootRegionIdField;
            }
            set {
                this.RootRegionIdField = value;
            }
        }
    }
}
