using Microsoft.Practices.ServiceLocation;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "UserPermissions", Namespace = "http://datacontracts.example/apex/DataContracts/")]
	public class UserPermissions : IExtensibleDataObject
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		[OptionalField]
		private ClientApplicationPermission[] ClientApplicationPermissionsField;
		[OptionalField]
		private Role.CompliancePermissionLevel CompliancePermissionField;
		[OptionalField]
		private CompliancePermissions CompliancePermissionsField;
		[OptionalField]
		private string[] DeletableEntitiesField;
		[OptionalField]
		private bool EnableIgnoreErrorsDuringMobileProcessingField;
		[OptionalField]
		private string[] ExperimentalFeatureCodesField;
		[OptionalField]
		private bool HasHoursOfService3Field;
		[OptionalField]
		private bool HasMobileDeviceLicensesField;
		[OptionalField]
		private bool IsAdminField;
		[OptionalField]
		private bool IsComplianceOnlyCustomerField;
		[OptionalField]
		private bool IsCompressedDataSetMessageEnabledField;
		[OptionalField]
		private bool IsDepotOptionInRegionContextEnabledField;
		[OptionalField]
		private bool IsEuroEnvironmentField;
		[OptionalField]
		private bool IsFederatedSingleSignOnField;
		[OptionalField]
		private bool IsGDPRPrivacyPolicyField;
		[OptionalField]
		private bool IsGP2SingleSignOnField;
		[OptionalField]
		private bool IsGlobalBelbemexProvidedSmsEnabledField;
		[OptionalField]
		private bool IsHOS3MobileMigrationEnabledField;
		[OptionalField]
		private bool IsLGPDPrivacyPolicyField;
		[OptionalField]
		private bool IsMilesAheadEnabledField;
		[OptionalField]
		private bool IsNavigationOnlyCustomerField;
		[OptionalField]
		private bool IsBelbemexOneEnabledField;
		[OptionalField]
		private bool IsBelbemexOneUIEnabledField;
		[OptionalField]
		private bool IsBelbemexOneV3IntegrationEnabledField;
		[OptionalField]
		private bool IsProductionEnvironmentField;
		[OptionalField]
		private bool IsQtracsEntityManagementEnabledField;
		[OptionalField]
		private bool IsRealTimeTrafficEnabledField;
		[OptionalField]
		private bool IsRegionHierarchyEnabledField;
		[OptionalField]
		private bool IsTelematicsOnlyCustomerField;
		[OptionalField]
		private bool IsBrimetoMobileDeviceIntegrationEnabledField;
		[OptionalField]
		private string[] ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsField;
		[OptionalField]
		private string[] ListOfPermission_PermissionsField;
		[OptionalField]
		private string[] ListOfPurchasableFeaturesEx_PurchasedFeaturesExField;
		[OptionalField]
		private BelbemexOneOptions BelbemexOneConfigurationField;
		[OptionalField]
		private bool PreMigrationHos3UpgradeModeField;
		[OptionalField]
		private PurchasableFeatures PurchasedFeaturesField;
		[OptionalField]
		private PurchasableModules PurchasedModulesField;
		[OptionalField]
		private string[] SavableEntitiesField;
		[OptionalField]
		private string[] TransferableEntitiesField;
		[OptionalField]
		private BrimetoMobileDeviceProductIds BrimetoAssetLicenseTypeSelectedField;
		[OptionalField]
		private bool UseCoPilotNavigationField;
		[OptionalField]
		private bool UseLegacyQuavitecIntegrationField;
		[OptionalField]
		private bool UseVerizonNavGEField;
		[OptionalField]
		private QuavitecIntegrationType QuavitecIntegrationTypeField;

		private const string PLANNING_SAVEONDEMAND_CODE = "spsaveondemand";
		private const string FILTER_DELETED_SESSION_ROUTES = "filterdeletedsessionroutes";
		private const string DELETE_SNAPSHOT_ISOLATION_CODE = "deletesnapshotisolation";
		private const string SERVICE_LOCATION_SEARCH_CODE = "servicelocationsearch";
		private const string ORDER_SEARCH_CODE = "ordersearch";
		private const string ORDER_BATCHRETRIEVAL_CODE = "orderbatchretrieval";
		private const string LIGHTWEIGHT_LOCKING_CODE = "lightweightlocking";
		private const string BATCH_ROUTE_DELETE_CODE = "batchroutedelete";
		private const string DISABLE_DATA_PURGE_CODE = "disabledatapurge";
		private const string PERFORMANCE_CODE = "routingperformancetest";
		private const string REGION_MEASUREMENTUNITS_CODE = "regionmeasurementunits";
		private const string DISPLAY_POI_CODE = "displaypoi";
		private const string ROUTING_ADVANCED_FEATURES = "routingadvancedfeatures";
		private const string DEPOT_PLANNER_CODE = "depotplanner";
		private const string BATCH_ORDERSAVE_CODE = "batchordersave";
		private const string BYPASSSPLICENSING = "bypasssplicensing";
		private const string PERSIST_GP2_TOKEN = "persistgp2token";
        private const string NEWASSIGNROUTEIDS_CODE = "newassignrouteids";
        private const string INCLUDE_PRODUCT_TYPES = "IncludeProductTypes";
        private const string SYNC_RELATED_ENTITIES_BY_ID_CODE = "syncrelatedentitiesbyid";
        private const string ROUTES_WITH_STOPS_FOR_STEM_CALCULATIONS = "routeswithstopsforstemcalculations";
        private const string ROLLBACK_RETRIEVE_STOPS_IN_BACKGROUND = "rollbackretrievestopsinbackground";

        private Dictionary<Type, Type> _entityMap;

		public ExtensionDataObject ExtensionData
		{
			get { return extensionDataField; }
			set { extensionDataField = value; }
		}

		[DataMember]
		public ClientApplicationPermission[] ClientApplicationPermissions
		{
			get { return ClientApplicationPermissionsField; }
			set { ClientApplicationPermissionsField = value; }
		}

		[DataMember]
		public Role.CompliancePermissionLevel CompliancePermission
		{
			get { return CompliancePermissionField; }
			set { CompliancePermissionField = value; }
		}

		[DataMember]
		public CompliancePermissions CompliancePermissions
		{
			get { return CompliancePermissionsField; }
			set { CompliancePermissionsField = value; }
		}

		[DataMember]
		public string[] DeletableEntities
		{
			get { return DeletableEntitiesField; }
			set { DeletableEntitiesField = value; }
		}

		[DataMember]
		public bool EnableIgnoreErrorsDuringMobileProcessing
		{
			get { return EnableIgnoreErrorsDuringMobileProcessingField; }
			set { EnableIgnoreErrorsDuringMobileProcessingField = value; }
		}

		[DataMember]
		public string[] ExperimentalFeatureCodes
		{
			get { return ExperimentalFeatureCodesField; }
			set { ExperimentalFeatureCodesField = value; }
		}

		[DataMember]
		public bool HasHoursOfService3
		{
			get { return HasHoursOfService3Field; }
			set { HasHoursOfService3Field = value; }
		}

		[DataMember]
		public bool HasMobileDeviceLicenses
		{
			get { return HasMobileDeviceLicensesField; }
			set { HasMobileDeviceLicensesField = value; }
		}

		[DataMember]
		public bool IsAdmin
		{
			get { return IsAdminField; }
			set { IsAdminField = value; }
		}

		[DataMember]
		public bool IsComplianceOnlyCustomer
		{
			get { return IsComplianceOnlyCustomerField; }
			set { IsComplianceOnlyCustomerField = value; }
		}

		[DataMember]
		public bool IsCompressedDataSetMessageEnabled
		{
			get { return IsCompressedDataSetMessageEnabledField; }
			set { IsCompressedDataSetMessageEnabledField = value; }
		}

		[DataMember]
		public bool IsDepotOptionInRegionContextEnabled
		{
			get { return IsDepotOptionInRegionContextEnabledField; }
			set { IsDepotOptionInRegionContextEnabledField = value; }
		}

		[DataMember]
		public bool IsEuroEnvironment
		{
			get { return IsEuroEnvironmentField; }
			set { IsEuroEnvironmentField = value; }
		}

		[DataMember]
		public bool IsFederatedSingleSignOn
		{
			get { return IsFederatedSingleSignOnField; }
			set { IsFederatedSingleSignOnField = value; }
		}

		[DataMember]
		public bool IsGDPRPrivacyPolicy
		{
			get { return IsGDPRPrivacyPolicyField; }
			set { IsGDPRPrivacyPolicyField = value; }
		}

		[DataMember]
		public bool IsGP2SingleSignOn
		{
			get { return IsGP2SingleSignOnField; }
			set { IsGP2SingleSignOnField = value; }
		}

		[DataMember]
		public bool IsGlobalBelbemexProvidedSmsEnabled
		{
			get { return IsGlobalBelbemexProvidedSmsEnabledField; }
			set { IsGlobalBelbemexProvidedSmsEnabledField = value; }
		}

		[DataMember]
		public bool IsHOS3MobileMigrationEnabled
		{
			get { return IsHOS3MobileMigrationEnabledField; }
			set { IsHOS3MobileMigrationEnabledField = value; }
		}

		[DataMember]
		public bool IsLGPDPrivacyPolicy
		{
			get { return IsLGPDPrivacyPolicyField; }
			set { IsLGPDPrivacyPolicyField = value; }
		}

		[DataMember]
		public bool IsMilesAheadEnabled
		{
			get { return IsMilesAheadEnabledField; }
			set { IsMilesAheadEnabledField = value; }
		}

		[DataMember]
		public bool IsNavigationOnlyCustomer
		{
			get { return IsNavigationOnlyCustomerField; }
			set { IsNavigationOnlyCustomerField = value; }
		}

		[DataMember]
		public bool IsBelbemexOneEnabled
		{
			get { return IsBelbemexOneEnabledField; }
			set { IsBelbemexOneEnabledField = value; }
		}

		[DataMember]
		public bool IsBelbemexOneUIEnabled
		{
			get { return IsBelbemexOneUIEnabledField; }
			set { IsBelbemexOneUIEnabledField = value; }
		}

		[DataMember]
		public bool IsBelbemexOneV3IntegrationEnabled
		{
			get { return IsBelbemexOneV3IntegrationEnabledField; }
			set { IsBelbemexOneV3IntegrationEnabledField = value; }
		}

		[DataMember]
		public bool IsProductionEnvironment
		{
			get { return IsProductionEnvironmentField; }
			set { IsProductionEnvironmentField = value; }
		}

		[DataMember]
		public bool IsQtracsEntityManagementEnabled
		{
			get { return IsQtracsEntityManagementEnabledField; }
			set { IsQtracsEntityManagementEnabledField = value; }
		}

		[DataMember]
		public bool IsRealTimeTrafficEnabled
		{
			get { return IsRealTimeTrafficEnabledField; }
			set { IsRealTimeTrafficEnabledField = value; }
		}

		[DataMember]
		public bool IsRegionHierarchyEnabled
		{
			get { return IsRegionHierarchyEnabledField; }
			set { IsRegionHierarchyEnabledField = value; }
		}

		[DataMember]
		public bool IsTelematicsOnlyCustomer
		{
			get { return IsTelematicsOnlyCustomerField; }
			set { IsTelematicsOnlyCustomerField = value; }
		}

		[DataMember]
		public bool IsBrimetoMobileDeviceIntegrationEnabled
		{
			get { return IsBrimetoMobileDeviceIntegrationEnabledField; }
			set { IsBrimetoMobileDeviceIntegrationEnabledField = value; }
		}

		[DataMember]
		public string[] ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissions
		{
			get { return ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsField; }
			set { ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsField = value; }
		}

		[DataMember]
		public string[] ListOfPermission_Permissions
		{
			get { return ListOfPermission_PermissionsField; }
			set { ListOfPermission_PermissionsField = value; }
		}

		[DataMember]
		public string[] ListOfPurchasableFeaturesEx_PurchasedFeaturesEx
		{
			get { return ListOfPurchasableFeaturesEx_PurchasedFeaturesExField; }
			set { ListOfPurchasableFeaturesEx_PurchasedFeaturesExField = value; }
		}

		[DataMember]
		public BelbemexOneOptions BelbemexOneConfiguration
		{
			get { return BelbemexOneConfigurationField; }
			set { BelbemexOneConfigurationField = value; }
		}

		[DataMember]
		public bool PreMigrationHos3UpgradeMode
		{
			get { return PreMigrationHos3UpgradeModeField; }
			set { PreMigrationHos3UpgradeModeField = value; }
		}

		[DataMember]
		public PurchasableFeatures PurchasedFeatures
		{
			get { return PurchasedFeaturesField; }
			set { PurchasedFeaturesField = value; }
		}

		[DataMember]
		public PurchasableModules PurchasedModules
		{
			get { return PurchasedModulesField; }
			set { PurchasedModulesField = value; }
		}

		[DataMember]
		public string[] SavableEntities
		{
			get { return SavableEntitiesField; }
			set { SavableEntitiesField = value; }
		}

		[DataMember]
		public string[] TransferableEntities
		{
			get { return TransferableEntitiesField; }
			set { TransferableEntitiesField = value; }
		}

		[DataMember]
		public BrimetoMobileDeviceProductIds BrimetoAssetLicenseTypeSelected
		{
			get { return BrimetoAssetLicenseTypeSelectedField; }
			set { BrimetoAssetLicenseTypeSelectedField = value; }
		}

		[DataMember]
		public bool UseCoPilotNavigation
		{
			get { return UseCoPilotNavigationField; }
			set { UseCoPilotNavigationField = value; }
		}

		[DataMember]
		public bool UseLegacyQuavitecIntegration
		{
			get { return UseLegacyQuavitecIntegrationField; }
			set { UseLegacyQuavitecIntegrationField = value; }
		}

		[DataMember]
		public bool UseVerizonNavGE
		{
			get { return UseVerizonNavGEField; }
			set { UseVerizonNavGEField = value; }
		}

		[DataMember]
		public QuavitecIntegrationType QuavitecIntegrationType
		{
			get { return QuavitecIntegrationTypeField; }
			set { QuavitecIntegrationTypeField = value; }
		}

		[DataMember]
		public OMMCardVisibilityPermissions[] OMMCardVisibilityPermissions
		{
			get
			{
				if(ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissions == null)
					return null;
				return ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissions.Select(a =>
					{
						OMMCardVisibilityPermissions temp;
						Enum.TryParse(a, out temp);
						return temp;
					}).ToArray();
			}
			set
			{
				if(value == null)
					ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissions = null;
				else ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissions = value.Select(a => a.ToString()).ToArray();
			}
		}

		[DataMember]
		public Permission[] Permissions
		{
			get
			{
				if(ListOfPermission_Permissions == null)
					return null;
				return ListOfPermission_Permissions.Select(a =>
				{
					Permission temp;
					Enum.TryParse(a, out temp);
					return temp;
				}).ToArray();
			}
			set
			{
				if(value == null)
					ListOfPermission_Permissions = null;
				else ListOfPermission_Permissions = value.Select(a => a.ToString()).ToArray();
			}
		}

		[DataMember]
		public PurchasableFeaturesEx[] PurchasedFeaturesEx
		{
			get
			{
				if(ListOfPurchasableFeaturesEx_PurchasedFeaturesEx == null)
					return null;
				return ListOfPurchasableFeaturesEx_PurchasedFeaturesEx.Select(a =>
				{
					PurchasableFeaturesEx temp;
					Enum.TryParse(a, out temp);
					return temp;
				}).ToArray();
			}
			set
			{
				if(value == null)
					ListOfPurchasableFeaturesEx_PurchasedFeaturesEx = null;
				else ListOfPurchasableFeaturesEx_PurchasedFeaturesEx = value.Select(a => a.ToString()).ToArray();
			}
		}

		public static UserPermissions Current
		{
			get { return ServiceLocator.Current.GetInstance<UserPermissions>(); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use Dispatch Products
		/// </summary>
		public static bool HasDispatch
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.Dispatch); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use telematics features that need
		/// fields only available via navigation devices
		/// </summary>
		public static bool HasTripLens
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.TripLens); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use Planning Products
		/// </summary>
		public static bool HasPlanning
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.Planning); }
		}

		/// <summary>
		/// Whether or not the logged in customer is authorized to use Compliance Only Products
		/// </summary>
		public static bool IsComplianceOnly
		{
			get { return Current.IsComplianceOnlyCustomer; }
		}

		/// <summary>
		/// Whether or not the logged in customer is on the Belbemex Product 3.0. We use this value to determine whether we should use new UI display properties.
		/// </summary>
		public static bool IsBelbemexOneV3IntegrationCustomer
		{
			get { return Current.IsBelbemexOneV3IntegrationEnabled; }
		}


		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use Compliance Products
		/// </summary>
		public static bool HasCompliance
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.Compliance); }
		}

		public static bool HasPerformanceMonitoring
		{
			get { return Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.PerformanceMonitoring); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use Driver-Van-Sales Products
		/// </summary>
		public static bool HasDSD
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.DSDMobile); }
		}

		public static bool HasDSDManagement
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.DSDManagement); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use RollingHorizonRouting
		/// </summary>
		public static bool HasRollingHorizonRouting
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.RollingHorizonRouting); }
		}

		public static bool HasDVIR
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.DVIR); }
		}

		public static bool HasIfta
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.IFTA); }
		}

		public static bool HasEnvision
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.Envision); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use navigation in FO
		/// </summary>
		public static bool HasNavigation
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.Navigation); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use routing in FO
		/// </summary>
		public static bool HasRouting
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.Routing); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use Schedule Module
		/// </summary>
		public static bool HasSchedule
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use ActiveAlert Module
		/// </summary>
		public static bool HasActiveAlert
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.ActiveAlert); }
		}

		/// <summary>
		/// Returns whether or not the logged in customer is authorized to use Telematics Module
		/// </summary>
		public static bool HasTelematics
		{
			get { return Current.PurchasedModules.HasFlag(PurchasableModules.Telematics) || Current.PurchasedModules.HasFlag(PurchasableModules.All); }
		}
        
		public static bool HasIgnitionKillSwitch
		{
			get { return Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.IgnitionKillSwitch); }
		}

		public static bool HasInsight
		{
			get { return Current.PurchasedModules.HasFlag( PurchasableModules.Insight ); }
		}

		public static bool HasOptimalRouteMetrics
		{
		    get
		    {
		        return HasRouting || Current.PurchasedFeaturesEx.HasFlag( PurchasableFeaturesEx.OptimalMetricsForDispatchTelematics );
		    }
		}

		/// <summary>
		/// True if legacy compliance reports have been purchased.
		/// </summary>
		public static bool HasLegacyComplianceReports
		{
			get
			{
				return Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.LegacyComplianceReports);
			}
		}

		public static bool HasRegionHierarchy
		{
			get
			{
				return Current.IsRegionHierarchyEnabled;
			}
		}

		public static bool HasBelbemexOne
		{
			get
			{
				return Current.IsBelbemexOneEnabled;
			}
		}

		public static bool HasBelbemexOneUserSync
		{
			get { return HasBelbemexOne && Current.BelbemexOneConfiguration.HasFlag( BelbemexOneOptions.UserSyncEnabled); }
		}

		public static bool HasExternalDataFeed
		{
		    get { return Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.ExternalDataFeed); }
		}

		public static bool HasSingleSignOn
		{
			get { return Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.SingleSignOn); }
		}

		public static bool HasMeasurementUnits
		{
			get { return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(REGION_MEASUREMENTUNITS_CODE); }
		}

		public static bool RoutingAdvancedFeatures
		{
			get { return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(ROUTING_ADVANCED_FEATURES); }
		}

		public static bool HasAllowDispatchInBelbemexClient
		{
			get { return Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.AllowDispatchInBelbemexClient); }
		}

		/// <summary>
		/// If we should show the Save On Demand UI on the client
		/// </summary>
		public static bool HasSaveOnDemand
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains( PLANNING_SAVEONDEMAND_CODE );
			}
		}

		public static bool HasFilterDeletedSessionRoutes
		{
		    get
		    {
		        return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(FILTER_DELETED_SESSION_ROUTES);
		    }
		}

		public static bool HasDisableDataPurge
		{
			get
			{
                return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(DISABLE_DATA_PURGE_CODE);
			}
		}

		public static bool HasDeleteSnapshotIsolation
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(DELETE_SNAPSHOT_ISOLATION_CODE);
			}
		}

		public static bool HasServiceLocationSearch
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(SERVICE_LOCATION_SEARCH_CODE);
			}
		}

		public static bool HasDepotPlanner
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains( DEPOT_PLANNER_CODE );
			}
		}

		public static bool HasBatchOrderSave
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains( BATCH_ORDERSAVE_CODE );
			}
		}

		public static bool PersistGP2Token
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(PERSIST_GP2_TOKEN);
			}
		}

		public static bool HasOrderBatchRetrieval
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(ORDER_BATCHRETRIEVAL_CODE);
			}
		}

		public static bool HasLightweightLocking
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains( LIGHTWEIGHT_LOCKING_CODE );
			}
		}


		public static bool HasNewAssignRouteIds
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(NEWASSIGNROUTEIDS_CODE);
			}
		}

		public static bool HasBatchRouteDelete
		{
			get
			{
				return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(BATCH_ROUTE_DELETE_CODE);
			}
		}

		public static bool HasPerformanceRouting
		{
			get { return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(PERFORMANCE_CODE); }
		}

		public static bool HasDisplayPOI
		{
			get { return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(DISPLAY_POI_CODE); }
		}

        public static bool IncludeProductTypes
        {
            get { return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(INCLUDE_PRODUCT_TYPES); }
        }

		public static bool HasBypassSPLicensingCheck
		{
			get { return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(BYPASSSPLICENSING); }
		}

		public static bool HasDepotInRegionContext
		{
			get { return Current.IsDepotOptionInRegionContextEnabled; }
		}

		public static bool HasRealTimeTrafficEnabled
		{
			get { return Current.IsRealTimeTrafficEnabled; }
		}

		public static bool HasMilesAhead
		{
			get { return Current.IsMilesAheadEnabled; }
		}

		public static bool HasBelbeMexOneUIEnabled
		{
			get { return HasBelbemexOne && Current.IsBelbemexOneUIEnabled; }
		}
		
		public static bool IsFederatedSingleSignOnCustomer
		{
			get { return Current.IsFederatedSingleSignOn; }
		}

		public static bool IsGP2SingleSignOnCustomer
		{
			get { return Current.IsGP2SingleSignOn; }
		}

		public static bool IsLGPDPrivacyPolicyCustomer
		{
			get { return Current.IsLGPDPrivacyPolicy; }
		}

		public static bool IsGDPRPrivacyPolicyCustomer
		{
			get { return Current.IsGDPRPrivacyPolicy; }
		}

		public static bool IsIgnoreErrorsDuringMobileProcessingEnabled
		{
			get { return Current.EnableIgnoreErrorsDuringMobileProcessing; }
		}

		public static bool HasRollbackRetrieveStopsInBackground
		{
			get { return Current.ExperimentalFeatureCodes != null && Current.ExperimentalFeatureCodes.Contains(ROLLBACK_RETRIEVE_STOPS_IN_BACKGROUND); }
		}

		public static bool HasRouteModeling
		{
			get { return Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.RouteModeling); }
		}

		public static bool HasSyncRelatedEntitiesById
		{
			get { return Current.ExperimentalFeatureCodes?.Contains(SYNC_RELATED_ENTITIES_BY_ID_CODE) ?? false; }
		}

        public static bool HasEnhancedMessaging
        {
            get { return Current.PurchasedModules.HasFlag( PurchasableModules.EnhancedMessaging ); }
        }

		public static bool RouteWithStopsForStemCalc
		{
			get { return Current.ExperimentalFeatureCodes?.Contains(ROUTES_WITH_STOPS_FOR_STEM_CALCULATIONS) ?? false; }
		}

		public static bool IsProduction
		{
			get { return Current.IsProductionEnvironment; }
		}

		/// <summary>
		/// Returns true if the type is contained in the list of savable entities provided by the user permissions object
		/// </summary>
		public bool CanSave(Type type)
		{
			if(SavableEntities == null)
				return false;


			Type found;
			if (!EntityMap.TryGetValue(type, out found))
			{
				found = type;
			}

			return SavableEntities.Contains(found.Name);

		}

		/// <summary>
		/// Returns true if the type is contained in the list of deletable entities provided by the user permissions object
		/// </summary>
		public bool CanDelete(Type type)
		{
			if(DeletableEntities == null)
				return false;
			if(type == typeof(DailyPass))
				return false;

			Type found;
			if (!EntityMap.TryGetValue(type, out found))
			{
				found = type;
			}

			return DeletableEntities.Contains(found.Name);

		}

		/// <summary>
		/// Returns true if the type is contained in the list of importable entities provided by the user permissions object
		/// </summary>
		public bool CanImport(Type type)
		{
			if(TransferableEntities == null)
				return false;

			Type found;
			if (!EntityMap.TryGetValue(type, out found))
			{
				found = type;
			}

			return TransferableEntities.Contains(found.Name);

		}

		public bool HasPermission(Permission permission)
		{
			if (Permissions == null)
				return false;

			return Permissions.Contains(permission);
		}

		/// <summary>
		/// Determines if a certain PurchasableFeature or PurchasableModule has been purchased by this customer.
		/// </summary>
		/// <param name="purchaseFeature"></param>
		/// <param name="purchasableModule"></param>
		public bool Purchased(PurchasableFeaturesEx? purchaseFeature, PurchasableModules? purchasableModule)
		{
			if (!purchaseFeature.HasValue && !purchasableModule.HasValue)
				return true;
			
			var hasPurchased = false;
			if (purchaseFeature.HasValue)
				hasPurchased |= UserPermissions.Current.PurchasedFeaturesEx.HasFlag( purchaseFeature.Value );
			if (purchasableModule.HasValue)
				hasPurchased |= UserPermissions.Current.PurchasedModules.HasFlag( purchasableModule.Value );

			return hasPurchased;
		}

		private Dictionary<Type, Type> EntityMap
		{
			get
			{
				return _entityMap ?? (_entityMap = new Dictionary<Type, Type>
					{
						{typeof (SimpleOrder), typeof (Order)},
						{typeof (TransferOrder), typeof (Order)},
						{typeof (RollingRoutingSession), typeof (DailyRoutingSession)},
					});
			}
		}
    }
}
