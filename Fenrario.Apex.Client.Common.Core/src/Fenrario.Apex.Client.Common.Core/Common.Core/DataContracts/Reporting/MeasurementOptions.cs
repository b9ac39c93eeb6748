namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Base.Measurement;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="MeasurementOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class MeasurementOptions : DataTransferObject {
        
        [OptionalField()]
        private string DistanceUnit_DistanceUnitField;
        
        [OptionalField()]
        private string FuelEconomyUnit_FuelEconomyUnitField;
        
        [OptionalField()]
        private string LengthUnit_LengthUnitField;
        
        [OptionalField()]
        private string LiquidVolumeUnit_LiquidVolumeUnitField;
        
        [OptionalField()]
        private string SpeedUnit_SpeedUnitField;
        
        [OptionalField()]
        private string TemperatureUnit_TemperatureUnitField;
        
        [OptionalField()]
        private string WeightUnit_WeightUnitField;
        
        [DataMemberAttribute()]
        public string DistanceUnit_DistanceUnit {
            get {
                return this.DistanceUnit_DistanceUnitField;
            }
            set {
                this.DistanceUnit_DistanceUnitField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string FuelEconomyUnit_FuelEconomyUnit {
            get {
                return this.FuelEconomyUnit_FuelEconomyUnitField;
            }
            set {
                this.FuelEconomyUnit_FuelEconomyUnitField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string LengthUnit_LengthUnit {
            get {
                return this.LengthUnit_LengthUnitField;
            }
            set {
                this.LengthUnit_LengthUnitField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string LiquidVolumeUnit_LiquidVolumeUnit {
            get {
                return this.LiquidVolumeUnit_LiquidVolumeUnitField;
            }
            set {
                this.LiquidVolumeUnit_LiquidVolumeUnitField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string SpeedUnit_SpeedUnit {
            get {
                return this.SpeedUnit_SpeedUnitField;
            }
            set {
                this.SpeedUnit_SpeedUnitField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TemperatureUnit_TemperatureUnit {
            get {
                return this.TemperatureUnit_TemperatureUnitField;
            }
            set {
                this.TemperatureUnit_TemperatureUnitField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string WeightUnit_WeightUnit {
            get {
                return this.WeightUnit_WeightUnitField;
            }
            set {
                this.WeightUnit_WeightUnitField = value;
            }
        }

        public MeasurementOptions()
        {
            DistanceUnit = DistanceUnit.Miles;
            LengthUnit = LengthUnit.Inches;
            SpeedUnit = SpeedUnit.MilesPerHour;
            WeightUnit = WeightUnit.Pounds;
            LiquidVolumeUnit = LiquidVolumeUnit.Gallons;
            FuelEconomyUnit = FuelEconomyUnit.MilesPerGallon;
            TemperatureUnit = TemperatureUnit.Fahrenheit;
        }

        [DataMemberAttribute()]
        public Fenrario.Base.Measurement.DistanceUnit DistanceUnit {
            get {
                Fenrario.Base.Measurement.DistanceUnit outvalue;
                System.Enum.TryParse(DistanceUnit_DistanceUnit, out outvalue);
                return outvalue;
            }
            set {
                DistanceUnit_DistanceUnit = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Base.Measurement.FuelEconomyUnit FuelEconomyUnit {
            get {
                FuelEconomyUnit outvalue;
                System.Enum.TryParse(FuelEconomyUnit_FuelEconomyUnit, out outvalue);
                return outvalue;
            }
            set {
                FuelEconomyUnit_FuelEconomyUnit = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Base.Measurement.LengthUnit LengthUnit {
            get {
                LengthUnit outvalue;
                System.Enum.TryParse(LengthUnit_LengthUnit, out outvalue);
                return outvalue;
            }
            set {
                LengthUnit_LengthUnit = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Base.Measurement.LiquidVolumeUnit LiquidVolumeUnit {
            get {
                LiquidVolumeUnit outvalue;
                System.Enum.TryParse(LiquidVolumeUnit_LiquidVolumeUnit, out outvalue);
                return outvalue;
            }
            set {
                LiquidVolumeUnit_LiquidVolumeUnit = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Base.Measurement.SpeedUnit SpeedUnit {
            get {
                SpeedUnit outvalue;
                System.Enum.TryParse(SpeedUnit_SpeedUnit, out outvalue);
                return outvalue;
            }
            set {
                SpeedUnit_SpeedUnit = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Base.Measurement.TemperatureUnit TemperatureUnit {
            get {
                TemperatureUnit outvalue;
                System.Enum.TryParse(TemperatureUnit_TemperatureUnit, out outvalue);
                return outvalue;
            }
            set {
                TemperatureUnit_TemperatureUnit = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.WeightUnit WeightUnit {
            get {
                WeightUnit outvalue;
                System.Enum.TryParse(WeightUnit_WeightUnit, out outvalue);
                return outvalue;
            }
            set {
                WeightUnit_WeightUnit = value.ToString();
            }
        }
    }
}
