using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SendOrderDto", Namespace = "http://contracts.example/apex/DataContracts/")]
    public class SendOrderDto : AggregateRootEntity
    {
        [OptionalField] private TimeSpan? AdditionalServiceTimeField;
        [OptionalField] private string BeginDateField;
        [OptionalField] private int? BuildingDeliverySequenceField;
        [OptionalField] private string ConsigneeField;
        [OptionalField] private Coordinate CoordinateField;
        [OptionalField] private Coordinate CoordinateOverrideField;
        [OptionalField] private Quantities DeliveryCategory1QuantitiesField;
        [OptionalField] private Quantities DeliveryCategory2QuantitiesField;
        [OptionalField] private Quantities DeliveryCategory3QuantitiesField;
        [OptionalField] private Quantities DeliveryQuantitiesField;
        [OptionalField] private string DepotIdentifierField;
        [OptionalField] private Worker Driver1Field;
        [OptionalField] private Worker Driver2Field;
        [OptionalField] private string EndDateField;
        [OptionalField] private string EntryMethod_EntryMethodField;
        [OptionalField] private Equipment Equipment1Field;
        [OptionalField] private Equipment Equipment2Field;
        [OptionalField] private double? FeeField;
        [OptionalField] private TimeSpan? FixedServiceTimeField;
        [OptionalField] private bool? ForceBulkServiceTimeField;
        [OptionalField] private LineItem[] LineItemsField;
        [OptionalField] private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        [OptionalField] private int? NumberOfLineItemsField;
        [OptionalField] private string OrderClassIdentifierField;
        [OptionalField] private string OrderIdentifierField;
        [OptionalField] private OrderOpenCloseDetail[] OrderOpenCloseDetailsField;
        [OptionalField] private OrderServiceWindowDetail[] OrderServiceWindowDetailsField;
        [OptionalField] private string OrderTypeField;
        [OptionalField] private Quantities OrderTypeQuantitiesField;
        [OptionalField] private bool? PaidField;
        [OptionalField] private TimeSpan? PerUnitVariableServiceTimeField;
        [OptionalField] private Quantities PickupCategory1QuantitiesField;
        [OptionalField] private Quantities PickupCategory2QuantitiesField;
        [OptionalField] private Quantities PickupCategory3QuantitiesField;
        [OptionalField] private Quantities PickupQuantitiesField;
        [OptionalField] private Quantities PlannedDeliveryQuantitiesField;
        [OptionalField] private Quantities PlannedPickupQuantitiesField;
        [OptionalField] private string PreferredRouteIdentifierField;
        [OptionalField] private string PreferredRouteIdentifierOverrideField;
        [OptionalField] private int? PriorityOverrideField;
        [OptionalField] private string RequiredDestinationIdentifierField;
        [OptionalField] private string RequiredOriginIdentifierField;
        [OptionalField] private Quantities RestrictivenessField;
        [OptionalField] private Route RouteField;
        [OptionalField] private DateTime RouteArrivalTimeField;
        [OptionalField] private DateTime RouteCompleteTimeField;
        [OptionalField] private DateTime RouteDepartureTimeField;
        [OptionalField] private string RouteDescriptionField;
        [OptionalField] private string RouteIdentifierField;
        [OptionalField] private DateTime RouteStartTimeField;
        [OptionalField] private Distance RouteTotalDistanceField;
        [OptionalField] private TimeSpan RouteTotalServiceTimeField;
        [OptionalField] private TimeSpan RouteTotalTravelTimeField;
        [OptionalField] private char? SelectorField;
        [OptionalField] private int? SequenceNumberField;
        [OptionalField] private ServiceLocation ServiceLocationField;
        [OptionalField] private string ServiceLocationAccountIdentifierField;
        [OptionalField] private Address ServiceLocationAddressField;
        [OptionalField] private PersonName ServiceLocationAlternateContactField;
        [OptionalField] private PersonName ServiceLocationContactField;
        [OptionalField] private string ServiceLocationDescriptionField;
        [OptionalField] private string ServiceLocationIdentifierField;
        [OptionalField] private string ServiceLocationPhoneNumberField;
        [OptionalField] private string ServiceLocationStandardInstructionsField;
        [OptionalField] private TimeSpan? ServiceTimeField;
        [OptionalField] private string SessionDateField;
        [OptionalField] private string SpecialInstructionsField;
        [OptionalField] private DateTime? StopArrivalTimeField;
        [OptionalField] private DateTime? StopDepartureTimeField;
        [OptionalField] private Distance StopDistanceToField;
        [OptionalField] private ServiceableStopOpenCloseDetail[] StopOpenCloseDetailsField;
        [OptionalField] private DateTime StopServiceStartTimeField;
        [OptionalField] private ServiceableStopServiceWindowDetail[] StopServiceWindowDetailsField;
        [OptionalField] private TimeSpan? StopTotalFixedServiceTimeField;
        [OptionalField] private TimeSpan? StopTotalPlannedFixedServiceTimeField;
        [OptionalField] private TimeSpan? StopTotalPlannedServiceTimeField;
        [OptionalField] private TimeSpan? StopTotalPlannedVariableServiceTimeField;
        [OptionalField] private TimeSpan? StopTotalServiceTimeField;
        [OptionalField] private TimeSpan? StopTotalVariableServiceTimeField;
        [OptionalField] private TimeSpan? StopTravelTimeToField;
        [OptionalField] private int? StopTripNumberField;
        [OptionalField] private string StopTypeField;
        [OptionalField] private string TakenByField;
        [OptionalField] private int? TemplateStopSequenceNumberField;
        [OptionalField] private Quantities UnassignedRestrictivenessField;
        [OptionalField] private char? UploadSelectorField;
        [OptionalField] private int? UrgencyField;
        [OptionalField] private TimeSpan? VariableServiceTimeField;

        [DataMember]
        public TimeSpan? AdditionalServiceTime
        {
            get { return AdditionalServiceTimeField; }
            set { AdditionalServiceTimeField = value; }
        }

        [DataMember]
        public string BeginDate
        {
            get { return BeginDateField; }
            set { BeginDateField = value; }
        }

        [DataMember]
        public int? BuildingDeliverySequence
        {
            get { return BuildingDeliverySequenceField; }
            set { BuildingDeliverySequenceField = value; }
        }

        [DataMember]
        public string Consignee
        {
            get { return ConsigneeField; }
            set { ConsigneeField = value; }
        }

        [DataMember]
        public Coordinate Coordinate
        {
            get { return CoordinateField; }
            set { CoordinateField = value; }
        }

        [DataMember]
        public Coordinate CoordinateOverride
        {
            get { return CoordinateOverrideField; }
            set { CoordinateOverrideField = value; }
        }

        [DataMember]
        public Quantities DeliveryCategory1Quantities
        {
            get { return DeliveryCategory1QuantitiesField; }
            set { DeliveryCategory1QuantitiesField = value; }
        }

        [DataMember]
        public Quantities DeliveryCategory2Quantities
        {
            get { return DeliveryCategory2QuantitiesField; }
            set { DeliveryCategory2QuantitiesField = value; }
        }

        [DataMember]
        public Quantities DeliveryCategory3Quantities
        {
            get { return DeliveryCategory3QuantitiesField; }
            set { DeliveryCategory3QuantitiesField = value; }
        }

        [DataMember]
        public Quantities DeliveryQuantities
        {
            get { return DeliveryQuantitiesField; }
            set { DeliveryQuantitiesField = value; }
        }

        [DataMember]
        public string DepotIdentifier
        {
            get { return DepotIdentifierField; }
            set { DepotIdentifierField = value; }
        }

        [DataMember]
        public Worker Driver1
        {
            get { return Driver1Field; }
            set { Driver1Field = value; }
        }

        [DataMember]
        public Worker Driver2
        {
            get { return Driver2Field; }
            set { Driver2Field = value; }
        }

        [DataMember]
        public string EndDate
        {
            get { return EndDateField; }
            set { EndDateField = value; }
        }

        [DataMember]
        public string EntryMethod_EntryMethod
        {
            get { return EntryMethod_EntryMethodField; }
            set { EntryMethod_EntryMethodField = value; }
        }

        [DataMember]
        public Equipment Equipment1
        {
            get { return Equipment1Field; }
            set { Equipment1Field = value; }
        }

        [DataMember]
        public Equipment Equipment2
        {
            get { return Equipment2Field; }
            set { Equipment2Field = value; }
        }

        [DataMember]
        public double? Fee
        {
            get { return FeeField; }
            set { FeeField = value; }
        }

        [DataMember]
        public TimeSpan? FixedServiceTime
        {
            get { return FixedServiceTimeField; }
            set { FixedServiceTimeField = value; }
        }

        [DataMember]
        public bool? ForceBulkServiceTime
        {
            get { return ForceBulkServiceTimeField; }
            set { ForceBulkServiceTimeField = value; }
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
        public int? NumberOfLineItems
        {
            get { return NumberOfLineItemsField; }
            set { NumberOfLineItemsField = value; }
        }

        [DataMember]
        public string OrderClassIdentifier
        {
            get { return OrderClassIdentifierField; }
            set { OrderClassIdentifierField = value; }
        }

        [DataMember]
        public string OrderIdentifier
        {
            get { return OrderIdentifierField; }
            set { OrderIdentifierField = value; }
        }

        [DataMember]
        public OrderOpenCloseDetail[] OrderOpenCloseDetails
        {
            get { return OrderOpenCloseDetailsField; }
            set { OrderOpenCloseDetailsField = value; }
        }

        [DataMember]
        public OrderServiceWindowDetail[] OrderServiceWindowDetails
        {
            get { return OrderServiceWindowDetailsField; }
            set { OrderServiceWindowDetailsField = value; }
        }

        [DataMember]
        public string OrderType
        {
            get { return OrderTypeField; }
            set { OrderTypeField = value; }
        }

        [DataMember]
        public Quantities OrderTypeQuantities
        {
            get { return OrderTypeQuantitiesField; }
            set { OrderTypeQuantitiesField = value; }
        }

        [DataMember]
        public bool? Paid
        {
            get { return PaidField; }
            set { PaidField = value; }
        }

        [DataMember]
        public TimeSpan? PerUnitVariableServiceTime
        {
            get { return PerUnitVariableServiceTimeField; }
            set { PerUnitVariableServiceTimeField = value; }
        }

        [DataMember]
        public Quantities PickupCategory1Quantities
        {
            get { return PickupCategory1QuantitiesField; }
            set { PickupCategory1QuantitiesField = value; }
        }

        [DataMember]
        public Quantities PickupCategory2Quantities
        {
            get { return PickupCategory2QuantitiesField; }
            set { PickupCategory2QuantitiesField = value; }
        }

        [DataMember]
        public Quantities PickupCategory3Quantities
        {
            get { return PickupCategory3QuantitiesField; }
            set { PickupCategory3QuantitiesField = value; }
        }

        [DataMember]
        public Quantities PickupQuantities
        {
            get { return PickupQuantitiesField; }
            set { PickupQuantitiesField = value; }
        }

        [DataMember]
        public Quantities PlannedDeliveryQuantities
        {
            get { return PlannedDeliveryQuantitiesField; }
            set { PlannedDeliveryQuantitiesField = value; }
        }

        [DataMember]
        public Quantities PlannedPickupQuantities
        {
            get { return PlannedPickupQuantitiesField; }
            set { PlannedPickupQuantitiesField = value; }
        }

        [DataMember]
        public string PreferredRouteIdentifier
        {
            get { return PreferredRouteIdentifierField; }
            set { PreferredRouteIdentifierField = value; }
        }

        [DataMember]
        public string PreferredRouteIdentifierOverride
        {
            get { return PreferredRouteIdentifierOverrideField; }
            set { PreferredRouteIdentifierOverrideField = value; }
        }

        [DataMember]
        public int? PriorityOverride
        {
            get { return PriorityOverrideField; }
            set { PriorityOverrideField = value; }
        }

        [DataMember]
        public string RequiredDestinationIdentifier
        {
            get { return RequiredDestinationIdentifierField; }
            set { RequiredDestinationIdentifierField = value; }
        }

        [DataMember]
        public string RequiredOriginIdentifier
        {
            get { return RequiredOriginIdentifierField; }
            set { RequiredOriginIdentifierField = value; }
        }

        [DataMember]
        public Quantities Restrictiveness
        {
            get { return RestrictivenessField; }
            set { RestrictivenessField = value; }
        }

        [DataMember]
        public Route Route
        {
            get { return RouteField; }
            set { RouteField = value; }
        }

        [DataMember]
        public DateTime RouteArrivalTime
        {
            get { return RouteArrivalTimeField; }
            set { RouteArrivalTimeField = value; }
        }

        [DataMember]
        public DateTime RouteCompleteTime
        {
            get { return RouteCompleteTimeField; }
            set { RouteCompleteTimeField = value; }
        }

        [DataMember]
        public DateTime RouteDepartureTime
        {
            get { return RouteDepartureTimeField; }
            set { RouteDepartureTimeField = value; }
        }

        [DataMember]
        public string RouteDescription
        {
            get { return RouteDescriptionField; }
            set { RouteDescriptionField = value; }
        }

        [DataMember]
        public string RouteIdentifier
        {
            get { return RouteIdentifierField; }
            set { RouteIdentifierField = value; }
        }

        [DataMember]
        public DateTime RouteStartTime
        {
            get { return RouteStartTimeField; }
            set { RouteStartTimeField = value; }
        }

        [DataMember]
        public Distance RouteTotalDistance
        {
            get { return RouteTotalDistanceField; }
            set { RouteTotalDistanceField = value; }
        }

        [DataMember]
        public TimeSpan RouteTotalServiceTime
        {
            get { return RouteTotalServiceTimeField; }
            set { RouteTotalServiceTimeField = value; }
        }

        [DataMember]
        public TimeSpan RouteTotalTravelTime
        {
            get { return RouteTotalTravelTimeField; }
            set { RouteTotalTravelTimeField = value; }
        }

        [DataMember]
        public char? Selector
        {
            get { return SelectorField; }
            set { SelectorField = value; }
        }

        [DataMember]
        public int? SequenceNumber
        {
            get { return SequenceNumberField; }
            set { SequenceNumberField = value; }
        }

        [DataMember]
        public ServiceLocation ServiceLocation
        {
            get { return ServiceLocationField; }
            set { ServiceLocationField = value; }
        }

        [DataMember]
        public string ServiceLocationAccountIdentifier
        {
            get { return ServiceLocationAccountIdentifierField; }
            set { ServiceLocationAccountIdentifierField = value; }
        }

        [DataMember]
        public Address ServiceLocationAddress
        {
            get { return ServiceLocationAddressField; }
            set { ServiceLocationAddressField = value; }
        }

        [DataMember]
        public PersonName ServiceLocationAlternateContact
        {
            get { return ServiceLocationAlternateContactField; }
            set { ServiceLocationAlternateContactField = value; }
        }

        [DataMember]
        public PersonName ServiceLocationContact
        {
            get { return ServiceLocationContactField; }
            set { ServiceLocationContactField = value; }
        }

        [DataMember]
        public string ServiceLocationDescription
        {
            get { return ServiceLocationDescriptionField; }
            set { ServiceLocationDescriptionField = value; }
        }

        [DataMember]
        public string ServiceLocationIdentifier
        {
            get { return ServiceLocationIdentifierField; }
            set { ServiceLocationIdentifierField = value; }
        }

        [DataMember]
        public string ServiceLocationPhoneNumber
        {
            get { return ServiceLocationPhoneNumberField; }
            set { ServiceLocationPhoneNumberField = value; }
        }

        [DataMember]
        public string ServiceLocationStandardInstructions
        {
            get { return ServiceLocationStandardInstructionsField; }
            set { ServiceLocationStandardInstructionsField = value; }
        }

        [DataMember]
        public TimeSpan? ServiceTime
        {
            get { return ServiceTimeField; }
            set { ServiceTimeField = value; }
        }

        [DataMember]
        public string SessionDate
        {
            get { return SessionDateField; }
            set { SessionDateField = value; }
        }

        [DataMember]
        public string SpecialInstructions
        {
            get { return SpecialInstructionsField; }
            set { SpecialInstructionsField = value; }
        }

        [DataMember]
        public DateTime? StopArrivalTime
        {
            get { return StopArrivalTimeField; }
            set { StopArrivalTimeField = value; }
        }

        [DataMember]
        public DateTime? StopDepartureTime
        {
            get { return StopDepartureTimeField; }
            set { StopDepartureTimeField = value; }
        }

        [DataMember]
        public Distance StopDistanceTo
        {
            get { return StopDistanceToField; }
            set { StopDistanceToField = value; }
        }

        [DataMember]
        public ServiceableStopOpenCloseDetail[] StopOpenCloseDetails
        {
            get { return StopOpenCloseDetailsField; }
            set { StopOpenCloseDetailsField = value; }
        }

        [DataMember]
        public DateTime StopServiceStartTime
        {
            get { return StopServiceStartTimeField; }
            set { StopServiceStartTimeField = value; }
        }

        [DataMember]
        public ServiceableStopServiceWindowDetail[] StopServiceWindowDetails
        {
            get { return StopServiceWindowDetailsField; }
            set { StopServiceWindowDetailsField = value; }
        }

        [DataMember]
        public TimeSpan? StopTotalFixedServiceTime
        {
            get { return StopTotalFixedServiceTimeField; }
            set { StopTotalFixedServiceTimeField = value; }
        }

        [DataMember]
        public TimeSpan? StopTotalPlannedFixedServiceTime
        {
            get { return StopTotalPlannedFixedServiceTimeField; }
            set { StopTotalPlannedFixedServiceTimeField = value; }
        }

        [DataMember]
        public TimeSpan? StopTotalPlannedServiceTime
        {
            get { return StopTotalPlannedServiceTimeField; }
            set { StopTotalPlannedServiceTimeField = value; }
        }

        [DataMember]
        public TimeSpan? StopTotalPlannedVariableServiceTime
        {
            get { return StopTotalPlannedVariableServiceTimeField; }
            set { StopTotalPlannedVariableServiceTimeField = value; }
        }

        [DataMember]
        public TimeSpan? StopTotalServiceTime
        {
            get { return StopTotalServiceTimeField; }
            set { StopTotalServiceTimeField = value; }
        }

        [DataMember]
        public TimeSpan? StopTotalVariableServiceTime
        {
            get { return StopTotalVariableServiceTimeField; }
            set { StopTotalVariableServiceTimeField = value; }
        }

        [DataMember]
        public TimeSpan? StopTravelTimeTo
        {
            get { return StopTravelTimeToField; }
            set { StopTravelTimeToField = value; }
        }

        [DataMember]
        public int? StopTripNumber
        {
            get { return StopTripNumberField; }
            set { StopTripNumberField = value; }
        }

        [DataMember]
        public string StopType
        {
            get { return StopTypeField; }
            set { StopTypeField = value; }
        }

        [DataMember]
        public string TakenBy
        {
            get { return TakenByField; }
            set { TakenByField = value; }
        }

        [DataMember]
        public int? TemplateStopSequenceNumber
        {
            get { return TemplateStopSequenceNumberField; }
            set { TemplateStopSequenceNumberField = value; }
        }

        [DataMember]
        public Quantities UnassignedRestrictiveness
        {
            get { return UnassignedRestrictivenessField; }
            set { UnassignedRestrictivenessField = value; }
        }

        [DataMember]
        public char? UploadSelector
        {
            get { return UploadSelectorField; }
            set { UploadSelectorField = value; }
        }

        [DataMember]
        public int? Urgency
        {
            get { return UrgencyField; }
            set { UrgencyField = value; }
        }

        [DataMember]
        public TimeSpan? VariableServiceTime
        {
            get { return VariableServiceTimeField; }
            set { VariableServiceTimeField = value; }
        }

        [DataMember]
        public EntryMethod EntryMethod
        {
            get { Enum.TryParse(EntryMethod_EntryMethod, out EntryMethod entryMethod); return entryMethod; }
            set { EntryMethod_EntryMethod = value.ToString(); }
        }

        [DataMember]
        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            get { Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out NetworkHazmatTypeFlags networkHazmatTypeFlags); return networkHazmatTypeFlags; }
            set { NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString(); }
        }
    }
}
