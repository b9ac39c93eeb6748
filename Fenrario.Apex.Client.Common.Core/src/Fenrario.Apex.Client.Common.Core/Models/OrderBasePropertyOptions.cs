namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines what properties of <see cref="OrderBase"/> to serialize and send to the client.
    /// </summary>
    [Serializable]
    [DataContract(Name = "OrderBasePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(RecurringOrderPropertyOptions))]
    [KnownType(typeof(OrderPropertyOptions))]
    public class OrderBasePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>
        /// Serialize <see cref="OrderBase.AdditionalServiceTime"/>
        /// </summary>
        [DataMember]
        public Boolean AdditionalServiceTime { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.Coordinate"/>
        /// </summary>
        [DataMember]
        public Boolean Coordinate { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.DamagedDeliveryQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean DamagedDeliveryQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.DamagedPickupQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean DamagedPickupQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.DeliveryQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean DeliveryQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.Fee"/>
        /// </summary>
        [DataMember]
        public Boolean Fee { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.FirstOpenCloseDetailEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean FirstOpenCloseDetailEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.FirstServiceWindowDetailEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean FirstServiceWindowDetailEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.FixedServiceTime"/>
        /// </summary>
        [DataMember]
        public Boolean FixedServiceTime { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.ForceBulkServiceTime"/>
        /// </summary>
        [DataMember]
        public Boolean ForceBulkServiceTime { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.Identifier"/>
        /// </summary>
        [DataMember]
        public Boolean Identifier { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.ImportOrderTextRecordEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean ImportOrderTextRecordEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.IsDeleted"/>
        /// </summary>
        [DataMember]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.LineItemTypeDefault_LineItemPreference"/>
        /// </summary>
        [DataMember]
        public Boolean LineItemPreference { get { return LineItemTypeDefault_LineItemPreference; } set { LineItemTypeDefault_LineItemPreference = value; } }
        
        /// <summary>
        /// Serialize <see cref="OrderBase.LineItemTypeDefault_LineItemPreference"/>
        /// </summary>
        [DataMember]
        public Boolean LineItemTypeDefault_LineItemPreference { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.LineItems"/>
        /// </summary>
        [DataMember]
        public Boolean LineItems { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.LineItemsOptions"/>
        /// </summary>
        [DataMember]
        public LineItemPropertyOptions LineItemsOptions { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.NetworkHazmatTypeFlags_HazmatTypeFlags"/>
        /// </summary>
        [DataMember]
        public Boolean HazmatTypeFlags { get { return NetworkHazmatTypeFlags_HazmatTypeFlags; } set { NetworkHazmatTypeFlags_HazmatTypeFlags = value; } }

        /// <summary>
        /// Serialize <see cref="OrderBase.NetworkHazmatTypeFlags_HazmatTypeFlags"/>
        /// </summary>
        [DataMember]
        public Boolean NetworkHazmatTypeFlags_HazmatTypeFlags { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.NumberOfLineItems"/>
        /// </summary>
        [DataMember]
        public Boolean NumberOfLineItems { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.OrderClassEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean OrderClassEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.OrderClassIdentifier"/>
        /// </summary>
        [DataMember]
        public Boolean OrderClassIdentifier { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.State"/>
        /// </summary>
        [DataMember]
        public Boolean State { get { return OrderState_State; } set { OrderState_State = value; } }
        
        /// <summary>
        /// Serialize <see cref="OrderBase.OrderState_State"/>
        /// </summary>
        [DataMember]
        public Boolean OrderState_State { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.Type"/>
        /// </summary>
        [DataMember]
        public Boolean Type { get { return OrderType_Type; } set { OrderType_Type = value; } }
        
        /// <summary>
        /// Serialize <see cref="OrderBase.OrderType_Type"/>
        /// </summary>
        [DataMember]
        public Boolean OrderType_Type { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.OverDeliveryQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean OverDeliveryQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.OverPickupQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean OverPickupQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.PerUnitVariableServiceTime"/>
        /// </summary>
        [DataMember]
        public Boolean PerUnitVariableServiceTime { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.PickupQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean PickupQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.PrimaryTaskEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean PrimaryTaskEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.RegionDeletedEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean RegionDeletedEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.RegionIdentifier"/>
        /// </summary>
        [DataMember]
        public Boolean RegionIdentifier { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.RequiredRouteDestinationEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean RequiredRouteDestinationEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.RequiredRouteOriginEntityKey"/>
        /// </summary>
        [DataMember]
        public Boolean RequiredRouteOriginEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.RequiredRouteOriginIdentifier"/>
        /// </summary>
        [DataMember]
        public Boolean RequiredRouteOriginIdentifier { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.Selector"/>
        /// </summary>
        [DataMember]
        public Boolean Selector { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.ServiceTime"/>
        /// </summary>
        [DataMember]
        public Boolean ServiceTime { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.ShortDeliveryQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean ShortDeliveryQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.ShortPickupQuantities"/>
        /// </summary>
        [DataMember]
        public Boolean ShortPickupQuantities { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.Tasks"/>
        /// </summary>
        [DataMember]
        public Boolean Tasks { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.UploadSelector"/>
        /// </summary>
        [DataMember]
        public Boolean UploadSelector { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.Urgency"/>
        /// </summary>
        [DataMember]
        public Boolean Urgency { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.UrgencyIncrease"/>
        /// </summary>
        [DataMember]
        public Boolean UrgencyIncrease { get; set; }

        /// <summary>
        /// Serialize <see cref="OrderBase.VariableServiceTime"/>
        /// </summary>
        [DataMember]
        public Boolean VariableServiceTime { get; set; }
    }
}
