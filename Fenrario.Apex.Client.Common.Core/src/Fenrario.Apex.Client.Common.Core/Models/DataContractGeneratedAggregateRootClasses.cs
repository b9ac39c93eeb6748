namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class OrderPropertyOptions : OrderBasePropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool BeginDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryQuantitiesDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryQuantitiesPercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EntryMethod_EntryMethodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ManagedByUserEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MobileQuantityItemSource_SourceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NetRevenueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OpenCloseDetailsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private OpenCloseDetailPropertyOptions OpenCloseDetailsOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupQuantitiesDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PickupQuantitiesPercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedDeliveryCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedDeliveryCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedDeliveryCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedDeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedPickupCategory1QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedPickupCategory2QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedPickupCategory3QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PlannedPickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PreferredRouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PreferredRouteIdentifierOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ProductTypesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RestrictivenessField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RouteWorkersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private WorkerPropertyOptions RouteWorkersOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ServiceLocationCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ServiceWindowDetailsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ServiceWindowDetailPropertyOptions ServiceWindowDetailsOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionIsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionMode_SessionModeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SpecialInstructionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool StopPlannedSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool StopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TakenByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private TaskPropertyOptions TasksOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UnassignedOrderGroupEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UnassignedRestrictivenessField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool VerificationHistoryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private VerificationHistoryItemPropertyOptions VerificationHistoryOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkflowExtensionsField;
        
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
        public bool DeliveryQuantitiesDifference {
            get {
                return this.DeliveryQuantitiesDifferenceField;
            }
            set {
                this.DeliveryQuantitiesDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryQuantitiesPercentageDifference {
            get {
                return this.DeliveryQuantitiesPercentageDifferenceField;
            }
            set {
                this.DeliveryQuantitiesPercentageDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeviceIdentifier {
            get {
                return this.DeviceIdentifierField;
            }
            set {
                this.DeviceIdentifierField = value;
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
        public bool EntryMethod_EntryMethod {
            get {
                return this.EntryMethod_EntryMethodField;
            }
            set {
                this.EntryMethod_EntryMethodField = value;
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
        public bool MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileQuantityItemSource_Source {
            get {
                return this.MobileQuantityItemSource_SourceField;
            }
            set {
                this.MobileQuantityItemSource_SourceField = value;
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
        public bool OpenCloseDetails {
            get {
                return this.OpenCloseDetailsField;
            }
            set {
                this.OpenCloseDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OpenCloseDetailPropertyOptions OpenCloseDetailsOptions {
            get {
                return this.OpenCloseDetailsOptionsField;
            }
            set {
                this.OpenCloseDetailsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupQuantitiesDifference {
            get {
                return this.PickupQuantitiesDifferenceField;
            }
            set {
                this.PickupQuantitiesDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupQuantitiesPercentageDifference {
            get {
                return this.PickupQuantitiesPercentageDifferenceField;
            }
            set {
                this.PickupQuantitiesPercentageDifferenceField = value;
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
        public bool PlannedDeliveryQuantities {
            get {
                return this.PlannedDeliveryQuantitiesField;
            }
            set {
                this.PlannedDeliveryQuantitiesField = value;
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
        public bool PlannedPickupQuantities {
            get {
                return this.PlannedPickupQuantitiesField;
            }
            set {
                this.PlannedPickupQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRouteIdentifier {
            get {
                return this.PreferredRouteIdentifierField;
            }
            set {
                this.PreferredRouteIdentifierField = value;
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
        public bool ProductTypes {
            get {
                return this.ProductTypesField;
            }
            set {
                this.ProductTypesField = value;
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
        public bool RouteWorkers {
            get {
                return this.RouteWorkersField;
            }
            set {
                this.RouteWorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkerPropertyOptions RouteWorkersOptions {
            get {
                return this.RouteWorkersOptionsField;
            }
            set {
                this.RouteWorkersOptionsField = value;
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
        public bool ServiceWindowDetails {
            get {
                return this.ServiceWindowDetailsField;
            }
            set {
                this.ServiceWindowDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceWindowDetailPropertyOptions ServiceWindowDetailsOptions {
            get {
                return this.ServiceWindowDetailsOptionsField;
            }
            set {
                this.ServiceWindowDetailsOptionsField = value;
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
        public bool SessionDescription {
            get {
                return this.SessionDescriptionField;
            }
            set {
                this.SessionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionEntityKey {
            get {
                return this.SessionEntityKeyField;
            }
            set {
                this.SessionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionIsDeleted {
            get {
                return this.SessionIsDeletedField;
            }
            set {
                this.SessionIsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionMode_SessionMode {
            get {
                return this.SessionMode_SessionModeField;
            }
            set {
                this.SessionMode_SessionModeField = value;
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
        public bool StopPlannedSequenceNumber {
            get {
                return this.StopPlannedSequenceNumberField;
            }
            set {
                this.StopPlannedSequenceNumberField = value;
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
        public TaskPropertyOptions TasksOptions {
            get {
                return this.TasksOptionsField;
            }
            set {
                this.TasksOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnassignedOrderGroupEntityKey {
            get {
                return this.UnassignedOrderGroupEntityKeyField;
            }
            set {
                this.UnassignedOrderGroupEntityKeyField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerificationHistory {
            get {
                return this.VerificationHistoryField;
            }
            set {
                this.VerificationHistoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VerificationHistoryItemPropertyOptions VerificationHistoryOptions {
            get {
                return this.VerificationHistoryOptionsField;
            }
            set {
                this.VerificationHistoryOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowExtensions {
            get {
                return this.WorkflowExtensionsField;
            }
            set {
                this.WorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EntryMethod {
            get {
                return this.EntryMethod_EntryMethod;
            }
            set {
                this.EntryMethod_EntryMethod = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Source {
            get {
                return this.MobileQuantityItemSource_Source;
            }
            set {
                this.MobileQuantityItemSource_Source = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionMode {
            get {
                return this.SessionMode_SessionMode;
            }
            set {
                this.SessionMode_SessionMode = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VerificationHistoryItemPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class VerificationHistoryItemPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool QuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool QuantityInputQuality_QualityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool QuantityReasonCodeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool StopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TimestampField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool VerificationLocationType_VerificationLocationTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool VerificationType_VerificationTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerEntityKeyField;
        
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
        public bool QuantityInputQuality_Quality {
            get {
                return this.QuantityInputQuality_QualityField;
            }
            set {
                this.QuantityInputQuality_QualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantityReasonCodeEntityKey {
            get {
                return this.QuantityReasonCodeEntityKeyField;
            }
            set {
                this.QuantityReasonCodeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerificationLocationType_VerificationLocationType {
            get {
                return this.VerificationLocationType_VerificationLocationTypeField;
            }
            set {
                this.VerificationLocationType_VerificationLocationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerificationType_VerificationType {
            get {
                return this.VerificationType_VerificationTypeField;
            }
            set {
                this.VerificationType_VerificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quality {
            get {
                return this.QuantityInputQuality_Quality;
            }
            set {
                this.QuantityInputQuality_Quality = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerificationLocationType {
            get {
                return this.VerificationLocationType_VerificationLocationType;
            }
            set {
                this.VerificationLocationType_VerificationLocationType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerificationType {
            get {
                return this.VerificationType_VerificationType;
            }
            set {
                this.VerificationType_VerificationType = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TerritoryPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TerritoryPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AreaField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AssignDaysPassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ColorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CreateTerritoriesPassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EquipmentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private TerritoryEquipmentPropertyOptions EquipmentPropertyOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EstimatedNumberOfStopsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OriginDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TeamSplitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TotalEstimatedRunTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TotalEstimatedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private TerritoryWorkerPropertyOptions WorkersPropertyOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Area {
            get {
                return this.AreaField;
            }
            set {
                this.AreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssignDaysPassEntityKey {
            get {
                return this.AssignDaysPassEntityKeyField;
            }
            set {
                this.AssignDaysPassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreateTerritoriesPassEntityKey {
            get {
                return this.CreateTerritoriesPassEntityKeyField;
            }
            set {
                this.CreateTerritoriesPassEntityKeyField = value;
            }
        }
        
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
        public bool Equipment {
            get {
                return this.EquipmentField;
            }
            set {
                this.EquipmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TerritoryEquipmentPropertyOptions EquipmentPropertyOptions {
            get {
                return this.EquipmentPropertyOptionsField;
            }
            set {
                this.EquipmentPropertyOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EstimatedNumberOfStops {
            get {
                return this.EstimatedNumberOfStopsField;
            }
            set {
                this.EstimatedNumberOfStopsField = value;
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
        public bool OriginDepotEntityKey {
            get {
                return this.OriginDepotEntityKeyField;
            }
            set {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionEntityKey {
            get {
                return this.SessionEntityKeyField;
            }
            set {
                this.SessionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TeamSplit {
            get {
                return this.TeamSplitField;
            }
            set {
                this.TeamSplitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalEstimatedRunTime {
            get {
                return this.TotalEstimatedRunTimeField;
            }
            set {
                this.TotalEstimatedRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalEstimatedServiceTime {
            get {
                return this.TotalEstimatedServiceTimeField;
            }
            set {
                this.TotalEstimatedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TerritoryWorkerPropertyOptions WorkersPropertyOptions {
            get {
                return this.WorkersPropertyOptionsField;
            }
            set {
                this.WorkersPropertyOptionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TestRegionBasedObjectPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TestRegionBasedObjectPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PassPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DailyPassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StrategicPassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AssignDaysPassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateTerritoriesPassPropertyOptions))]
    public class PassPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CommonAttributesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PassAttributesPropertyOptions CommonAttributesOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PassTemplateEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SessionEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommonAttributes {
            get {
                return this.CommonAttributesField;
            }
            set {
                this.CommonAttributesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PassAttributesPropertyOptions CommonAttributesOptions {
            get {
                return this.CommonAttributesOptionsField;
            }
            set {
                this.CommonAttributesOptionsField = value;
            }
        }
        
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
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassTemplateEntityKey {
            get {
                return this.PassTemplateEntityKeyField;
            }
            set {
                this.PassTemplateEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionDescription {
            get {
                return this.RegionDescriptionField;
            }
            set {
                this.RegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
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
        public bool SessionDescription {
            get {
                return this.SessionDescriptionField;
            }
            set {
                this.SessionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionEntityKey {
            get {
                return this.SessionEntityKeyField;
            }
            set {
                this.SessionEntityKeyField = value;
            }
        }
    }
}
