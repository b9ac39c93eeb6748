namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Report", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Report : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowMultipleRegionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowRawDataExportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReportCriteriaSettings CriteriaSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateRangeCriteriaLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExecuteReportParameters_OutputFormatType_ForcedOutputFormatTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForcedOutputFormatTypeSpecifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExternalReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHos3ReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSchedulableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReportParameterDefinition[] ParameterDefinitionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurchasableModules_ApplicablePurchasedOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportApplication_ApplicationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportCriteriaType_CriteriaTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportDisplayCategory_DisplayCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShortDescriptionField;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.FlagsAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="Report.ReportApplicableRoutePhaseFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ReportApplicableRoutePhaseFlags {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotApplicable = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Scheduled = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Planned = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Dispatched = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Archived = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 31,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Results = 16,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.FlagsAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="Report.ReportApplication", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ReportApplication {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Dispatch = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DVIR = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTA = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerfMon = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Routing = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StrategicPlanner = 64,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Telematics = 128,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TripLens = 256,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSLegacy = 512,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CriticalEvents = 1024,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FaultMonitoring = 2048,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Security = 4096,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DVIRDrive = 8192,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Report.ReportCriteriaType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ReportCriteriaType {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RoutingSessionRouteId = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DateRange = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RoutingSessionId = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteTemplateId = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DateRangeSessionRouteId = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SessionTerritoryDayWeek = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StrategicRoutingSessions = 7,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomReport = 8,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.FlagsAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="Report.ReportDisplayCategory", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ReportDisplayCategory {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Compliance = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Efficiency = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Location = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PlanningAndExecution = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Safety = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Security = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            VehicleHealth = 64,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Assets = 128,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Custom = 256,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RoutingAndPlanning = 512,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TrackingAndExecution = 1024,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DvirAndMaintenance = 2048,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            General = 4096,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Report.ReportType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ReportType {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Custom = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActualVersusPlanned = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DistanceByJurisdiction = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverManifest = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverPerformance = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            KeyPerformanceIndicator = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LessThanMinimum = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationDeliveryCost = 7,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationStatistics = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OffDayDelivery = 9,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DailyOperations = 10,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteExceptions = 11,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteMetrics = 12,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteSummaryStatistics = 13,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteTemplate = 14,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StopList = 15,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimeWindowExceptions = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimeWindowOverride = 17,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SalesLocation = 18,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverSummary = 19,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteSummary = 20,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SimpleStopList = 21,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            KpiOperations = 22,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActualStopList = 23,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceDetail = 24,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteDelay = 25,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OnTimeService = 26,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Idling = 27,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Speeding = 28,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HarshDriving = 29,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RestrictedLocations = 30,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DeviceCommunications = 31,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RestrictedDriving = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomFormResults = 33,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DeliveryDetail = 34,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationProfitability = 35,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentUtilization = 36,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentPosition = 37,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomFormDetail = 38,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverAmPm = 39,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverTimeClock = 40,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverPerformanceExtended = 41,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveDiagnosticTroubleCodesReport = 42,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DiagnosticTroubleCodeHistoryReport = 43,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StrategicSessionSummary = 44,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDriverLogReport = 45,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDriverLogSummary = 46,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSPaperLogMode = 47,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSAvailableTimeReport = 48,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDriverLogEditSummary = 49,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDriverLogEditDetail = 50,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSViolationsSummary = 51,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSViolationsSummaryByDriver = 52,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSViolationsDetail = 53,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DVIRInspectionSummary = 54,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DVIRInspectionDetail = 55,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DVIRInspectionForm = 56,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSPersonalConveyanceSummary = 57,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSPersonalConveyanceDetail = 58,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSSensorFailureSummary = 59,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSSensorFailureDetail = 60,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerformanceIdleReport = 61,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerformanceAlertReport = 62,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerformanceBlackBoxReport = 63,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerformanceFaultCodeReport = 64,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerformanceOperationSummary = 65,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerformanceOperationProfileAnalysis = 66,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverDelayDetail = 67,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTADistanceByJurisdictionReport = 68,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTADistanceDiscrepancyReport = 69,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAFleetReport = 70,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAFuelByJurisdictionReport = 71,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAFuelDetailReport = 72,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAFuelEfficiencyReport = 73,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAJurisdictionCrossingReport = 74,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAReconciliationReport = 75,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAFuelFileTracking = 76,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAOfficialReports = 77,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UpcomingEquipmentMaintenanceReport = 78,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SimpleActualStopList = 79,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PanicButton = 80,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDiagnosticAndMalfunctionSummary = 81,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDiagnosticAndMalfunctionDetail = 82,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSELDDriverLog = 83,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSELDErodsExtract = 84,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RemoteShutdown = 85,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OperationProfile = 86,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DistanceByJurisdictionExcel = 87,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSPendingEditsDetails = 88,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSPendingEditsSummary = 89,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSRejectedEditsDetails = 90,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSRejectedEditsSummary = 91,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RelayInventoryStatus = 92,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SpeedRpmMatrix = 93,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TerritoryStopList = 94,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RerouteAnalysis = 95,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSSpecialDrivingConditions = 96,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDriverPayrollSummary = 97,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TelematicsDiagnostics = 98,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StrategicPlannerSessionAnalysis = 99,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentPositionCsv = 100,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DeviceError = 101,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PerformanceMonitoring = 102,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StrategicPlannerLicenseUsage = 103,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30CertifiedLogsReport = 105,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30OdometerJumpReport = 106,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30EventsReport = 107,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30DriverLogsReport = 108,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30DataTransferStatusReport = 109,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30SpecialMovesReport = 110,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30HoursAndMilesReport = 111,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30FMCSADataTransferReport = 112,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30EditStatusReport = 113,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30DriverTimeClock = 114,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30AvailableTimeReport = 115,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30MalfunctionAndDataDiagnosticReport = 116,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30DriverLogSummaryReport = 117,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30ViolationsReport = 118,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOS30EditLogsReport = 119,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DriverRouteComplianceReport = 120,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSCCMTAELDDataTransferReport = 121,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSELDDriverLogReportCanada = 122,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DVIRDriveInspections = 123,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DVIRDriveSummary = 124,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSDriverTimeclock = 125,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSUncertifiedLogsSummary = 126,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSUncertifiedLogsDetail = 127,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSOdometerJumpsReport = 128,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IFTAHistoricalBreadcrumbAuditReport = 129,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSEntityHistoryReport = 130,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActualLocationDetails = 131,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FormsSummary = 132,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LiveNotProcessing = 133,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LiveTracking = 134,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationDeliveryDetail = 135,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationServiceTimes = 136,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteLiveTracking = 137,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceDay = 138,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServicedDuration = 139,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SimpleRouteTemplateStopList = 140,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SubcontractorUtilization = 141,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimeAndEquipment = 142,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimeAndEquipmentByRoute = 143,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            VolumeAnalysis = 144,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LabelReport = 145,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LabelReportNoAssets = 146,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LabelReportNoZero = 147,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MobileReportVendor = 148,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MobileReportLine = 149,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MobileReportSummary = 150,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PreassignedOrderStatus = 151,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ProductOrderStatus = 152,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RouteSanitation = 153,
        }
        
        public Report() {
            ExecuteParameters = new ExecuteReportParameters()
            {
                OutputFormat = ExecuteReportParameters.OutputFormatType.PDF,
            };
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowMultipleRegions {
            get {
                return AllowMultipleRegionsField;
            }
            set {
                AllowMultipleRegionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowRawDataExport {
            get {
                return AllowRawDataExportField;
            }
            set {
                AllowRawDataExportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportCriteriaSettings CriteriaSettings {
            get {
                return CriteriaSettingsField;
            }
            set {
                CriteriaSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateRangeCriteriaLimit {
            get {
                return DateRangeCriteriaLimitField;
            }
            set {
                DateRangeCriteriaLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return DescriptionField;
            }
            set {
                DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType {
            get {
                return ExecuteReportParameters_OutputFormatType_ForcedOutputFormatTypeField;
            }
            set {
                ExecuteReportParameters_OutputFormatType_ForcedOutputFormatTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalUrl {
            get {
                return ExternalUrlField;
            }
            set {
                ExternalUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForcedOutputFormatTypeSpecified {
            get {
                return ForcedOutputFormatTypeSpecifiedField;
            }
            set {
                ForcedOutputFormatTypeSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return IdentifierField;
            }
            set {
                IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return IsActiveField;
            }
            set {
                IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExternalReport {
            get {
                return IsExternalReportField;
            }
            set {
                IsExternalReportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHos3Report {
            get {
                return IsHos3ReportField;
            }
            set {
                IsHos3ReportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSchedulable {
            get {
                return IsSchedulableField;
            }
            set {
                IsSchedulableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return NameField;
            }
            set {
                NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportParameterDefinition[] ParameterDefinitions {
            get {
                return ParameterDefinitionsField;
            }
            set {
                ParameterDefinitionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurchasableModules_ApplicablePurchasedOptions {
            get {
                return PurchasableModules_ApplicablePurchasedOptionsField;
            }
            set {
                PurchasableModules_ApplicablePurchasedOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportApplicableRoutePhaseFlags_ApplicableRoutePhases {
            get {
                return ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField;
            }
            set {
                ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportApplication_Application {
            get {
                return ReportApplication_ApplicationField;
            }
            set {
                ReportApplication_ApplicationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportCriteriaType_CriteriaType {
            get {
                return ReportCriteriaType_CriteriaTypeField;
            }
            set {
                ReportCriteriaType_CriteriaTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportDisplayCategory_DisplayCategory {
            get {
                return ReportDisplayCategory_DisplayCategoryField;
            }
            set {
                ReportDisplayCategory_DisplayCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportType_Type {
            get {
                return ReportType_TypeField;
            }
            set {
                ReportType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortDescription {
            get {
                return ShortDescriptionField;
            }
            set {
                ShortDescriptionField = value;
            }
        }
    }
}
