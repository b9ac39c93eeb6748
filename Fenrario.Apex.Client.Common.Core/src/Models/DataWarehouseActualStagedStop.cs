using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="DataWarehouseActualStagedStop", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataC" +
        "ontracts.DataWarehouse")]
    public class DataWarehouseActualStagedStop : Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStop
    {
        
        [OptionalField()]
        private System.Nullable<System.DateTime> ActualArrivalField;
        
        [OptionalField()]
        private double ActualCostField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> ActualDepartureField;
        
        [OptionalField()]
        private int ActualIndexField;
        
        [OptionalField()]
        private System.Nullable<int> ActualSequenceNumberField;
        
        [OptionalField()]
        private System.TimeSpan ActualTimeWindowVarianceField;
        
        [OptionalField()]
        private System.Nullable<short> DeliveryRatingField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToGpsField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToOdometerField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> EngineIdleTimeField;
        
        [OptionalField()]
        private bool IsCancelledField;
        
        [DataMember()]
        public System.Nullable<System.DateTime> ActualArrival
        {
            get
            {
                return this.ActualArrivalField;
            }
            set
            {
                this.ActualArrivalField = value;
            }
        }
        
        [DataMember()]
        public double ActualCost
        {
            get
            {
                return this.ActualCostField;
            }
            set
            {
                this.ActualCostField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> ActualDeparture
        {
            get
            {
                return this.ActualDepartureField;
            }
            set
            {
                this.ActualDepartureField = value;
            }
        }
        
        [DataMember()]
        public int ActualIndex
        {
            get
            {
                return this.ActualIndexField;
            }
            set
            {
                this.ActualIndexField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<int> ActualSequenceNumber
        {
            get
            {
                return this.ActualSequenceNumberField;
            }
            set
            {
                this.ActualSequenceNumberField = value;
            }
        }
        
        [DataMember()]
        public System.TimeSpan ActualTimeWindowVariance
        {
            get
            {
                return this.ActualTimeWindowVarianceField;
            }
            set
            {
                this.ActualTimeWindowVarianceField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<short> DeliveryRating
        {
            get
            {
                return this.DeliveryRatingField;
            }
            set
            {
                this.DeliveryRatingField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceTo
        {
            get
            {
                return this.DistanceToField;
            }
            set
            {
                this.DistanceToField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToGps
        {
            get
            {
                return this.DistanceToGpsField;
            }
            set
            {
                this.DistanceToGpsField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToOdometer
        {
            get
            {
                return this.DistanceToOdometerField;
            }
            set
            {
                this.DistanceToOdometerField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.TimeSpan> EngineIdleTime
        {
            get
            {
                return this.EngineIdleTimeField;
            }
            set
            {
                this.EngineIdleTimeField = value;
            }
        }
        
        [DataMember()]
        public bool IsCancelled
        {
            get
            {
                return this.IsCancelledField;
            }
            set
            {
                this.IsCancelledField = value;
            }
        }
    }
}
