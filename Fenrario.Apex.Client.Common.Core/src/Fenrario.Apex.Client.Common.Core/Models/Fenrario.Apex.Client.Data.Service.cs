namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FacilityPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FacilityPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExternalEndpointInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Models.FacilityEndpointInfoPropertyOptions ExternalEndpointInfoOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FacilityType_FacilityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InternalEndpointInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Models.FacilityEndpointInfoPropertyOptions InternalEndpointInfoOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExternalEndpointInfo {
            get {
                return this.ExternalEndpointInfoField;
            }
            set {
                this.ExternalEndpointInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Models.FacilityEndpointInfoPropertyOptions ExternalEndpointInfoOptions {
            get {
                return this.ExternalEndpointInfoOptionsField;
            }
            set {
                this.ExternalEndpointInfoOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FacilityType_FacilityType {
            get {
                return this.FacilityType_FacilityTypeField;
            }
            set {
                this.FacilityType_FacilityTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InternalEndpointInfo {
            get {
                return this.InternalEndpointInfoField;
            }
            set {
                this.InternalEndpointInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Models.FacilityEndpointInfoPropertyOptions InternalEndpointInfoOptions {
            get {
                return this.InternalEndpointInfoOptionsField;
            }
            set {
                this.InternalEndpointInfoOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FacilityType {
            get {
                return this.FacilityType_FacilityType;
            }
            set {
                this.FacilityType_FacilityType = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FacilityEndpointInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FacilityEndpointInfoPropertyOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SchemeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Host {
            get {
                return this.HostField;
            }
            set {
                this.HostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Scheme {
            get {
                return this.SchemeField;
            }
            set {
                this.SchemeField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StopActionLineItemQuantitiesPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class StopActionLineItemQuantitiesPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DamagedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Models.LineItemPropertyOptions LineItemOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortQuantitiesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedQuantities {
            get {
                return this.DamagedQuantitiesField;
            }
            set {
                this.DamagedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItem {
            get {
                return this.LineItemField;
            }
            set {
                this.LineItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItemEntityKey {
            get {
                return this.LineItemEntityKeyField;
            }
            set {
                this.LineItemEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Models.LineItemPropertyOptions LineItemOptions {
            get {
                return this.LineItemOptionsField;
            }
            set {
                this.LineItemOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverQuantities {
            get {
                return this.OverQuantitiesField;
            }
            set {
                this.OverQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedQuantities {
            get {
                return this.PlannedQuantitiesField;
            }
            set {
                this.PlannedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortQuantities {
            get {
                return this.ShortQuantitiesField;
            }
            set {
                this.ShortQuantitiesField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StopActionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class StopActionPropertyOptions : DomainEntityPropertyOptions, System.IComparable<StopActionPropertyOptions> {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConsigneeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DamagedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EntryMethod_OrderEntryMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCurrentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLockedToRouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemTypeDefault_OrderLineItemPreferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_OrderHazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderAdditionalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderBeginDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderCreatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderCreatedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderForceBulkServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderManagedByUserEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderModifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderModifiedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderNetRevenueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderNumberOfLineItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderOpenCloseDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPlannedDeliveryCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPlannedDeliveryCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPlannedDeliveryCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPlannedPickupCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPlannedPickupCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPlannedPickupCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPreferredRouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderPreferredRouteIdentifierOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderRequiredRouteOriginEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderRequiredRouteOriginIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderSelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderServiceWindowDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderSessionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderSessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderSessionStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderSpecialInstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderState_OrderStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderTakenByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderType_OrderTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderUploadSelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderUrgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderUrgencyIncreaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderWorkflowExtensionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecurringVisitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictivenessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SignatureCaptureEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SkipSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopActionLineItemQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Models.StopActionLineItemQuantitiesPropertyOptions StopActionLineItemQuantitiesOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopActionType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TaskField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Models.TaskPropertyOptions TaskOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnassignedRestrictivenessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Consignee {
            get {
                return this.ConsigneeField;
            }
            set {
                this.ConsigneeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedQuantities {
            get {
                return this.DamagedQuantitiesField;
            }
            set {
                this.DamagedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EntryMethod_OrderEntryMethod {
            get {
                return this.EntryMethod_OrderEntryMethodField;
            }
            set {
                this.EntryMethod_OrderEntryMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCurrent {
            get {
                return this.IsCurrentField;
            }
            set {
                this.IsCurrentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLockedToRoute {
            get {
                return this.IsLockedToRouteField;
            }
            set {
                this.IsLockedToRouteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItemQuantities {
            get {
                return this.LineItemQuantitiesField;
            }
            set {
                this.LineItemQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItemTypeDefault_OrderLineItemPreference {
            get {
                return this.LineItemTypeDefault_OrderLineItemPreferenceField;
            }
            set {
                this.LineItemTypeDefault_OrderLineItemPreferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_OrderHazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_OrderHazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_OrderHazmatTypeFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderAdditionalServiceTime {
            get {
                return this.OrderAdditionalServiceTimeField;
            }
            set {
                this.OrderAdditionalServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderBeginDate {
            get {
                return this.OrderBeginDateField;
            }
            set {
                this.OrderBeginDateField = value;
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
        public bool OrderClassIdentifier {
            get {
                return this.OrderClassIdentifierField;
            }
            set {
                this.OrderClassIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderCoordinate {
            get {
                return this.OrderCoordinateField;
            }
            set {
                this.OrderCoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderCreatedBy {
            get {
                return this.OrderCreatedByField;
            }
            set {
                this.OrderCreatedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderCreatedTime {
            get {
                return this.OrderCreatedTimeField;
            }
            set {
                this.OrderCreatedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderCustomProperties {
            get {
                return this.OrderCustomPropertiesField;
            }
            set {
                this.OrderCustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderEndDate {
            get {
                return this.OrderEndDateField;
            }
            set {
                this.OrderEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderEntityKey {
            get {
                return this.OrderEntityKeyField;
            }
            set {
                this.OrderEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderForceBulkServiceTime {
            get {
                return this.OrderForceBulkServiceTimeField;
            }
            set {
                this.OrderForceBulkServiceTimeField = value;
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
        public bool OrderManagedByUserEntityKey {
            get {
                return this.OrderManagedByUserEntityKeyField;
            }
            set {
                this.OrderManagedByUserEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderModifiedBy {
            get {
                return this.OrderModifiedByField;
            }
            set {
                this.OrderModifiedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderModifiedTime {
            get {
                return this.OrderModifiedTimeField;
            }
            set {
                this.OrderModifiedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderNetRevenue {
            get {
                return this.OrderNetRevenueField;
            }
            set {
                this.OrderNetRevenueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderNumberOfLineItems {
            get {
                return this.OrderNumberOfLineItemsField;
            }
            set {
                this.OrderNumberOfLineItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderOpenCloseDetails {
            get {
                return this.OrderOpenCloseDetailsField;
            }
            set {
                this.OrderOpenCloseDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPlannedDeliveryCategory1Quantities {
            get {
                return this.OrderPlannedDeliveryCategory1QuantitiesField;
            }
            set {
                this.OrderPlannedDeliveryCategory1QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPlannedDeliveryCategory2Quantities {
            get {
                return this.OrderPlannedDeliveryCategory2QuantitiesField;
            }
            set {
                this.OrderPlannedDeliveryCategory2QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPlannedDeliveryCategory3Quantities {
            get {
                return this.OrderPlannedDeliveryCategory3QuantitiesField;
            }
            set {
                this.OrderPlannedDeliveryCategory3QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPlannedPickupCategory1Quantities {
            get {
                return this.OrderPlannedPickupCategory1QuantitiesField;
            }
            set {
                this.OrderPlannedPickupCategory1QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPlannedPickupCategory2Quantities {
            get {
                return this.OrderPlannedPickupCategory2QuantitiesField;
            }
            set {
                this.OrderPlannedPickupCategory2QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPlannedPickupCategory3Quantities {
            get {
                return this.OrderPlannedPickupCategory3QuantitiesField;
            }
            set {
                this.OrderPlannedPickupCategory3QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPreferredRouteIdentifier {
            get {
                return this.OrderPreferredRouteIdentifierField;
            }
            set {
                this.OrderPreferredRouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderPreferredRouteIdentifierOverride {
            get {
                return this.OrderPreferredRouteIdentifierOverrideField;
            }
            set {
                this.OrderPreferredRouteIdentifierOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderRequiredRouteOriginEntityKey {
            get {
                return this.OrderRequiredRouteOriginEntityKeyField;
            }
            set {
                this.OrderRequiredRouteOriginEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderRequiredRouteOriginIdentifier {
            get {
                return this.OrderRequiredRouteOriginIdentifierField;
            }
            set {
                this.OrderRequiredRouteOriginIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderSelector {
            get {
                return this.OrderSelectorField;
            }
            set {
                this.OrderSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderServiceWindowDetails {
            get {
                return this.OrderServiceWindowDetailsField;
            }
            set {
                this.OrderServiceWindowDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderSessionDescription {
            get {
                return this.OrderSessionDescriptionField;
            }
            set {
                this.OrderSessionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderSessionEntityKey {
            get {
                return this.OrderSessionEntityKeyField;
            }
            set {
                this.OrderSessionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderSessionStartDate {
            get {
                return this.OrderSessionStartDateField;
            }
            set {
                this.OrderSessionStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderSpecialInstructions {
            get {
                return this.OrderSpecialInstructionsField;
            }
            set {
                this.OrderSpecialInstructionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderState_OrderState {
            get {
                return this.OrderState_OrderStateField;
            }
            set {
                this.OrderState_OrderStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderTakenBy {
            get {
                return this.OrderTakenByField;
            }
            set {
                this.OrderTakenByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderType_OrderType {
            get {
                return this.OrderType_OrderTypeField;
            }
            set {
                this.OrderType_OrderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderUploadSelector {
            get {
                return this.OrderUploadSelectorField;
            }
            set {
                this.OrderUploadSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderUrgency {
            get {
                return this.OrderUrgencyField;
            }
            set {
                this.OrderUrgencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderUrgencyIncrease {
            get {
                return this.OrderUrgencyIncreaseField;
            }
            set {
                this.OrderUrgencyIncreaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderVersion {
            get {
                return this.OrderVersionField;
            }
            set {
                this.OrderVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderWorkflowExtensions {
            get {
                return this.OrderWorkflowExtensionsField;
            }
            set {
                this.OrderWorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverQuantities {
            get {
                return this.OverQuantitiesField;
            }
            set {
                this.OverQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedQuantities {
            get {
                return this.PlannedQuantitiesField;
            }
            set {
                this.PlannedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecurringVisitNumber {
            get {
                return this.RecurringVisitNumberField;
            }
            set {
                this.RecurringVisitNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Restrictiveness {
            get {
                return this.RestrictivenessField;
            }
            set {
                this.RestrictivenessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Sequence {
            get {
                return this.SequenceField;
            }
            set {
                this.SequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationCustomProperties {
            get {
                return this.ServiceLocationCustomPropertiesField;
            }
            set {
                this.ServiceLocationCustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortQuantities {
            get {
                return this.ShortQuantitiesField;
            }
            set {
                this.ShortQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SignatureCaptureEntityKey {
            get {
                return this.SignatureCaptureEntityKeyField;
            }
            set {
                this.SignatureCaptureEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SkipSignature {
            get {
                return this.SkipSignatureField;
            }
            set {
                this.SkipSignatureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopActionLineItemQuantities {
            get {
                return this.StopActionLineItemQuantitiesField;
            }
            set {
                this.StopActionLineItemQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Models.StopActionLineItemQuantitiesPropertyOptions StopActionLineItemQuantitiesOptions {
            get {
                return this.StopActionLineItemQuantitiesOptionsField;
            }
            set {
                this.StopActionLineItemQuantitiesOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopActionType_Type {
            get {
                return this.StopActionType_TypeField;
            }
            set {
                this.StopActionType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Task {
            get {
                return this.TaskField;
            }
            set {
                this.TaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Models.TaskPropertyOptions TaskOptions {
            get {
                return this.TaskOptionsField;
            }
            set {
                this.TaskOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnassignedRestrictiveness {
            get {
                return this.UnassignedRestrictivenessField;
            }
            set {
                this.UnassignedRestrictivenessField = value;
            }
        }

        public int CompareTo(StopActionPropertyOptions other)
        {
            if (Task && !other.Task) return 1;
            if (!Task && other.Task) return -1;

            if (TaskOptions != null && other.TaskOptions != null)
                return TaskOptions.CompareTo(other.TaskOptions);
            
            if (TaskOptions == null && other.TaskOptions != null)
                return -1;

            if (TaskOptions != null && other.TaskOptions == null)
                return 1;
            
            return 0;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderType {
            get {
                return this.OrderType_OrderType;
            }
            set {
                this.OrderType_OrderType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.StopActionType_Type;
            }
            set {
                this.StopActionType_Type = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderEntryMethod {
            get {
                return this.EntryMethod_OrderEntryMethod;
            }
            set {
                this.EntryMethod_OrderEntryMethod = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderLineItemPreference {
            get {
                return this.LineItemTypeDefault_OrderLineItemPreference;
            }
            set {
                this.LineItemTypeDefault_OrderLineItemPreference = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderHazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_OrderHazmatTypeFlags;
            }
            set {
                this.NetworkHazmatTypeFlags_OrderHazmatTypeFlags = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderState {
            get {
                return this.OrderState_OrderState;
            }
            set {
                this.OrderState_OrderState = value;
            }
        }
    }
}
