using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderSpecPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class OrderSpecPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.OrderBaseSpecPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AdditionalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool BeginDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DamagedDeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DamagedDeliveryQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DamagedPickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DamagedPickupQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryAdditionalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryCoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryIncreaseQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryOpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions DeliveryOpenCloseOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions DeliveryServiceWindowOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ForceBulkServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IncreaseQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LineItemsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.LineItemPropertyOptions LineItemsOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ManagedByUserEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NetRevenueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverDeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverDeliveryQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverPickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverPickupQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupAdditionalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupCoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupIncreaseQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupOpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions PickupOpenCloseOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions PickupServiceWindowOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedDeliveryCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedDeliveryCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedDeliveryCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedPickupCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedPickupCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedPickupCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PreferredRouteIdentifierOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PriorityOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RequiredDestinationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RequiredOriginEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SelectorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ServiceLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortDeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortDeliveryQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortPickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortPickupQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SpecialInstructionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TakenByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UploadSelectorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UrgencyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UrgencyIncreaseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkflowExtensionsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdditionalServiceTime
        {
            get
            {
                return AdditionalServiceTimeField;
            }
            set
            {
                AdditionalServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BeginDate
        {
            get
            {
                return BeginDateField;
            }
            set
            {
                BeginDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoordinateOverride
        {
            get
            {
                return CoordinateOverrideField;
            }
            set
            {
                CoordinateOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedDeliveryQuantities
        {
            get
            {
                return DamagedDeliveryQuantitiesField;
            }
            set
            {
                DamagedDeliveryQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedDeliveryQuantitiesReasonCode
        {
            get
            {
                return DamagedDeliveryQuantitiesReasonCodeField;
            }
            set
            {
                DamagedDeliveryQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedPickupQuantities
        {
            get
            {
                return DamagedPickupQuantitiesField;
            }
            set
            {
                DamagedPickupQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedPickupQuantitiesReasonCode
        {
            get
            {
                return DamagedPickupQuantitiesReasonCodeField;
            }
            set
            {
                DamagedPickupQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryAdditionalServiceTime
        {
            get
            {
                return DeliveryAdditionalServiceTimeField;
            }
            set
            {
                DeliveryAdditionalServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryCoordinateOverride
        {
            get
            {
                return DeliveryCoordinateOverrideField;
            }
            set
            {
                DeliveryCoordinateOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryIncreaseQuantities
        {
            get
            {
                return DeliveryIncreaseQuantitiesField;
            }
            set
            {
                DeliveryIncreaseQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryLocationEntityKey
        {
            get
            {
                return DeliveryLocationEntityKeyField;
            }
            set
            {
                DeliveryLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryOpenCloseOverrides
        {
            get
            {
                return DeliveryOpenCloseOverridesField;
            }
            set
            {
                DeliveryOpenCloseOverridesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions DeliveryOpenCloseOverridesOptions
        {
            get
            {
                return DeliveryOpenCloseOverridesOptionsField;
            }
            set
            {
                DeliveryOpenCloseOverridesOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryQuantities
        {
            get
            {
                return DeliveryQuantitiesField;
            }
            set
            {
                DeliveryQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryQuantitiesReasonCode
        {
            get
            {
                return DeliveryQuantitiesReasonCodeField;
            }
            set
            {
                DeliveryQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryServiceWindowOverrides
        {
            get
            {
                return DeliveryServiceWindowOverridesField;
            }
            set
            {
                DeliveryServiceWindowOverridesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions DeliveryServiceWindowOverridesOptions
        {
            get
            {
                return DeliveryServiceWindowOverridesOptionsField;
            }
            set
            {
                DeliveryServiceWindowOverridesOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndDate
        {
            get
            {
                return EndDateField;
            }
            set
            {
                EndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceBulkServiceTime
        {
            get
            {
                return ForceBulkServiceTimeField;
            }
            set
            {
                ForceBulkServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return IdentifierField;
            }
            set
            {
                IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncreaseQuantities
        {
            get
            {
                return IncreaseQuantitiesField;
            }
            set
            {
                IncreaseQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItems
        {
            get
            {
                return LineItemsField;
            }
            set
            {
                LineItemsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LineItemPropertyOptions LineItemsOptions
        {
            get
            {
                return LineItemsOptionsField;
            }
            set
            {
                LineItemsOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagedByUserEntityKey
        {
            get
            {
                return ManagedByUserEntityKeyField;
            }
            set
            {
                ManagedByUserEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetRevenue
        {
            get
            {
                return NetRevenueField;
            }
            set
            {
                NetRevenueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_HazmatTypeFlags
        {
            get
            {
                return NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set
            {
                NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenCloseOverrides
        {
            get
            {
                return OpenCloseOverridesField;
            }
            set
            {
                OpenCloseOverridesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseOverridesOptions
        {
            get
            {
                return OpenCloseOverridesOptionsField;
            }
            set
            {
                OpenCloseOverridesOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassEntityKey
        {
            get
            {
                return OrderClassEntityKeyField;
            }
            set
            {
                OrderClassEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverDeliveryQuantities
        {
            get
            {
                return OverDeliveryQuantitiesField;
            }
            set
            {
                OverDeliveryQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverDeliveryQuantitiesReasonCode
        {
            get
            {
                return OverDeliveryQuantitiesReasonCodeField;
            }
            set
            {
                OverDeliveryQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverPickupQuantities
        {
            get
            {
                return OverPickupQuantitiesField;
            }
            set
            {
                OverPickupQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverPickupQuantitiesReasonCode
        {
            get
            {
                return OverPickupQuantitiesReasonCodeField;
            }
            set
            {
                OverPickupQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupAdditionalServiceTime
        {
            get
            {
                return PickupAdditionalServiceTimeField;
            }
            set
            {
                PickupAdditionalServiceTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupCoordinateOverride
        {
            get
            {
                return PickupCoordinateOverrideField;
            }
            set
            {
                PickupCoordinateOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupIncreaseQuantities
        {
            get
            {
                return PickupIncreaseQuantitiesField;
            }
            set
            {
                PickupIncreaseQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupLocationEntityKey
        {
            get
            {
                return PickupLocationEntityKeyField;
            }
            set
            {
                PickupLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupOpenCloseOverrides
        {
            get
            {
                return PickupOpenCloseOverridesField;
            }
            set
            {
                PickupOpenCloseOverridesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions PickupOpenCloseOverridesOptions
        {
            get
            {
                return PickupOpenCloseOverridesOptionsField;
            }
            set
            {
                PickupOpenCloseOverridesOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupQuantities
        {
            get
            {
                return PickupQuantitiesField;
            }
            set
            {
                PickupQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupQuantitiesReasonCode
        {
            get
            {
                return PickupQuantitiesReasonCodeField;
            }
            set
            {
                PickupQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupServiceWindowOverrides
        {
            get
            {
                return PickupServiceWindowOverridesField;
            }
            set
            {
                PickupServiceWindowOverridesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions PickupServiceWindowOverridesOptions
        {
            get
            {
                return PickupServiceWindowOverridesOptionsField;
            }
            set
            {
                PickupServiceWindowOverridesOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDeliveryCategory1Quantities
        {
            get
            {
                return PlannedDeliveryCategory1QuantitiesField;
            }
            set
            {
                PlannedDeliveryCategory1QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDeliveryCategory2Quantities
        {
            get
            {
                return PlannedDeliveryCategory2QuantitiesField;
            }
            set
            {
                PlannedDeliveryCategory2QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDeliveryCategory3Quantities
        {
            get
            {
                return PlannedDeliveryCategory3QuantitiesField;
            }
            set
            {
                PlannedDeliveryCategory3QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPickupCategory1Quantities
        {
            get
            {
                return PlannedPickupCategory1QuantitiesField;
            }
            set
            {
                PlannedPickupCategory1QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPickupCategory2Quantities
        {
            get
            {
                return PlannedPickupCategory2QuantitiesField;
            }
            set
            {
                PlannedPickupCategory2QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPickupCategory3Quantities
        {
            get
            {
                return PlannedPickupCategory3QuantitiesField;
            }
            set
            {
                PlannedPickupCategory3QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRouteIdentifierOverride
        {
            get
            {
                return PreferredRouteIdentifierOverrideField;
            }
            set
            {
                PreferredRouteIdentifierOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PriorityOverride
        {
            get
            {
                return PriorityOverrideField;
            }
            set
            {
                PriorityOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities
        {
            get
            {
                return QuantitiesField;
            }
            set
            {
                QuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionEntityKey
        {
            get
            {
                return RegionEntityKeyField;
            }
            set
            {
                RegionEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiredDestinationEntityKey
        {
            get
            {
                return RequiredDestinationEntityKeyField;
            }
            set
            {
                RequiredDestinationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiredOriginEntityKey
        {
            get
            {
                return RequiredOriginEntityKeyField;
            }
            set
            {
                RequiredOriginEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Selector
        {
            get
            {
                return SelectorField;
            }
            set
            {
                SelectorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationEntityKey
        {
            get
            {
                return ServiceLocationEntityKeyField;
            }
            set
            {
                ServiceLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceWindowOverrides
        {
            get
            {
                return ServiceWindowOverridesField;
            }
            set
            {
                ServiceWindowOverridesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptions
        {
            get
            {
                return ServiceWindowOverridesOptionsField;
            }
            set
            {
                ServiceWindowOverridesOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionEntityKey
        {
            get
            {
                return SessionEntityKeyField;
            }
            set
            {
                SessionEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortDeliveryQuantities
        {
            get
            {
                return ShortDeliveryQuantitiesField;
            }
            set
            {
                ShortDeliveryQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortDeliveryQuantitiesReasonCode
        {
            get
            {
                return ShortDeliveryQuantitiesReasonCodeField;
            }
            set
            {
                ShortDeliveryQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortPickupQuantities
        {
            get
            {
                return ShortPickupQuantitiesField;
            }
            set
            {
                ShortPickupQuantitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortPickupQuantitiesReasonCode
        {
            get
            {
                return ShortPickupQuantitiesReasonCodeField;
            }
            set
            {
                ShortPickupQuantitiesReasonCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpecialInstructions
        {
            get
            {
                return SpecialInstructionsField;
            }
            set
            {
                SpecialInstructionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TakenBy
        {
            get
            {
                return TakenByField;
            }
            set
            {
                TakenByField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UploadSelector
        {
            get
            {
                return UploadSelectorField;
            }
            set
            {
                UploadSelectorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Urgency
        {
            get
            {
                return UrgencyField;
            }
            set
            {
                UrgencyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UrgencyIncrease
        {
            get
            {
                return UrgencyIncreaseField;
            }
            set
            {
                UrgencyIncreaseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowExtensions
        {
            get
            {
                return WorkflowExtensionsField;
            }
            set
            {
                WorkflowExtensionsField = value;
            }
        }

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
