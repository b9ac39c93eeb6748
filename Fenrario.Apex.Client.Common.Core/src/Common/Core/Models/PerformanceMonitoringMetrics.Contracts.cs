using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="PerformanceMonitoringMetrics", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class PerformanceMonitoringMetrics : DataTransferObject
    {
        
        [OptionalField()]
        private Distance CruiseControlDistanceField;
        
        [OptionalField()]
        private LiquidVolume CruiseControlFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> CruiseControlTimeField;
        
        [OptionalField()]
        private Distance DistanceField;
        
        [OptionalField()]
        private LiquidVolume DriveFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> DriveTimeField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> EngineRunTimeField;
        
        [OptionalField()]
        private LiquidVolume ExcessiveOverSpeedFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> ExcessiveOverSpeedTimeField;
        
        [OptionalField()]
        private FuelEconomy FuelEconomyField;
        
        [OptionalField()]
        private LiquidVolume FuelUsedField;
        
        [OptionalField()]
        private LiquidVolume IdleFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> IdleTimeField;
        
        [OptionalField()]
        private LiquidVolume MovingFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> MovingTimeField;
        
        [OptionalField()]
        private LiquidVolume OverSpeedFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> OverSpeedTimeField;
        
        [OptionalField()]
        private LiquidVolume ParkFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> ParkTimeField;
        
        [OptionalField()]
        private LiquidVolume PtoFuelUsedField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> PtoTimeField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> TopGearTimeField;
        
        [DataMemberAttribute()]
        public Distance CruiseControlDistance
        {
            get
            {
                return this.CruiseControlDistanceField;
            }
            set
            {
                this.CruiseControlDistanceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume CruiseControlFuelUsed
        {
            get
            {
                return this.CruiseControlFuelUsedField;
            }
            set
            {
                this.CruiseControlFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> CruiseControlTime
        {
            get
            {
                return this.CruiseControlTimeField;
            }
            set
            {
                this.CruiseControlTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Distance Distance
        {
            get
            {
                return this.DistanceField;
            }
            set
            {
                this.DistanceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume DriveFuelUsed
        {
            get
            {
                return this.DriveFuelUsedField;
            }
            set
            {
                this.DriveFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> DriveTime
        {
            get
            {
                return this.DriveTimeField;
            }
            set
            {
                this.DriveTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> EngineRunTime
        {
            get
            {
                return this.EngineRunTimeField;
            }
            set
            {
                this.EngineRunTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume ExcessiveOverSpeedFuelUsed
        {
            get
            {
                return this.ExcessiveOverSpeedFuelUsedField;
            }
            set
            {
                this.ExcessiveOverSpeedFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> ExcessiveOverSpeedTime
        {
            get
            {
                return this.ExcessiveOverSpeedTimeField;
            }
            set
            {
                this.ExcessiveOverSpeedTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public FuelEconomy FuelEconomy
        {
            get
            {
                return this.FuelEconomyField;
            }
            set
            {
                this.FuelEconomyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume FuelUsed
        {
            get
            {
                return this.FuelUsedField;
            }
            set
            {
                this.FuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume IdleFuelUsed
        {
            get
            {
                return this.IdleFuelUsedField;
            }
            set
            {
                this.IdleFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> IdleTime
        {
            get
            {
                return this.IdleTimeField;
            }
            set
            {
                this.IdleTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume MovingFuelUsed
        {
            get
            {
                return this.MovingFuelUsedField;
            }
            set
            {
                this.MovingFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> MovingTime
        {
            get
            {
                return this.MovingTimeField;
            }
            set
            {
                this.MovingTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume OverSpeedFuelUsed
        {
            get
            {
                return this.OverSpeedFuelUsedField;
            }
            set
            {
                this.OverSpeedFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> OverSpeedTime
        {
            get
            {
                return this.OverSpeedTimeField;
            }
            set
            {
                this.OverSpeedTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume ParkFuelUsed
        {
            get
            {
                return this.ParkFuelUsedField;
            }
            set
            {
                this.ParkFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> ParkTime
        {
            get
            {
                return this.ParkTimeField;
            }
            set
            {
                this.ParkTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiquidVolume PtoFuelUsed
        {
            get
            {
                return this.PtoFuelUsedField;
            }
            set
            {
                this.PtoFuelUsedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> PtoTime
        {
            get
            {
                return this.PtoTimeField;
            }
            set
            {
                this.PtoTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> TopGearTime
        {
            get
            {
                return this.TopGearTimeField;
            }
            set
            {
                this.TopGearTimeField = value;
            }
        }
    }
}
