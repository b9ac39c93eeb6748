/*
 * Holds string constants for the permission identifiers that a ClientApplicationPermission carries
 * in its Identifier, each paired with a ClientApplicationIdentifier. Every value is a single
 * upper-case word with no spaces or separators. Code that checks a permission compares an
 * Identifier against one of these constants rather than a literal.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class ClientApplicationPermission
    {
        /// <summary>
        /// Because these are const, each value is copied into referencing assemblies at compile
        /// time. Changing one means rebuilding those callers too, and stored Identifier values that
        /// used the old text would no longer match.
        /// </summary>
        public const string LatitudeMaintenancePermissionIdentifier = "MAINTENANCE";
        public const string LatitudeReportingPermissionIdentifier = "REPORTING";
        public const string LatitudeServiceHistoryPermissionIdentifier = "SERVICEHISTORY";
        public const string LatitudeOrderStatusPermissionIdentifier = "ORDERSTATUS";
        public const string LatitudeFleetViewPermissionIdentifier = "FLEETVIEW";
        public const string LatitudeScoreCardPermissionIdentifier = "SCORECARD";
        public const string LatitudeMobileWorkflowPermissionIdnetifier = "MOBILEWORKFLOW";
        public const string LatitudeAdministrationPermissionIdentifier = "ADMINISTRATION";
        public const string LatitudeTelematicsDiagnosticsPermissionIdentifier = "TELEMATICSDIAGNOSTICS";
        public const string LatitudeMobileDeviceDiagnosticsPermissionIdentifier = "MOBILEDEVICEDIAGNOSTICS";
        public const string LatitudeInsightPermissionIdentifier = "INSIGHT";
        public const string LatitudeEnvisionPermissionIdentifier = "ENVISION";
        public const string LatitudeServicePatternAnalyzerPermissionIdentifier = "SERVICEPATTERNANALYZER";
        public const string LatitudeMapEditorPermissionIdentifier = "MAPEDITOR";
        public const string LatitudeTravelPathEstimatorPermissionIdentifier = "TRAVELPATHESTIMATOR";
        public const string LatitudeEquipmentMaintenancePlanningIdentifier = "EQUIPMENTMAINTENANCEPLANNING";
        public const string LatitudeModelingPermissionIdentifier = "MODELING";
        public const string LatitudeStopAnalyzerPermissionIdentifier = "STOPANALYZER";
        public const string LatitudeVehicleHistoryPermissionIdentifier = "VEHICLEHISTORY";
        public const string LatitudeCentralizedMessagingPermissionIdentifier = "CENTRALIZEDMESSAGING";
        public const string LatitudeSafetyPermissionIdentifier = "SAFETY";
        public const string LatitudeEnhancedMessagingPermissionIdentifier = "ENHANCEDMESSAGING";
        public const string LatitudeDSDManagementPermissionIdentifier = "DSDMANAGEMENT";
    }
}
