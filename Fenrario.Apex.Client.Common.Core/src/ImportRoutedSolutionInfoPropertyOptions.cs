#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportRoutedSolutionInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ImportRoutedSolutionInfoPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustedFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustedPerUnitServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BeginDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Driver1EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Driver2EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Equipment1EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Equipment2EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FirstStopIsOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceBulkServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncreaseQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastStopIsDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LineItemPropertyOptions LineItemsOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoadAction_MidRouteDepotStopLoadActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ManagedByUserEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetRevenueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OpenCloseDetailPropertyOptions OpenCloseOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDeliveryCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDeliveryCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedDeliveryCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedPickupCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedPickupCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedPickupCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferredRouteIdentifierOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriorityOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReloadTimeOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequiredRouteOriginEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequiredRouteOriginIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpecialInstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TakenByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UploadSelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UrgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UrgencyIncreaseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustedFixedServiceTime {
            get {
                return this.AdjustedFixedServiceTimeField;
            }
            set {
                this.AdjustedFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustedPerUnitServiceTime {
            get {
                return this.AdjustedPerUnitServiceTimeField;
            }
            set {
                this.AdjustedPerUnitServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BeginDate {
            get {
                return this.BeginDateField;
            }
            set {
                this.BeginDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoordinateOverride {
            get {
                return this.CoordinateOverrideField;
            }
            set {
                this.CoordinateOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryQuantities {
            get {
                return this.DeliveryQuantitiesField;
            }
            set {
                this.DeliveryQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepotEntityKey {
            get {
                return this.DepotEntityKeyField;
            }
            set {
                this.DepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DestinationDepotEntityKey {
            get {
                return this.DestinationDepotEntityKeyField;
            }
            set {
                this.DestinationDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Driver1EntityKey {
            get {
                return this.Driver1EntityKeyField;
            }
            set {
                this.Driver1EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Driver2EntityKey {
            get {
                return this.Driver2EntityKeyField;
            }
            set {
                this.Driver2EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Equipment1EntityKey {
            get {
                return this.Equipment1EntityKeyField;
            }
            set {
                this.Equipment1EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Equipment2EntityKey {
            get {
                return this.Equipment2EntityKeyField;
            }
            set {
                this.Equipment2EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstStopIsOrigin {
            get {
                return this.FirstStopIsOriginField;
            }
            set {
                this.FirstStopIsOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceBulkServiceTime {
            get {
                return this.ForceBulkServiceTimeField;
            }
            set {
                this.ForceBulkServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Helper {
            get {
                return this.HelperField;
            }
            set {
                this.HelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncreaseQuantities {
            get {
                return this.IncreaseQuantitiesField;
            }
            set {
                this.IncreaseQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastStopIsDestination {
            get {
                return this.LastStopIsDestinationField;
            }
            set {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItems {
            get {
                return this.LineItemsField;
            }
            set {
                this.LineItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LineItemPropertyOptions LineItemsOptions {
            get {
                return this.LineItemsOptionsField;
            }
            set {
                this.LineItemsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadAction_MidRouteDepotStopLoadAction {
            get {
                return this.LoadAction_MidRouteDepotStopLoadActionField;
            }
            set {
                this.LoadAction_MidRouteDepotStopLoadActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagedByUserEntityKey {
            get {
                return this.ManagedByUserEntityKeyField;
            }
            set {
                this.ManagedByUserEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetRevenue {
            get {
                return this.NetRevenueField;
            }
            set {
                this.NetRevenueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenCloseOverrides {
            get {
                return this.OpenCloseOverridesField;
            }
            set {
                this.OpenCloseOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OpenCloseDetailPropertyOptions OpenCloseOverridesOptions {
            get {
                return this.OpenCloseOverridesOptionsField;
            }
            set {
                this.OpenCloseOverridesOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassEntityKey {
            get {
                return this.OrderClassEntityKeyField;
            }
            set {
                this.OrderClassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderIdentifier {
            get {
                return this.OrderIdentifierField;
            }
            set {
                this.OrderIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginDepotEntityKey {
            get {
                return this.OriginDepotEntityKeyField;
            }
            set {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Paid {
            get {
                return this.PaidField;
            }
            set {
                this.PaidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupQuantities {
            get {
                return this.PickupQuantitiesField;
            }
            set {
                this.PickupQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDeliveryCategory1Quantities {
            get {
                return this.PlannedDeliveryCategory1QuantitiesField;
            }
            set {
                this.PlannedDeliveryCategory1QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDeliveryCategory2Quantities {
            get {
                return this.PlannedDeliveryCategory2QuantitiesField;
            }
            set {
                this.PlannedDeliveryCategory2QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedDeliveryCategory3Quantities {
            get {
                return this.PlannedDeliveryCategory3QuantitiesField;
            }
            set {
                this.PlannedDeliveryCategory3QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPickupCategory1Quantities {
            get {
                return this.PlannedPickupCategory1QuantitiesField;
            }
            set {
                this.PlannedPickupCategory1QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPickupCategory2Quantities {
            get {
                return this.PlannedPickupCategory2QuantitiesField;
            }
            set {
                this.PlannedPickupCategory2QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedPickupCategory3Quantities {
            get {
                return this.PlannedPickupCategory3QuantitiesField;
            }
            set {
                this.PlannedPickupCategory3QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostRouteTime {
            get {
                return this.PostRouteTimeField;
            }
            set {
                this.PostRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreRouteTime {
            get {
                return this.PreRouteTimeField;
            }
            set {
                this.PreRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRouteIdentifierOverride {
            get {
                return this.PreferredRouteIdentifierOverrideField;
            }
            set {
                this.PreferredRouteIdentifierOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PriorityOverride {
            get {
                return this.PriorityOverrideField;
            }
            set {
                this.PriorityOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReloadTimeOverride {
            get {
                return this.ReloadTimeOverrideField;
            }
            set {
                this.ReloadTimeOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiredRouteOriginEntityKey {
            get {
                return this.RequiredRouteOriginEntityKeyField;
            }
            set {
                this.RequiredRouteOriginEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiredRouteOriginId {
            get {
                return this.RequiredRouteOriginIdField;
            }
            set {
                this.RequiredRouteOriginIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteDescription {
            get {
                return this.RouteDescriptionField;
            }
            set {
                this.RouteDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteStartTime {
            get {
                return this.RouteStartTimeField;
            }
            set {
                this.RouteStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Selector {
            get {
                return this.SelectorField;
            }
            set {
                this.SelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationEntityKey {
            get {
                return this.ServiceLocationEntityKeyField;
            }
            set {
                this.ServiceLocationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceWindowOverrides {
            get {
                return this.ServiceWindowOverridesField;
            }
            set {
                this.ServiceWindowOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptions {
            get {
                return this.ServiceWindowOverridesOptionsField;
            }
            set {
                this.ServiceWindowOverridesOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionDate {
            get {
                return this.SessionDateField;
            }
            set {
                this.SessionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpecialInstructions {
            get {
                return this.SpecialInstructionsField;
            }
            set {
                this.SpecialInstructionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopSequenceNumber {
            get {
                return this.StopSequenceNumberField;
            }
            set {
                this.StopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TakenBy {
            get {
                return this.TakenByField;
            }
            set {
                this.TakenByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UploadSelector {
            get {
                return this.UploadSelectorField;
            }
            set {
                this.UploadSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Urgency {
            get {
                return this.UrgencyField;
            }
            set {
                this.UrgencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UrgencyIncrease {
            get {
                return this.UrgencyIncreaseField;
            }
            set {
                this.UrgencyIncreaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MidRouteDepotStopLoadAction {
            get {
                return this.LoadAction_MidRouteDepotStopLoadAction;
            }
            set {
                this.LoadAction_MidRouteDepotStopLoadAction = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlags;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value;
            }
        }
    }
}

#pragma warning restore 1591
