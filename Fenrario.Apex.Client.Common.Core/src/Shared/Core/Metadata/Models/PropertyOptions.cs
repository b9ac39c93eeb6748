namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BusinessUnitPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class BusinessUnitPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ActiveAlertField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AlgoPerformanceStopLimitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AllowRelatedEntityIdentifierSyncingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CalculateOptimalRouteMetricsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Category1AliasField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Category2AliasField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Category3AliasField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DataFeedSettingsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DefaultActiveAlertRecipientRegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DefaultsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DisplayInternationalTimeZonesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool GeocoderVendorSpecifiedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool GeocoderVendor_GeocoderVendorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HarshDrivingThresholdsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IgnoreSkuServiceTimeForBulkServiceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool InstallerWifiOnlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MeasurementOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool BelbemexOneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Quantities_Field_EquivalencyDestinationSizeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Quantities_Field_EquivalencySourceSizeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Quantities_Field_UnitOfBulkServiceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Quantities_Field_UnitOfCostField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Quantities_Field_UnitOfServiceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Quantities_Field_UnitOfWorkerActualsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool QuantityPrecisionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RttVendorSpecifiedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RttVendor_RttVendorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Size1AliasField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Size2AliasField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Size3AliasField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentModeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseCommunityEditsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseEquivalenciesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseLineItemsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseNavigationPathCalculatorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlert {
            get {
                return this.ActiveAlertField;
            }
            set {
                this.ActiveAlertField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlgoPerformanceStopLimit {
            get {
                return this.AlgoPerformanceStopLimitField;
            }
            set {
                this.AlgoPerformanceStopLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowRelatedEntityIdentifierSyncing {
            get {
                return this.AllowRelatedEntityIdentifierSyncingField;
            }
            set {
                this.AllowRelatedEntityIdentifierSyncingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CalculateOptimalRouteMetrics {
            get {
                return this.CalculateOptimalRouteMetricsField;
            }
            set {
                this.CalculateOptimalRouteMetricsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Category1Alias {
            get {
                return this.Category1AliasField;
            }
            set {
                this.Category1AliasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Category2Alias {
            get {
                return this.Category2AliasField;
            }
            set {
                this.Category2AliasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Category3Alias {
            get {
                return this.Category3AliasField;
            }
            set {
                this.Category3AliasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataFeedSettings {
            get {
                return this.DataFeedSettingsField;
            }
            set {
                this.DataFeedSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultActiveAlertRecipientRegionEntityKey {
            get {
                return this.DefaultActiveAlertRecipientRegionEntityKeyField;
            }
            set {
                this.DefaultActiveAlertRecipientRegionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Defaults {
            get {
                return this.DefaultsField;
            }
            set {
                this.DefaultsField = value;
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
        public bool DisplayInternationalTimeZones {
            get {
                return this.DisplayInternationalTimeZonesField;
            }
            set {
                this.DisplayInternationalTimeZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GeocoderVendorSpecified {
            get {
                return this.GeocoderVendorSpecifiedField;
            }
            set {
                this.GeocoderVendorSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GeocoderVendor_GeocoderVendor {
            get {
                return this.GeocoderVendor_GeocoderVendorField;
            }
            set {
                this.GeocoderVendor_GeocoderVendorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HarshDrivingThresholds {
            get {
                return this.HarshDrivingThresholdsField;
            }
            set {
                this.HarshDrivingThresholdsField = value;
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
        public bool IgnoreSkuServiceTimeForBulkService {
            get {
                return this.IgnoreSkuServiceTimeForBulkServiceField;
            }
            set {
                this.IgnoreSkuServiceTimeForBulkServiceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InstallerWifiOnly {
            get {
                return this.InstallerWifiOnlyField;
            }
            set {
                this.InstallerWifiOnlyField = value;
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
        public bool MeasurementOptions {
            get {
                return this.MeasurementOptionsField;
            }
            set {
                this.MeasurementOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOne {
            get {
                return this.BelbemexOneField;
            }
            set {
                this.BelbemexOneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities_Field_EquivalencyDestinationSize {
            get {
                return this.Quantities_Field_EquivalencyDestinationSizeField;
            }
            set {
                this.Quantities_Field_EquivalencyDestinationSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities_Field_EquivalencySourceSize {
            get {
                return this.Quantities_Field_EquivalencySourceSizeField;
            }
            set {
                this.Quantities_Field_EquivalencySourceSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities_Field_UnitOfBulkService {
            get {
                return this.Quantities_Field_UnitOfBulkServiceField;
            }
            set {
                this.Quantities_Field_UnitOfBulkServiceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities_Field_UnitOfCost {
            get {
                return this.Quantities_Field_UnitOfCostField;
            }
            set {
                this.Quantities_Field_UnitOfCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities_Field_UnitOfService {
            get {
                return this.Quantities_Field_UnitOfServiceField;
            }
            set {
                this.Quantities_Field_UnitOfServiceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities_Field_UnitOfWorkerActuals {
            get {
                return this.Quantities_Field_UnitOfWorkerActualsField;
            }
            set {
                this.Quantities_Field_UnitOfWorkerActualsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantityPrecision {
            get {
                return this.QuantityPrecisionField;
            }
            set {
                this.QuantityPrecisionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RttVendorSpecified {
            get {
                return this.RttVendorSpecifiedField;
            }
            set {
                this.RttVendorSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RttVendor_RttVendor {
            get {
                return this.RttVendor_RttVendorField;
            }
            set {
                this.RttVendor_RttVendorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Size1Alias {
            get {
                return this.Size1AliasField;
            }
            set {
                this.Size1AliasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Size2Alias {
            get {
                return this.Size2AliasField;
            }
            set {
                this.Size2AliasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Size3Alias {
            get {
                return this.Size3AliasField;
            }
            set {
                this.Size3AliasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentMode {
            get {
                return this.UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentModeField;
            }
            set {
                this.UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCommunityEdits {
            get {
                return this.UseCommunityEditsField;
            }
            set {
                this.UseCommunityEditsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseEquivalencies {
            get {
                return this.UseEquivalenciesField;
            }
            set {
                this.UseEquivalenciesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseLineItems {
            get {
                return this.UseLineItemsField;
            }
            set {
                this.UseLineItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseNavigationPathCalculator {
            get {
                return this.UseNavigationPathCalculatorField;
            }
            set {
                this.UseNavigationPathCalculatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GeocoderVendor {
            get {
                return this.GeocoderVendor_GeocoderVendor;
            }
            set {
                this.GeocoderVendor_GeocoderVendor = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquivalencyDestinationSize {
            get {
                return this.Quantities_Field_EquivalencyDestinationSize;
            }
            set {
                this.Quantities_Field_EquivalencyDestinationSize = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquivalencySourceSize {
            get {
                return this.Quantities_Field_EquivalencySourceSize;
            }
            set {
                this.Quantities_Field_EquivalencySourceSize = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnitOfBulkService {
            get {
                return this.Quantities_Field_UnitOfBulkService;
            }
            set {
                this.Quantities_Field_UnitOfBulkService = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnitOfCost {
            get {
                return this.Quantities_Field_UnitOfCost;
            }
            set {
                this.Quantities_Field_UnitOfCost = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnitOfService {
            get {
                return this.Quantities_Field_UnitOfService;
            }
            set {
                this.Quantities_Field_UnitOfService = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnitOfWorkerActuals {
            get {
                return this.Quantities_Field_UnitOfWorkerActuals;
            }
            set {
                this.Quantities_Field_UnitOfWorkerActuals = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RttVendor {
            get {
                return this.RttVendor_RttVendor;
            }
            set {
                this.RttVendor_RttVendor = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnplannedRouteRegionAssignmentMode {
            get {
                return this.UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentMode;
            }
            set {
                this.UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentMode = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientUserPreferencesPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ClientUserPreferencesPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool GroupingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientApplicationIdentifier {
            get {
                return this.ClientApplicationIdentifierField;
            }
            set {
                this.ClientApplicationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Grouping {
            get {
                return this.GroupingField;
            }
            set {
                this.GroupingField = value;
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
        public bool Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteWorkerPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class RouteWorkerPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IndexField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MobileApplicationType_WorkerMobileApplicationTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerContactNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerCountryISO2AbbrField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerEnableAutoArriveDepartField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerHosStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerMobileCredentialsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerBelbemexOneGuidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerQuavitecDriverIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerQuavitecDriverSidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileApplicationType_WorkerMobileApplicationType {
            get {
                return this.MobileApplicationType_WorkerMobileApplicationTypeField;
            }
            set {
                this.MobileApplicationType_WorkerMobileApplicationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerContactNumber {
            get {
                return this.WorkerContactNumberField;
            }
            set {
                this.WorkerContactNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerCountryISO2Abbr {
            get {
                return this.WorkerCountryISO2AbbrField;
            }
            set {
                this.WorkerCountryISO2AbbrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEnableAutoArriveDepart {
            get {
                return this.WorkerEnableAutoArriveDepartField;
            }
            set {
                this.WorkerEnableAutoArriveDepartField = value;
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
        public bool WorkerHosStatus {
            get {
                return this.WorkerHosStatusField;
            }
            set {
                this.WorkerHosStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerMobileCredentials {
            get {
                return this.WorkerMobileCredentialsField;
            }
            set {
                this.WorkerMobileCredentialsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerName {
            get {
                return this.WorkerNameField;
            }
            set {
                this.WorkerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerBelbemexOneGuid {
            get {
                return this.WorkerBelbemexOneGuidField;
            }
            set {
                this.WorkerBelbemexOneGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerQuavitecDriverId {
            get {
                return this.WorkerQuavitecDriverIdField;
            }
            set {
                this.WorkerQuavitecDriverIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerQuavitecDriverSid {
            get {
                return this.WorkerQuavitecDriverSidField;
            }
            set {
                this.WorkerQuavitecDriverSidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerMobileApplicationType {
            get {
                return this.MobileApplicationType_WorkerMobileApplicationType;
            }
            set {
                this.MobileApplicationType_WorkerMobileApplicationType = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationEquipmentTypeRestrictionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocationEquipmentTypeRestrictionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ParentEntityIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RestrictionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EquipmentTypeRestrictionPropertyOptions RestrictionOptionsField;
        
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
        public bool ParentEntityIdentifier {
            get {
                return this.ParentEntityIdentifierField;
            }
            set {
                this.ParentEntityIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Restriction {
            get {
                return this.RestrictionField;
            }
            set {
                this.RestrictionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentTypeRestrictionPropertyOptions RestrictionOptions {
            get {
                return this.RestrictionOptionsField;
            }
            set {
                this.RestrictionOptionsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegionBasedAggregateRootEntityPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResourceEventSetPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BelbemexOneV3EntitySyncJobInfoPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BelbemexOneV3EntitySyncJobResultPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PerformanceMonitoringDataPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReportJobInfoPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CellPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CellSetPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SignatureCapturePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TelematicsPositionPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomFormResponsePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServicePatternAnalyzerJobInfoPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServicePatternAnalyzerResultPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScorecardTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderBasePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecurringOrderPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TerritoryPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TestRegionBasedObjectPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DailyPassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StrategicPassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AssignDaysPassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateTerritoriesPassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PassTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DailyPassTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StrategicPassTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AssignDaysPassTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateTerritoriesPassTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResourceExceptionPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResourceExceptionRulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RouteNotePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResourceEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RouteTemplateSetPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RouteTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RoutingSessionPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StrategicRoutingSessionPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DailyRoutingSessionPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnassignedOrderGroupPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceLocationSubstitutionPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileResultPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KpiExportJobInfoPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkerLogEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MobileTextAliasPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MobileScreenConfigurationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CriticalEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RoutePropertyOptions))]
    public class RegionBasedAggregateRootEntityPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RegionEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BelbemexOneV3EntitySyncJobInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class BelbemexOneV3EntitySyncJobInfoPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool FinishTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool JobFailureReason_FailureReasonField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool JobState_StateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private BelbemexOneV3EntitySyncJobResultPropertyOptions ResultOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool StartTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FinishTime {
            get {
                return this.FinishTimeField;
            }
            set {
                this.FinishTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool JobFailureReason_FailureReason {
            get {
                return this.JobFailureReason_FailureReasonField;
            }
            set {
                this.JobFailureReason_FailureReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool JobState_State {
            get {
                return this.JobState_StateField;
            }
            set {
                this.JobState_StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BelbemexOneV3EntitySyncJobResultPropertyOptions ResultOptions {
            get {
                return this.ResultOptionsField;
            }
            set {
                this.ResultOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FailureReason {
            get {
                return this.JobFailureReason_FailureReason;
            }
            set {
                this.JobFailureReason_FailureReason = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool State {
            get {
                return this.JobState_State;
            }
            set {
                this.JobState_State = value;
            }
        }
    }
}
