namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataCon" +
        "tracts")]
    public class CustomerPropertyOptions : DomainEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowedVehicleLicenseViolationsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplicationVersionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ComplianceIntegrationTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CurrentVehicleLicenseViolationsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerClientApplicationVersionPropertyOptions CustomerClientApplicationVersionPropertyOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomerSpecificSchemaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomerState_StateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataObfuscatedState_IsDataObfuscatedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseMaxDownloadDaysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DefaultMapDatasetEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeviceMessageProcessingFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ESSPositionTransactionIntervalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableDataWarehouseCustomHierarchyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableDepotInRegionContextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableIgnoreErrorsDuringMobileProcessingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExecutedRefreshDataSourceTimestampField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExperimentalFeatureCodesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FederatedDomainHintLorvivelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceComplianceUpdateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocoderVendor_GeocoderVendorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlobalBelbemexProvidedSmsEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GpsFreqField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsComplianceOnlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCompressedDataSetMessageEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeviceDataPersistencEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeviceDataSetUsageEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsESSEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHOS3MobileMigrationEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsIntegrationServiceRequestLoggingEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMilesAheadEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNavigationOnlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBelbemexOneUIEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRealTimeTrafficEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRegionHierarchyEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTelematicsOnlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastVehicleLicenseViolationDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LicenseComplianceState_VehicleLicenseComplianceStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ListOfPurchasableFeaturesEx_CalculatedPurchasedFeaturesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ListOfPurchasableFeaturesEx_PurchasedFeaturesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoggingLevelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoggingLevelSpecifiedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MapRenderingFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MappingFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MatrixLastOrderDateMaxNumberOfDaysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MatrixOptionsOverrideField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Distance1> MatrixOptionsOverrideMaxDepotDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MatrixOptionsOverrideMaxFriendCountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Distance1> MatrixOptionsOverrideMaxFriendDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MatrixRuralPathComputationAdjustmentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxRouteDurationDaysOverrideField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaximumDepotsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileDevicesLicensedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileSsoEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotificationPurgeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataNotificationPurgeConfigurationProperty NotificationPurgeConfigurationOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexNavigationAuthenticateByActivationCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexNavigationLicensesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexNavigationPlusLicensesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexOneCompanyGuidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexOneEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexOneOptions_BelbemexOneConfigurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexOneQtracsEntityManagementEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexOneV3IntegrationEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartnerEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlanningModelingVehiclesLicensedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlanningTermEvaluationDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlanningTermStartDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlanningVehiclesLicensedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreMigrationHos3UpgradeModeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrivacyPolicyMode_PrivacyPolicyModeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PurchasableModules_PurchasedModulesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PurchasedFeatureSetsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PurgeLastExecutionDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QueryFacilityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QueryFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RefreshDataSourceTimestampField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetentionPolicyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataRetentionPolicyPropertyOptions RetentionPolicyOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoutingFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RttVendor_RttVendorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuralPathComputationAdjustmentEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShadowCopiedState_IsShadowCopiedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SingleSignOnMode_SingleSignOnModeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsDevicesLicensedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelemetryFreqField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoCompanyAccountIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoEnableBatchMobileDeviceIntgField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoEquipmentAndEquipmentTypeSyncEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoEquipmentSyncEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelectedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoMobileDeviceSyncEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoResyncEquipmentTypeEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BrimetoRoutingAPIKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseLegacyQuavitecIntegrationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseRegionCachingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VehicleLicenseCompliancePeriodField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VehicleLicenseEffectiveDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VehiclesLicensedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VerizonNavGELicensesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VoiceNavigationLicensesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_TimeZoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecCompanyDisplayIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecCompanyIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecCompanyLoginIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecNonAdminUserRoleNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecPasswordField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecPublicWebServicesUrlField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecRestServicesFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecTopLevelOrganizationIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecUsernameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecUvaServicesFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecWebPortalFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecWebPortalUrlField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecWebPortalUrlFromFacilityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecWebServicesFacilityEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecWebServicesUrlField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowedVehicleLicenseViolations {
            get {
                return this.AllowedVehicleLicenseViolationsField;
            }
            set {
                this.AllowedVehicleLicenseViolationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplicationVersions {
            get {
                return this.ApplicationVersionsField;
            }
            set {
                this.ApplicationVersionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComplianceIntegrationType {
            get {
                return this.ComplianceIntegrationTypeField;
            }
            set {
                this.ComplianceIntegrationTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CurrentVehicleLicenseViolations {
            get {
                return this.CurrentVehicleLicenseViolationsField;
            }
            set {
                this.CurrentVehicleLicenseViolationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerClientApplicationVersionPropertyOptions CustomerClientApplicationVersionPropertyOptions {
            get {
                return this.CustomerClientApplicationVersionPropertyOptionsField;
            }
            set {
                this.CustomerClientApplicationVersionPropertyOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerSpecificSchema {
            get {
                return this.CustomerSpecificSchemaField;
            }
            set {
                this.CustomerSpecificSchemaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerState_State {
            get {
                return this.CustomerState_StateField;
            }
            set {
                this.CustomerState_StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataObfuscatedState_IsDataObfuscated {
            get {
                return this.DataObfuscatedState_IsDataObfuscatedField;
            }
            set {
                this.DataObfuscatedState_IsDataObfuscatedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseMaxDownloadDays {
            get {
                return this.DataWarehouseMaxDownloadDaysField;
            }
            set {
                this.DataWarehouseMaxDownloadDaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultMapDatasetEntityKey {
            get {
                return this.DefaultMapDatasetEntityKeyField;
            }
            set {
                this.DefaultMapDatasetEntityKeyField = value;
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
        public bool DeviceMessageProcessingFacilityEntityKey {
            get {
                return this.DeviceMessageProcessingFacilityEntityKeyField;
            }
            set {
                this.DeviceMessageProcessingFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ESSPositionTransactionInterval {
            get {
                return this.ESSPositionTransactionIntervalField;
            }
            set {
                this.ESSPositionTransactionIntervalField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableDataWarehouseCustomHierarchy {
            get {
                return this.EnableDataWarehouseCustomHierarchyField;
            }
            set {
                this.EnableDataWarehouseCustomHierarchyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableDepotInRegionContext {
            get {
                return this.EnableDepotInRegionContextField;
            }
            set {
                this.EnableDepotInRegionContextField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableIgnoreErrorsDuringMobileProcessing {
            get {
                return this.EnableIgnoreErrorsDuringMobileProcessingField;
            }
            set {
                this.EnableIgnoreErrorsDuringMobileProcessingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExecutedRefreshDataSourceTimestamp {
            get {
                return this.ExecutedRefreshDataSourceTimestampField;
            }
            set {
                this.ExecutedRefreshDataSourceTimestampField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExperimentalFeatureCodes {
            get {
                return this.ExperimentalFeatureCodesField;
            }
            set {
                this.ExperimentalFeatureCodesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FederatedDomainHintLorvivel {
            get {
                return this.FederatedDomainHintLorvivelField;
            }
            set {
                this.FederatedDomainHintLorvivelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceComplianceUpdate {
            get {
                return this.ForceComplianceUpdateField;
            }
            set {
                this.ForceComplianceUpdateField = value;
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
        public bool GlobalBelbemexProvidedSmsEnabled {
            get {
                return this.GlobalBelbemexProvidedSmsEnabledField;
            }
            set {
                this.GlobalBelbemexProvidedSmsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GpsFreq {
            get {
                return this.GpsFreqField;
            }
            set {
                this.GpsFreqField = value;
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
        public bool IsComplianceOnly {
            get {
                return this.IsComplianceOnlyField;
            }
            set {
                this.IsComplianceOnlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCompressedDataSetMessageEnabled {
            get {
                return this.IsCompressedDataSetMessageEnabledField;
            }
            set {
                this.IsCompressedDataSetMessageEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeviceDataPersistencEnabled {
            get {
                return this.IsDeviceDataPersistencEnabledField;
            }
            set {
                this.IsDeviceDataPersistencEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeviceDataSetUsageEnabled {
            get {
                return this.IsDeviceDataSetUsageEnabledField;
            }
            set {
                this.IsDeviceDataSetUsageEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsESSEnabled {
            get {
                return this.IsESSEnabledField;
            }
            set {
                this.IsESSEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHOS3MobileMigrationEnabled {
            get {
                return this.IsHOS3MobileMigrationEnabledField;
            }
            set {
                this.IsHOS3MobileMigrationEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIntegrationServiceRequestLoggingEnabled {
            get {
                return this.IsIntegrationServiceRequestLoggingEnabledField;
            }
            set {
                this.IsIntegrationServiceRequestLoggingEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMilesAheadEnabled {
            get {
                return this.IsMilesAheadEnabledField;
            }
            set {
                this.IsMilesAheadEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNavigationOnly {
            get {
                return this.IsNavigationOnlyField;
            }
            set {
                this.IsNavigationOnlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBelbemexOneUIEnabled {
            get {
                return this.IsBelbemexOneUIEnabledField;
            }
            set {
                this.IsBelbemexOneUIEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRealTimeTrafficEnabled {
            get {
                return this.IsRealTimeTrafficEnabledField;
            }
            set {
                this.IsRealTimeTrafficEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRegionHierarchyEnabled {
            get {
                return this.IsRegionHierarchyEnabledField;
            }
            set {
                this.IsRegionHierarchyEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelematicsOnly {
            get {
                return this.IsTelematicsOnlyField;
            }
            set {
                this.IsTelematicsOnlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastVehicleLicenseViolationDate {
            get {
                return this.LastVehicleLicenseViolationDateField;
            }
            set {
                this.LastVehicleLicenseViolationDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LicenseComplianceState_VehicleLicenseComplianceState {
            get {
                return this.LicenseComplianceState_VehicleLicenseComplianceStateField;
            }
            set {
                this.LicenseComplianceState_VehicleLicenseComplianceStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures {
            get {
                return this.ListOfPurchasableFeaturesEx_CalculatedPurchasedFeaturesField;
            }
            set {
                this.ListOfPurchasableFeaturesEx_CalculatedPurchasedFeaturesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ListOfPurchasableFeaturesEx_PurchasedFeatures {
            get {
                return this.ListOfPurchasableFeaturesEx_PurchasedFeaturesField;
            }
            set {
                this.ListOfPurchasableFeaturesEx_PurchasedFeaturesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoggingLevel {
            get {
                return this.LoggingLevelField;
            }
            set {
                this.LoggingLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoggingLevelSpecified {
            get {
                return this.LoggingLevelSpecifiedField;
            }
            set {
                this.LoggingLevelSpecifiedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MapRenderingFacilityEntityKey {
            get {
                return this.MapRenderingFacilityEntityKeyField;
            }
            set {
                this.MapRenderingFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MappingFacilityEntityKey {
            get {
                return this.MappingFacilityEntityKeyField;
            }
            set {
                this.MappingFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MatrixLastOrderDateMaxNumberOfDays {
            get {
                return this.MatrixLastOrderDateMaxNumberOfDaysField;
            }
            set {
                this.MatrixLastOrderDateMaxNumberOfDaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MatrixOptionsOverride {
            get {
                return this.MatrixOptionsOverrideField;
            }
            set {
                this.MatrixOptionsOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Distance1> MatrixOptionsOverrideMaxDepotDistance {
            get {
                return this.MatrixOptionsOverrideMaxDepotDistanceField;
            }
            set {
                this.MatrixOptionsOverrideMaxDepotDistanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MatrixOptionsOverrideMaxFriendCount {
            get {
                return this.MatrixOptionsOverrideMaxFriendCountField;
            }
            set {
                this.MatrixOptionsOverrideMaxFriendCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Distance1> MatrixOptionsOverrideMaxFriendDistance {
            get {
                return this.MatrixOptionsOverrideMaxFriendDistanceField;
            }
            set {
                this.MatrixOptionsOverrideMaxFriendDistanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MatrixRuralPathComputationAdjustment {
            get {
                return this.MatrixRuralPathComputationAdjustmentField;
            }
            set {
                this.MatrixRuralPathComputationAdjustmentField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxRouteDurationDaysOverride {
            get {
                return this.MaxRouteDurationDaysOverrideField;
            }
            set {
                this.MaxRouteDurationDaysOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaximumDepots {
            get {
                return this.MaximumDepotsField;
            }
            set {
                this.MaximumDepotsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileDevicesLicensed {
            get {
                return this.MobileDevicesLicensedField;
            }
            set {
                this.MobileDevicesLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileSsoEnabled {
            get {
                return this.MobileSsoEnabledField;
            }
            set {
                this.MobileSsoEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationPurge {
            get {
                return this.NotificationPurgeField;
            }
            set {
                this.NotificationPurgeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataNotificationPurgeConfigurationProperty NotificationPurgeConfigurationOptions {
            get {
                return this.NotificationPurgeConfigurationOptionsField;
            }
            set {
                this.NotificationPurgeConfigurationOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexNavigationAuthenticateByActivationCode {
            get {
                return this.BelbemexNavigationAuthenticateByActivationCodeField;
            }
            set {
                this.BelbemexNavigationAuthenticateByActivationCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexNavigationLicenses {
            get {
                return this.BelbemexNavigationLicensesField;
            }
            set {
                this.BelbemexNavigationLicensesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexNavigationPlusLicenses {
            get {
                return this.BelbemexNavigationPlusLicensesField;
            }
            set {
                this.BelbemexNavigationPlusLicensesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneCompanyGuid {
            get {
                return this.BelbemexOneCompanyGuidField;
            }
            set {
                this.BelbemexOneCompanyGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneEnabled {
            get {
                return this.BelbemexOneEnabledField;
            }
            set {
                this.BelbemexOneEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneOptions_BelbemexOneConfiguration {
            get {
                return this.BelbemexOneOptions_BelbemexOneConfigurationField;
            }
            set {
                this.BelbemexOneOptions_BelbemexOneConfigurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneQtracsEntityManagementEnabled {
            get {
                return this.BelbemexOneQtracsEntityManagementEnabledField;
            }
            set {
                this.BelbemexOneQtracsEntityManagementEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneV3IntegrationEnabled {
            get {
                return this.BelbemexOneV3IntegrationEnabledField;
            }
            set {
                this.BelbemexOneV3IntegrationEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartnerEntityKey {
            get {
                return this.PartnerEntityKeyField;
            }
            set {
                this.PartnerEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlanningModelingVehiclesLicensed {
            get {
                return this.PlanningModelingVehiclesLicensedField;
            }
            set {
                this.PlanningModelingVehiclesLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlanningTermEvaluationDate {
            get {
                return this.PlanningTermEvaluationDateField;
            }
            set {
                this.PlanningTermEvaluationDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlanningTermStartDate {
            get {
                return this.PlanningTermStartDateField;
            }
            set {
                this.PlanningTermStartDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlanningVehiclesLicensed {
            get {
                return this.PlanningVehiclesLicensedField;
            }
            set {
                this.PlanningVehiclesLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreMigrationHos3UpgradeMode {
            get {
                return this.PreMigrationHos3UpgradeModeField;
            }
            set {
                this.PreMigrationHos3UpgradeModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrivacyPolicyMode_PrivacyPolicyMode {
            get {
                return this.PrivacyPolicyMode_PrivacyPolicyModeField;
            }
            set {
                this.PrivacyPolicyMode_PrivacyPolicyModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PurchasableModules_PurchasedModules {
            get {
                return this.PurchasableModules_PurchasedModulesField;
            }
            set {
                this.PurchasableModules_PurchasedModulesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PurchasedFeatureSets {
            get {
                return this.PurchasedFeatureSetsField;
            }
            set {
                this.PurchasedFeatureSetsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PurgeLastExecutionDate {
            get {
                return this.PurgeLastExecutionDateField;
            }
            set {
                this.PurgeLastExecutionDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QueryFacility {
            get {
                return this.QueryFacilityField;
            }
            set {
                this.QueryFacilityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QueryFacilityEntityKey {
            get {
                return this.QueryFacilityEntityKeyField;
            }
            set {
                this.QueryFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RefreshDataSourceTimestamp {
            get {
                return this.RefreshDataSourceTimestampField;
            }
            set {
                this.RefreshDataSourceTimestampField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionPolicy {
            get {
                return this.RetentionPolicyField;
            }
            set {
                this.RetentionPolicyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataRetentionPolicyPropertyOptions RetentionPolicyOptions {
            get {
                return this.RetentionPolicyOptionsField;
            }
            set {
                this.RetentionPolicyOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoutingFacilityEntityKey {
            get {
                return this.RoutingFacilityEntityKeyField;
            }
            set {
                this.RoutingFacilityEntityKeyField = value;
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
        public bool RuralPathComputationAdjustmentEnabled {
            get {
                return this.RuralPathComputationAdjustmentEnabledField;
            }
            set {
                this.RuralPathComputationAdjustmentEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShadowCopiedState_IsShadowCopied {
            get {
                return this.ShadowCopiedState_IsShadowCopiedField;
            }
            set {
                this.ShadowCopiedState_IsShadowCopiedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SingleSignOnMode_SingleSignOnMode {
            get {
                return this.SingleSignOnMode_SingleSignOnModeField;
            }
            set {
                this.SingleSignOnMode_SingleSignOnModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsDevicesLicensed {
            get {
                return this.TelematicsDevicesLicensedField;
            }
            set {
                this.TelematicsDevicesLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelemetryFreq {
            get {
                return this.TelemetryFreqField;
            }
            set {
                this.TelemetryFreqField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoCompanyAccountId {
            get {
                return this.BrimetoCompanyAccountIdField;
            }
            set {
                this.BrimetoCompanyAccountIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoEnableBatchMobileDeviceIntg {
            get {
                return this.BrimetoEnableBatchMobileDeviceIntgField;
            }
            set {
                this.BrimetoEnableBatchMobileDeviceIntgField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoEquipmentAndEquipmentTypeSyncEnabled {
            get {
                return this.BrimetoEquipmentAndEquipmentTypeSyncEnabledField;
            }
            set {
                this.BrimetoEquipmentAndEquipmentTypeSyncEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoEquipmentSyncEnabled {
            get {
                return this.BrimetoEquipmentSyncEnabledField;
            }
            set {
                this.BrimetoEquipmentSyncEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelected {
            get {
                return this.BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelectedField;
            }
            set {
                this.BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelectedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoMobileDeviceSyncEnabled {
            get {
                return this.BrimetoMobileDeviceSyncEnabledField;
            }
            set {
                this.BrimetoMobileDeviceSyncEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoResyncEquipmentTypeEnabled {
            get {
                return this.BrimetoResyncEquipmentTypeEnabledField;
            }
            set {
                this.BrimetoResyncEquipmentTypeEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoRoutingAPIKey {
            get {
                return this.BrimetoRoutingAPIKeyField;
            }
            set {
                this.BrimetoRoutingAPIKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseLegacyQuavitecIntegration {
            get {
                return this.UseLegacyQuavitecIntegrationField;
            }
            set {
                this.UseLegacyQuavitecIntegrationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRegionCaching {
            get {
                return this.UseRegionCachingField;
            }
            set {
                this.UseRegionCachingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VehicleLicenseCompliancePeriod {
            get {
                return this.VehicleLicenseCompliancePeriodField;
            }
            set {
                this.VehicleLicenseCompliancePeriodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VehicleLicenseEffectiveDate {
            get {
                return this.VehicleLicenseEffectiveDateField;
            }
            set {
                this.VehicleLicenseEffectiveDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VehiclesLicensed {
            get {
                return this.VehiclesLicensedField;
            }
            set {
                this.VehiclesLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerizonNavGELicenses {
            get {
                return this.VerizonNavGELicensesField;
            }
            set {
                this.VerizonNavGELicensesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VoiceNavigationLicenses {
            get {
                return this.VoiceNavigationLicensesField;
            }
            set {
                this.VoiceNavigationLicensesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorldTimeZone_TimeZone {
            get {
                return this.WorldTimeZone_TimeZoneField;
            }
            set {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecCompanyDisplayId {
            get {
                return this.QuavitecCompanyDisplayIdField;
            }
            set {
                this.QuavitecCompanyDisplayIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecCompanyId {
            get {
                return this.QuavitecCompanyIdField;
            }
            set {
                this.QuavitecCompanyIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecCompanyLoginId {
            get {
                return this.QuavitecCompanyLoginIdField;
            }
            set {
                this.QuavitecCompanyLoginIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecNonAdminUserRoleName {
            get {
                return this.QuavitecNonAdminUserRoleNameField;
            }
            set {
                this.QuavitecNonAdminUserRoleNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecPassword {
            get {
                return this.QuavitecPasswordField;
            }
            set {
                this.QuavitecPasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecPublicWebServicesUrl {
            get {
                return this.QuavitecPublicWebServicesUrlField;
            }
            set {
                this.QuavitecPublicWebServicesUrlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecRestServicesFacilityEntityKey {
            get {
                return this.QuavitecRestServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecRestServicesFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecTopLevelOrganizationId {
            get {
                return this.QuavitecTopLevelOrganizationIdField;
            }
            set {
                this.QuavitecTopLevelOrganizationIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecUsername {
            get {
                return this.QuavitecUsernameField;
            }
            set {
                this.QuavitecUsernameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecUvaServicesFacilityEntityKey {
            get {
                return this.QuavitecUvaServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecUvaServicesFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecWebPortalFacilityEntityKey {
            get {
                return this.QuavitecWebPortalFacilityEntityKeyField;
            }
            set {
                this.QuavitecWebPortalFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecWebPortalUrl {
            get {
                return this.QuavitecWebPortalUrlField;
            }
            set {
                this.QuavitecWebPortalUrlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecWebPortalUrlFromFacility {
            get {
                return this.QuavitecWebPortalUrlFromFacilityField;
            }
            set {
                this.QuavitecWebPortalUrlFromFacilityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecWebServicesFacilityEntityKey {
            get {
                return this.QuavitecWebServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecWebServicesFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecWebServicesUrl {
            get {
                return this.QuavitecWebServicesUrlField;
            }
            set {
                this.QuavitecWebServicesUrlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrimetoMobileDeviceProductIdSelected
        {
            get => this.BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelected;
            set => this.BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelected = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeZone
        {
            get => this.WorldTimeZone_TimeZone;
            set => this.WorldTimeZone_TimeZone = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneConfiguration
        {
            get => this.BelbemexOneOptions_BelbemexOneConfiguration;
            set => this.BelbemexOneOptions_BelbemexOneConfiguration = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrivacyPolicyMode
        {
            get => this.PrivacyPolicyMode_PrivacyPolicyMode;
            set => this.PrivacyPolicyMode_PrivacyPolicyMode = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PurchasedModules
        {
            get => this.PurchasableModules_PurchasedModules;
            set => this.PurchasableModules_PurchasedModules = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RttVendor
        {
            get => this.RttVendor_RttVendor;
            set => this.RttVendor_RttVendor = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShadowCopied
        {
            get => this.ShadowCopiedState_IsShadowCopied;
            set => this.ShadowCopiedState_IsShadowCopied = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SingleSignOnMode
        {
            get => this.SingleSignOnMode_SingleSignOnMode;
            set => this.SingleSignOnMode_SingleSignOnMode = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool State
        {
            get => this.CustomerState_State;
            set => this.CustomerState_State = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDataObfuscated
        {
            get => this.DataObfuscatedState_IsDataObfuscated;
            set => this.DataObfuscatedState_IsDataObfuscated = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GeocoderVendor
        {
            get => this.GeocoderVendor_GeocoderVendor;
            set => this.GeocoderVendor_GeocoderVendor = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VehicleLicenseComplianceState
        {
            get => this.LicenseComplianceState_VehicleLicenseComplianceState;
            set => this.LicenseComplianceState_VehicleLicenseComplianceState = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CalculatedPurchasedFeatures
        {
            get => this.ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures;
            set => this.ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures = value;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PurchasedFeatures
        {
            get => this.ListOfPurchasableFeaturesEx_PurchasedFeatures;
            set => this.ListOfPurchasableFeaturesEx_PurchasedFeatures = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerPropertyOptions"/> class.
        /// </summary>
        public CustomerPropertyOptions() {}
    }
}
