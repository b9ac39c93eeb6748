namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompliancePermissions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CompliancePermissions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DvirPermissions dvirField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HosPermissions hosField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Hos3Permissions hos3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IftaPermissions iftaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MiscPermissions miscField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WebApiPermissions webApiField;

        public CompliancePermissions() {
            this.Misc = new MiscPermissions();
            this.Hos = new HosPermissions();
            this.Dvir = new DvirPermissions();
            this.Ifta = new IftaPermissions();
            this.WebApi = new WebApiPermissions();
            this.Hos3 = new Hos3Permissions();
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DvirPermissions Dvir {
            get {
                return this.dvirField;
            }
            set {
                this.dvirField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HosPermissions Hos {
            get {
                return this.hosField;
            }
            set {
                this.hosField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Hos3Permissions Hos3 {
            get {
                return this.hos3Field;
            }
            set {
                this.hos3Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IftaPermissions Ifta {
            get {
                return this.iftaField;
            }
            set {
                this.iftaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MiscPermissions Misc {
            get {
                return this.miscField;
            }
            set {
                this.miscField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WebApiPermissions WebApi {
            get {
                return this.webApiField;
            }
            set {
                this.webApiField = value;
            }
        }

        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CompliancePermissions.DvirPermissions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class DvirPermissions : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool dvirField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool dvirCertifyRepairsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool dvirInspectionDetailReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool dvirInspectionFormReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool dvirInspectionSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool performanceOperationSummaryReportsField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool Dvir {
                get {
                    return this.dvirField;
                }
                set {
                    this.dvirField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool DvirCertifyRepairs {
                get {
                    return this.dvirCertifyRepairsField;
                }
                set {
                    this.dvirCertifyRepairsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool DvirInspectionDetailReport {
                get {
                    return this.dvirInspectionDetailReportField;
                }
                set {
                    this.dvirInspectionDetailReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool DvirInspectionFormReport {
                get {
                    return this.dvirInspectionFormReportField;
                }
                set {
                    this.dvirInspectionFormReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool DvirInspectionSummaryReport {
                get {
                    return this.dvirInspectionSummaryReportField;
                }
                set {
                    this.dvirInspectionSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PerformanceOperationSummaryReports {
                get {
                    return this.performanceOperationSummaryReportsField;
                }
                set {
                    this.performanceOperationSummaryReportsField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CompliancePermissions.HosPermissions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class HosPermissions : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosAdminTimeclockField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosAvailableTimeReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDiagnosticAndMalfunctionDetailField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDiagnosticAndMalfunctionSummaryField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverDetailLogEditorField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverDetailLogEditorEditField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverLogEditDetailsReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverLogEditSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverLogEditorField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverLogReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverLogReportCanadaField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverLogSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverPayrollSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosDriverTimeclockReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEldDataTransferCanReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEldErodsExtractField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEntityHistoryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosOdometerJumpsReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosPaperLogModeReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosPendingEditsDetailReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosPendingEditsSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosPersonalConveyanceDetailReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosPersonalConveyanceSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosRejectedEditsDetailReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosRejectedEditsSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosSensorFailureReportsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosSpecialDrivingConditionsReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosToolsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosUnassignedVehicleActivityField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosUnassignedVehicleActivityEditorField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosUnassignedVehicleActivityReclassifyField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosUncertifiedLogsDetailReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosUncertifiedLogsSummaryReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViolationsDetailReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViolationsSummaryByDriverReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViolationsSummaryReportField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool Hos {
                get {
                    return this.hosField;
                }
                set {
                    this.hosField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosAdminTimeclock {
                get {
                    return this.hosAdminTimeclockField;
                }
                set {
                    this.hosAdminTimeclockField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosAvailableTimeReport {
                get {
                    return this.hosAvailableTimeReportField;
                }
                set {
                    this.hosAvailableTimeReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDiagnosticAndMalfunctionDetail {
                get {
                    return this.hosDiagnosticAndMalfunctionDetailField;
                }
                set {
                    this.hosDiagnosticAndMalfunctionDetailField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDiagnosticAndMalfunctionSummary {
                get {
                    return this.hosDiagnosticAndMalfunctionSummaryField;
                }
                set {
                    this.hosDiagnosticAndMalfunctionSummaryField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverDetailLogEditor {
                get {
                    return this.hosDriverDetailLogEditorField;
                }
                set {
                    this.hosDriverDetailLogEditorField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverDetailLogEditorEdit {
                get {
                    return this.hosDriverDetailLogEditorEditField;
                }
                set {
                    this.hosDriverDetailLogEditorEditField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverLogEditDetailsReport {
                get {
                    return this.hosDriverLogEditDetailsReportField;
                }
                set {
                    this.hosDriverLogEditDetailsReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverLogEditSummaryReport {
                get {
                    return this.hosDriverLogEditSummaryReportField;
                }
                set {
                    this.hosDriverLogEditSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverLogEditor {
                get {
                    return this.hosDriverLogEditorField;
                }
                set {
                    this.hosDriverLogEditorField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverLogReport {
                get {
                    return this.hosDriverLogReportField;
                }
                set {
                    this.hosDriverLogReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverLogReportCanada {
                get {
                    return this.hosDriverLogReportCanadaField;
                }
                set {
                    this.hosDriverLogReportCanadaField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverLogSummaryReport {
                get {
                    return this.hosDriverLogSummaryReportField;
                }
                set {
                    this.hosDriverLogSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverPayrollSummaryReport {
                get {
                    return this.hosDriverPayrollSummaryReportField;
                }
                set {
                    this.hosDriverPayrollSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosDriverTimeclockReport {
                get {
                    return this.hosDriverTimeclockReportField;
                }
                set {
                    this.hosDriverTimeclockReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEldDataTransferCanReport {
                get {
                    return this.hosEldDataTransferCanReportField;
                }
                set {
                    this.hosEldDataTransferCanReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEldErodsExtract {
                get {
                    return this.hosEldErodsExtractField;
                }
                set {
                    this.hosEldErodsExtractField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEntityHistoryReport {
                get {
                    return this.hosEntityHistoryReportField;
                }
                set {
                    this.hosEntityHistoryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosOdometerJumpsReport {
                get {
                    return this.hosOdometerJumpsReportField;
                }
                set {
                    this.hosOdometerJumpsReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosPaperLogModeReport {
                get {
                    return this.hosPaperLogModeReportField;
                }
                set {
                    this.hosPaperLogModeReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosPendingEditsDetailReport {
                get {
                    return this.hosPendingEditsDetailReportField;
                }
                set {
                    this.hosPendingEditsDetailReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosPendingEditsSummaryReport {
                get {
                    return this.hosPendingEditsSummaryReportField;
                }
                set {
                    this.hosPendingEditsSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosPersonalConveyanceDetailReport {
                get {
                    return this.hosPersonalConveyanceDetailReportField;
                }
                set {
                    this.hosPersonalConveyanceDetailReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosPersonalConveyanceSummaryReport {
                get {
                    return this.hosPersonalConveyanceSummaryReportField;
                }
                set {
                    this.hosPersonalConveyanceSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosRejectedEditsDetailReport {
                get {
                    return this.hosRejectedEditsDetailReportField;
                }
                set {
                    this.hosRejectedEditsDetailReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosRejectedEditsSummaryReport {
                get {
                    return this.hosRejectedEditsSummaryReportField;
                }
                set {
                    this.hosRejectedEditsSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosSensorFailureReports {
                get {
                    return this.hosSensorFailureReportsField;
                }
                set {
                    this.hosSensorFailureReportsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosSpecialDrivingConditionsReport {
                get {
                    return this.hosSpecialDrivingConditionsReportField;
                }
                set {
                    this.hosSpecialDrivingConditionsReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosTools {
                get {
                    return this.hosToolsField;
                }
                set {
                    this.hosToolsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosUnassignedVehicleActivity {
                get {
                    return this.hosUnassignedVehicleActivityField;
                }
                set {
                    this.hosUnassignedVehicleActivityField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosUnassignedVehicleActivityEditor {
                get {
                    return this.hosUnassignedVehicleActivityEditorField;
                }
                set {
                    this.hosUnassignedVehicleActivityEditorField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosUnassignedVehicleActivityReclassify {
                get {
                    return this.hosUnassignedVehicleActivityReclassifyField;
                }
                set {
                    this.hosUnassignedVehicleActivityReclassifyField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosUncertifiedLogsDetailReport {
                get {
                    return this.hosUncertifiedLogsDetailReportField;
                }
                set {
                    this.hosUncertifiedLogsDetailReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosUncertifiedLogsSummaryReport {
                get {
                    return this.hosUncertifiedLogsSummaryReportField;
                }
                set {
                    this.hosUncertifiedLogsSummaryReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViolationsDetailReport {
                get {
                    return this.hosViolationsDetailReportField;
                }
                set {
                    this.hosViolationsDetailReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViolationsSummaryByDriverReport {
                get {
                    return this.hosViolationsSummaryByDriverReportField;
                }
                set {
                    this.hosViolationsSummaryByDriverReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViolationsSummaryReport {
                get {
                    return this.hosViolationsSummaryReportField;
                }
                set {
                    this.hosViolationsSummaryReportField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CompliancePermissions.Hos3Permissions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class Hos3Permissions : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosCanUseField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEditAlertsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEditDriverLogsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEditPortalLogEditsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEditPortalUnidentifiedDrivingEventsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosEditPortalViolationsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViewCertifiedLogsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViewDriverLogsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViewPortalLogEditsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViewPortalMalfunctionsAndDataDiagnosticsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViewPortalReportsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViewPortalUnidentifiedDrivingEventsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool hosViewPortalViolationsField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosCanUse {
                get {
                    return this.hosCanUseField;
                }
                set {
                    this.hosCanUseField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEditAlerts {
                get {
                    return this.hosEditAlertsField;
                }
                set {
                    this.hosEditAlertsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEditDriverLogs {
                get {
                    return this.hosEditDriverLogsField;
                }
                set {
                    this.hosEditDriverLogsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEditPortalLogEdits {
                get {
                    return this.hosEditPortalLogEditsField;
                }
                set {
                    this.hosEditPortalLogEditsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEditPortalUnidentifiedDrivingEvents {
                get {
                    return this.hosEditPortalUnidentifiedDrivingEventsField;
                }
                set {
                    this.hosEditPortalUnidentifiedDrivingEventsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosEditPortalViolations {
                get {
                    return this.hosEditPortalViolationsField;
                }
                set {
                    this.hosEditPortalViolationsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViewCertifiedLogs {
                get {
                    return this.hosViewCertifiedLogsField;
                }
                set {
                    this.hosViewCertifiedLogsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViewDriverLogs {
                get {
                    return this.hosViewDriverLogsField;
                }
                set {
                    this.hosViewDriverLogsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViewPortalLogEdits {
                get {
                    return this.hosViewPortalLogEditsField;
                }
                set {
                    this.hosViewPortalLogEditsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViewPortalMalfunctionsAndDataDiagnostics {
                get {
                    return this.hosViewPortalMalfunctionsAndDataDiagnosticsField;
                }
                set {
                    this.hosViewPortalMalfunctionsAndDataDiagnosticsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViewPortalReports {
                get {
                    return this.hosViewPortalReportsField;
                }
                set {
                    this.hosViewPortalReportsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViewPortalUnidentifiedDrivingEvents {
                get {
                    return this.hosViewPortalUnidentifiedDrivingEventsField;
                }
                set {
                    this.hosViewPortalUnidentifiedDrivingEventsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HosViewPortalViolations {
                get {
                    return this.hosViewPortalViolationsField;
                }
                set {
                    this.hosViewPortalViolationsField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CompliancePermissions.IftaPermissions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class IftaPermissions : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaAssignPurchasedFuelField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaAssignPurchasedFuelAcceptField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaAssignPurchasedFuelDeleteField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaAssignPurchasedFuelEditField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaDistanceByJurisdictionReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaDistanceDiscrepancyReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaFleetReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaFuelByJurisdictionReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaFuelDetailReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaFuelEfficiencyReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaFuelFileTrackingReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaHistoricalBreadcrumbAuditReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaJurisdictionCrossingReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageFuelReceiptsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageFuelReceiptsAddField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageFuelReceiptsDeleteField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageFuelReceiptsEditField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageFuelReceiptsExportFuelReceiptsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageFuelReceiptsImportFuelFileField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageManualDistanceField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageManualDistanceAddField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaManageManualDistanceEditField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaOfficialReportsField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaReconciliationReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool iftaToolsField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool Ifta {
                get {
                    return this.iftaField;
                }
                set {
                    this.iftaField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaAssignPurchasedFuel {
                get {
                    return this.iftaAssignPurchasedFuelField;
                }
                set {
                    this.iftaAssignPurchasedFuelField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaAssignPurchasedFuelAccept {
                get {
                    return this.iftaAssignPurchasedFuelAcceptField;
                }
                set {
                    this.iftaAssignPurchasedFuelAcceptField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaAssignPurchasedFuelDelete {
                get {
                    return this.iftaAssignPurchasedFuelDeleteField;
                }
                set {
                    this.iftaAssignPurchasedFuelDeleteField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaAssignPurchasedFuelEdit {
                get {
                    return this.iftaAssignPurchasedFuelEditField;
                }
                set {
                    this.iftaAssignPurchasedFuelEditField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaDistanceByJurisdictionReport {
                get {
                    return this.iftaDistanceByJurisdictionReportField;
                }
                set {
                    this.iftaDistanceByJurisdictionReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaDistanceDiscrepancyReport {
                get {
                    return this.iftaDistanceDiscrepancyReportField;
                }
                set {
                    this.iftaDistanceDiscrepancyReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaFleetReport {
                get {
                    return this.iftaFleetReportField;
                }
                set {
                    this.iftaFleetReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaFuelByJurisdictionReport {
                get {
                    return this.iftaFuelByJurisdictionReportField;
                }
                set {
                    this.iftaFuelByJurisdictionReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaFuelDetailReport {
                get {
                    return this.iftaFuelDetailReportField;
                }
                set {
                    this.iftaFuelDetailReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaFuelEfficiencyReport {
                get {
                    return this.iftaFuelEfficiencyReportField;
                }
                set {
                    this.iftaFuelEfficiencyReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaFuelFileTrackingReport {
                get {
                    return this.iftaFuelFileTrackingReportField;
                }
                set {
                    this.iftaFuelFileTrackingReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaHistoricalBreadcrumbAuditReport {
                get {
                    return this.iftaHistoricalBreadcrumbAuditReportField;
                }
                set {
                    this.iftaHistoricalBreadcrumbAuditReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaJurisdictionCrossingReport {
                get {
                    return this.iftaJurisdictionCrossingReportField;
                }
                set {
                    this.iftaJurisdictionCrossingReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageFuelReceipts {
                get {
                    return this.iftaManageFuelReceiptsField;
                }
                set {
                    this.iftaManageFuelReceiptsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageFuelReceiptsAdd {
                get {
                    return this.iftaManageFuelReceiptsAddField;
                }
                set {
                    this.iftaManageFuelReceiptsAddField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageFuelReceiptsDelete {
                get {
                    return this.iftaManageFuelReceiptsDeleteField;
                }
                set {
                    this.iftaManageFuelReceiptsDeleteField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageFuelReceiptsEdit {
                get {
                    return this.iftaManageFuelReceiptsEditField;
                }
                set {
                    this.iftaManageFuelReceiptsEditField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageFuelReceiptsExportFuelReceipts {
                get {
                    return this.iftaManageFuelReceiptsExportFuelReceiptsField;
                }
                set {
                    this.iftaManageFuelReceiptsExportFuelReceiptsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageFuelReceiptsImportFuelFile {
                get {
                    return this.iftaManageFuelReceiptsImportFuelFileField;
                }
                set {
                    this.iftaManageFuelReceiptsImportFuelFileField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageManualDistance {
                get {
                    return this.iftaManageManualDistanceField;
                }
                set {
                    this.iftaManageManualDistanceField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageManualDistanceAdd {
                get {
                    return this.iftaManageManualDistanceAddField;
                }
                set {
                    this.iftaManageManualDistanceAddField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaManageManualDistanceEdit {
                get {
                    return this.iftaManageManualDistanceEditField;
                }
                set {
                    this.iftaManageManualDistanceEditField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaOfficialReports {
                get {
                    return this.iftaOfficialReportsField;
                }
                set {
                    this.iftaOfficialReportsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaReconciliationReport {
                get {
                    return this.iftaReconciliationReportField;
                }
                set {
                    this.iftaReconciliationReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IftaTools {
                get {
                    return this.iftaToolsField;
                }
                set {
                    this.iftaToolsField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CompliancePermissions.MiscPermissions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class MiscPermissions : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool cameraStatusReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool performanceField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool performanceAlertReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool performanceBlackBoxReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool performanceFaultCodeReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool performanceIdleReportField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool performanceOperationProfileAnalysisField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool relayInventoryStatusReportField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool CameraStatusReport {
                get {
                    return this.cameraStatusReportField;
                }
                set {
                    this.cameraStatusReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool Performance {
                get {
                    return this.performanceField;
                }
                set {
                    this.performanceField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PerformanceAlertReport {
                get {
                    return this.performanceAlertReportField;
                }
                set {
                    this.performanceAlertReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PerformanceBlackBoxReport {
                get {
                    return this.performanceBlackBoxReportField;
                }
                set {
                    this.performanceBlackBoxReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PerformanceFaultCodeReport {
                get {
                    return this.performanceFaultCodeReportField;
                }
                set {
                    this.performanceFaultCodeReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PerformanceIdleReport {
                get {
                    return this.performanceIdleReportField;
                }
                set {
                    this.performanceIdleReportField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PerformanceOperationProfileAnalysis {
                get {
                    return this.performanceOperationProfileAnalysisField;
                }
                set {
                    this.performanceOperationProfileAnalysisField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool RelayInventoryStatusReport {
                get {
                    return this.relayInventoryStatusReportField;
                }
                set {
                    this.relayInventoryStatusReportField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CompliancePermissions.WebApiPermissions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class WebApiPermissions : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool webApiWebServicesField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool WebApiWebServices {
                get {
                    return this.webApiWebServicesField;
                }
                set {
                    this.webApiWebServicesField = value;
                }
            }
        }
    }
}
