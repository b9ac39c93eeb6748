namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleStatusUpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]
    [System.SerializableAttribute()]
    public class VehicleStatusUpdateAction : MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AcceleratorPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature AmbientAirTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> BatteryVoltageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BrakeStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CoolantLevelPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature CoolantTemperatureValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CruiseControlStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> DeviceCalculatedEngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DeviceCalculatedOdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.Speed ECMSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.FuelEconomy EngineAverageFuelEconomyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> EngineOilLevelPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature EngineOilTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EngineRPMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LiquidVolume EngineTotalIdleFuelUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> EngineTotalIdleHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnitionState_IgnitionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input0ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input1ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input2ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input3ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input4ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input5ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input6ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Input7ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTelemetryLowFrequencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTelemetrySnapshotField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance OdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParkBrakeStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PowerTakeOffState_PowerTakeOffStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ReceivedSignalStrengthIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensor2ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensor3ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensorValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> TotalEngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LiquidVolume TotalFuelUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> VehicleBusReportedBatteryVoltageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AcceleratorPosition {
            get {
                return this.AcceleratorPositionField;
            }
            set {
                this.AcceleratorPositionField = value;
            }
        }
        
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
        public System.Nullable<bool> BrakeStatus {
            get {
                return this.BrakeStatusField;
            }
            set {
                this.BrakeStatusField = value;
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
        public System.Nullable<System.TimeSpan> DeviceCalculatedEngineRunTime {
            get {
                return this.DeviceCalculatedEngineRunTimeField;
            }
            set {
                this.DeviceCalculatedEngineRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DeviceCalculatedOdometer {
            get {
                return this.DeviceCalculatedOdometerField;
            }
            set {
                this.DeviceCalculatedOdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.Speed ECMSpeed {
            get {
                return this.ECMSpeedField;
            }
            set {
                this.ECMSpeedField = value;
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
        public Fenrario.Apex.Client.Common.Core.Models.Temperature EngineOilTemperature {
            get {
                return this.EngineOilTemperatureField;
            }
            set {
                this.EngineOilTemperatureField = value;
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
        public Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearState {
            get {
                return this.GearStateField;
            }
            set {
                this.GearStateField = value;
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
        public System.Nullable<bool> Input0Value {
            get {
                return this.Input0ValueField;
            }
            set {
                this.Input0ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input1Value {
            get {
                return this.Input1ValueField;
            }
            set {
                this.Input1ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input2Value {
            get {
                return this.Input2ValueField;
            }
            set {
                this.Input2ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input3Value {
            get {
                return this.Input3ValueField;
            }
            set {
                this.Input3ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input4Value {
            get {
                return this.Input4ValueField;
            }
            set {
                this.Input4ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input5Value {
            get {
                return this.Input5ValueField;
            }
            set {
                this.Input5ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input6Value {
            get {
                return this.Input6ValueField;
            }
            set {
                this.Input6ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Input7Value {
            get {
                return this.Input7ValueField;
            }
            set {
                this.Input7ValueField = value;
            }
        }

        [DataMember]
        public IgnitionState IgnitionState
        {
            get
            {
                IgnitionState ignitionState;
                System.Enum.TryParse(this.IgnitionState_IgnitionState, out ignitionState);
                return ignitionState;
            }
            set
            {
                this.IgnitionState_IgnitionState = value.ToString();
            }
        }


        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelemetryLowFrequency {
            get {
                return this.IsTelemetryLowFrequencyField;
            }
            set {
                this.IsTelemetryLowFrequencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelemetrySnapshot {
            get {
                return this.IsTelemetrySnapshotField;
            }
            set {
                this.IsTelemetrySnapshotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance Odometer {
            get {
                return this.OdometerField;
            }
            set {
                this.OdometerField = value;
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
        public string PowerTakeOffState_PowerTakeOffState {
            get {
                return this.PowerTakeOffState_PowerTakeOffStateField;
            }
            set {
                this.PowerTakeOffState_PowerTakeOffStateField = value;
            }
        }

        [DataMember]
        public PowerTakeOffState PowerTakeOffState
        {
            get
            {
                PowerTakeOffState powerTakeOffState;
                System.Enum.TryParse(this.PowerTakeOffState_PowerTakeOffState, out powerTakeOffState);
                return powerTakeOffState;
            }
            set
            {
                this.PowerTakeOffState_PowerTakeOffState = value.ToString();
            }
        }

        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ReceivedSignalStrengthIndicator {
            get {
                return this.ReceivedSignalStrengthIndicatorField;
            }
            set {
                this.ReceivedSignalStrengthIndicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensor2Value {
            get {
                return this.TemperatureSensor2ValueField;
            }
            set {
                this.TemperatureSensor2ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensor3Value {
            get {
                return this.TemperatureSensor3ValueField;
            }
            set {
                this.TemperatureSensor3ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Temperature TemperatureSensorValue {
            get {
                return this.TemperatureSensorValueField;
            }
            set {
                this.TemperatureSensorValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> TotalEngineRunTime {
            get {
                return this.TotalEngineRunTimeField;
            }
            set {
                this.TotalEngineRunTimeField = value;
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
}
