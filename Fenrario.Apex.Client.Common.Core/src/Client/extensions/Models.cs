/*
 * Chooses the title that route-picking screens show for a report type: which set of routes the
 * report runs over. Report types fall into groups that share one caption: all routes, template
 * routes, completed routes, in-progress or completed routes, archived routes, a strategic session,
 * or a blank caption. Any type not listed gets the unknown caption. The method reads only its
 * argument and the resource strings, so its answer depends on nothing else.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension Class related to ReportTypes
    /// </summary>
    public static class ReportTypeExtensions
    {
        /// <summary>
        /// Method for returning the proper title for the ChooseRoutes control.
        /// </summary>
        public static string ToReportsOnString(this Report.ReportType self)
        {
            // Cases with no body of their own fall through to the next return, so each block of
            // stacked labels shares the caption returned at its end.
            switch (self)
            {
                // These types, including Custom and DailyOperations, report on every route and get
                // the all-routes caption. For example, Speeding falls through to the return of the
                // all-routes caption.
                case Report.ReportType.DistanceByJurisdiction:
                case Report.ReportType.DistanceByJurisdictionExcel:
                case Report.ReportType.TimeWindowExceptions:
                case Report.ReportType.SimpleStopList:
                case Report.ReportType.StopList:
                case Report.ReportType.RouteSummaryStatistics:
                case Report.ReportType.ActualStopList:
                case Report.ReportType.SalesLocation:
                case Report.ReportType.OffDayDelivery:
                case Report.ReportType.DriverManifest:
                case Report.ReportType.LessThanMinimum:
                case Report.ReportType.LocationDeliveryCost:
                case Report.ReportType.TimeWindowOverride:
                case Report.ReportType.Idling:
                case Report.ReportType.Speeding:
                case Report.ReportType.HarshDriving:
                case Report.ReportType.DeviceCommunications:
                case Report.ReportType.RestrictedDriving:
                case Report.ReportType.RestrictedLocations:
                case Report.ReportType.LocationProfitability:
                case Report.ReportType.EquipmentPosition:
                case Report.ReportType.EquipmentPositionCsv:
                case Report.ReportType.ActiveDiagnosticTroubleCodesReport:
                case Report.ReportType.DiagnosticTroubleCodeHistoryReport:
                case Report.ReportType.DriverDelayDetail:
                case Report.ReportType.OperationProfile:
                case Report.ReportType.Custom:
                case Report.ReportType.DailyOperations:
                    return ProjectResources.AllRoutesCaption;
                // Only RouteTemplate gets the template caption, so template reports are the one
                // group of a single type.
                case Report.ReportType.RouteTemplate:
                    return ProjectResources.TemplateRoutesCaption;
                // These reports need routes that are finished, such as OnTimeService or
                // ActualVersusPlanned.
                case Report.ReportType.ServiceDetail:
                case Report.ReportType.RouteMetrics:
                case Report.ReportType.OnTimeService:
                case Report.ReportType.ActualVersusPlanned:
                case Report.ReportType.EquipmentUtilization:
                case Report.ReportType.DriverPerformance:
                case Report.ReportType.SimpleActualStopList:
                    return ProjectResources.CompletedRoutesCaption;
                // These accept routes still in progress as well as finished ones.
                case Report.ReportType.DriverSummary:
                case Report.ReportType.LocationStatistics:
                case Report.ReportType.RouteExceptions:
                case Report.ReportType.RouteSummary:
                case Report.ReportType.RouteDelay:
                case Report.ReportType.CustomFormResults:
                case Report.ReportType.CustomFormDetail:
                case Report.ReportType.DeliveryDetail:
                    return ProjectResources.InProgressOrCompletedRoutesCaption;
                // Both KPI report types read archived routes.
                case Report.ReportType.KeyPerformanceIndicator:
                case Report.ReportType.KpiOperations:
                    return ProjectResources.ArchivedRoutesCaption;
                case Report.ReportType.StrategicSessionSummary:
                    return ProjectResources.StrategicSessionCaption;
                // These types get a blank caption rather than the unknown one. This keeps listed
                // types without a route set apart from types missing from the switch.
                case Report.ReportType.TerritoryStopList:
                case Report.ReportType.SpeedRpmMatrix:
                case Report.ReportType.RemoteShutdown:
                case Report.ReportType.PanicButton:
                case Report.ReportType.RerouteAnalysis:
                case Report.ReportType.TelematicsDiagnostics:
                case Report.ReportType.StrategicPlannerSessionAnalysis:
                case Report.ReportType.UpcomingEquipmentMaintenanceReport:
                case Report.ReportType.DeviceError:
                case Report.ReportType.StrategicPlannerLicenseUsage:
                    return ProjectResources.BlankCaption;
                // A report type added to the enum but not to this switch lands here and shows the
                // unknown caption until it is placed in a group.
                default:
                    { return ProjectResources.UnknownCaption; }
            }
        }

    }

}
