namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;
    using Fenrario.Base.Spatial;
    using Fenrario.Base.Temporal;
    using Fenrario.Base.Regional;
    using Fenrario.Base.Measurement;


    /// <summary>
    /// Options for controlling which properties are populated while fetching .  This API specifies which properties are populated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnassignedOrderGroupPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class UnassignedOrderGroupPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BeginDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayOfWeekFlags_LocationDeliveryDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPendingOrderAssignmentSuggestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPriorityOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastAutonomousPlacementAttemptTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastAutonomousPlacementManipulationErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationAlternateContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationIsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationPriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationStandardInstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ManagedByUserEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxUrgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetRevenueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfAutonomousPlacementAttemptsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfOrdersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenCloseDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseDetailsOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenCloseOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderHeadersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderIdentifiersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderSpecialInstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalDeliveryCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalDeliveryCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalDeliveryCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalPickupCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalPickupCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedTotalPickupCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProductTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictivenessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncounteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SelectorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationEquipmentTypeRestrictionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationWorkerRestrictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.WorkerRestrictionPropertyOptions ServiceLocationWorkerRestrictionOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceWindowDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowDetailsOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionMode_SessionModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalDeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalFeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalPickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalVariableServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnassignedOrderGroupAlertFlags_AlertsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnassignedRestrictivenessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UploadSelectorsField;
        
        /// <summary>
        /// Gets or sets whether the BeginDate property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BeginDate
        {
            get
            {
                return this.BeginDateField;
            }
            set
            {
                this.BeginDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the Coordinate property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Coordinate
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
        
        /// <summary>
        /// Gets or sets whether the CoordinateOverride property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoordinateOverride
        {
            get
            {
                return this.CoordinateOverrideField;
            }
            set
            {
                this.CoordinateOverrideField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the DayOfWeekFlags_LocationDeliveryDays property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DayOfWeekFlags_LocationDeliveryDays
        {
            get
            {
                return this.DayOfWeekFlags_LocationDeliveryDaysField;
            }
            set
            {
                this.DayOfWeekFlags_LocationDeliveryDaysField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the EndDate property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndDate
        {
            get
            {
                return this.EndDateField;
            }
            set
            {
                this.EndDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the HasPendingOrderAssignmentSuggestion property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPendingOrderAssignmentSuggestion
        {
            get
            {
                return this.HasPendingOrderAssignmentSuggestionField;
            }
            set
            {
                this.HasPendingOrderAssignmentSuggestionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the HasPriorityOverride property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPriorityOverride
        {
            get
            {
                return this.HasPriorityOverrideField;
            }
            set
            {
                this.HasPriorityOverrideField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the IsDeleted property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LastAutonomousPlacementAttemptTime property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastAutonomousPlacementAttemptTime
        {
            get
            {
                return this.LastAutonomousPlacementAttemptTimeField;
            }
            set
            {
                this.LastAutonomousPlacementAttemptTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LastAutonomousPlacementManipulationError property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastAutonomousPlacementManipulationError
        {
            get
            {
                return this.LastAutonomousPlacementManipulationErrorField;
            }
            set
            {
                this.LastAutonomousPlacementManipulationErrorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the Location property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Location
        {
            get
            {
                return this.LocationField;
            }
            set
            {
                this.LocationField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationAddress property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationAddress
        {
            get
            {
                return this.LocationAddressField;
            }
            set
            {
                this.LocationAddressField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationAlternateContact property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationAlternateContact
        {
            get
            {
                return this.LocationAlternateContactField;
            }
            set
            {
                this.LocationAlternateContactField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationContact property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationContact
        {
            get
            {
                return this.LocationContactField;
            }
            set
            {
                this.LocationContactField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationDescription property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationDescription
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
        
        /// <summary>
        /// Gets or sets whether the LocationEntityKey property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationEntityKey
        {
            get
            {
                return this.LocationEntityKeyField;
            }
            set
            {
                this.LocationEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationIdentifier property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationIdentifier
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
        
        /// <summary>
        /// Gets or sets whether the LocationIsDeleted property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationIsDeleted
        {
            get
            {
                return this.LocationIsDeletedField;
            }
            set
            {
                this.LocationIsDeletedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationPriority property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationPriority
        {
            get
            {
                return this.LocationPriorityField;
            }
            set
            {
                this.LocationPriorityField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationStandardInstructions property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationStandardInstructions
        {
            get
            {
                return this.LocationStandardInstructionsField;
            }
            set
            {
                this.LocationStandardInstructionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationType property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationType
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
        
        /// <summary>
        /// Gets or sets whether the LocationVersion property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationVersion
        {
            get
            {
                return this.LocationVersionField;
            }
            set
            {
                this.LocationVersionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationZone property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationZone
        {
            get
            {
                return this.LocationZoneField;
            }
            set
            {
                this.LocationZoneField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the ManagedByUserEntityKey property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagedByUserEntityKey
        {
            get
            {
                return this.ManagedByUserEntityKeyField;
            }
            set
            {
                this.ManagedByUserEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the MaxUrgency property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxUrgency
        {
            get
            {
                return this.MaxUrgencyField;
            }
            set
            {
                this.MaxUrgencyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the NetRevenue property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetRevenue
        {
            get
            {
                return this.NetRevenueField;
            }
            set
            {
                this.NetRevenueField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the NetworkHazmatTypeFlags_HazmatTypeFlags property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_HazmatTypeFlags
        {
            get
            {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set
            {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the NumberOfAutonomousPlacementAttempts property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfAutonomousPlacementAttempts
        {
            get
            {
                return this.NumberOfAutonomousPlacementAttemptsField;
            }
            set
            {
                this.NumberOfAutonomousPlacementAttemptsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the NumberOfOrders property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfOrders
        {
            get
            {
                return this.NumberOfOrdersField;
            }
            set
            {
                this.NumberOfOrdersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the OpenCloseDetails property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenCloseDetails
        {
            get
            {
                return this.OpenCloseDetailsField;
            }
            set
            {
                this.OpenCloseDetailsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the property options to be returned. The OpenCloseDetailPropertyOptions instance will 
        ///             be used to determine which properties of the OpenCloseDetail should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseDetailsOptions
        {
            get
            {
                return this.OpenCloseDetailsOptionsField;
            }
            set
            {
                this.OpenCloseDetailsOptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the OpenCloseOverride property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenCloseOverride
        {
            get
            {
                return this.OpenCloseOverrideField;
            }
            set
            {
                this.OpenCloseOverrideField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the OrderClasses property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClasses
        {
            get
            {
                return this.OrderClassesField;
            }
            set
            {
                this.OrderClassesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the OrderEntityKeys property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderEntityKeys
        {
            get
            {
                return this.OrderEntityKeysField;
            }
            set
            {
                this.OrderEntityKeysField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the OrderHeaders property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderHeaders
        {
            get
            {
                return this.OrderHeadersField;
            }
            set
            {
                this.OrderHeadersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the OrderIdentifiers property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderIdentifiers
        {
            get
            {
                return this.OrderIdentifiersField;
            }
            set
            {
                this.OrderIdentifiersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the OrderSpecialInstructions property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderSpecialInstructions
        {
            get
            {
                return this.OrderSpecialInstructionsField;
            }
            set
            {
                this.OrderSpecialInstructionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the PlannedTotalDeliveryCategory1Quantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalDeliveryCategory1Quantities
        {
            get
            {
                return this.PlannedTotalDeliveryCategory1QuantitiesField;
            }
            set
            {
                this.PlannedTotalDeliveryCategory1QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the PlannedTotalDeliveryCategory2Quantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalDeliveryCategory2Quantities
        {
            get
            {
                return this.PlannedTotalDeliveryCategory2QuantitiesField;
            }
            set
            {
                this.PlannedTotalDeliveryCategory2QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the PlannedTotalDeliveryCategory3Quantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalDeliveryCategory3Quantities
        {
            get
            {
                return this.PlannedTotalDeliveryCategory3QuantitiesField;
            }
            set
            {
                this.PlannedTotalDeliveryCategory3QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the PlannedTotalPickupCategory1Quantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalPickupCategory1Quantities
        {
            get
            {
                return this.PlannedTotalPickupCategory1QuantitiesField;
            }
            set
            {
                this.PlannedTotalPickupCategory1QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the PlannedTotalPickupCategory2Quantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalPickupCategory2Quantities
        {
            get
            {
                return this.PlannedTotalPickupCategory2QuantitiesField;
            }
            set
            {
                this.PlannedTotalPickupCategory2QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the PlannedTotalPickupCategory3Quantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTotalPickupCategory3Quantities
        {
            get
            {
                return this.PlannedTotalPickupCategory3QuantitiesField;
            }
            set
            {
                this.PlannedTotalPickupCategory3QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the Priority property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Priority
        {
            get
            {
                return this.PriorityField;
            }
            set
            {
                this.PriorityField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the ProductTypes property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProductTypes
        {
            get
            {
                return this.ProductTypesField;
            }
            set
            {
                this.ProductTypesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the Restrictiveness property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Restrictiveness
        {
            get
            {
                return this.RestrictivenessField;
            }
            set
            {
                this.RestrictivenessField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered
        {
            get
            {
                return this.RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncounteredField;
            }
            set
            {
                this.RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncounteredField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the Selectors property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Selectors
        {
            get
            {
                return this.SelectorsField;
            }
            set
            {
                this.SelectorsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the ServiceLocationCustomProperties property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationCustomProperties
        {
            get
            {
                return this.ServiceLocationCustomPropertiesField;
            }
            set
            {
                this.ServiceLocationCustomPropertiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the ServiceLocationEquipmentTypeRestrictions property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationEquipmentTypeRestrictions
        {
            get
            {
                return this.ServiceLocationEquipmentTypeRestrictionsField;
            }
            set
            {
                this.ServiceLocationEquipmentTypeRestrictionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the ServiceLocationWorkerRestriction property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationWorkerRestriction
        {
            get
            {
                return this.ServiceLocationWorkerRestrictionField;
            }
            set
            {
                this.ServiceLocationWorkerRestrictionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the property options to be returned. The WorkerRestrictionPropertyOptions instance will 
        ///             be used to determine which properties of the WorkerRestriction should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.WorkerRestrictionPropertyOptions ServiceLocationWorkerRestrictionOptions
        {
            get
            {
                return this.ServiceLocationWorkerRestrictionOptionsField;
            }
            set
            {
                this.ServiceLocationWorkerRestrictionOptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the ServiceWindowDetails property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceWindowDetails
        {
            get
            {
                return this.ServiceWindowDetailsField;
            }
            set
            {
                this.ServiceWindowDetailsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the property options to be returned. The ServiceWindowDetailPropertyOptions instance will 
        ///             be used to determine which properties of the ServiceWindowDetail should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowDetailsOptions
        {
            get
            {
                return this.ServiceWindowDetailsOptionsField;
            }
            set
            {
                this.ServiceWindowDetailsOptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the SessionDate property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionDate
        {
            get
            {
                return this.SessionDateField;
            }
            set
            {
                this.SessionDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the SessionDescription property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionDescription
        {
            get
            {
                return this.SessionDescriptionField;
            }
            set
            {
                this.SessionDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the SessionEntityKey property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionEntityKey
        {
            get
            {
                return this.SessionEntityKeyField;
            }
            set
            {
                this.SessionEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the SessionMode_SessionMode property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionMode_SessionMode
        {
            get
            {
                return this.SessionMode_SessionModeField;
            }
            set
            {
                this.SessionMode_SessionModeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the TotalDeliveryQuantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalDeliveryQuantities
        {
            get
            {
                return this.TotalDeliveryQuantitiesField;
            }
            set
            {
                this.TotalDeliveryQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the TotalFee property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalFee
        {
            get
            {
                return this.TotalFeeField;
            }
            set
            {
                this.TotalFeeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the TotalFixedServiceTime property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalFixedServiceTime
        {
            get
            {
                return this.TotalFixedServiceTimeField;
            }
            set
            {
                this.TotalFixedServiceTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the TotalPickupQuantities property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalPickupQuantities
        {
            get
            {
                return this.TotalPickupQuantitiesField;
            }
            set
            {
                this.TotalPickupQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the TotalServiceTime property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalServiceTime
        {
            get
            {
                return this.TotalServiceTimeField;
            }
            set
            {
                this.TotalServiceTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the TotalVariableServiceTime property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalVariableServiceTime
        {
            get
            {
                return this.TotalVariableServiceTimeField;
            }
            set
            {
                this.TotalVariableServiceTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the UnassignedOrderGroupAlertFlags_Alerts property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnassignedOrderGroupAlertFlags_Alerts
        {
            get
            {
                return this.UnassignedOrderGroupAlertFlags_AlertsField;
            }
            set
            {
                this.UnassignedOrderGroupAlertFlags_AlertsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the UnassignedRestrictiveness property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnassignedRestrictiveness
        {
            get
            {
                return this.UnassignedRestrictivenessField;
            }
            set
            {
                this.UnassignedRestrictivenessField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the UploadSelectors property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UploadSelectors
        {
            get
            {
                return this.UploadSelectorsField;
            }
            set
            {
                this.UploadSelectorsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LastAutonomousPlacementAttemptConstraintsEncountered property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastAutonomousPlacementAttemptConstraintsEncountered
        {
            get
            {
                return this.RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered;
            }
            set
            {
                this.RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the SessionMode property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionMode
        {
            get
            {
                return this.SessionMode_SessionMode;
            }
            set
            {
                this.SessionMode_SessionMode = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the Alerts property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Alerts
        {
            get
            {
                return this.UnassignedOrderGroupAlertFlags_Alerts;
            }
            set
            {
                this.UnassignedOrderGroupAlertFlags_Alerts = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the LocationDeliveryDays property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationDeliveryDays
        {
            get
            {
                return this.DayOfWeekFlags_LocationDeliveryDays;
            }
            set
            {
                this.DayOfWeekFlags_LocationDeliveryDays = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the HazmatTypeFlags property should be populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HazmatTypeFlags
        {
            get
            {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlags;
            }
            set
            {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value;
            }
        }
    }
}
