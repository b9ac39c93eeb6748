namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Namespace Imports

        using System;
        using System.CodeDom.Compiler;
        using System.Diagnostics;
        using System.Runtime.Serialization;

    #endregion // Namespace Imports

    /// <summary>
    /// Defines a set of <c>bool</c> options to indicate which instance properties to include when serializing a(n) <see cref="RecurringOrderSpec" /> instance.
    /// </summary>
    /// <remarks>
    /// This class is generated code.
    /// Don't make changes to this class, ever.
    /// </remarks>
    [DataContract(Name = "RecurringOrderSpecPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    public class RecurringOrderSpecPropertyOptions : OrderBaseSpecPropertyOptions
    {
        [OptionalField]
        private bool AdditionalServiceTimeField;
        [OptionalField]
        private bool AnchorDaysRangeField;
        [OptionalField]
        private bool AnchorDaysWrapField;
        [OptionalField]
        private bool AnchorWeeksRangeField;
        [OptionalField]
        private bool AnchorWeeksWrapField;
        [OptionalField]
        private bool CoordinateOverrideField;
        [OptionalField]
        private bool CurrentServicePatternEntityKeyField;
        [OptionalField]
        private bool CycleNumberOfTimeUnitsField;
        [OptionalField]
        private bool CycleTimeUnitTypeField;
        [OptionalField]
        private bool DamagedDeliveryQuantitiesField;
        [OptionalField]
        private bool DamagedDeliveryQuantitiesReasonCodeField;
        [OptionalField]
        private bool DamagedPickupQuantitiesField;
        [OptionalField]
        private bool DamagedPickupQuantitiesReasonCodeField;
        [OptionalField]
        private bool DeliveryAdditionalServiceTimeField;
        [OptionalField]
        private bool DeliveryCoordinateOverrideField;
        [OptionalField]
        private bool DeliveryIncreaseQuantitiesField;
        [OptionalField]
        private bool DeliveryLocationEntityKeyField;
        [OptionalField]
        private bool DeliveryOpenCloseOverridesField;
        [OptionalField]
        private OpenCloseDetailPropertyOptions DeliveryOpenCloseOverridesOptionsField;
        [OptionalField]
        private bool DeliveryQuantitiesField;
        [OptionalField]
        private bool DeliveryQuantitiesReasonCodeField;
        [OptionalField]
        private bool DeliveryServiceWindowOverridesField;
        [OptionalField]
        private ServiceWindowDetailPropertyOptions DeliveryServiceWindowOverridesOptionsField;
        [OptionalField]
        private bool ForceBulkServiceTimeField;
        [OptionalField]
        private bool IdentifierField;
        [OptionalField]
        private bool IncreaseQuantitiesField;
        [OptionalField]
        private bool IsConsideredForAssignDaysField;
        [OptionalField]
        private bool LineItemsField;
        [OptionalField]
        private LineItemPropertyOptions LineItemsOptionsField;
        [OptionalField]
        private bool MaxDaysServiceGapField;
        [OptionalField]
        private bool MinDaysServiceGapField;
        [OptionalField]
        private bool NumberOfDaysToShiftField;
        [OptionalField]
        private bool OpenCloseOverridesField;
        [OptionalField]
        private OpenCloseDetailPropertyOptions OpenCloseOverridesOptionsField;
        [OptionalField]
        private bool OrderClassEntityKeyField;
        [OptionalField]
        private bool OverDeliveryQuantitiesField;
        [OptionalField]
        private bool OverDeliveryQuantitiesReasonCodeField;
        [OptionalField]
        private bool OverPickupQuantitiesField;
        [OptionalField]
        private bool OverPickupQuantitiesReasonCodeField;
        [OptionalField]
        private bool PickupAdditionalServiceTimeField;
        [OptionalField]
        private bool PickupCoordinateOverrideField;
        [OptionalField]
        private bool PickupIncreaseQuantitiesField;
        [OptionalField]
        private bool PickupLocationEntityKeyField;
        [OptionalField]
        private bool PickupOpenCloseOverridesField;
        [OptionalField]
        private OpenCloseDetailPropertyOptions PickupOpenCloseOverridesOptionsField;
        [OptionalField]
        private bool PickupQuantitiesField;
        [OptionalField]
        private bool PickupQuantitiesReasonCodeField;
        [OptionalField]
        private bool PickupServiceWindowOverridesField;
        [OptionalField]
        private ServiceWindowDetailPropertyOptions PickupServiceWindowOverridesOptionsField;
        [OptionalField]
        private bool PreviousDaysField;
        [OptionalField]
        private bool PreviousDeliveryWeeksField;
        [OptionalField]
        private bool PreviousOriginIdField;
        [OptionalField]
        private bool PreviousTerritoryIdsField;
        [OptionalField]
        private bool PreviousVisitDateField;
        [OptionalField]
        private bool PreviousWeekField;
        [OptionalField]
        private bool PriorityOverrideField;
        [OptionalField]
        private bool QuantitiesField;
        [OptionalField]
        private bool RecurringOrderInstanceField;
        [OptionalField]
        private bool RegionEntityKeyField;
        [OptionalField]
        private bool RequiredDestinationEntityKeyField;
        [OptionalField]
        private bool RequiredOriginEntityKeyField;
        [OptionalField]
        private bool SelectorField;
        [OptionalField]
        private bool ServiceLocationEntityKeyField;
        [OptionalField]
        private bool ServicePatternSetEntityKeyField;
        [OptionalField]
        private bool ServiceWindowOverridesField;
        [OptionalField]
        private ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptionsField;
        [OptionalField]
        private bool SessionEntityKeyField;
        [OptionalField]
        private bool ShortDeliveryQuantitiesField;
        [OptionalField]
        private bool ShortDeliveryQuantitiesReasonCodeField;
        [OptionalField]
        private bool ShortPickupQuantitiesField;
        [OptionalField]
        private bool ShortPickupQuantitiesReasonCodeField;
        [OptionalField]
        private bool ShouldConsiderPreviousVisitField;
        [OptionalField]
        private bool ShouldUseAnchorDaysField;
        [OptionalField]
        private bool ShouldUseAnchorWeeksField;
        [OptionalField]
        private bool TerritoryEntityKeysField;
        [OptionalField]
        private bool UploadSelectorField;
        [OptionalField]
        private bool UrgencyField;
        [OptionalField]
        private bool UrgencyIncreaseField;

        /// <summary>
        /// Gets or sets the <c>AdditionalServiceTime</c> property options.
        /// </summary>
        [DataMember]
        public bool AdditionalServiceTime
        {
            get { return this.AdditionalServiceTimeField; }
            set { this.AdditionalServiceTimeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>AnchorDaysRange</c> property options.
        /// </summary>
        [DataMember]
        public bool AnchorDaysRange
        {
            get { return this.AnchorDaysRangeField; }
            set { this.AnchorDaysRangeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>AnchorDaysWrap</c> property options.
        /// </summary>
        [DataMember]
        public bool AnchorDaysWrap
        {
            get { return this.AnchorDaysWrapField; }
            set { this.AnchorDaysWrapField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>AnchorWeeksRange</c> property options.
        /// </summary>
        [DataMember]
        public bool AnchorWeeksRange
        {
            get { return this.AnchorWeeksRangeField; }
            set { this.AnchorWeeksRangeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>AnchorWeeksWrap</c> property options.
        /// </summary>
        [DataMember]
        public bool AnchorWeeksWrap
        {
            get { return this.AnchorWeeksWrapField; }
            set { this.AnchorWeeksWrapField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>CoordinateOverride</c> property options.
        /// </summary>
        [DataMember]
        public bool CoordinateOverride
        {
            get { return this.CoordinateOverrideField; }
            set { this.CoordinateOverrideField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>CurrentServicePatternEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool CurrentServicePatternEntityKey
        {
            get { return this.CurrentServicePatternEntityKeyField; }
            set { this.CurrentServicePatternEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>CycleNumberOfTimeUnits</c> property options.
        /// </summary>
        [DataMember]
        public bool CycleNumberOfTimeUnits
        {
            get { return this.CycleNumberOfTimeUnitsField; }
            set { this.CycleNumberOfTimeUnitsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>CycleTimeUnitType</c> property options.
        /// </summary>
        [DataMember]
        public bool CycleTimeUnitType
        {
            get { return this.CycleTimeUnitTypeField; }
            set { this.CycleTimeUnitTypeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DamagedDeliveryQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool DamagedDeliveryQuantities
        {
            get { return this.DamagedDeliveryQuantitiesField; }
            set { this.DamagedDeliveryQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DamagedDeliveryQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool DamagedDeliveryQuantitiesReasonCode
        {
            get { return this.DamagedDeliveryQuantitiesReasonCodeField; }
            set { this.DamagedDeliveryQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DamagedPickupQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool DamagedPickupQuantities
        {
            get { return this.DamagedPickupQuantitiesField; }
            set { this.DamagedPickupQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DamagedPickupQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool DamagedPickupQuantitiesReasonCode
        {
            get { return this.DamagedPickupQuantitiesReasonCodeField; }
            set { this.DamagedPickupQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryAdditionalServiceTime</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryAdditionalServiceTime
        {
            get { return this.DeliveryAdditionalServiceTimeField; }
            set { this.DeliveryAdditionalServiceTimeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryCoordinateOverride</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryCoordinateOverride
        {
            get { return this.DeliveryCoordinateOverrideField; }
            set { this.DeliveryCoordinateOverrideField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryIncreaseQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryIncreaseQuantities
        {
            get { return this.DeliveryIncreaseQuantitiesField; }
            set { this.DeliveryIncreaseQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryLocationEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryLocationEntityKey
        {
            get { return this.DeliveryLocationEntityKeyField; }
            set { this.DeliveryLocationEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryOpenCloseOverrides</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryOpenCloseOverrides
        {
            get { return this.DeliveryOpenCloseOverridesField; }
            set { this.DeliveryOpenCloseOverridesField = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="OpenCloseDetailPropertyOptions" /> to serialize for child entities through an <c>DeliveryOpenCloseOverrides</c> property of type <see cref="IEnumerable{DomainEntityProperties.OpenCloseDetail}" />.
        /// </summary>
        [DataMember]
        public OpenCloseDetailPropertyOptions DeliveryOpenCloseOverridesOptions
        {
            get { return this.DeliveryOpenCloseOverridesOptionsField; }
            set { this.DeliveryOpenCloseOverridesOptionsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryQuantities
        {
            get { return this.DeliveryQuantitiesField; }
            set { this.DeliveryQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryQuantitiesReasonCode
        {
            get { return this.DeliveryQuantitiesReasonCodeField; }
            set { this.DeliveryQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>DeliveryServiceWindowOverrides</c> property options.
        /// </summary>
        [DataMember]
        public bool DeliveryServiceWindowOverrides
        {
            get { return this.DeliveryServiceWindowOverridesField; }
            set { this.DeliveryServiceWindowOverridesField = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="ServiceWindowDetailPropertyOptions" /> to serialize for child entities through an <c>DeliveryServiceWindowOverrides</c> property of type <see cref="IEnumerable{DomainEntityProperties.ServiceWindowDetail}" />.
        /// </summary>
        [DataMember]
        public ServiceWindowDetailPropertyOptions DeliveryServiceWindowOverridesOptions
        {
            get { return this.DeliveryServiceWindowOverridesOptionsField; }
            set { this.DeliveryServiceWindowOverridesOptionsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ForceBulkServiceTime</c> property options.
        /// </summary>
        [DataMember]
        public bool ForceBulkServiceTime
        {
            get { return this.ForceBulkServiceTimeField; }
            set { this.ForceBulkServiceTimeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>Identifier</c> property options.
        /// </summary>
        [DataMember]
        public bool Identifier
        {
            get { return this.IdentifierField; }
            set { this.IdentifierField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>IncreaseQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool IncreaseQuantities
        {
            get { return this.IncreaseQuantitiesField; }
            set { this.IncreaseQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>IsConsideredForAssignDays</c> property options.
        /// </summary>
        [DataMember]
        public bool IsConsideredForAssignDays
        {
            get { return this.IsConsideredForAssignDaysField; }
            set { this.IsConsideredForAssignDaysField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>LineItems</c> property options.
        /// </summary>
        [DataMember]
        public bool LineItems
        {
            get { return this.LineItemsField; }
            set { this.LineItemsField = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="LineItemPropertyOptions" /> to serialize for child entities through an <c>LineItems</c> property of type <see cref="IEnumerable{DomainEntityProperties.LineItem}" />.
        /// </summary>
        [DataMember]
        public LineItemPropertyOptions LineItemsOptions
        {
            get { return this.LineItemsOptionsField; }
            set { this.LineItemsOptionsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>MaxDaysServiceGap</c> property options.
        /// </summary>
        [DataMember]
        public bool MaxDaysServiceGap
        {
            get { return this.MaxDaysServiceGapField; }
            set { this.MaxDaysServiceGapField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>MinDaysServiceGap</c> property options.
        /// </summary>
        [DataMember]
        public bool MinDaysServiceGap
        {
            get { return this.MinDaysServiceGapField; }
            set { this.MinDaysServiceGapField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>NumberOfDaysToShift</c> property options.
        /// </summary>
        [DataMember]
        public bool NumberOfDaysToShift
        {
            get { return this.NumberOfDaysToShiftField; }
            set { this.NumberOfDaysToShiftField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OpenCloseOverrides</c> property options.
        /// </summary>
        [DataMember]
        public bool OpenCloseOverrides
        {
            get { return this.OpenCloseOverridesField; }
            set { this.OpenCloseOverridesField = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="OpenCloseDetailPropertyOptions" /> to serialize for child entities through an <c>OpenCloseOverrides</c> property of type <see cref="IEnumerable{DomainEntityProperties.OpenCloseDetail}" />.
        /// </summary>
        [DataMember]
        public OpenCloseDetailPropertyOptions OpenCloseOverridesOptions
        {
            get { return this.OpenCloseOverridesOptionsField; }
            set { this.OpenCloseOverridesOptionsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OrderClassEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool OrderClassEntityKey
        {
            get { return this.OrderClassEntityKeyField; }
            set { this.OrderClassEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OverDeliveryQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool OverDeliveryQuantities
        {
            get { return this.OverDeliveryQuantitiesField; }
            set { this.OverDeliveryQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OverDeliveryQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool OverDeliveryQuantitiesReasonCode
        {
            get { return this.OverDeliveryQuantitiesReasonCodeField; }
            set { this.OverDeliveryQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OverPickupQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool OverPickupQuantities
        {
            get { return this.OverPickupQuantitiesField; }
            set { this.OverPickupQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OverPickupQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool OverPickupQuantitiesReasonCode
        {
            get { return this.OverPickupQuantitiesReasonCodeField; }
            set { this.OverPickupQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupAdditionalServiceTime</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupAdditionalServiceTime
        {
            get { return this.PickupAdditionalServiceTimeField; }
            set { this.PickupAdditionalServiceTimeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupCoordinateOverride</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupCoordinateOverride
        {
            get { return this.PickupCoordinateOverrideField; }
            set { this.PickupCoordinateOverrideField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupIncreaseQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupIncreaseQuantities
        {
            get { return this.PickupIncreaseQuantitiesField; }
            set { this.PickupIncreaseQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupLocationEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupLocationEntityKey
        {
            get { return this.PickupLocationEntityKeyField; }
            set { this.PickupLocationEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupOpenCloseOverrides</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupOpenCloseOverrides
        {
            get { return this.PickupOpenCloseOverridesField; }
            set { this.PickupOpenCloseOverridesField = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="OpenCloseDetailPropertyOptions" /> to serialize for child entities through an <c>PickupOpenCloseOverrides</c> property of type <see cref="IEnumerable{DomainEntityProperties.OpenCloseDetail}" />.
        /// </summary>
        [DataMember]
        public OpenCloseDetailPropertyOptions PickupOpenCloseOverridesOptions
        {
            get { return this.PickupOpenCloseOverridesOptionsField; }
            set { this.PickupOpenCloseOverridesOptionsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupQuantities
        {
            get { return this.PickupQuantitiesField; }
            set { this.PickupQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupQuantitiesReasonCode
        {
            get { return this.PickupQuantitiesReasonCodeField; }
            set { this.PickupQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PickupServiceWindowOverrides</c> property options.
        /// </summary>
        [DataMember]
        public bool PickupServiceWindowOverrides
        {
            get { return this.PickupServiceWindowOverridesField; }
            set { this.PickupServiceWindowOverridesField = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="ServiceWindowDetailPropertyOptions" /> to serialize for child entities through an <c>PickupServiceWindowOverrides</c> property of type <see cref="IEnumerable{DomainEntityProperties.ServiceWindowDetail}" />.
        /// </summary>
        [DataMember]
        public ServiceWindowDetailPropertyOptions PickupServiceWindowOverridesOptions
        {
            get { return this.PickupServiceWindowOverridesOptionsField; }
            set { this.PickupServiceWindowOverridesOptionsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PreviousDays</c> property options.
        /// </summary>
        [DataMember]
        public bool PreviousDays
        {
            get { return this.PreviousDaysField; }
            set { this.PreviousDaysField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PreviousDeliveryWeeks</c> property options.
        /// </summary>
        [DataMember]
        public bool PreviousDeliveryWeeks
        {
            get { return this.PreviousDeliveryWeeksField; }
            set { this.PreviousDeliveryWeeksField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PreviousOriginId</c> property options.
        /// </summary>
        [DataMember]
        public bool PreviousOriginId
        {
            get { return this.PreviousOriginIdField; }
            set { this.PreviousOriginIdField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PreviousTerritoryIds</c> property options.
        /// </summary>
        [DataMember]
        public bool PreviousTerritoryIds
        {
            get { return this.PreviousTerritoryIdsField; }
            set { this.PreviousTerritoryIdsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PreviousVisitDate</c> property options.
        /// </summary>
        [DataMember]
        public bool PreviousVisitDate
        {
            get { return this.PreviousVisitDateField; }
            set { this.PreviousVisitDateField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PreviousWeek</c> property options.
        /// </summary>
        [DataMember]
        public bool PreviousWeek
        {
            get { return this.PreviousWeekField; }
            set { this.PreviousWeekField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>PriorityOverride</c> property options.
        /// </summary>
        [DataMember]
        public bool PriorityOverride
        {
            get { return this.PriorityOverrideField; }
            set { this.PriorityOverrideField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>Quantities</c> property options.
        /// </summary>
        [DataMember]
        public bool Quantities
        {
            get { return this.QuantitiesField; }
            set { this.QuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>RecurringOrderInstance</c> property options.
        /// </summary>
        [DataMember]
        public bool RecurringOrderInstance
        {
            get { return this.RecurringOrderInstanceField; }
            set { this.RecurringOrderInstanceField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>RegionEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool RegionEntityKey
        {
            get { return this.RegionEntityKeyField; }
            set { this.RegionEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>RequiredDestinationEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool RequiredDestinationEntityKey
        {
            get { return this.RequiredDestinationEntityKeyField; }
            set { this.RequiredDestinationEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>RequiredOriginEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool RequiredOriginEntityKey
        {
            get { return this.RequiredOriginEntityKeyField; }
            set { this.RequiredOriginEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>Selector</c> property options.
        /// </summary>
        [DataMember]
        public bool Selector
        {
            get { return this.SelectorField; }
            set { this.SelectorField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ServiceLocationEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool ServiceLocationEntityKey
        {
            get { return this.ServiceLocationEntityKeyField; }
            set { this.ServiceLocationEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ServicePatternSetEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool ServicePatternSetEntityKey
        {
            get { return this.ServicePatternSetEntityKeyField; }
            set { this.ServicePatternSetEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ServiceWindowOverrides</c> property options.
        /// </summary>
        [DataMember]
        public bool ServiceWindowOverrides
        {
            get { return this.ServiceWindowOverridesField; }
            set { this.ServiceWindowOverridesField = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="ServiceWindowDetailPropertyOptions" /> to serialize for child entities through an <c>ServiceWindowOverrides</c> property of type <see cref="IEnumerable{DomainEntityProperties.ServiceWindowDetail}" />.
        /// </summary>
        [DataMember]
        public ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptions
        {
            get { return this.ServiceWindowOverridesOptionsField; }
            set { this.ServiceWindowOverridesOptionsField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>SessionEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool SessionEntityKey
        {
            get { return this.SessionEntityKeyField; }
            set { this.SessionEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ShortDeliveryQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool ShortDeliveryQuantities
        {
            get { return this.ShortDeliveryQuantitiesField; }
            set { this.ShortDeliveryQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ShortDeliveryQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool ShortDeliveryQuantitiesReasonCode
        {
            get { return this.ShortDeliveryQuantitiesReasonCodeField; }
            set { this.ShortDeliveryQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ShortPickupQuantities</c> property options.
        /// </summary>
        [DataMember]
        public bool ShortPickupQuantities
        {
            get { return this.ShortPickupQuantitiesField; }
            set { this.ShortPickupQuantitiesField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ShortPickupQuantitiesReasonCode</c> property options.
        /// </summary>
        [DataMember]
        public bool ShortPickupQuantitiesReasonCode
        {
            get { return this.ShortPickupQuantitiesReasonCodeField; }
            set { this.ShortPickupQuantitiesReasonCodeField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ShouldConsiderPreviousVisit</c> property options.
        /// </summary>
        [DataMember]
        public bool ShouldConsiderPreviousVisit
        {
            get { return this.ShouldConsiderPreviousVisitField; }
            set { this.ShouldConsiderPreviousVisitField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ShouldUseAnchorDays</c> property options.
        /// </summary>
        [DataMember]
        public bool ShouldUseAnchorDays
        {
            get { return this.ShouldUseAnchorDaysField; }
            set { this.ShouldUseAnchorDaysField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>ShouldUseAnchorWeeks</c> property options.
        /// </summary>
        [DataMember]
        public bool ShouldUseAnchorWeeks
        {
            get { return this.ShouldUseAnchorWeeksField; }
            set { this.ShouldUseAnchorWeeksField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>TerritoryEntityKeys</c> property options.
        /// </summary>
        [DataMember]
        public bool TerritoryEntityKeys
        {
            get { return this.TerritoryEntityKeysField; }
            set { this.TerritoryEntityKeysField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>UploadSelector</c> property options.
        /// </summary>
        [DataMember]
        public bool UploadSelector
        {
            get { return this.UploadSelectorField; }
            set { this.UploadSelectorField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>Urgency</c> property options.
        /// </summary>
        [DataMember]
        public bool Urgency
        {
            get { return this.UrgencyField; }
            set { this.UrgencyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>UrgencyIncrease</c> property options.
        /// </summary>
        [DataMember]
        public bool UrgencyIncrease
        {
            get { return this.UrgencyIncreaseField; }
            set { this.UrgencyIncreaseField = value; }
        }
    }
}
