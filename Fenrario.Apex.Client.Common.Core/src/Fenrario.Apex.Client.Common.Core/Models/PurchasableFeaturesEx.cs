namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="PurchasableFeaturesEx", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum PurchasableFeaturesEx
	{
		[EnumMemberAttribute()]
		ExtendedPassAttributeFiltering = 0,

		[EnumMemberAttribute()]
		MultiDayRouting = 1,

		[EnumMemberAttribute()]
		RouteSpecificFiltering = 2,

		[EnumMemberAttribute()]
		Optimization = 3,

		[EnumMemberAttribute()]
		AdvancedTerritories = 4,

		[EnumMemberAttribute()]
		AdvancedRoutingGoals = 5,

		[EnumMemberAttribute()]
		DiagnosticTroubleCodes = 6,

		[EnumMemberAttribute()]
		AdvancedExceptionRules = 7,

		[EnumMemberAttribute()]
		MidRouteDepots = 8,

		[EnumMemberAttribute()]
		LineItems = 9,

		[EnumMemberAttribute()]
		OperationsFoundation = 10,

		[EnumMemberAttribute()]
		Emailer = 11,

		[EnumMemberAttribute()]
		MobileAlert = 12,

		[EnumMemberAttribute()]
		DataExportToCentral = 13,

		[EnumMemberAttribute()]
		Planning = 14,

		[EnumMemberAttribute()]
		Execution = 15,

		[EnumMemberAttribute()]
		Equivalencies = 16,

		[EnumMemberAttribute()]
		Safety1 = 17,

		[EnumMemberAttribute()]
		Safety2 = 18,

		[EnumMemberAttribute()]
		Safety3 = 19,

		[EnumMemberAttribute()]
		RouteSharing = 20,

		[EnumMemberAttribute()]
		PanicButton = 21,

		[EnumMemberAttribute()]
		HideFenrarioTelematics = 22,

		[EnumMemberAttribute()]
		Dialogs = 23,

		[EnumMemberAttribute()]
		Safety = 24,

		[EnumMemberAttribute()]
		Anyroute = 25,

		[EnumMemberAttribute()]
		Routing = 26,

		[EnumMemberAttribute()]
		RouteCapacityByWeight = 27,

		[EnumMemberAttribute()]
		RouteCapacityByVolume = 28,

		[EnumMemberAttribute()]
		RouteCapacityByItemCount = 29,

		[EnumMemberAttribute()]
		RouteCrewPayrollRule = 30,

		[EnumMemberAttribute()]
		RouteRuleNumberOfStops = 31,

		[EnumMemberAttribute()]
		RouteRuleDailyHours = 32,

		[EnumMemberAttribute()]
		Geocoder = 33,

		[EnumMemberAttribute()]
		TomTomBackgroundGeocoder = 34,

		[EnumMemberAttribute()]
		POICandidates = 35,

		[EnumMemberAttribute()]
		MapAnalyticEditing = 36,

		[EnumMemberAttribute()]
		UkMaps = 37,

		[EnumMemberAttribute()]
		OrderManagement = 38,

		[EnumMemberAttribute()]
		InventoryManagement = 39,

		[EnumMemberAttribute()]
		EquipmentTracking = 40,

		[EnumMemberAttribute()]
		LineItem = 41,

		[EnumMemberAttribute()]
		InCarBarcoding = 42,

		[EnumMemberAttribute()]
		UniqueSignatures = 43,

		[EnumMemberAttribute()]
		GeofenceArrival = 44,

		[EnumMemberAttribute()]
		TemperatureMonitoring = 45,

		[EnumMemberAttribute()]
		Audit = 46,

		[EnumMemberAttribute()]
		PurchasableDepot = 47,

		[EnumMemberAttribute()]
		Locations_With_Equipment_Types = 48,

		[EnumMemberAttribute()]
		FenrarioRouteForMobile = 49,

		[EnumMemberAttribute()]
		EnforcedServiceTimeRestriction = 50,

		[EnumMemberAttribute()]
		EnforcedCategories = 51,

		[EnumMemberAttribute()]
		AdvancedCategories = 52,

		[EnumMemberAttribute()]
		AdvancedUnplannedServiceTimeRestrictions = 53,

		[EnumMemberAttribute()]
		DriverVehicleRestrictionsSkills = 54,

		[EnumMemberAttribute()]
		CustomRushHourTimes = 55,

		[EnumMemberAttribute()]
		HistoricalTravelSpeeds = 56,

		[EnumMemberAttribute()]
		RegionalMap = 57,

		[EnumMemberAttribute()]
		CustomRushHours = 58,

		[EnumMemberAttribute()]
		RestrictedTimePeriods = 59,

		[EnumMemberAttribute()]
		ModifyAttributes = 60,

		[EnumMemberAttribute()]
		PostalCityAssignment = 61,

		[EnumMemberAttribute()]
		OptimizeRoutes = 62,

		[EnumMemberAttribute()]
		ReloadDepots = 63,

		[EnumMemberAttribute()]
		EquipmentUsedForServicePatterns = 64,

		[EnumMemberAttribute()]
		PriorityStops = 65,

		[EnumMemberAttribute()]
		PreferredRouteIdentifier = 66,

		[EnumMemberAttribute()]
		LimitStopsOnRoute = 67,

		[EnumMemberAttribute()]
		CellRouting = 68,

		[EnumMemberAttribute()]
		RouteStopTimeWindows = 69,

		[EnumMemberAttribute()]
		ReloadDepotSkuRestrictions = 70,

		[EnumMemberAttribute()]
		TrackingLive = 71,

		[EnumMemberAttribute()]
		Configuration = 72,

		[EnumMemberAttribute()]
		MobileConnect = 73,

		[EnumMemberAttribute()]
		AssetPerformance = 74,

		[EnumMemberAttribute()]
		Core = 75,

		[EnumMemberAttribute()]
		EquipmentTypeRestrictions = 76,

		[EnumMemberAttribute()]
		EquipmentTypes = 77,

		[EnumMemberAttribute()]
		IvgObcCommunication = 78,

		[EnumMemberAttribute()]
		SKU = 79,

		[EnumMemberAttribute()]
		SKUResources = 80,

		[EnumMemberAttribute()]
		ModbileMaintenanceEQCompatibility = 81,

		[EnumMemberAttribute()]
		AdvancedRoutingMeetTimeWindows = 82,

		[EnumMemberAttribute()]
		TravelRulesCustomizeableRushHourArea = 83,

		[EnumMemberAttribute()]
		TravelRulesHistoricalSpeeds = 84,

		[EnumMemberAttribute()]
		PerformanceMonitoring = 85,

		[EnumMemberAttribute()]
		IgnitionKillSwitch = 86,

		[EnumMemberAttribute()]
		OptimalMetricsForDispatchTelematics = 87,

		[EnumMemberAttribute()]
		LegacyComplianceReports = 88,

		[EnumMemberAttribute()]
		ExternalDataFeed = 89,

		[EnumMemberAttribute()]
		SingleSignOn = 90,

		[EnumMemberAttribute()]
		AllowDispatchInBelbemexClient = 91,

		[EnumMemberAttribute()]
		RouteModeling = 92,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdditionalBusinessUnitAndRegionCapability = 93,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedInteractiveGeocoder = 94,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedMapEditing = 95,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingSpeedAssign = 96,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingCellRouting = 97,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingEquipmentRestrictions = 98,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingHelper = 99,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingMeetTimeWindows = 100,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingOptimizeRoutes = 101,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingOrderLocking = 102,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingPriorityStops = 103,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingReloads = 104,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingRoutingGoals = 105,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingSequenceWithNonePassGoals = 106,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingTemplateRoutingWithDynamicOrders = 107,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRulesBasedExceptions = 108,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedUserSecurity = 109,

		[EnumMemberAttribute()]
		PurchasableFeaturesCustomProperties = 110,

		[EnumMemberAttribute()]
		PurchasableFeaturesIftaMilageReporting = 111,

		[EnumMemberAttribute()]
		PurchasableFeaturesServiceTimeUpdater = 112,

		[EnumMemberAttribute()]
		PurchasableFeaturesTravelRulesCustomizeableRushHourArea = 113,

		[EnumMemberAttribute()]
		PurchasableFeaturesTravelRulesHeightAndWeightRestrictions = 114,

		[EnumMemberAttribute()]
		PurchasableFeaturesTravelRulesHistoricalSpeeds = 115,

		[EnumMemberAttribute()]
		PurchasableFeaturesTravelRulesRestrictedAreas = 116,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingRouteAlerts = 117,

		[EnumMemberAttribute()]
		PurchasableFeaturesWebServicesIntegration = 118,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingLastStopIsDestination = 119,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingStopEquivalencies = 120,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingSameSideStreetRouting = 121,

		[EnumMemberAttribute()]
		PurchasableFeaturesEnableLineItems = 122,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingLimitStopsOnRoute = 123,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingMultiRouter = 124,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingServiceWaitTime = 125,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingPreferredRouteId = 126,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingFilterCriteria = 127,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedRoutingRouteMinimums = 128,

		[EnumMemberAttribute()]
		PurchasableFeaturesRouteType = 129,

		[EnumMemberAttribute()]
		PurchasableFeaturesBasicRoutingForDispatchAndTelematics = 130,

		[EnumMemberAttribute()]
		PurchasableFeaturesAutoArriveDepart = 131,

		[EnumMemberAttribute()]
		PurchasableFeaturesSignatureCapture = 132,

		[EnumMemberAttribute()]
		PurchasableFeaturesPictureNotes = 133,

		[EnumMemberAttribute()]
		PurchasableFeaturesScanning = 134,

		[EnumMemberAttribute()]
		PurchasableFeaturesMobileForms = 135,

		[EnumMemberAttribute()]
		PurchasableFeaturesAddServiceableStops = 136,

		[EnumMemberAttribute()]
		PurchasableFeaturesRouteSharing = 137,

		[EnumMemberAttribute()]
		PurchasableFeaturesInsightRouting = 138,

		[EnumMemberAttribute()]
		PurchasableFeaturesInsightDispatch = 139,

		[EnumMemberAttribute()]
		PurchasableFeaturesInsightTelematics = 140,

		[EnumMemberAttribute()]
		PurchasableFeaturesAdvancedStopAnalyzer = 141,

		[EnumMemberAttribute()]
		PurchasableFeaturesServicePatternAnalyzer = 142,

		[EnumMemberAttribute()]
		PurchasableFeaturesSingleSignOn = 143,

		[EnumMemberAttribute()]
		AdvancedRoutingOrderLocking = 144,

		[EnumMemberAttribute()]
		VisibleInOtherRegions = 145,

		[EnumMemberAttribute()]
		CustomProperties = 146,

		[EnumMemberAttribute()]
		VisibleInMultipleRegions = 147,

		[EnumMemberAttribute()]
		MultiRegion = 148,

		[EnumMemberAttribute()]
		AdvancedSecurity = 149,

		[EnumMemberAttribute()]
		Additional1 = 150,

		[EnumMemberAttribute()]
		BulkAssignment = 151,

		[EnumMemberAttribute()]
		CreateMultipleVehicleTypes = 152,

		[EnumMemberAttribute()]
		DeviceLogs = 153,

		[EnumMemberAttribute()]
		DirectConnect = 154,

		[EnumMemberAttribute()]
		DirectMessaging = 155,

		[EnumMemberAttribute()]
		DownloadMobileAnalyticsReports = 156,

		[EnumMemberAttribute()]
		DuplicateRunOrRouteAndMap = 157,

		[EnumMemberAttribute()]
		DynamicRerouting = 158,

		[EnumMemberAttribute()]
		EnhancedCancelledItemReassignment = 159,

		[EnumMemberAttribute()]
		EventScheduling = 160,

		[EnumMemberAttribute()]
		ExcelImportExport = 161,

		[EnumMemberAttribute()]
		GlobalHoldLocations = 162,

		[EnumMemberAttribute()]
		InsightsForInternalUsers = 163,

		[EnumMemberAttribute()]
		MultipleWorkingTimeSegments = 164,

		[EnumMemberAttribute()]
		SynchronizedStartTimes = 165,

		[EnumMemberAttribute()]
		AvoidFreeways = 166,

		[EnumMemberAttribute()]
		RepairDispatch = 167,

		[EnumMemberAttribute()]
		NearestUnrouted = 168,

		[EnumMemberAttribute()]
		SequenceConstraints = 169,

		[EnumMemberAttribute()]
		GlobalStopSequence = 170,

		[EnumMemberAttribute()]
		InterleavedManualAndAutoSequence = 171,

		[EnumMemberAttribute()]
		LateAssemblyPickup = 172,

		[EnumMemberAttribute()]
		NonEssentialGeographyFields = 173,

		[EnumMemberAttribute()]
		ProductInfo = 174,

		[EnumMemberAttribute()]
		VehicleType3D = 175,

		[EnumMemberAttribute()]
		AdvancedMultisave = 176,

		[EnumMemberAttribute()]
		ManualAndAuto = 177,

		[EnumMemberAttribute()]
		InventoryVisibilityLimitSelection = 178,

		[EnumMemberAttribute()]
		RouteThroughSequence = 179,

		[EnumMemberAttribute()]
		ClosedAreas = 180,

		[EnumMemberAttribute()]
		ConnectToRouteAndDeliver = 181,

		[EnumMemberAttribute()]
		Intermodal = 182,

		[EnumMemberAttribute()]
		LockingConstraints = 183,

		[EnumMemberAttribute()]
		RoutingGoals = 184,

		[EnumMemberAttribute()]
		EntirePickups = 185,

		[EnumMemberAttribute()]
		BasicMapEditTools = 186,

		[EnumMemberAttribute()]
		BasicStreetTools = 187,

		[EnumMemberAttribute()]
		AdvancedStreetEditing = 188,

		[EnumMemberAttribute()]
		PolygonDrawingTools = 189,

		[EnumMemberAttribute()]
		InsightEnterpriseStops = 190,

		[EnumMemberAttribute()]
		InsightEnterpriseVehicles = 191,

		[EnumMemberAttribute()]
		InsightEnterpriseRuns = 192,

		[EnumMemberAttribute()]
		Messaging = 193,

		[EnumMemberAttribute()]
		Forms = 194,

		[EnumMemberAttribute()]
		NearMe = 195,

		[EnumMemberAttribute()]
		Map = 196,

		[EnumMemberAttribute()]
		EnhancedSite = 197,

		[EnumMemberAttribute()]
		BasicSite = 198,

		[EnumMemberAttribute()]
		ManageRegions = 199,

		[EnumMemberAttribute()]
		EnhancedSecurity = 200,

		[EnumMemberAttribute()]
		PostDispatchApex = 201,

		[EnumMemberAttribute()]
		GPSInterface = 202,

		[EnumMemberAttribute()]
		PlacementRules = 203,

		[EnumMemberAttribute()]
		WorkRules = 204,

		[EnumMemberAttribute()]
		Cube = 205,

		[EnumMemberAttribute()]
		Mobius = 206,

		[EnumMemberAttribute()]
		TernarySearch = 207,

		[EnumMemberAttribute()]
		CollectOrders = 208,

		[EnumMemberAttribute()]
		CostBasedSequencing = 209,

		[EnumMemberAttribute()]
		OptimizedRoutingLockDown = 210,

		[EnumMemberAttribute()]
		RouteNumberingLink = 211,

		[EnumMemberAttribute()]
		Distribution = 212,

		[EnumMemberAttribute()]
		Solvers = 213,

		[EnumMemberAttribute()]
		RouteFolding = 214,

		[EnumMemberAttribute()]
		LoadBalancing = 215,

		[EnumMemberAttribute()]
		AutomaticPlacement_QuickPlacement = 216,

		[EnumMemberAttribute()]
		ControlableMapErrorNotificationUI = 217,

		[EnumMemberAttribute()]
		RoutingFeatureSet = 218,

		[EnumMemberAttribute()]
		EnterpriseLayouts = 219,

		[EnumMemberAttribute()]
		ByCostInsertion = 220,

		[EnumMemberAttribute()]
		Stops = 221,

		[EnumMemberAttribute()]
		Layovers = 222,

		[EnumMemberAttribute()]
		OptimizableRouting = 223,

		[EnumMemberAttribute()]
		AdvancedOptimization = 224,

		[EnumMemberAttribute()]
		OptimalOnTerritoryStopPlacement = 225,

		[EnumMemberAttribute()]
		MergedOrders = 226,

		[EnumMemberAttribute()]
		CanInsertStopLocationByCost = 227,

		[EnumMemberAttribute()]
		CanInsertStopTimeByCost = 228,

		[EnumMemberAttribute()]
		WeightedRoutingRules = 229,

		[EnumMemberAttribute()]
		RouteTemplatesAllowsAdditionalOrdersWithNoRoute = 230,

		[EnumMemberAttribute()]
		RouteTemplatesIsRouteSecquenceLockEnabled = 231,

		[EnumMemberAttribute()]
		LockOrdersEnabled = 232,

		[EnumMemberAttribute()]
		AllowForOrderBasedAssignmentEnabled = 233,

		[EnumMemberAttribute()]
		TurnByTurnNavigation = 234,

		[EnumMemberAttribute()]
		MaximumWaitTime = 235,

		[EnumMemberAttribute()]
		ServiceStopsLimit = 236,

		[EnumMemberAttribute()]
		MinimumPercentOfPreferredRuntime = 237,

		[EnumMemberAttribute()]
		MinimumPercentOfCapacity = 238,

		[EnumMemberAttribute()]
		AssignHelper = 239,

		[EnumMemberAttribute()]
		AllTimeWindows = 240,

		[EnumMemberAttribute()]
		WaitToMakeServiceWindows = 241,

		[EnumMemberAttribute()]
		Alerts = 242,

		[EnumMemberAttribute()]
		PriorityOverride = 243,

		[EnumMemberAttribute()]
		PreferredRoute = 244,

		[EnumMemberAttribute()]
		DispatchingManagement = 245,

		[EnumMemberAttribute()]
		RouteOptimization = 246,

		[EnumMemberAttribute()]
		EnterpriseDefaultPerspective = 247,

		[EnumMemberAttribute()]
		FullLicense = 248,

		[EnumMemberAttribute()]
		UseHelpersForRoutes = 249,

		[EnumMemberAttribute()]
		UseLayoverStops = 250,

		[EnumMemberAttribute()]
		StopSequenceFeatures = 251,

		[EnumMemberAttribute()]
		AbbreviatedRoutesAndStops = 252,

		[EnumMemberAttribute()]
		SpecifyRouteIdentifierForOrder = 253,

		[EnumMemberAttribute()]
		ArrangeUIEquiva = 254,

		[EnumMemberAttribute()]
		OverlappingTimeWindows = 255,

		[EnumMemberAttribute()]
		OrderLockingAndEquipmentRestrictions = 256,

		[EnumMemberAttribute()]
		EquipmentRestrictions = 257,

		[EnumMemberAttribute()]
		RouteIdentifier = 258,

		[EnumMemberAttribute()]
		StopPriority = 259,

		[EnumMemberAttribute()]
		ReviewPaperlessProofOfDelivery = 260,

		[EnumMemberAttribute()]
		PreferredRouteId = 261,

		[EnumMemberAttribute()]
		Priorities = 262,

		[EnumMemberAttribute()]
		OrdersLockedToRoute = 263,

		[EnumMemberAttribute()]
		Equipments_HeightAndWeightRestrictions = 264,

		[EnumMemberAttribute()]
		Territories_Equipments_TimeofDay = 265,

		[EnumMemberAttribute()]
		AreaMaintenance = 266,

		[EnumMemberAttribute()]
		Orders_EquipmentTypeRestrictions = 267,

		[EnumMemberAttribute()]
		RouteHelper = 268,

		[EnumMemberAttribute()]
		LastStopAtDestinationVenue = 269,

		[EnumMemberAttribute()]
		RouteWaitTime = 270,

		[EnumMemberAttribute()]
		TotalCompartment = 271,

		[EnumMemberAttribute()]
		RouteReloadCount = 272,

		[EnumMemberAttribute()]
		VenueCellCount = 273,

		[EnumMemberAttribute()]
		ManageHazardousMaterials = 274,

		[EnumMemberAttribute()]
		LocationAlert = 275,

		[EnumMemberAttribute()]
		ConstructionSolutions = 276,

		[EnumMemberAttribute()]
		RouteService = 277,

		[EnumMemberAttribute()]
		DynamicPriority = 278,

		[EnumMemberAttribute()]
		ServiceTimesSchedulingLocationPriority = 279,

		[EnumMemberAttribute()]
		AlertsEmailNotifications = 280,

		[EnumMemberAttribute()]
		AlertLocationPriority = 281,

		[EnumMemberAttribute()]
		DrawAndAssignRouteSections = 282,

		[EnumMemberAttribute()]
		AssignOrdersToSpecificEq = 283,

		[EnumMemberAttribute()]
		DriverSupervising = 284,

		[EnumMemberAttribute()]
		TeamApex = 285,

		[EnumMemberAttribute()]
		OperationalInsight = 286,

		[EnumMemberAttribute()]
		Common = 287,

		[EnumMemberAttribute()]
		WorkerCostPerHelperOnRouteSpecifics = 288,

		[EnumMemberAttribute()]
		WaitTime = 289,

		[EnumMemberAttribute()]
		MidRouteDepotStops = 290,

		[EnumMemberAttribute()]
		LockedStops = 291,

		[EnumMemberAttribute()]
		AlertsData = 292,

		[EnumMemberAttribute()]
		OrdersLockedData = 293,

		[EnumMemberAttribute()]
		PlanningEngineData = 294,

		[EnumMemberAttribute()]
		ServiceLocationPriorityData = 295,

		[EnumMemberAttribute()]
		OutsourcingModuleAdvOpt = 296,

		[EnumMemberAttribute()]
		DynamicRoutingActive = 297,

		[EnumMemberAttribute()]
		RoutingPriorities = 298,

		[EnumMemberAttribute()]
		ProductTypes = 299,

		[EnumMemberAttribute()]
		AdvancedLineItems = 300,

		[EnumMemberAttribute()]
		EnterpriseView = 301,

		[EnumMemberAttribute()]
		RushHour = 302,

		[EnumMemberAttribute()]
		RestrictedArea = 303,

		[EnumMemberAttribute()]
		TimeOfDayTravelSpeeds = 304,

		[EnumMemberAttribute()]
		TimeOfDayTravelSpeedsEditing = 305,
	}
}
