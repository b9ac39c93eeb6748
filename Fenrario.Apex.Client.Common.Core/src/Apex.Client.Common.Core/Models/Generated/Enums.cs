namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Runtime.Serialization;
	
	#region EquipmentMaintenanceInfoState
	/// <summary>
	/// Describes the maintenance states for the equipment's next scheduled fault (if any)
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="EquipmentMaintenanceInfoState", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum EquipmentMaintenanceInfoState
	{
		[EnumMember()] 
		Upcoming = 0,
		[EnumMember()] 
		ScheduledForService = 1,
		[EnumMember()] 
		Completed = 2,
	}
	#endregion
	#region ErrorCode
	/// <summary>
	/// Describes errors for exceptions which were surfaced to the consumer from a call on the Foundation services.
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="ErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum ErrorCode
	{
		/// <summary>
		/// Indicates an exception occurred which was beyond the scope of expert knowledge within the services.
		/// </summary>
		[EnumMember()] 
		UnexpectedError = 0,
		/// <summary>
		/// Indicates that the services could not authenticate the client application.
		/// </summary>
		[EnumMember()] 
		ApplicationIdentificationFailed = 1,
		/// <summary>
		/// Indicates that the client could not be authenticated (e.g. logged in) with the user name and password information provided to the
		/// IAuthenticationService.AuthenticateUser method.
		/// </summary>
		[EnumMember()] 
		UserAuthenticationFailed = 2,
		/// <summary>
		/// Indicates that the client failed authentication because the password is wrong for the username, however, the username itself was valid.
		/// </summary>
		[EnumMember()] 
		UserAuthenticationFailedSuggestReset = 3,
		/// <summary>
		/// Indicates that the session token provided from the client could not be authenticated.
		/// </summary>
		[EnumMember()] 
		SessionAuthenticationFailed = 4,
		/// <summary>
		/// Indicates that an authentication attempt failed because the account the user attempted to use was locked.
		/// </summary>
		[EnumMember()] 
		UserLocked = 5,
		/// <summary>
		/// Indicates that an authentication attempt failed because the account the user attempted to use was disabled.
		/// </summary>
		[EnumMember()] 
		UserDisabled = 6,
		/// <summary>
		/// Indicates an exception occurred which was related to a query expression within the consumer request, which could not be
		/// validated for safety or correctness to be used in a query.
		/// </summary>
		[EnumMember()] 
		InvalidQueryExpression = 7,
		/// <summary>
		/// Indicates an exception occurred which was related to a sort expression within the consumer request, which could not be
		/// validated for safety or correctness to be used in a query.
		/// </summary>
		[EnumMember()] 
		InvalidSortExpression = 8,
		[EnumMember()] 
		PasswordChangeRequired = 9,
		[EnumMember()] 
		DataConstraintViolation = 10,
		[EnumMember()] 
		ValidationFailure = 11,
		[EnumMember()] 
		GrammarException = 12,
		[EnumMember()] 
		StaleObjectState = 13,
		[EnumMember()] 
		DuplicateData = 14,
		[EnumMember()] 
		InvalidBusinessUnit = 15,
		[EnumMember()] 
		InvalidRegion = 16,
		[EnumMember()] 
		CannotPersistEmptyList = 17,
		[EnumMember()] 
		SaveRequiresHomogenousList = 18,
		[EnumMember()] 
		InvalidOrMissingPropertyOptions = 19,
		[EnumMember()] 
		InvalidOrNullCriteria = 20,
		/// <summary>
		/// The user does not have permission to do an action
		/// </summary>
		[EnumMember()] 
		NoPermission = 21,
		/// <summary>
		/// the parameter is invalid
		/// </summary>
		[EnumMember()] 
		InvalidParameter = 22,
		/// <summary>
		/// defines an invalid operation
		/// </summary>
		[EnumMember()] 
		InvalidOperation = 23,
		[EnumMember()] 
		RouteNotReady = 24,
		[EnumMember()] 
		RouteAlreadyLoaded = 25,
		[EnumMember()] 
		DeviceAlreadyLoaded = 26,
		[EnumMember()] 
		MaxGeocodeCandidatesOutOfRange = 27,
		[EnumMember()] 
		InvalidOrNullOptions = 28,
		[EnumMember()] 
		MissingInclusionMode = 29,
		[EnumMember()] 
		KeyNotFound = 30,
		[EnumMember()] 
		NoResultsFound = 31,
		[EnumMember()] 
		ActionAlreadyPerformed = 32,
		[EnumMember()] 
		StopNotReady = 33,
		[EnumMember()] 
		StopNotServiceable = 34,
		[EnumMember()] 
		UnableToRedeliver = 35,
		[EnumMember()] 
		UnableToCreateBreak = 36,
		[EnumMember()] 
		RouteAlreadyArchived = 37,
		[EnumMember()] 
		RouteLoadedToDevice = 38,
		[EnumMember()] 
		RouteIncomplete = 39,
		[EnumMember()] 
		RouteAlreadyComplete = 40,
		[EnumMember()] 
		RoutePhaseOrStatusViolation = 41,
		[EnumMember()] 
		InvalidTravelPath = 42,
		[EnumMember()] 
		InvalidTravelPolygon = 43,
		[EnumMember()] 
		NoDispatchLicense = 44,
		[EnumMember()] 
		LicenseViolation = 45,
		[EnumMember()] 
		WorkerInUse = 46,
		[EnumMember()] 
		EquipmentInUse = 47,
		[EnumMember()] 
		MapDataInvalidOrNotAccessible = 48,
		[EnumMember()] 
		UnknownISOCountryAbbreviation = 49,
		[EnumMember()] 
		LocalityDoesNotExist = 50,
		[EnumMember()] 
		MapEntityInvalidOrDoesNotExist = 51,
		[EnumMember()] 
		MapEntityDeleted = 52,
		[EnumMember()] 
		CouldNotCombine = 53,
		[EnumMember()] 
		SourceDispatchViolation = 54,
		[EnumMember()] 
		DestinationDispatchViolation = 55,
		[EnumMember()] 
		RouteConstraintViolation = 56,
		[EnumMember()] 
		LockViolation = 57,
		[EnumMember()] 
		SourceIsCancelled = 58,
		[EnumMember()] 
		SourceNotModified = 59,
		[EnumMember()] 
		PhaseOrStatusViolation = 60,
		[EnumMember()] 
		ConcurrencyViolation = 61,
		[EnumMember()] 
		OrderAssignedToRouteViolation = 62,
		[EnumMember()] 
		InvalidUserType = 63,
		[EnumMember()] 
		IsNotSupportAdminForCustomer = 64,
		[EnumMember()] 
		VehicleLicenseComplianceViolation = 65,
		[EnumMember()] 
		UnableToMoveStop = 66,
		[EnumMember()] 
		NoMatchingPatternInSet = 67,
		[EnumMember()] 
		MultipleMatchingPatternsInSet = 68,
		[EnumMember()] 
		InvalidRoutingSession = 69,
		[EnumMember()] 
		ApplicationCustomerAccessDenied = 70,
		[EnumMember()] 
		UnableToAddServiceableStop = 71,
		[EnumMember()] 
		RouteStarted = 72,
		[EnumMember()] 
		InvalidStopArrivalTime = 73,
		[EnumMember()] 
		InvalidStopDepartureTime = 74,
		[EnumMember()] 
		InvalidStopServiceTime = 75,
		[EnumMember()] 
		InvalidRouteCompleteTime = 76,
		[EnumMember()] 
		InvalidRouteDepartureTime = 77,
		[EnumMember()] 
		MobileDeviceNotActive = 78,
		[EnumMember()] 
		RouteContainsNoStops = 79,
		[EnumMember()] 
		DataWarehouseNotReady = 80,
		[EnumMember()] 
		ConfidentialDataAccessDenied = 81,
		[EnumMember()] 
		IncorrectMobileDevice = 82,
		[EnumMember()] 
		RouteInModelingSession = 83,
		[EnumMember()] 
		SessionModeViolation = 84,
		[EnumMember()] 
		QuantityValidationViolation = 85,
		[EnumMember()] 
		AddQuavitecEntityFailure = 86,
		[EnumMember()] 
		UpdateQuavitecEntityFailure = 87,
		[EnumMember()] 
		DeleteQuavitecEntityFailure = 88,
		[EnumMember()] 
		SetQuavitecDriverPasswordFailure = 89,
		[EnumMember()] 
		SetQuavitecUserPasswordFailure = 90,
		[EnumMember()] 
		SendQuavitecDeviceInstallLinkFailure = 91,
		[EnumMember()] 
		MobilePlatformNotSupportedInQuavitecIntegration = 92,
		[EnumMember()] 
		InvalidQuavitecDevicePhoneNumber = 93,
		[EnumMember()] 
		DefaultEquipmentNotFound = 94,
		[EnumMember()] 
		InvalidEndpointRequest = 95,
		[EnumMember()] 
		RequestCannotBeHandledAtThisTime = 96,
		[EnumMember()] 
		LocationDeleted = 97,
		[EnumMember()] 
		InvalidCustomerState = 98,
		[EnumMember()] 
		PasswordViolatesPolicy = 99,
		[EnumMember()] 
		QuavitecRelayNotFound = 100,
		[EnumMember()] 
		CannotAlterEquipmentTypePowerUnitWithComplianceEnabled = 101,
		[EnumMember()] 
		QuavitecDevicePhoneNumberInUse = 102,
		[EnumMember()] 
		QuavitecRoleNotFound = 103,
		[EnumMember()] 
		QuavitecOrganizationNotFound = 104,
		[EnumMember()] 
		InvalidQuavitecDeviceCarrier = 105,
		[EnumMember()] 
		CannotAssignNonUniqueQuavitecTrailerLicensePlate = 106,
		[EnumMember()] 
		InvalidCustomerQuavitecCompanyInformation = 107,
		[EnumMember()] 
		InvalidTimezoneQuavitecIntegration = 108,
		[EnumMember()] 
		CannotAssignNonUniqueVINToEquipment = 109,
		[EnumMember()] 
		CannotAssignInUseTelematicsDeviceToEquipment = 110,
		[EnumMember()] 
		InvalidServiceableStopCoordinates = 111,
		[EnumMember()] 
		LoginUsernameAlreadyExist = 112,
		[EnumMember()] 
		NewPasswordMustBeDifferentThanOldPassword = 113,
		[EnumMember()] 
		InvalidAddressStateQuavitecIntegration = 114,
		[EnumMember()] 
		InvalidAddressForDefaultReportingLocationQuavitecIntegration = 115,
		[EnumMember()] 
		RoutingSessionChangeNotAllowed = 116,
		[EnumMember()] 
		ComplianceDriverIdAlreadyExists = 117,
		[EnumMember()] 
		MobileDeviceInUse = 118,
		[EnumMember()] 
		WorkerNotOffDuty = 119,
		[EnumMember()] 
		InvalidRegionForTelematicsDevice = 120,
		[EnumMember()] 
		SearchTimeout = 121,
		[EnumMember()] 
		CdlNumberAlreadyExistsCompliance = 122,
		[EnumMember()] 
		CannotAlterAutoCapturedVinCompliance = 123,
		[EnumMember()] 
		CannotAlterEldVehicleCompliance = 124,
		[EnumMember()] 
		CannotSetEldVehicleInAobrdModeCompliance = 125,
		[EnumMember()] 
		InvalidCountryCompliance = 126,
		[EnumMember()] 
		InvalidStateCompliance = 127,
		[EnumMember()] 
		VehicleAlreadyExists = 128,
		[EnumMember()] 
		TrailerAlreadyExists = 129,
		[EnumMember()] 
		OrderAlreadyServiced = 130,
		[EnumMember()] 
		InvalidCdlIssuingCountryCompliance = 131,
		[EnumMember()] 
		InvalidCdlIssuingStateCompliance = 132,
		[EnumMember()] 
		InvalidEnableYardMoveCompliance = 133,
		[EnumMember()] 
		CriticalEventDataAccessDenied = 134,
		[EnumMember()] 
		InvalidVehicleIdentificationNumber = 135,
		[EnumMember()] 
		AddCustomerPortalEntityFailure = 136,
		[EnumMember()] 
		UpdateCustomerPortalEntityFailure = 137,
		[EnumMember()] 
		DeleteCustomerPortalEntityFailure = 138,
		[EnumMember()] 
		CustomerPortalMobilePlatformNotSupported = 139,
		[EnumMember()] 
		CustomerPortalAuthenticationFailed = 140,
		[EnumMember()] 
		CustomerPortalAuthenticationURLMissing = 141,
		[EnumMember()] 
		CustomerPortalUpsertFenrarioDeviceURLMissing = 142,
		[EnumMember()] 
		QueryCustomerPortalWebServerFailed = 143,
		[EnumMember()] 
		SaveDeviceEnumInvalid = 144,
		[EnumMember()] 
		JSONResponseInvalid = 145,
		[EnumMember()] 
		RegionHierarchyNotEnabled = 146,
		[EnumMember()] 
		CannotAddChildToRegionWithRegionBasedEntities = 147,
		[EnumMember()] 
		CannotAddRegionToItselfOrItsDescendant = 148,
		[EnumMember()] 
		CannotDeleteRootRegionLastChild = 149,
		[EnumMember()] 
		CannotDeleteParentRegion = 150,
		/// <summary>
		/// The user's password is either expired or set to expire immediately.
		/// </summary>
		[EnumMember()] 
		PasswordExpired = 151,
		[EnumMember()] 
		RegionInheritableSettingsPropagationFailed = 152,
		[EnumMember()] 
		CannotDeleteTopLevelComplianceRegion = 153,
		[EnumMember()] 
		CannotAddMultipleTopLevelComplianceRegions = 154,
		[EnumMember()] 
		CannotAddMultipleTopLevelRegions = 155,
		[EnumMember()] 
		CannotMoveLastChildOfRootRegion = 156,
		[EnumMember()] 
		CannotMoveRootRegionFromTop = 157,
		[EnumMember()] 
		CannotChangeTopLevelComplianceRegionIdentifier = 158,
		[EnumMember()] 
		InvalidComplianceConfiguration = 159,
		[EnumMember()] 
		CannotManageRegionVisibility = 160,
		[EnumMember()] 
		CannotSaveEntityInParentRegion = 161,
		[EnumMember()] 
		FailedToCreateTopLevelRegion = 162,
		[EnumMember()] 
		MultipleBusinessUnitsOnHierarchicalComplianceCustomer = 163,
		[EnumMember()] 
		NotAHierarchicalComplianceCustomer = 164,
		[EnumMember()] 
		CannotUseCompanyIftaSettingsTopLevelRegion = 165,
		[EnumMember()] 
		CannotUseMultipleBusinessUnitsWithCompliance = 166,
		[EnumMember()] 
		InvalidBusinessUnitRegionCombination = 167,
		[EnumMember()] 
		QuavitecOrganizationNameAlreadyExists = 168,
		[EnumMember()] 
		OrganizationDisplayIdAlreadyExists = 169,
		[EnumMember()] 
		InvalidDotNumber = 170,
		[EnumMember()] 
		InvalidCanadianRegistrationNumber = 171,
		[EnumMember()] 
		InvalidComplianceCarrierInformation = 172,
		[EnumMember()] 
		UsernameAlreadyExists = 173,
		[EnumMember()] 
		UnshiftableRouteAssignment = 174,
		[EnumMember()] 
		InvalidCompressedDataSet = 175,
		/// <summary>
		/// Applied when an BelbemexOne-connected customer modifies both a property belonging to a restricted/managed
		/// entity in the same request
		/// </summary>
		[EnumMember()] 
		BelbemexOneManagedEntityRestricted = 176,
		/// <summary>
		/// Applied when an BelbemexOne-connected customer modifies a property belonging to a restricted/managed
		/// entity and that property is also restricted
		/// </summary>
		[EnumMember()] 
		BelbemexOneManagedPropertyRestricted = 177,
		[EnumMember()] 
		InvalidTelematicsDeviceIdentifier = 178,
		[EnumMember()] 
		RecurringOrderAssignedToTerritoryViolation = 179,
		[EnumMember()] 
		RouteAlreadyInOptimalForm = 180,
		[EnumMember()] 
		RouteOptimizationSystemRejected = 181,
		[EnumMember()] 
		EquipmentTypeNotVisible = 182,
		[EnumMember()] 
		NotSupportedInRegion = 183,
		[EnumMember()] 
		InvalidQuavitecTelematicsDeviceSerialNumber = 184,
		[EnumMember()] 
		QuavitecTelematicsDeviceCustomerAssignmentFailure = 185,
		[EnumMember()] 
		QuavitecTelematicsDeviceCustomerUnassignmentFailure = 186,
		[EnumMember()] 
		UnmappedComplianceError = 187,
		[EnumMember()] 
		InvalidDriverNameCompliance = 188,
		/// <summary>
		/// Indicates the application is in a state that the operation is not supported (i.e. can't move a stop on an unplanned origin)
		/// </summary>
		[EnumMember()] 
		MoveStopOnUnplannedOriginRouteError = 189,
		[EnumMember()] 
		InvalidEmailForActiveAlertRecipient = 190,
		[EnumMember()] 
		InvalidPhoneNumberForActiveAlertRecipient = 191,
		/// <summary>
		/// Applied when a license limit is exceeded by a number that is considered significant (greater than a threshold value)
		/// </summary>
		[EnumMember()] 
		LicenseViolationLimitExceeded = 192,
		[EnumMember()] 
		CurrentRouteNotVisibleToDevice = 193,
		[EnumMember()] 
		ResourceExceptionRuleIsReadOnly = 194,
		[EnumMember()] 
		UserAlreadyHasAnotherPlanningSessionLocked = 195,
		[EnumMember()] 
		PlanningSessionsLocked = 196,
		[EnumMember()] 
		InvalidHosRulesValidation = 197,
		[EnumMember()] 
		QuavitecEntityManagementError = 198,
		/// <summary>
		/// Applied when a camera is already assigned to an equipment when adding or updating a camera.
		/// </summary>
		[EnumMember()] 
		CameraAssignedToEquipment = 199,
		[EnumMember()] 
		InvalidMinimumApplicationVersion = 200,
		[EnumMember()] 
		NoDefaultWorkflowConfigurationDefined = 201,
		[EnumMember()] 
		NoDefaultWorkflowStopTypeDefined = 202,
		[EnumMember()] 
		WorkflowStopTypeInvalid = 203,
		[EnumMember()] 
		NoServicePatternSet = 204,
		[EnumMember()] 
		RecurringOrderNotAssignedToTerritory = 205,
		/// <summary>
		/// Applied when a HosAndTripDriverLogReport is being scheduled and the customer is using HOS3 rules.
		/// </summary>
		[EnumMember()] 
		CannotScheduleHosReportWhenUsingHos3 = 206,
		/// <summary>
		/// Applied when attempting to update, delete, or link a telematics display mobile device
		/// </summary>
		[EnumMember()] 
		TelematicsDisplayMobileDeviceNoUpdateDeletePossible = 207,
		/// <summary>
		/// Applied when a recipient has email alert subscriptions or sms alert subscriptions
		/// but is missing their business display name (first and last name)
		/// </summary>
		[EnumMember()] 
		CannotModifyRecipientsWithoutBusinessDisplayName = 208,
		/// <summary>
		/// Applied when a recipient has email alert subscriptions but is missing their email address
		/// </summary>
		[EnumMember()] 
		CannotSubscribeToEmailAlertsWithoutEmail = 209,
		/// <summary>
		/// Applied when a recipient has sms alert subscriptions but is missing their phone number
		/// </summary>
		[EnumMember()] 
		CannotSubscribeToSmsAlertsWithoutPhoneNumber = 210,
		[EnumMember()] 
		SingleSignOnError = 211,
		[EnumMember()] 
		AlertTypeNotSupportedByCustomer = 212,
		[EnumMember()] 
		ActiveAlertSubscriptionLastModifiedByRecipient = 213,
		[EnumMember()] 
		CannotDeleteRootRegionWith0Child = 214,
		/// <summary>
		/// Applied when the gtm location file doesn't have enough information to uniquely identify a stop to accurately update
		/// </summary>
		[EnumMember()] 
		InsufficientInformationToUniquelyIdentifyStop = 215,
		[EnumMember()] 
		ActiveAlertContactInfoLastModifiedByRecipient = 216,
		[EnumMember()] 
		ActiveAlertLegacyContactInfoLastModifiedByRecipient = 217,
		[EnumMember()] 
		ActiveAlertPreviousAuthenticationUrlNotExpired = 218,
		[EnumMember()] 
		InvalidUserNameCompliance = 219,
		[EnumMember()] 
		DaysAndOpenCloseTimeConflictWithExistingEntity = 220,
		[EnumMember()] 
		OneOrMoreServiceWindowsOverlap = 221,
		[EnumMember()] 
		ServiceWindowsIsOutsideOfOpenCloseTime = 222,
		[EnumMember()] 
		OneOrMoreDaysExistInServiceWindowsButNotInOpenCloseTime = 223,
		[EnumMember()] 
		SingleSignOnUnityError = 224,
		[EnumMember()] 
		DeleteEntityWithInspectionLastSixYears = 225,
		[EnumMember()] 
		DeleteEntityWithHoursOfServiceLastSixMonths = 226,
		[EnumMember()] 
		CannotDeleteRegionWithActiveWorkers = 227,
		[EnumMember()] 
		DuplicateDOTNumberOrCanadianRegistrationNumber = 228,
		/// <summary>
		/// Applied when a NullReferenceException is thrown.
		/// </summary>
		[EnumMember()] 
		NullReferenceException = 229,
		/// <summary>
		/// Applied when there is an error with the Miles Ahead configuration.
		/// </summary>
		[EnumMember()] 
		MilesAheadConfigurationError = 230,
		/// <summary>
		/// Applied when a SequenceContainsNoElements exception is thrown.
		/// </summary>
		[EnumMember()] 
		SequenceContainsNoElements = 231,
		[EnumMember()] 
		AlertNotSavedDueToMismatchOnRegionsDriverOrVehicle = 232,
		/// <summary>
		/// Applied when orders to reroute have lost the positions they held on their original routes.
		/// </summary>
		[EnumMember()] 
		RerouteOrdersMissingRouteOriginalPositions = 233,
		/// <summary>
		/// Applied when an object rule of the entity is broken by a change made since it was loaded.
		/// </summary>
		[EnumMember()] 
		ObjectRuleError = 234,
		/// <summary>
		/// Applied when the tasks of a session saved under another name could not be reassigned.
		/// </summary>
		[EnumMember()] 
		SynchronousTaskReassignmentFailure = 235,
		/// <summary>
		/// Applied when the transaction of a deletion could not be completed.
		/// </summary>
		[EnumMember()] 
		TransactionManagerError = 236,
		/// <summary>
		/// Applied when the pattern set of a carrier was split since the data was loaded.
		/// </summary>
		[EnumMember()] 
		CarrierPatternSetSplit = 237,
		/// <summary>
		/// Applied when the template of a send orders request is in error.
		/// </summary>
		[EnumMember()] 
		SendOrdersTemplateError = 238,
		[EnumMember()] 
		RecurringOrderUnavailable = 239,
		[EnumMember()] 
		NoOrderToRemoveFromRoute = 240,
		[EnumMember()] 
		OrderNotRecurring = 241,
		[EnumMember()] 
		InvalidState = 242,
		[EnumMember()] 
		DuplicatePositionsFound = 243,
		[EnumMember()] 
		DateRange = 244,
		[EnumMember()] 
		CapacityScheduling = 245,
		[EnumMember()] 
		AllowedFailures = 246,
		[EnumMember()] 
		BusinessRulesConstraintViolation = 247,
		[EnumMember()] 
		StaleItemErrorSameUser = 248,
		[EnumMember()] 
		MissingEntityStale = 249,
		[EnumMember()] 
		DailyRoutingIsBusy = 250,
		[EnumMember()] 
		JobTypeCongested = 251,
		[EnumMember()] 
		OperationAlreadyProcessing = 252,
		[EnumMember()] 
		HasChanged = 253,
		[EnumMember()] 
		ServerTimestampConflict = 254,
		[EnumMember()] 
		EntityIsReferenced = 255,
		[EnumMember()] 
		InProcessRouteFailure = 256,
		[EnumMember()] 
		Retrieval = 257,
		[EnumMember()] 
		RoutingNoPermissionToCreateFirstRoutingSessionError = 258,
		[EnumMember()] 
		TerritoryAccessRequired = 259,
		[EnumMember()] 
		FailedToUnlockPlanningSessionFromPriorExecutionOfFenrarioApex = 260,
		[EnumMember()] 
		CUSTOMER_DISABLED_BY_USER = 261,
		/// <summary>
		/// Applied when the strategic routing sessions of a request are not valid.
		/// </summary>
		[EnumMember()] 
		StrategicRoutingInvalidSessions = 262,
		/// <summary>
		/// Applied when a transfer of the entities of a request could not be completed.
		/// </summary>
		[EnumMember()] 
		TransferFailed = 263,
		/// <summary>
		/// Applied when a request finds no daily routes to work on.
		/// </summary>
		[EnumMember()] 
		NoDailyRoutes = 264,
		/// <summary>
		/// Applied when the remoting server holds no job service to run a job.
		/// </summary>
		[EnumMember()] 
		RemotingServerNoJobService = 265,
		[EnumMember()] 
		UserNotAuthorizedOnTMS = 266,
		[EnumMember()] 
		UserFailedLoginAttemptExceeded = 267,
		[EnumMember()] 
		SSOFederatedUserNotAllowed = 268,
		[EnumMember()] 
		PasswordValidationInvalidValue = 269,
		[EnumMember()] 
		DepotMismatch = 270,
		[EnumMember()] 
		InvalidTimeWindow = 271,
		[EnumMember()] 
		OperationFailed = 272,
		[EnumMember()]
		InvalidTransfer = 273,
		/// <summary>
		/// Applied when the user is not authorized for a request.
		/// </summary>
		[EnumMember()] 
		NoAuthorizationMessage = 274,
	}
	#endregion
	#region ErrorReason
	/// <summary>
	/// Describes error reasons for AggregateExceptions surfaced to the consumer from services. 
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="ErrorReason", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum ErrorReason
	{
		[EnumMember()] 
		UnexpectedError = 0,
		[EnumMember()] 
		ValidationFailure = 1,
		[EnumMember()] 
		DatabaseTimeout = 2,
		[EnumMember()] 
		Duplicate = 3,
		[EnumMember()] 
		AlreadyLocked = 4,
	}
	#endregion
	#region ExportPlanningSolutionPropertyResultErrorType
	/// <summary>
	/// This enum describes the types of error which can occur when exporting stop or order level custom properties in export file.
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="ExportPlanningSolutionPropertyResult.ErrorType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Core.Domain")]
	public enum ExportPlanningSolutionPropertyResultErrorType
	{
		[EnumMember()] 
		ValueWasTruncated = 0,
		[EnumMember()] 
		InvalidMaskDefaultWasUsed = 1,
		[EnumMember()] 
		InvalidLayout = 2,
	}
	#endregion
	#region FacilityType
	/// <summary>
	/// Describes a facility (an endpoint type) for a service or a collection of services.
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="FacilityType", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum FacilityType
	{
		[EnumMember()] 
		Query = 0,
		[EnumMember()] 
		Routing = 1,
		[EnumMember()] 
		Mapping = 2,
		[EnumMember()] 
		MapRendering = 3,
		[EnumMember()] 
		Administration = 4,
		[EnumMember()] 
		ActiveAlertWebApp = 5,
		[EnumMember()] 
		TelematicsQuery = 6,
		[EnumMember()] 
		DeviceMessageProcessing = 7,
		[EnumMember()] 
		QuavitecWebServices = 8,
		[EnumMember()] 
		QuavitecWebPortal = 9,
		[EnumMember()] 
		QuavitecRestServices = 10,
		[EnumMember()] 
		QuavitecUvaServices = 11,
	}
	#endregion
	#region FaultStatus
	/// <summary>
	/// FaultStatus enumeration. Describes flash status of indivitual faults or complete equipment.
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="FaultStatus", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public enum FaultStatus
	{
		[EnumMember()] 
		Active = 0,
		[EnumMember()] 
		Inactive = 1,
		[EnumMember()] 
		ContinuedActive = 2,
		/// <summary>
		/// used only for complete equipment
		/// </summary>
		[EnumMember()] 
		TimedOut = 3,
	}
	#endregion
	#region FederatedDomainHintLorvivel
	/// <summary>
	/// LorvivelCo current Company Names
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="FederatedDomainHintLorvivel", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Core.Domain.Admin")]
	public enum FederatedDomainHintLorvivel
	{
		[EnumMember()] 
		None = 0,
		[EnumMember()] 
		pepsipbna = 1,
		[EnumMember()] 
		pepsipfna = 2,
	}
	#endregion
	#region FieldMappingKey
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="FieldMappingKey", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.MilesAhead")]
	public enum FieldMappingKey
	{
		[EnumMember()] 
		None = 0,
		[EnumMember()] 
		Orders = 1,
		[EnumMember()] 
		Order_OrderId = 2,
		[EnumMember()] 
		Order_OrderDeliveryQuantitiesSize1 = 3,
		[EnumMember()] 
		Order_OrderPickupQuantitiesSize1 = 4,
		[EnumMember()] 
		Order_LineItems = 5,
		[EnumMember()] 
		Order_LineItem_LineItemId = 6,
		[EnumMember()] 
		Order_LineItem_QuantitiesSize1 = 7,
		[EnumMember()] 
		CompletedAtTime = 8,
		[EnumMember()] 
		ArrivalTime = 9,
		[EnumMember()] 
		DepartureTime = 10,
		[EnumMember()] 
		GroupStopId = 11,
		[EnumMember()] 
		Order_OrderKey = 12,
		[EnumMember()] 
		Order_LineItem_LineItemKey = 13,
		[EnumMember()] 
		Order_Notes = 14,
		[EnumMember()] 
		Note_Text = 15,
		[EnumMember()] 
		Note_DateTime = 16,
		[EnumMember()] 
		Order_Photos = 17,
		[EnumMember()] 
		Photo_FileName = 18,
		[EnumMember()] 
		Photo_DateTime = 19,
		[EnumMember()] 
		OrderReview_AcceptanceType = 20,
		[EnumMember()] 
		Signature_WatermarkedFilename = 21,
		[EnumMember()] 
		Signature_WatermarkedDateTime = 22,
	}
	#endregion
	#region FlashStatus
	/// <summary>
	/// Flash status enumeration
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="FlashStatus", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public enum FlashStatus
	{
		/// <summary>
		/// next flash time is null
		/// </summary>
		[EnumMember()] 
		SlowFlash = 0,
		/// <summary>
		/// antecedent time is null
		/// </summary>
		[EnumMember()] 
		FastFlash = 1,
		[EnumMember()] 
		Reserved = 2,
		/// <summary>
		/// antecedent and next flash time are null or out of range
		/// </summary>
		[EnumMember()] 
		Unavailable = 3,
	}
	#endregion
}
