namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "ImportOrderInfoPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ImportOrderInfoPropertyOptions : DomainEntityPropertyOptions
    {
        [OptionalFieldAttribute()]
        private bool AdditionalServiceTimeField;

        [OptionalFieldAttribute()]
        private bool AnchorDaysRangeField;

        [OptionalFieldAttribute()]
        private bool AnchorWeeksRangeField;

        [OptionalFieldAttribute()]
        private bool BeginDateField;

        [OptionalFieldAttribute()]
        private bool CoordinateOverrideField;

        [OptionalFieldAttribute()]
        private bool CurrentServicePatternField;

        [OptionalFieldAttribute()]
        private ServicePatternPropertyOptions CurrentServicePatternOptionsField;

        [OptionalFieldAttribute()]
        private bool CycleNumberOfTimeUnitsField;

        [OptionalFieldAttribute()]
        private bool DayOfWeekFlags_PreviousDaysField;

        [OptionalFieldAttribute()]
        private bool DeliveryCategory1QuantitiesField;

        [OptionalFieldAttribute()]
        private bool DeliveryCategory2QuantitiesField;

        [OptionalFieldAttribute()]
        private bool DeliveryCategory3QuantitiesField;

        [OptionalFieldAttribute()]
        private bool DeliveryIncreaseQuantitiesField;

        [OptionalFieldAttribute()]
        private bool DeliveryQuantitiesField;

        [OptionalFieldAttribute()]
        private bool EndDateField;

        [OptionalFieldAttribute()]
        private bool EntryMethod_EntryMethodField;

        [OptionalFieldAttribute()]
        private bool ForceBulkServiceTimeField;

        [OptionalFieldAttribute()]
        private bool IdentifierField;

        [OptionalFieldAttribute()]
        private bool IsConsideredForAssignDaysField;

        [OptionalFieldAttribute()]
        private bool LineItemTypeDefault_LineItemPreferenceField;

        [OptionalFieldAttribute()]
        private bool LineItemsField;

        [OptionalFieldAttribute()]
        private LineItemPropertyOptions LineItemsOptionsField;

        [OptionalFieldAttribute()]
        private bool ManagedByUserEntityKeyField;

        [OptionalFieldAttribute()]
        private bool MaxDaysServiceGapField;

        [OptionalFieldAttribute()]
        private bool MinDaysServiceGapField;

        [OptionalFieldAttribute()]
        private bool NetRevenueField;

        [OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;

        [OptionalFieldAttribute()]
        private bool NumberOfDaysToShiftField;

        [OptionalFieldAttribute()]
        private bool OpenCloseOverridesField;

        [OptionalFieldAttribute()]
        private OpenCloseDetailPropertyOptions OpenCloseOverridesOptionsField;

        [OptionalFieldAttribute()]
        private bool OrderClassEntityKeyField;

        [OptionalFieldAttribute()]
        private bool OrderTypeField;

        [OptionalFieldAttribute()]
        private bool PickupCategory1QuantitiesField;

        [OptionalFieldAttribute()]
        private bool PickupCategory2QuantitiesField;

        [OptionalFieldAttribute()]
        private bool PickupCategory3QuantitiesField;

        [OptionalFieldAttribute()]
        private bool PickupIncreaseQuantitiesField;

        [OptionalFieldAttribute()]
        private bool PickupQuantitiesField;

        [OptionalFieldAttribute()]
        private bool PreferredRouteIdentifierOverrideField;

        [OptionalFieldAttribute()]
        private bool PreviousDeliveryWeeksField;

        [OptionalFieldAttribute()]
        private bool PreviousOriginIdField;

        [OptionalFieldAttribute()]
        private bool PreviousTerritoryIdsField;

        [OptionalFieldAttribute()]
        private bool PreviousVisitDateField;

        [OptionalFieldAttribute()]
        private bool PreviousWeekField;

        [OptionalFieldAttribute()]
        private bool PriorityOverrideField;

        [OptionalFieldAttribute()]
        private bool RequiredRouteDestinationEntityKeyField;

        [OptionalFieldAttribute()]
        private bool RequiredRouteOriginEntityKeyField;

        [OptionalFieldAttribute()]
        private bool SelectorField;

        [OptionalFieldAttribute()]
        private bool ServiceLocationEntityKeyField;

        [OptionalFieldAttribute()]
        private bool ServicePatternSetEntityKeyField;

        [OptionalFieldAttribute()]
        private bool ServiceWindowOverridesField;

        [OptionalFieldAttribute()]
        private ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptionsField;

        [OptionalFieldAttribute()]
        private bool SessionEntityKeyField;

        [OptionalFieldAttribute()]
        private bool ShouldConsiderPreviousVisitField;

        [OptionalFieldAttribute()]
        private bool ShouldUseAnchorDaysField;

        [OptionalFieldAttribute()]
        private bool ShouldUseAnchorWeeksField;

        [OptionalFieldAttribute()]
        private bool SpecialInstructionsField;

        [OptionalFieldAttribute()]
        private bool TakenByField;

        [OptionalFieldAttribute()]
        private bool TerritoriesField;

        [OptionalFieldAttribute()]
        private bool TimeUnit_CycleTimeUnitTypeField;

        [OptionalFieldAttribute()]
        private bool TransferDeliveryAdditionalServiceTimeField;

        [OptionalFieldAttribute()]
        private bool TransferDeliveryLocationEntityKeyField;

        [OptionalFieldAttribute()]
        private bool TransferDeliveryLocationIdentifierField;

        [OptionalFieldAttribute()]
        private bool TransferDeliveryOpenCloseOverridesField;

        [OptionalFieldAttribute()]
        private OpenCloseDetailPropertyOptions TransferDeliveryOpenCloseOverridesOptionsField;

        [OptionalFieldAttribute()]
        private bool TransferDeliveryServiceWindowOverridesField;

        [OptionalFieldAttribute()]
        private ServiceWindowDetailPropertyOptions TransferDeliveryServiceWindowOverridesOptionsField;

        [OptionalFieldAttribute()]
        private bool TransferIncreaseQuantitiesField;

        [OptionalFieldAttribute()]
        private bool TransferPickupAdditionalServiceTimeField;

        [OptionalFieldAttribute()]
        private bool TransferPickupLocationEntityKeyField;

        [OptionalFieldAttribute()]
        private bool TransferPickupLocationIdentifierField;

        [OptionalFieldAttribute()]
        private bool TransferPickupOpenCloseOverridesField;

        [OptionalFieldAttribute()]
        private OpenCloseDetailPropertyOptions TransferPickupOpenCloseOverridesOptionsField;

        [OptionalFieldAttribute()]
        private bool TransferPickupServiceWindowOverridesField;

        [OptionalFieldAttribute()]
        private ServiceWindowDetailPropertyOptions TransferPickupServiceWindowOverridesOptionsField;

        [OptionalFieldAttribute()]
        private bool TransferQuantitiesField;

        [OptionalFieldAttribute()]
        private bool UrgencyField;

        [OptionalFieldAttribute()]
        private bool UrgencyIncreaseField;

        [DataMemberAttribute()]
		public bool AdditionalServiceTime
        {
            get { return this.AdditionalServiceTimeField; }
            set { this.AdditionalServiceTimeField = value; }
        }

        [DataMemberAttribute()]
		public bool AnchorDaysRange
        {
            get { return this.AnchorDaysRangeField; }
            set { this.AnchorDaysRangeField = value; }
        }

        [DataMemberAttribute()]
		public bool AnchorWeeksRange
        {
            get { return this.AnchorWeeksRangeField; }
            set { this.AnchorWeeksRangeField = value; }
        }

        [DataMemberAttribute()]
		public bool BeginDate
        {
            get { return this.BeginDateField; }
            set { this.BeginDateField = value; }
        }

        [DataMemberAttribute()]
		public bool CoordinateOverride
        {
            get { return this.CoordinateOverrideField; }
            set { this.CoordinateOverrideField = value; }
        }

        [DataMemberAttribute()]
		public bool CurrentServicePattern
        {
            get { return this.CurrentServicePatternField; }
            set { this.CurrentServicePatternField = value; }
        }

        [DataMemberAttribute()]
		public ServicePatternPropertyOptions CurrentServicePatternOptions
        {
            get { return this.CurrentServicePatternOptionsField; }
            set { this.CurrentServicePatternOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool CycleNumberOfTimeUnits
        {
            get { return this.CycleNumberOfTimeUnitsField; }
            set { this.CycleNumberOfTimeUnitsField = value; }
        }

        [DataMemberAttribute()]
		public bool DayOfWeekFlags_PreviousDays
        {
            get { return this.DayOfWeekFlags_PreviousDaysField; }
            set { this.DayOfWeekFlags_PreviousDaysField = value; }
        }

        [DataMemberAttribute()]
		public bool DeliveryCategory1Quantities
        {
            get { return this.DeliveryCategory1QuantitiesField; }
            set { this.DeliveryCategory1QuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool DeliveryCategory2Quantities
        {
            get { return this.DeliveryCategory2QuantitiesField; }
            set { this.DeliveryCategory2QuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool DeliveryCategory3Quantities
        {
            get { return this.DeliveryCategory3QuantitiesField; }
            set { this.DeliveryCategory3QuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool DeliveryIncreaseQuantities
        {
            get { return this.DeliveryIncreaseQuantitiesField; }
            set { this.DeliveryIncreaseQuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool DeliveryQuantities
        {
            get { return this.DeliveryQuantitiesField; }
            set { this.DeliveryQuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool EndDate
        {
            get { return this.EndDateField; }
            set { this.EndDateField = value; }
        }

        [DataMemberAttribute()]
		public bool EntryMethod_EntryMethod
        {
            get { return this.EntryMethod_EntryMethodField; }
            set { this.EntryMethod_EntryMethodField = value; }
        }

        [DataMemberAttribute()]
		public bool ForceBulkServiceTime
        {
            get { return this.ForceBulkServiceTimeField; }
            set { this.ForceBulkServiceTimeField = value; }
        }

        [DataMemberAttribute()]
		public bool Identifier
        {
            get { return this.IdentifierField; }
            set { this.IdentifierField = value; }
        }

        [DataMemberAttribute()]
		public bool IsConsideredForAssignDays
        {
            get { return this.IsConsideredForAssignDaysField; }
            set { this.IsConsideredForAssignDaysField = value; }
        }

        [DataMemberAttribute()]
		public bool LineItemTypeDefault_LineItemPreference
        {
            get { return this.LineItemTypeDefault_LineItemPreferenceField; }
            set { this.LineItemTypeDefault_LineItemPreferenceField = value; }
        }

        [DataMemberAttribute()]
		public bool LineItems
        {
            get { return this.LineItemsField; }
            set { this.LineItemsField = value; }
        }

        [DataMemberAttribute()]
		public LineItemPropertyOptions LineItemsOptions
        {
            get { return this.LineItemsOptionsField; }
            set { this.LineItemsOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool ManagedByUserEntityKey
        {
            get { return this.ManagedByUserEntityKeyField; }
            set { this.ManagedByUserEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool MaxDaysServiceGap
        {
            get { return this.MaxDaysServiceGapField; }
            set { this.MaxDaysServiceGapField = value; }
        }

        [DataMemberAttribute()]
		public bool MinDaysServiceGap
        {
            get { return this.MinDaysServiceGapField; }
            set { this.MinDaysServiceGapField = value; }
        }

        [DataMemberAttribute()]
		public bool NetRevenue
        {
            get { return this.NetRevenueField; }
            set { this.NetRevenueField = value; }
        }

        [DataMemberAttribute()]
		public bool NetworkHazmatTypeFlags_HazmatTypeFlags
        {
            get { return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField; }
            set { this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value; }
        }

        [DataMemberAttribute()]
		public bool NumberOfDaysToShift
        {
            get { return this.NumberOfDaysToShiftField; }
            set { this.NumberOfDaysToShiftField = value; }
        }

        [DataMemberAttribute()]
		public bool OpenCloseOverrides
        {
            get { return this.OpenCloseOverridesField; }
            set { this.OpenCloseOverridesField = value; }
        }

        [DataMemberAttribute()]
		public OpenCloseDetailPropertyOptions OpenCloseOverridesOptions
        {
            get { return this.OpenCloseOverridesOptionsField; }
            set { this.OpenCloseOverridesOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool OrderClassEntityKey
        {
            get { return this.OrderClassEntityKeyField; }
            set { this.OrderClassEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool OrderType
        {
            get { return this.OrderTypeField; }
            set { this.OrderTypeField = value; }
        }

        [DataMemberAttribute()]
		public bool PickupCategory1Quantities
        {
            get { return this.PickupCategory1QuantitiesField; }
            set { this.PickupCategory1QuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool PickupCategory2Quantities
        {
            get { return this.PickupCategory2QuantitiesField; }
            set { this.PickupCategory2QuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool PickupCategory3Quantities
        {
            get { return this.PickupCategory3QuantitiesField; }
            set { this.PickupCategory3QuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool PickupIncreaseQuantities
        {
            get { return this.PickupIncreaseQuantitiesField; }
            set { this.PickupIncreaseQuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool PickupQuantities
        {
            get { return this.PickupQuantitiesField; }
            set { this.PickupQuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool PreferredRouteIdentifierOverride
        {
            get { return this.PreferredRouteIdentifierOverrideField; }
            set { this.PreferredRouteIdentifierOverrideField = value; }
        }

        [DataMemberAttribute()]
		public bool PreviousDeliveryWeeks
        {
            get { return this.PreviousDeliveryWeeksField; }
            set { this.PreviousDeliveryWeeksField = value; }
        }

        [DataMemberAttribute()]
		public bool PreviousOriginId
        {
            get { return this.PreviousOriginIdField; }
            set { this.PreviousOriginIdField = value; }
        }

        [DataMemberAttribute()]
		public bool PreviousTerritoryIds
        {
            get { return this.PreviousTerritoryIdsField; }
            set { this.PreviousTerritoryIdsField = value; }
        }

        [DataMemberAttribute()]
		public bool PreviousVisitDate
        {
            get { return this.PreviousVisitDateField; }
            set { this.PreviousVisitDateField = value; }
        }

        [DataMemberAttribute()]
		public bool PreviousWeek
        {
            get { return this.PreviousWeekField; }
            set { this.PreviousWeekField = value; }
        }

        [DataMemberAttribute()]
		public bool PriorityOverride
        {
            get { return this.PriorityOverrideField; }
            set { this.PriorityOverrideField = value; }
        }

        [DataMemberAttribute()]
		public bool RequiredRouteDestinationEntityKey
        {
            get { return this.RequiredRouteDestinationEntityKeyField; }
            set { this.RequiredRouteDestinationEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool RequiredRouteOriginEntityKey
        {
            get { return this.RequiredRouteOriginEntityKeyField; }
            set { this.RequiredRouteOriginEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool Selector
        {
            get { return this.SelectorField; }
            set { this.SelectorField = value; }
        }

        [DataMemberAttribute()]
		public bool ServiceLocationEntityKey
        {
            get { return this.ServiceLocationEntityKeyField; }
            set { this.ServiceLocationEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool ServicePatternSetEntityKey
        {
            get { return this.ServicePatternSetEntityKeyField; }
            set { this.ServicePatternSetEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool ServiceWindowOverrides
        {
            get { return this.ServiceWindowOverridesField; }
            set { this.ServiceWindowOverridesField = value; }
        }

        [DataMemberAttribute()]
		public ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptions
        {
            get { return this.ServiceWindowOverridesOptionsField; }
            set { this.ServiceWindowOverridesOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool SessionEntityKey
        {
            get { return this.SessionEntityKeyField; }
            set { this.SessionEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool ShouldConsiderPreviousVisit
        {
            get { return this.ShouldConsiderPreviousVisitField; }
            set { this.ShouldConsiderPreviousVisitField = value; }
        }

        [DataMemberAttribute()]
		public bool ShouldUseAnchorDays
        {
            get { return this.ShouldUseAnchorDaysField; }
            set { this.ShouldUseAnchorDaysField = value; }
        }

        [DataMemberAttribute()]
		public bool ShouldUseAnchorWeeks
        {
            get { return this.ShouldUseAnchorWeeksField; }
            set { this.ShouldUseAnchorWeeksField = value; }
        }

        [DataMemberAttribute()]
		public bool SpecialInstructions
        {
            get { return this.SpecialInstructionsField; }
            set { this.SpecialInstructionsField = value; }
        }

        [DataMemberAttribute()]
		public bool TakenBy
        {
            get { return this.TakenByField; }
            set { this.TakenByField = value; }
        }

        [DataMemberAttribute()]
		public bool Territories
        {
            get { return this.TerritoriesField; }
            set { this.TerritoriesField = value; }
        }

        [DataMemberAttribute()]
		public bool TimeUnit_CycleTimeUnitType
        {
            get { return this.TimeUnit_CycleTimeUnitTypeField; }
            set { this.TimeUnit_CycleTimeUnitTypeField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferDeliveryAdditionalServiceTime
        {
            get { return this.TransferDeliveryAdditionalServiceTimeField; }
            set { this.TransferDeliveryAdditionalServiceTimeField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferDeliveryLocationEntityKey
        {
            get { return this.TransferDeliveryLocationEntityKeyField; }
            set { this.TransferDeliveryLocationEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferDeliveryLocationIdentifier
        {
            get { return this.TransferDeliveryLocationIdentifierField; }
            set { this.TransferDeliveryLocationIdentifierField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferDeliveryOpenCloseOverrides
        {
            get { return this.TransferDeliveryOpenCloseOverridesField; }
            set { this.TransferDeliveryOpenCloseOverridesField = value; }
        }

        [DataMemberAttribute()]
		public OpenCloseDetailPropertyOptions TransferDeliveryOpenCloseOverridesOptions
        {
            get { return this.TransferDeliveryOpenCloseOverridesOptionsField; }
            set { this.TransferDeliveryOpenCloseOverridesOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferDeliveryServiceWindowOverrides
        {
            get { return this.TransferDeliveryServiceWindowOverridesField; }
            set { this.TransferDeliveryServiceWindowOverridesField = value; }
        }

        [DataMemberAttribute()]
		public ServiceWindowDetailPropertyOptions TransferDeliveryServiceWindowOverridesOptions
        {
            get { return this.TransferDeliveryServiceWindowOverridesOptionsField; }
            set { this.TransferDeliveryServiceWindowOverridesOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferIncreaseQuantities
        {
            get { return this.TransferIncreaseQuantitiesField; }
            set { this.TransferIncreaseQuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferPickupAdditionalServiceTime
        {
            get { return this.TransferPickupAdditionalServiceTimeField; }
            set { this.TransferPickupAdditionalServiceTimeField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferPickupLocationEntityKey
        {
            get { return this.TransferPickupLocationEntityKeyField; }
            set { this.TransferPickupLocationEntityKeyField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferPickupLocationIdentifier
        {
            get { return this.TransferPickupLocationIdentifierField; }
            set { this.TransferPickupLocationIdentifierField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferPickupOpenCloseOverrides
        {
            get { return this.TransferPickupOpenCloseOverridesField; }
            set { this.TransferPickupOpenCloseOverridesField = value; }
        }

        [DataMemberAttribute()]
		public OpenCloseDetailPropertyOptions TransferPickupOpenCloseOverridesOptions
        {
            get { return this.TransferPickupOpenCloseOverridesOptionsField; }
            set { this.TransferPickupOpenCloseOverridesOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferPickupServiceWindowOverrides
        {
            get { return this.TransferPickupServiceWindowOverridesField; }
            set { this.TransferPickupServiceWindowOverridesField = value; }
        }

        [DataMemberAttribute()]
		public ServiceWindowDetailPropertyOptions TransferPickupServiceWindowOverridesOptions
        {
            get { return this.TransferPickupServiceWindowOverridesOptionsField; }
            set { this.TransferPickupServiceWindowOverridesOptionsField = value; }
        }

        [DataMemberAttribute()]
		public bool TransferQuantities
        {
            get { return this.TransferQuantitiesField; }
            set { this.TransferQuantitiesField = value; }
        }

        [DataMemberAttribute()]
		public bool Urgency
        {
            get { return this.UrgencyField; }
            set { this.UrgencyField = value; }
        }

        [DataMemberAttribute()]
		public bool UrgencyIncrease
        {
            get { return this.UrgencyIncreaseField; }
            set { this.UrgencyIncreaseField = value; }
        }

        [DataMemberAttribute()]
        public bool CycleTimeUnitType
        {
            get { return this.TimeUnit_CycleTimeUnitType; }
            set { this.TimeUnit_CycleTimeUnitType = value; }
        }

        [DataMemberAttribute()]
        public bool PreviousDays
        {
            get { return this.DayOfWeekFlags_PreviousDays; }
            set { this.DayOfWeekFlags_PreviousDays = value; }
        }

        [DataMemberAttribute()]
        public bool EntryMethod
        {
            get { return this.EntryMethod_EntryMethod; }
            set { this.EntryMethod_EntryMethod = value; }
        }

        [DataMemberAttribute()]
        public bool LineItemPreference
        {
            get { return this.LineItemTypeDefault_LineItemPreference; }
            set { this.LineItemTypeDefault_LineItemPreference = value; }
        }

        [DataMemberAttribute()]
        public bool HazmatTypeFlags
        {
            get { return this.NetworkHazmatTypeFlags_HazmatTypeFlags; }
            set { this.NetworkHazmatTypeFlags_HazmatTypeFlags = value; }
        }
    }
}
