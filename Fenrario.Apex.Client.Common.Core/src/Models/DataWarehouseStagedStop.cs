using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="DataWarehouseStagedStop", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseActualStagedStop))]
    [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehousePlannedStagedStop))]
    public class DataWarehouseStagedStop : Fenrario.Apex.Client.Common.Core.Models.DomainEntity
    {
        
        [OptionalField()]
        private string AccountDescriptionField;
        
        [OptionalField()]
        private string AccountIdentifierField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
        
        [OptionalField()]
        private string DataWarehouseStagedStopType_TypeField;
        
        [OptionalField()]
        private bool HasHelperField;
        
        [OptionalField()]
        private bool IsPaidField;
        
        [OptionalField()]
        private string LocationCreatedInRegionIdentifierField;
        
        [OptionalField()]
        private System.Nullable<long> LocationCreatedInRegionPkeyField;
        
        [OptionalField()]
        private string LocationDescriptionField;
        
        [OptionalField()]
        private string LocationIdentifierField;
        
        [OptionalField()]
        private string LocationTypeField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> PlannedArrivalField;
        
        [OptionalField()]
        private double PlannedCostField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> PlannedDepartureField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance PlannedDistanceToField;
        
        [OptionalField()]
        private System.Nullable<int> PlannedIndexField;
        
        [OptionalField()]
        private System.Nullable<int> PlannedSequenceNumberField;
        
        [OptionalField()]
        private System.TimeSpan PlannedTimeWindowVarianceField;
        
        [OptionalField()]
        private string ServiceLocationCategoryDescriptionField;
        
        [OptionalField()]
        private string ServiceLocationCategoryIdentifierField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedOrder[] StagedOrdersField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopQuantity[] StagedStopQuantitiesField;
        
        [DataMember()]
        public string AccountDescription
        {
            get
            {
                return this.AccountDescriptionField;
            }
            set
            {
                this.AccountDescriptionField = value;
            }
        }
        
        [DataMember()]
        public string AccountIdentifier
        {
            get
            {
                return this.AccountIdentifierField;
            }
            set
            {
                this.AccountIdentifierField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate
        {
            get
            {
                return this.CoordinateField;
            }
            set
            {
                this.CoordinateField = value;
            }
        }
        
        [DataMember()]
        public string DataWarehouseStagedStopType_Type
        {
            get
            {
                return this.DataWarehouseStagedStopType_TypeField;
            }
            set
            {
                this.DataWarehouseStagedStopType_TypeField = value;
            }
        }
        
        [DataMember()]
        public bool HasHelper
        {
            get
            {
                return this.HasHelperField;
            }
            set
            {
                this.HasHelperField = value;
            }
        }
        
        [DataMember()]
        public bool IsPaid
        {
            get
            {
                return this.IsPaidField;
            }
            set
            {
                this.IsPaidField = value;
            }
        }
        
        [DataMember()]
        public string LocationCreatedInRegionIdentifier
        {
            get
            {
                return this.LocationCreatedInRegionIdentifierField;
            }
            set
            {
                this.LocationCreatedInRegionIdentifierField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<long> LocationCreatedInRegionPkey
        {
            get
            {
                return this.LocationCreatedInRegionPkeyField;
            }
            set
            {
                this.LocationCreatedInRegionPkeyField = value;
            }
        }
        
        [DataMember()]
        public string LocationDescription
        {
            get
            {
                return this.LocationDescriptionField;
            }
            set
            {
                this.LocationDescriptionField = value;
            }
        }
        
        [DataMember()]
        public string LocationIdentifier
        {
            get
            {
                return this.LocationIdentifierField;
            }
            set
            {
                this.LocationIdentifierField = value;
            }
        }
        
        [DataMember()]
        public string LocationType
        {
            get
            {
                return this.LocationTypeField;
            }
            set
            {
                this.LocationTypeField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> PlannedArrival
        {
            get
            {
                return this.PlannedArrivalField;
            }
            set
            {
                this.PlannedArrivalField = value;
            }
        }
        
        [DataMember()]
        public double PlannedCost
        {
            get
            {
                return this.PlannedCostField;
            }
            set
            {
                this.PlannedCostField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> PlannedDeparture
        {
            get
            {
                return this.PlannedDepartureField;
            }
            set
            {
                this.PlannedDepartureField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance PlannedDistanceTo
        {
            get
            {
                return this.PlannedDistanceToField;
            }
            set
            {
                this.PlannedDistanceToField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<int> PlannedIndex
        {
            get
            {
                return this.PlannedIndexField;
            }
            set
            {
                this.PlannedIndexField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<int> PlannedSequenceNumber
        {
            get
            {
                return this.PlannedSequenceNumberField;
            }
            set
            {
                this.PlannedSequenceNumberField = value;
            }
        }
        
        [DataMember()]
        public System.TimeSpan PlannedTimeWindowVariance
        {
            get
            {
                return this.PlannedTimeWindowVarianceField;
            }
            set
            {
                this.PlannedTimeWindowVarianceField = value;
            }
        }
        
        [DataMember()]
        public string ServiceLocationCategoryDescription
        {
            get
            {
                return this.ServiceLocationCategoryDescriptionField;
            }
            set
            {
                this.ServiceLocationCategoryDescriptionField = value;
            }
        }
        
        [DataMember()]
        public string ServiceLocationCategoryIdentifier
        {
            get
            {
                return this.ServiceLocationCategoryIdentifierField;
            }
            set
            {
                this.ServiceLocationCategoryIdentifierField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedOrder[] StagedOrders
        {
            get
            {
                return this.StagedOrdersField;
            }
            set
            {
                this.StagedOrdersField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopQuantity[] StagedStopQuantities
        {
            get
            {
                return this.StagedStopQuantitiesField;
            }
            set
            {
                this.StagedStopQuantitiesField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopType Type
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopType _enumValue;
                if (Enum.TryParse(this.DataWarehouseStagedStopType_Type, out _enumValue))
                {
                    return _enumValue;
                }
                return default(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopType);
            }
            set
            {
                this.DataWarehouseStagedStopType_Type = value.ToString();
            }
        }
    }
}
