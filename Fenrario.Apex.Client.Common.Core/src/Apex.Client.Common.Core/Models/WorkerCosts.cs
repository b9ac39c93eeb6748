using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="WorkerCosts", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class WorkerCosts : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [OptionalFieldAttribute()]
        private double FixedRouteCostField;
        
        [OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance MinDistanceField;
        
        [OptionalFieldAttribute()]
        private double MinSizeCountField;
        
        [OptionalFieldAttribute()]
        private System.TimeSpan MinTimeField;
        
        [OptionalFieldAttribute()]
        private int MinimumStopsField;
        
        [OptionalFieldAttribute()]
        private System.TimeSpan OvertimeHoursBeginField;
        
        [OptionalFieldAttribute()]
        private double OvertimePayRateField;
        
        [OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DistanceCost PerDistanceRateField;
        
        [OptionalFieldAttribute()]
        private double PerSizeOverMinField;
        
        [OptionalFieldAttribute()]
        private double PerStopRateField;
        
        [OptionalFieldAttribute()]
        private double RegularPayRateField;
        
        private const double _regularPayRate = 18;
        
        private const double _overtimePayRate = 27;
        
        private const double _overtimeHoursBegin = 8;
        
        private const double _perDistanceRate = 0;
        
        [DataMemberAttribute()]
        public double FixedRouteCost {
            get {
                return this.FixedRouteCostField;
            }
            set {
                this.FixedRouteCostField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance MinDistance {
            get {
                return this.MinDistanceField;
            }
            set {
                this.MinDistanceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double MinSizeCount {
            get {
                return this.MinSizeCountField;
            }
            set {
                this.MinSizeCountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.TimeSpan MinTime {
            get {
                return this.MinTimeField;
            }
            set {
                this.MinTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int MinimumStops {
            get {
                return this.MinimumStopsField;
            }
            set {
                this.MinimumStopsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.TimeSpan OvertimeHoursBegin {
            get {
                return this.OvertimeHoursBeginField;
            }
            set {
                this.OvertimeHoursBeginField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double OvertimePayRate {
            get {
                return this.OvertimePayRateField;
            }
            set {
                this.OvertimePayRateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DistanceCost PerDistanceRate {
            get {
                return this.PerDistanceRateField;
            }
            set {
                this.PerDistanceRateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double PerSizeOverMin {
            get {
                return this.PerSizeOverMinField;
            }
            set {
                this.PerSizeOverMinField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double PerStopRate {
            get {
                return this.PerStopRateField;
            }
            set {
                this.PerStopRateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double RegularPayRate {
            get {
                return this.RegularPayRateField;
            }
            set {
                this.RegularPayRateField = value;
            }
        }
        public WorkerCosts()
        {
            this.RegularPayRate = _regularPayRate;
            this.OvertimePayRate = _overtimePayRate;
            this.OvertimeHoursBegin = TimeSpan.FromHours(_overtimeHoursBegin);
            this.PerDistanceRate = new DistanceCost()
                                   {
                                       Unit = DistanceUnit.Miles,
                                       Value = _perDistanceRate
                                   };
        }
    }
}
