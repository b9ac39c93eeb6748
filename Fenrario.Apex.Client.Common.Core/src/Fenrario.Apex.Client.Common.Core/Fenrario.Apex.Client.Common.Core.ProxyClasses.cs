namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ValidationFailure : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FailureType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaximumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MinimumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatternField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FailureType_Type {
            get {
                return this.FailureType_TypeField;
            }
            set {
                this.FailureType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Maximum {
            get {
                return this.MaximumField;
            }
            set {
                this.MaximumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Minimum {
            get {
                return this.MinimumField;
            }
            set {
                this.MinimumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pattern {
            get {
                return this.PatternField;
            }
            set {
                this.PatternField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Property {
            get {
                return this.PropertyField;
            }
            set {
                this.PropertyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }

        public override string ToString() {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("Type: ");
            builder.Append(Type.ToString());
            builder.Append("  Property: ");
            builder.Append(this.Property);

            if (!string.IsNullOrEmpty(this.Value)) {
                builder.Append("  Value: ");
                builder.Append(this.Value);
            }

            if (!string.IsNullOrEmpty(this.Maximum)) {
                builder.Append("  Maximum: ");
                builder.Append(this.Maximum);
            }

            if (!string.IsNullOrEmpty(this.Minimum)) {
                builder.Append("  Minimum: ");
                builder.Append(this.Minimum);
            }

            if (!string.IsNullOrEmpty(this.Pattern)) {
                builder.Append("  Pattern: ");
                builder.Append(Pattern);
            }

            return builder.ToString();
        }

        public AggregateRootEntity ReferencedObject { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ValidationFailure.FailureType Type {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ValidationFailure.FailureType value;
                System.Enum.TryParse(this.FailureType_Type, out value);
                
                return value;
            }
            set {
                this.FailureType_Type = value.ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ValidationFailure.FailureType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum FailureType {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Unknown = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotNull = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotNullNotEmpty = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Range = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Size = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Length = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotEmpty = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Future = 7,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Past = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Email = 9,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Min = 10,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Max = 11,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            GreaterThan = 12,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Identifier = 13,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Within = 14,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Numeric = 15,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IPAddress = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Digits = 17,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CreditCardNumber = 18,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Pattern = 19,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTimeWindow = 20,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStopArrivalTime = 21,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStopDepartureTime = 22,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStopRunningQuantityAfter = 23,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStopTotalDeliveryQuantities = 24,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStopTotalPickupQuantities = 25,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ContainsOverlappingItems = 26,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceWindowNotWithinOpenCloseTime = 27,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TooManyTimeWindowsForOrderClass = 28,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TooManyTimeWindows = 29,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Duplicate = 30,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotFound = 31,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentAssignment = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidWorkersAssignment = 33,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimePeriodOrVehicleConstraintNotNull = 34,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidSuggestRouteParameters = 35,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NonTransferableObjectTypeSpecified = 36,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NonImportableObjectTypeSpecified = 37,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NonTransferablePropertySpecified = 38,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ImportTypeCsvDoesNotAllowSpecifiedDelimiter = 39,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoDelimiterSpecified = 40,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoSheetNameSpecified = 41,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DuplicateSequence = 42,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FixedLengthFieldOverlap = 43,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FixedLengthZeroLength = 44,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PropertyNotFoundOnDto = 45,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MissingRequiredAlertParameter = 46,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MinFlags = 47,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxFlags = 48,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IncorrectPropertyTemplateType = 49,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidProcessingMode = 50,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MultipleStopTypeConditions = 51,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MultipleEquipmentConditions = 52,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SpecialFunctionCombinedWithInvalidCondition = 53,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidConditionCombination = 54,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoConditionsOrSpecialFunction = 55,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidHorizontalChildMapping = 56,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DuplicatePropertyTemplate = 57,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidExpression = 58,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LicenseViolation = 59,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellWithWorkerInvalidRouteLimit = 60,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellWithRouteIdInvalidRouteLimit = 61,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellWithEquipmentInvalidRouteLimit = 62,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellWithoutWorkerUsingWorkerEquipment = 63,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellWithInvalidEquipmentType = 64,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidViewport = 65,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidSpeedModifier = 66,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoNullElements = 67,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SpatialAndAddressCriteriaNotNull = 68,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidMoveToRouteParameters = 69,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DuplicateNetworkDataItem = 70,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RequiresFalse = 71,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RequiresTrue = 72,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EAN = 73,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FileMustExist = 74,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IBAN = 75,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCustomPropertyValue = 76,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidRoutingBasicGoals = 77,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStopActionLocking = 78,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPolygon = 79,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DuplicateIndex = 80,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MissingUnassignedOrderGroup = 81,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MissingAssignedRoute = 82,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCustomProperty = 83,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MissingWeeklyTravelSpeeds = 84,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            WeeklyTravelSpeedsOutOfOrderOrBadTimePeriod = 85,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTasksForOrderType = 86,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PatternMustRepeatWeeklyWithMultipleDays = 87,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPercentQuantitiesPerVisit = 88,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidServicePatternLevelQuantities = 89,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTimeUnit = 90,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DailyPatternMustHaveOneVisit = 91,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IncompatibleServicePattern = 92,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IncompatibleStartDateForTimeUnitType = 93,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPartnerAssignment = 94,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidScorecardCriteriaWeighting = 95,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerMustBeInQuavitecTelematicsRegion = 96,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerMustHaveCdlNumber = 97,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerMustHaveLogin = 98,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerLoginMustMatchWorkerIdentifier = 99,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerMissingHosRuleSet = 100,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPurchasableOptionsConfiguration = 101,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceModuleMustBePurchasedToEnableComplianceOnRegion = 102,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidMinMaxRange = 103,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteLoadedOrStarted = 104,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidRegionSharing = 105,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MissingPassword = 106,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            BeginDateAfterEndDate = 107,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidRegionDVIRSettings = 108,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidDiagnosticTroubleCodeFunction = 109,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidRegionHosSettings = 110,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidRegionComplianceAddress = 111,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentMaintenancePlan = 112,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentMaintenancePlanNoSchedule = 113,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentMaintenancePlanDistance = 114,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentMaintenancePlanMonths = 115,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentMaintenancePlanEngineHours = 116,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentMaintenanceInfo = 117,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPropertyValueForEquipmentTrailer = 118,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PropertyRequiresComplianceModule = 119,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidRegionIftaSettings = 120,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidLastStopDestination = 121,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTelematicsHardwareConfiguration = 122,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidVehicleIdentificationNumber = 123,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerMustHaveHosEldExemptExplanation = 124,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerMissingDefaultHosRule = 125,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerMissingHosDefaultReportingLocation = 126,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerHosPropertySetConflict = 127,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentLicensePlateCompliance = 128,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceCountryIsRequired = 129,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceStateIsRequired = 130,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCountryCompliance = 131,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStateCompliance = 132,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CdlIssuingCountryIsRequired = 133,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CdlIssuingStateIsRequired = 134,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            WorkerFirstLastNameRequiredCompliance = 135,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceWorkerInvalidDefaultHosRule = 136,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPropertiesForNonComplianceWorker = 137,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidOperationOnParentRegion = 138,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidInputOutputConfigurationForProviderType = 139,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTopLevelComplianceEntity = 140,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EnableBelbemexNavigationPlusMustHaveEnableNavigationExplanation = 141,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidHardwarePlatform = 142,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidProviderType = 143,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomFormControlSequenceInvalid = 144,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FormControlAssignmentInvalid = 145,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquivalencyDestinationIsUnitOfWorkerActuals = 146,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteArchived = 147,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OverSpeedThresholdGreaterThanOrEqualToExcessiveOverSpeedThreshold = 148,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTelematicsDeviceInputOutputConfiguration = 149,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ImageFileSizeExceeded = 150,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidBelbemexOneConfiguration = 151,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IncompatibleServicePatternDays = 152,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IncompatibleServicePatternWeeks = 153,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveWeeksLengthMismatch = 154,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AmbiguousDaysAndActiveWeeks = 155,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MinCooldownTimeGreaterThanOrEqualToMaxCooldownTime = 156,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MinWarmupTimeGreaterThanOrEqualToMaxWarmupTime = 157,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoValidServicePatternFoundInSet = 158,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnplannedOriginRequiresServiceableStop = 159,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidOriginLoadAction = 160,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotUseVisibleInAllRegions = 161,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CompartmentMinMaxMismatch = 162,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CompartmentMaxLessThanMin = 163,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPlanningModelingVehiclesLicensed = 164,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoPlanningVehiclesLicensed = 165,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidRegionVideoSettings = 166,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCustomPropertyTypeForCalculatedProperty = 167,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MissingSourceCustomEntityInfoForCalculatedProperty = 168,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCustomPropertyDataTypeForCalculationMethod = 169,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidSingleSignOnServiceUser = 170,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidSouceCustomPropertyTypeForCalculationMethod = 171,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPropertyValue = 172,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveAlertRecipientMissingContact = 173,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TooManyDepotSKUForSKU = 174,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidLocationForImportedStop = 175,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OrderIsAssigned = 176,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CdlNumberHasTrailingWhitespaces = 177,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidNumberOfAxles = 178,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PhaseOrStatusViolation = 179,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveAlertMobileAppMethodNotSupported = 180,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidAneroid = 181,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AneroidExists = 182,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTimeZone = 183,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ImportImmutablePropertiesOnExistingRecord = 184,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Uploadable = 185,
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculateOptimalRouteMetricsJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CalculateOptimalRouteMetricsJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CalculateOptimalRouteMetricsResult ResultField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CalculateOptimalRouteMetricsResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculateOptimalRouteMetricsResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CalculateOptimalRouteMetricsResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CalculateOptimalRouteMetricsResult.CalculateOptimalResult[] RouteResultsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CalculateOptimalRouteMetricsResult.CalculateOptimalResult[] RouteResults {
            get {
                return this.RouteResultsField;
            }
            set {
                this.RouteResultsField = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.SerializableAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="CalculateOptimalRouteMetricsResult.CalculateOptimalResult", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class CalculateOptimalResult : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string CalculateOptimalError_ErrorField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long RouteEntityKeyField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string CalculateOptimalError_Error {
                get {
                    return this.CalculateOptimalError_ErrorField;
                }
                set {
                    this.CalculateOptimalError_ErrorField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long RouteEntityKey {
                get {
                    return this.RouteEntityKeyField;
                }
                set {
                    this.RouteEntityKeyField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public Fenrario.Apex.Client.Common.Core.Models.CalculateOptimalRouteMetricsResult.CalculateOptimalError Error {
                get {
                    Fenrario.Apex.Client.Common.Core.Models.CalculateOptimalRouteMetricsResult.CalculateOptimalError value;
                    System.Enum.TryParse(this.CalculateOptimalError_Error, out value);
                    
                    return value;
                }
                set {
                    this.CalculateOptimalError_Error = value.ToString();
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CalculateOptimalRouteMetricsResult.CalculateOptimalError", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CalculateOptimalError {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnexpectedError = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LockViolation = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteAlreadyArchived = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoPermission = 4,
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteRoutesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DeleteRoutesJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DeleteRoutesResult ResultField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DeleteRoutesResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteRoutesResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DeleteRoutesResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DeleteRouteDetail[] DetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RoutesFailedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RoutesProcessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RoutesTotalField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DeleteRouteDetail[] Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining {
            get {
                return this.EstimatedTimeRemainingField;
            }
            set {
                this.EstimatedTimeRemainingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoutesFailed {
            get {
                return this.RoutesFailedField;
            }
            set {
                this.RoutesFailedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoutesProcessed {
            get {
                return this.RoutesProcessedField;
            }
            set {
                this.RoutesProcessedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoutesTotal {
            get {
                return this.RoutesTotalField;
            }
            set {
                this.RoutesTotalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteRegionJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DeleteRegionJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OverallPercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DeleteRegionResult ResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal StagePercentCompleteField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverallPercentComplete {
            get {
                return this.OverallPercentCompleteField;
            }
            set {
                this.OverallPercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DeleteRegionResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stage {
            get {
                return this.StageField;
            }
            set {
                this.StageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StagePercentComplete {
            get {
                return this.StagePercentCompleteField;
            }
            set {
                this.StagePercentCompleteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteRegionResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DeleteRegionResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                this.ErrorMessageField = value;
            }
        }
    }
}
