namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Resources;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportOrderBaseInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(ImportRecurringOrderInfo))]
    [KnownType(typeof(ImportOrderInfo))]
    public class ImportOrderBaseInfo : AggregateRootEntity 
    {
        #region Fields

        [OptionalField]
        private TimeSpan AdditionalServiceTimeField;

        [OptionalField]
        private Coordinate CoordinateOverrideField;

        [OptionalField]
        private Quantities DeliveryIncreaseQuantitiesField;

        [OptionalField]
        private Quantities DeliveryQuantitiesField;

        [OptionalField]
        private bool ForceBulkServiceTimeField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private string LineItemTypeDefault_LineItemPreferenceField;

        [OptionalField]
        private LineItem[] LineItemsField;

        [OptionalField]
        private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;

        [OptionalField]
        private TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;

        [OptionalField]
        private long OrderClassEntityKeyField;

        [OptionalField]
        private string OrderTypeField;

        [OptionalField]
        private Quantities PickupIncreaseQuantitiesField;

        [OptionalField]
        private Quantities PickupQuantitiesField;

        [OptionalField]
        private int? PriorityOverrideField;

        [OptionalField]
        private long? RequiredRouteDestinationEntityKeyField;

        [OptionalField]
        private long? RequiredRouteOriginEntityKeyField;

        [OptionalField]
        private char? SelectorField;

        [OptionalField]
        private long ServiceLocationEntityKeyField;

        [OptionalField]
        private TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;

        [OptionalField]
        private TimeSpan TransferDeliveryAdditionalServiceTimeField;

        [OptionalField]
        private long? TransferDeliveryLocationEntityKeyField;

        [OptionalField]
        private string TransferDeliveryLocationIdentifierField;

        [OptionalField]
        private TaskOpenCloseOverrideDetail[] TransferDeliveryOpenCloseOverridesField;

        [OptionalField]
        private TaskServiceWindowOverrideDetail[] TransferDeliveryServiceWindowOverridesField;

        [OptionalField]
        private Quantities TransferIncreaseQuantitiesField;

        [OptionalField]
        private TimeSpan TransferPickupAdditionalServiceTimeField;

        [OptionalField]
        private long? TransferPickupLocationEntityKeyField;

        [OptionalField]
        private string TransferPickupLocationIdentifierField;

        [OptionalField]
        private TaskOpenCloseOverrideDetail[] TransferPickupOpenCloseOverridesField;

        [OptionalField]
        private TaskServiceWindowOverrideDetail[] TransferPickupServiceWindowOverridesField;

        [OptionalField]
        private Quantities TransferQuantitiesField;

        [OptionalField]
        private int? UrgencyField;

        [OptionalField]
        private int? UrgencyIncreaseField;

        #endregion

        #region Properties

        [DataMember]
        public TimeSpan AdditionalServiceTime
        {
            get { return AdditionalServiceTimeField; }
            set { AdditionalServiceTimeField = value; }
        }

        [DataMember]
        public Coordinate CoordinateOverride
        {
            get { return CoordinateOverrideField; }
            set { CoordinateOverrideField = value; }
        }

        [DataMember]
        public Quantities DeliveryIncreaseQuantities
        {
            get { return DeliveryIncreaseQuantitiesField; }
            set { DeliveryIncreaseQuantitiesField = value; }
        }

        [DataMember]
        public Quantities DeliveryQuantities
        {
            get { return DeliveryQuantitiesField; }
            set { DeliveryQuantitiesField = value; }
        }

        [DataMember]
        public bool ForceBulkServiceTime
        {
            get { return ForceBulkServiceTimeField; }
            set { ForceBulkServiceTimeField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public string LineItemTypeDefault_LineItemPreference
        {
            get { return LineItemTypeDefault_LineItemPreferenceField; }
            set { LineItemTypeDefault_LineItemPreferenceField = value; }
        }

        [DataMember]
        public LineItem[] LineItems
        {
            get { return LineItemsField; }
            set { LineItemsField = value; }
        }

        [DataMember]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags
        {
            get { return NetworkHazmatTypeFlags_HazmatTypeFlagsField; }
            set { NetworkHazmatTypeFlags_HazmatTypeFlagsField = value; }
        }

        [DataMember]
        public TaskOpenCloseOverrideDetail[] OpenCloseOverrides
        {
            get { return OpenCloseOverridesField; }
            set { OpenCloseOverridesField = value; }
        }

        [DataMember]
        public long OrderClassEntityKey
        {
            get { return OrderClassEntityKeyField; }
            set { OrderClassEntityKeyField = value; }
        }

        [DataMember]
        public string OrderType
        {
            get { return OrderTypeField; }
            set { OrderTypeField = value; }
        }

        [DataMember]
        public Quantities PickupIncreaseQuantities
        {
            get { return PickupIncreaseQuantitiesField; }
            set { PickupIncreaseQuantitiesField = value; }
        }

        [DataMember]
        public Quantities PickupQuantities
        {
            get { return PickupQuantitiesField; }
            set { PickupQuantitiesField = value; }
        }

        [DataMember]
        public int? PriorityOverride
        {
            get { return PriorityOverrideField; }
            set { PriorityOverrideField = value; }
        }

        [DataMember]
        public long? RequiredRouteDestinationEntityKey
        {
            get { return RequiredRouteDestinationEntityKeyField; }
            set { RequiredRouteDestinationEntityKeyField = value; }
        }

        [DataMember]
        public long? RequiredRouteOriginEntityKey
        {
            get { return RequiredRouteOriginEntityKeyField; }
            set { RequiredRouteOriginEntityKeyField = value; }
        }

        [DataMember]
        public char? Selector
        {
            get { return SelectorField; }
            set { SelectorField = value; }
        }

        [DataMember]
        public long ServiceLocationEntityKey
        {
            get { return ServiceLocationEntityKeyField; }
            set { ServiceLocationEntityKeyField = value; }
        }

        [DataMember]
        public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides
        {
            get { return ServiceWindowOverridesField; }
            set { ServiceWindowOverridesField = value; }
        }

        [DataMember]
        public TimeSpan TransferDeliveryAdditionalServiceTime
        {
            get { return TransferDeliveryAdditionalServiceTimeField; }
            set { TransferDeliveryAdditionalServiceTimeField = value; }
        }

        [DataMember]
        public long? TransferDeliveryLocationEntityKey
        {
            get { return TransferDeliveryLocationEntityKeyField; }
            set { TransferDeliveryLocationEntityKeyField = value; }
        }

        [DataMember]
        public string TransferDeliveryLocationIdentifier
        {
            get { return TransferDeliveryLocationIdentifierField; }
            set { TransferDeliveryLocationIdentifierField = value; }
        }

        [DataMember]
        public TaskOpenCloseOverrideDetail[] TransferDeliveryOpenCloseOverrides
        {
            get { return TransferDeliveryOpenCloseOverridesField; }
            set { TransferDeliveryOpenCloseOverridesField = value; }
        }

        [DataMember]
        public TaskServiceWindowOverrideDetail[] TransferDeliveryServiceWindowOverrides
        {
            get { return TransferDeliveryServiceWindowOverridesField; }
            set { TransferDeliveryServiceWindowOverridesField = value; }
        }

        [DataMember]
        public Quantities TransferIncreaseQuantities
        {
            get { return TransferIncreaseQuantitiesField; }
            set { TransferIncreaseQuantitiesField = value; }
        }

        [DataMember]
        public TimeSpan TransferPickupAdditionalServiceTime
        {
            get { return TransferPickupAdditionalServiceTimeField; }
            set { TransferPickupAdditionalServiceTimeField = value; }
        }

        [DataMember]
        public long? TransferPickupLocationEntityKey
        {
            get { return TransferPickupLocationEntityKeyField; }
            set { TransferPickupLocationEntityKeyField = value; }
        }

        [DataMember]
        public string TransferPickupLocationIdentifier
        {
            get { return TransferPickupLocationIdentifierField; }
            set { TransferPickupLocationIdentifierField = value; }
        }

        [DataMember]
        public TaskOpenCloseOverrideDetail[] TransferPickupOpenCloseOverrides
        {
            get { return TransferPickupOpenCloseOverridesField; }
            set { TransferPickupOpenCloseOverridesField = value; }
        }

        [DataMember]
        public TaskServiceWindowOverrideDetail[] TransferPickupServiceWindowOverrides
        {
            get { return TransferPickupServiceWindowOverridesField; }
            set { TransferPickupServiceWindowOverridesField = value; }
        }

        [DataMember]
        public Quantities TransferQuantities
        {
            get { return TransferQuantitiesField; }
            set { TransferQuantitiesField = value; }
        }

        [DataMember]
        public int? Urgency
        {
            get { return UrgencyField; }
            set { UrgencyField = value; }
        }

        [DataMember]
        public int? UrgencyIncrease
        {
            get { return UrgencyIncreaseField; }
            set { UrgencyIncreaseField = value; }
        }

        #endregion

        [DataMember]
        public LineItemTypeDefault LineItemPreference
        {
            get
            {
                Enum.TryParse(LineItemTypeDefault_LineItemPreference, out LineItemTypeDefault value);
                return value;
            }
            set
            {
                LineItemTypeDefault_LineItemPreference = value.ToString();
            }
        }

        [DataMember]
        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            get
            {
                Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out NetworkHazmatTypeFlags value);
                return value;
            }
            set
            {
                NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
            }
        }
    }
}
