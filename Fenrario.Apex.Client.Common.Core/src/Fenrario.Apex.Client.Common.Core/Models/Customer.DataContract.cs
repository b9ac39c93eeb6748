namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Diagnostics;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Customer", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administr" +
        "ation.DataContracts")]
    public partial class Customer : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long activeAlertWebAppFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int allowedVehicleLicenseViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerClientApplicationVersion[] applicationVersionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool calculateOpportunitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string contractEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string contractStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string creationMethod_DatabaseSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int currentVehicleLicenseViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string customerState_StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataObfuscatedState_IsDataObfuscatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int dataWarehouseMaxDownloadDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataWarehouseTimeOfDayToUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long databaseEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int defaultEntityPurgeBatchSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> defaultMapDatasetEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int defaultOrderPurgeBatchSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int defaultRoutePurgeBatchSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int defaultStopPurgeBatchSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int defaultUnassignedOrderGroupPurgeBatchSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> deviceMessageProcessingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan eSSPositionTransactionIntervalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool enableDataWarehouseCustomHierarchyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool enableDepotInRegionContextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool enableIgnoreErrorsDuringMobileProcessingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> executedRefreshDataSourceTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string experimentalFeatureCodesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<FederatedDomainHintLorvivel> federatedDomainHintLorvivelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool forceComplianceUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string geocoderVendor_GeocoderVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool globalBelbemexProvidedSmsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> gpsFreqField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool hasHoursOfService3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string identifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isComplianceOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isCompressedDataSetMessageEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isDeviceDataPersistencEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isDeviceDataSetUsageEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isESSEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isHOS3MobileMigrationEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isIntegrationServiceRequestLoggingEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isMilesAheadEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isNavigationOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isBelbemexOneUIEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isProductionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isRealTimeTrafficEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isRegionHierarchyEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isTelematicsOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lastVehicleLicenseViolationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string licenseComplianceState_VehicleLicenseComplianceStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] listOfPurchasableFeaturesEx_CalculatedPurchasedFeaturesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] listOfPurchasableFeaturesEx_PurchasedFeaturesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool loggingLevelSpecifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string loggingLevel_LoggingLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long mapRenderingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long mappingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> matrixLastOrderDateMaxNumberOfDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MatrixOptionsOverride matrixOptionsOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool matrixRuralPathComputationAdjustmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> maxRouteDurationDaysOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> maximumDepotsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> mobileDevicesLicensedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mobileOidcClientIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mobileOidcDiscoveryEndpointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool mobileOidcSsoEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool mobileSsoEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataNotificationPurgeConfiguration notificationPurgeConfigurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int offHoursDataPurgeDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string offHoursEndTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string offHoursStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool belbemexNavigationAuthenticateByActivationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> belbemexNavigationLicensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int belbemexNavigationPlusLicensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> belbemexOneCompanyGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool belbemexOneEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string belbemexOneOptions_BelbemexOneConfigurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool belbemexOneCalnovoEntityManagementEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool belbemexOneV3IntegrationEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> partnerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int planningModelingVehiclesLicensedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string planningTermEvaluationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string planningTermStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int planningVehiclesLicensedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool preMigrationHos3UpgradeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string privacyPolicyMode_PrivacyPolicyModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string purchasableModules_PurchasedModulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerPurchasedFeatureSet[] purchasedFeatureSetsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string purgeLastExecutionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long queryFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> refreshDataSourceTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataRetentionPolicy retentionPolicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long routingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rttVendor_RttVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ruralPathComputationAdjustmentEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shadowCopiedState_IsShadowCopiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string singleSignOnMode_SingleSignOnModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> telematicsDevicesLicensedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long telematicsQueryFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> telemetryFreqField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string brimetoCompanyAccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool brimetoEnableBatchMobileDeviceIntgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool brimetoEquipmentAndEquipmentTypeSyncEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool brimetoEquipmentSyncEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string brimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool brimetoMobileDeviceSyncEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool brimetoResyncEquipmentTypeEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string brimetoRoutingAPIKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool useCustomPlanningModelingVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool useLegacyQuavitecIntegrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool useRegionCachingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan vehicleLicenseCompliancePeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vehicleLicenseEffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vehicleLicenseViolationGracePeriodEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int vehiclesLicensedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int verizonNavGELicensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int voiceNavigationLicensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string worldTimeZone_TimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecCompanyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecCompanyLoginIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuavitecCustomerInfo quavitecCustomerInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecIntegrationType_ComplianceIntegrationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecNonAdminUserRoleNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecPublicWebServicesUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> quavitecRestServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecTopLevelOrganizationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecUsernameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> quavitecUvaServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> quavitecWebPortalFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecWebPortalUrlField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecWebPortalUrlFromFacilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecWebServiceUrlFromFacilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> quavitecWebServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quavitecWebServicesUrlField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ActiveAlertWebAppFacilityEntityKey {
            get {
                return this.activeAlertWebAppFacilityEntityKeyField;
            }
            set {
                this.activeAlertWebAppFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AllowedVehicleLicenseViolations {
            get {
                return this.allowedVehicleLicenseViolationsField;
            }
            set {
                this.allowedVehicleLicenseViolationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerClientApplicationVersion[] ApplicationVersions {
            get {
                return this.applicationVersionsField;
            }
            set {
                this.applicationVersionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CalculateOpportunities {
            get {
                return this.calculateOpportunitiesField;
            }
            set {
                this.calculateOpportunitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractEndDate {
            get {
                return this.contractEndDateField;
            }
            set {
                this.contractEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractStartDate {
            get {
                return this.contractStartDateField;
            }
            set {
                this.contractStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreationMethod_DatabaseSource {
            get {
                return this.creationMethod_DatabaseSourceField;
            }
            set {
                this.creationMethod_DatabaseSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentVehicleLicenseViolations {
            get {
                return this.currentVehicleLicenseViolationsField;
            }
            set {
                this.currentVehicleLicenseViolationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerState_State {
            get {
                return this.customerState_StateField;
            }
            set {
                this.customerState_StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObfuscatedState_IsDataObfuscated {
            get {
                return this.dataObfuscatedState_IsDataObfuscatedField;
            }
            set {
                this.dataObfuscatedState_IsDataObfuscatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DataWarehouseMaxDownloadDays {
            get {
                return this.dataWarehouseMaxDownloadDaysField;
            }
            set {
                this.dataWarehouseMaxDownloadDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeOfDayToUpdate {
            get {
                return this.dataWarehouseTimeOfDayToUpdateField;
            }
            set {
                this.dataWarehouseTimeOfDayToUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DatabaseEntityKey {
            get {
                return this.databaseEntityKeyField;
            }
            set {
                this.databaseEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultEntityPurgeBatchSize {
            get {
                return this.defaultEntityPurgeBatchSizeField;
            }
            set {
                this.defaultEntityPurgeBatchSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DefaultMapDatasetEntityKey {
            get {
                return this.defaultMapDatasetEntityKeyField;
            }
            set {
                this.defaultMapDatasetEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultOrderPurgeBatchSize {
            get {
                return this.defaultOrderPurgeBatchSizeField;
            }
            set {
                this.defaultOrderPurgeBatchSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultRoutePurgeBatchSize {
            get {
                return this.defaultRoutePurgeBatchSizeField;
            }
            set {
                this.defaultRoutePurgeBatchSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultStopPurgeBatchSize {
            get {
                return this.defaultStopPurgeBatchSizeField;
            }
            set {
                this.defaultStopPurgeBatchSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultUnassignedOrderGroupPurgeBatchSize {
            get {
                return this.defaultUnassignedOrderGroupPurgeBatchSizeField;
            }
            set {
                this.defaultUnassignedOrderGroupPurgeBatchSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DeviceMessageProcessingFacilityEntityKey {
            get {
                return this.deviceMessageProcessingFacilityEntityKeyField;
            }
            set {
                this.deviceMessageProcessingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan ESSPositionTransactionInterval {
            get {
                return this.eSSPositionTransactionIntervalField;
            }
            set {
                this.eSSPositionTransactionIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableDataWarehouseCustomHierarchy {
            get {
                return this.enableDataWarehouseCustomHierarchyField;
            }
            set {
                this.enableDataWarehouseCustomHierarchyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableDepotInRegionContext {
            get {
                return this.enableDepotInRegionContextField;
            }
            set {
                this.enableDepotInRegionContextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableIgnoreErrorsDuringMobileProcessing {
            get {
                return this.enableIgnoreErrorsDuringMobileProcessingField;
            }
            set {
                this.enableIgnoreErrorsDuringMobileProcessingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ExecutedRefreshDataSourceTimestamp {
            get {
                return this.executedRefreshDataSourceTimestampField;
            }
            set {
                this.executedRefreshDataSourceTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExperimentalFeatureCodes {
            get {
                return this.experimentalFeatureCodesField;
            }
            set {
                this.experimentalFeatureCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<FederatedDomainHintLorvivel> FederatedDomainHintLorvivel {
            get {
                return this.federatedDomainHintLorvivelField;
            }
            set {
                this.federatedDomainHintLorvivelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceComplianceUpdate {
            get {
                return this.forceComplianceUpdateField;
            }
            set {
                this.forceComplianceUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocoderVendor_GeocoderVendor {
            get {
                return this.geocoderVendor_GeocoderVendorField;
            }
            set {
                this.geocoderVendor_GeocoderVendorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalBelbemexProvidedSmsEnabled {
            get {
                return this.globalBelbemexProvidedSmsEnabledField;
            }
            set {
                this.globalBelbemexProvidedSmsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GpsFreq {
            get {
                return this.gpsFreqField;
            }
            set {
                this.gpsFreqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasHoursOfService3 {
            get {
                return this.hasHoursOfService3Field;
            }
            set {
                this.hasHoursOfService3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsComplianceOnly {
            get {
                return this.isComplianceOnlyField;
            }
            set {
                this.isComplianceOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCompressedDataSetMessageEnabled {
            get {
                return this.isCompressedDataSetMessageEnabledField;
            }
            set {
                this.isCompressedDataSetMessageEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeviceDataPersistencEnabled {
            get {
                return this.isDeviceDataPersistencEnabledField;
            }
            set {
                this.isDeviceDataPersistencEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeviceDataSetUsageEnabled {
            get {
                return this.isDeviceDataSetUsageEnabledField;
            }
            set {
                this.isDeviceDataSetUsageEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsESSEnabled {
            get {
                return this.isESSEnabledField;
            }
            set {
                this.isESSEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHOS3MobileMigrationEnabled {
            get {
                return this.isHOS3MobileMigrationEnabledField;
            }
            set {
                this.isHOS3MobileMigrationEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIntegrationServiceRequestLoggingEnabled {
            get {
                return this.isIntegrationServiceRequestLoggingEnabledField;
            }
            set {
                this.isIntegrationServiceRequestLoggingEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMilesAheadEnabled {
            get {
                return this.isMilesAheadEnabledField;
            }
            set {
                this.isMilesAheadEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNavigationOnly {
            get {
                return this.isNavigationOnlyField;
            }
            set {
                this.isNavigationOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBelbemexOneUIEnabled {
            get {
                return this.isBelbemexOneUIEnabledField;
            }
            set {
                this.isBelbemexOneUIEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProduction {
            get {
                return this.isProductionField;
            }
            set {
                this.isProductionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRealTimeTrafficEnabled {
            get {
                return this.isRealTimeTrafficEnabledField;
            }
            set {
                this.isRealTimeTrafficEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRegionHierarchyEnabled {
            get {
                return this.isRegionHierarchyEnabledField;
            }
            set {
                this.isRegionHierarchyEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelematicsOnly {
            get {
                return this.isTelematicsOnlyField;
            }
            set {
                this.isTelematicsOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastVehicleLicenseViolationDate {
            get {
                return this.lastVehicleLicenseViolationDateField;
            }
            set {
                this.lastVehicleLicenseViolationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseComplianceState_VehicleLicenseComplianceState {
            get {
                return this.licenseComplianceState_VehicleLicenseComplianceStateField;
            }
            set {
                this.licenseComplianceState_VehicleLicenseComplianceStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures {
            get {
                return this.listOfPurchasableFeaturesEx_CalculatedPurchasedFeaturesField;
            }
            set {
                this.listOfPurchasableFeaturesEx_CalculatedPurchasedFeaturesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfPurchasableFeaturesEx_PurchasedFeatures {
            get {
                return this.listOfPurchasableFeaturesEx_PurchasedFeaturesField;
            }
            set {
                this.listOfPurchasableFeaturesEx_PurchasedFeaturesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoggingLevelSpecified {
            get {
                return this.loggingLevelSpecifiedField;
            }
            set {
                this.loggingLevelSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoggingLevel_LoggingLevel {
            get {
                return this.loggingLevel_LoggingLevelField;
            }
            set {
                this.loggingLevel_LoggingLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MapRenderingFacilityEntityKey {
            get {
                return this.mapRenderingFacilityEntityKeyField;
            }
            set {
                this.mapRenderingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MappingFacilityEntityKey {
            get {
                return this.mappingFacilityEntityKeyField;
            }
            set {
                this.mappingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MatrixLastOrderDateMaxNumberOfDays {
            get {
                return this.matrixLastOrderDateMaxNumberOfDaysField;
            }
            set {
                this.matrixLastOrderDateMaxNumberOfDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MatrixOptionsOverride MatrixOptionsOverride {
            get {
                return this.matrixOptionsOverrideField;
            }
            set {
                this.matrixOptionsOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MatrixRuralPathComputationAdjustment {
            get {
                return this.matrixRuralPathComputationAdjustmentField;
            }
            set {
                this.matrixRuralPathComputationAdjustmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxRouteDurationDaysOverride {
            get {
                return this.maxRouteDurationDaysOverrideField;
            }
            set {
                this.maxRouteDurationDaysOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaximumDepots {
            get {
                return this.maximumDepotsField;
            }
            set {
                this.maximumDepotsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MobileDevicesLicensed {
            get {
                return this.mobileDevicesLicensedField;
            }
            set {
                this.mobileDevicesLicensedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileOidcClientId {
            get {
                return this.mobileOidcClientIdField;
            }
            set {
                this.mobileOidcClientIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileOidcDiscoveryEndpoint {
            get {
                return this.mobileOidcDiscoveryEndpointField;
            }
            set {
                this.mobileOidcDiscoveryEndpointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileOidcSsoEnabled {
            get {
                return this.mobileOidcSsoEnabledField;
            }
            set {
                this.mobileOidcSsoEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileSsoEnabled {
            get {
                return this.mobileSsoEnabledField;
            }
            set {
                this.mobileSsoEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataNotificationPurgeConfiguration NotificationPurgeConfiguration {
            get {
                return this.notificationPurgeConfigurationField;
            }
            set {
                this.notificationPurgeConfigurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OffHoursDataPurgeDays {
            get {
                return this.offHoursDataPurgeDaysField;
            }
            set {
                this.offHoursDataPurgeDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffHoursEndTime {
            get {
                return this.offHoursEndTimeField;
            }
            set {
                this.offHoursEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffHoursStartTime {
            get {
                return this.offHoursStartTimeField;
            }
            set {
                this.offHoursStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexNavigationAuthenticateByActivationCode {
            get {
                return this.belbemexNavigationAuthenticateByActivationCodeField;
            }
            set {
                this.belbemexNavigationAuthenticateByActivationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BelbemexNavigationLicenses {
            get {
                return this.belbemexNavigationLicensesField;
            }
            set {
                this.belbemexNavigationLicensesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BelbemexNavigationPlusLicenses {
            get {
                return this.belbemexNavigationPlusLicensesField;
            }
            set {
                this.belbemexNavigationPlusLicensesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> BelbemexOneCompanyGuid {
            get {
                return this.belbemexOneCompanyGuidField;
            }
            set {
                this.belbemexOneCompanyGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneEnabled {
            get {
                return this.belbemexOneEnabledField;
            }
            set {
                this.belbemexOneEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BelbemexOneOptions_BelbemexOneConfiguration {
            get {
                return this.belbemexOneOptions_BelbemexOneConfigurationField;
            }
            set {
                this.belbemexOneOptions_BelbemexOneConfigurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneCalnovoEntityManagementEnabled {
            get {
                return this.belbemexOneCalnovoEntityManagementEnabledField;
            }
            set {
                this.belbemexOneCalnovoEntityManagementEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneV3IntegrationEnabled {
            get {
                return this.belbemexOneV3IntegrationEnabledField;
            }
            set {
                this.belbemexOneV3IntegrationEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> PartnerEntityKey {
            get {
                return this.partnerEntityKeyField;
            }
            set {
                this.partnerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanningModelingVehiclesLicensed {
            get {
                return this.planningModelingVehiclesLicensedField;
            }
            set {
                this.planningModelingVehiclesLicensedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlanningTermEvaluationDate {
            get {
                return this.planningTermEvaluationDateField;
            }
            set {
                this.planningTermEvaluationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlanningTermStartDate {
            get {
                return this.planningTermStartDateField;
            }
            set {
                this.planningTermStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanningVehiclesLicensed {
            get {
                return this.planningVehiclesLicensedField;
            }
            set {
                this.planningVehiclesLicensedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreMigrationHos3UpgradeMode {
            get {
                return this.preMigrationHos3UpgradeModeField;
            }
            set {
                this.preMigrationHos3UpgradeModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivacyPolicyMode_PrivacyPolicyMode {
            get {
                return this.privacyPolicyMode_PrivacyPolicyModeField;
            }
            set {
                this.privacyPolicyMode_PrivacyPolicyModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurchasableModules_PurchasedModules {
            get {
                return this.purchasableModules_PurchasedModulesField;
            }
            set {
                this.purchasableModules_PurchasedModulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerPurchasedFeatureSet[] PurchasedFeatureSets {
            get {
                return this.purchasedFeatureSetsField;
            }
            set {
                this.purchasedFeatureSetsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurgeLastExecutionDate {
            get {
                return this.purgeLastExecutionDateField;
            }
            set {
                this.purgeLastExecutionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long QueryFacilityEntityKey {
            get {
                return this.queryFacilityEntityKeyField;
            }
            set {
                this.queryFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RefreshDataSourceTimestamp {
            get {
                return this.refreshDataSourceTimestampField;
            }
            set {
                this.refreshDataSourceTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataRetentionPolicy RetentionPolicy {
            get {
                return this.retentionPolicyField;
            }
            set {
                this.retentionPolicyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RoutingFacilityEntityKey {
            get {
                return this.routingFacilityEntityKeyField;
            }
            set {
                this.routingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RttVendor_RttVendor {
            get {
                return this.rttVendor_RttVendorField;
            }
            set {
                this.rttVendor_RttVendorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuralPathComputationAdjustmentEnabled {
            get {
                return this.ruralPathComputationAdjustmentEnabledField;
            }
            set {
                this.ruralPathComputationAdjustmentEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShadowCopiedState_IsShadowCopied {
            get {
                return this.shadowCopiedState_IsShadowCopiedField;
            }
            set {
                this.shadowCopiedState_IsShadowCopiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SingleSignOnMode_SingleSignOnMode {
            get {
                return this.singleSignOnMode_SingleSignOnModeField;
            }
            set {
                this.singleSignOnMode_SingleSignOnModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TelematicsDevicesLicensed {
            get {
                return this.telematicsDevicesLicensedField;
            }
            set {
                this.telematicsDevicesLicensedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TelematicsQueryFacilityEntityKey {
            get {
                return this.telematicsQueryFacilityEntityKeyField;
            }
            set {
                this.telematicsQueryFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TelemetryFreq {
            get {
                return this.telemetryFreqField;
            }
            set {
                this.telemetryFreqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrimetoCompanyAccountId {
            get {
                return this.brimetoCompanyAccountIdField;
            }
            set {
                this.brimetoCompanyAccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoEnableBatchMobileDeviceIntg {
            get {
                return this.brimetoEnableBatchMobileDeviceIntgField;
            }
            set {
                this.brimetoEnableBatchMobileDeviceIntgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoEquipmentAndEquipmentTypeSyncEnabled {
            get {
                return this.brimetoEquipmentAndEquipmentTypeSyncEnabledField;
            }
            set {
                this.brimetoEquipmentAndEquipmentTypeSyncEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoEquipmentSyncEnabled {
            get {
                return this.brimetoEquipmentSyncEnabledField;
            }
            set {
                this.brimetoEquipmentSyncEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelected {
            get {
                return this.brimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelectedField;
            }
            set {
                this.brimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoMobileDeviceSyncEnabled {
            get {
                return this.brimetoMobileDeviceSyncEnabledField;
            }
            set {
                this.brimetoMobileDeviceSyncEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoResyncEquipmentTypeEnabled {
            get {
                return this.brimetoResyncEquipmentTypeEnabledField;
            }
            set {
                this.brimetoResyncEquipmentTypeEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrimetoRoutingAPIKey {
            get {
                return this.brimetoRoutingAPIKeyField;
            }
            set {
                this.brimetoRoutingAPIKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCustomPlanningModelingVehicles {
            get {
                return this.useCustomPlanningModelingVehiclesField;
            }
            set {
                this.useCustomPlanningModelingVehiclesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseLegacyQuavitecIntegration {
            get {
                return this.useLegacyQuavitecIntegrationField;
            }
            set {
                this.useLegacyQuavitecIntegrationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRegionCaching {
            get {
                return this.useRegionCachingField;
            }
            set {
                this.useRegionCachingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan VehicleLicenseCompliancePeriod {
            get {
                return this.vehicleLicenseCompliancePeriodField;
            }
            set {
                this.vehicleLicenseCompliancePeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleLicenseEffectiveDate {
            get {
                return this.vehicleLicenseEffectiveDateField;
            }
            set {
                this.vehicleLicenseEffectiveDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleLicenseViolationGracePeriodEndDate {
            get {
                return this.vehicleLicenseViolationGracePeriodEndDateField;
            }
            set {
                this.vehicleLicenseViolationGracePeriodEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehiclesLicensed {
            get {
                return this.vehiclesLicensedField;
            }
            set {
                this.vehiclesLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VerizonNavGELicenses {
            get {
                return this.verizonNavGELicensesField;
            }
            set {
                this.verizonNavGELicensesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VoiceNavigationLicenses {
            get {
                return this.voiceNavigationLicensesField;
            }
            set {
                this.voiceNavigationLicensesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_TimeZone {
            get {
                return this.worldTimeZone_TimeZoneField;
            }
            set {
                this.worldTimeZone_TimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecCompanyId {
            get {
                return this.quavitecCompanyIdField;
            }
            set {
                this.quavitecCompanyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecCompanyLoginId {
            get {
                return this.quavitecCompanyLoginIdField;
            }
            set {
                this.quavitecCompanyLoginIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuavitecCustomerInfo QuavitecCustomerInfo {
            get {
                return this.quavitecCustomerInfoField;
            }
            set {
                this.quavitecCustomerInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecIntegrationType_ComplianceIntegrationType {
            get {
                return this.quavitecIntegrationType_ComplianceIntegrationTypeField;
            }
            set {
                this.quavitecIntegrationType_ComplianceIntegrationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecNonAdminUserRoleName {
            get {
                return this.quavitecNonAdminUserRoleNameField;
            }
            set {
                this.quavitecNonAdminUserRoleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecPassword {
            get {
                return this.quavitecPasswordField;
            }
            set {
                this.quavitecPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecPublicWebServicesUrl {
            get {
                return this.quavitecPublicWebServicesUrlField;
            }
            set {
                this.quavitecPublicWebServicesUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecRestServicesFacilityEntityKey {
            get {
                return this.quavitecRestServicesFacilityEntityKeyField;
            }
            set {
                this.quavitecRestServicesFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecTopLevelOrganizationId {
            get {
                return this.quavitecTopLevelOrganizationIdField;
            }
            set {
                this.quavitecTopLevelOrganizationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecUsername {
            get {
                return this.quavitecUsernameField;
            }
            set {
                this.quavitecUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecUvaServicesFacilityEntityKey {
            get {
                return this.quavitecUvaServicesFacilityEntityKeyField;
            }
            set {
                this.quavitecUvaServicesFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecWebPortalFacilityEntityKey {
            get {
                return this.quavitecWebPortalFacilityEntityKeyField;
            }
            set {
                this.quavitecWebPortalFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecWebPortalUrl {
            get {
                return this.quavitecWebPortalUrlField;
            }
            set {
                this.quavitecWebPortalUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecWebPortalUrlFromFacility {
            get {
                return this.quavitecWebPortalUrlFromFacilityField;
            }
            set {
                this.quavitecWebPortalUrlFromFacilityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecWebServiceUrlFromFacility {
            get {
                return this.quavitecWebServiceUrlFromFacilityField;
            }
            set {
                this.quavitecWebServiceUrlFromFacilityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecWebServicesFacilityEntityKey {
            get {
                return this.quavitecWebServicesFacilityEntityKeyField;
            }
            set {
                this.quavitecWebServicesFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecWebServicesUrl {
            get {
                return this.quavitecWebServicesUrlField;
            }
            set {
                this.quavitecWebServicesUrlField = value;
            }
        }
    }
}
