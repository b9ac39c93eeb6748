using System;
using System.Linq;

namespace Fenrario.Apex.Client.Common.LatitudeComponents
{
    /// <summary>
    /// A flags-based enumeration that identifies the Belbemex Latitude web client components that are 
    /// available to the user, based on configuration and entitlements.
    /// The numbers represent the ID of the Belbemex Latitude component.
    /// </summary>
    [Flags]
    public enum LatitudeComponents : long
    {

        /// <summary>
        /// No components are available.
        /// </summary>
        None = 0,

        /// <summary>
        /// The component used to view and modify vehicle maintenance information.
        /// </summary>
        Maintenance = 1,

        /// <summary>
        /// The component used to view and modify detailed order and stop information.
        /// </summary>
        OrderStatus = 2,

        /// <summary>
        /// The component used to view reports.
        /// </summary>
        Reporting = 4,

        /// <summary>
        /// The component used to modify the vehicle assignment of stops, unassign drivers from vehicles, or unassign vehicles from routes.
        /// </summary>
        Dispatching = 8,

        /// <summary>
        /// The component used to view scorecards and performance notes.
        /// </summary>
        Scorecard = 16,

        /// <summary>
        /// The component used to view fuel summary reports.
        /// </summary>
        Analytics = 32,

        /// <summary>
        /// The component used to view the diagnostic statuses of a vehicle's telematics devices.
        /// </summary>
        TelematicsDiagnostics = 64,

        /// <summary>
        /// The component used to manage general contact data of the application, including customers and equipment.
        /// </summary>
        Administration = 128,

        /// <summary>
        /// The component used to monitor the progress of drivers using mobile applications on AT540s.
        /// </summary>
        MobileWorkflow = 256,

        /// <summary>
        /// The component used to review driver stop data.
        /// </summary>
        StopAnalyzer = 512,

        /// <summary>
        /// The component used to view average driver scores for various event types that occur across the fleet.
        /// </summary>
        Envision = 1024,

        /// <summary>
        /// The component used to review reports related to regulatory compliance and driver/vehicle certification.
        /// </summary>
        Compliance = 2048,

        /// <summary>
        /// The component used to create or view service pattern reports.
        /// </summary>
        ServicePatternAnalyzer = 4096,

        /// <summary>
        /// The component used to add and edit map annotations.
        /// </summary>
        MapEditor = 8192,

        /// <summary>
        /// The component used to view the service history of vehicles.
        /// </summary>
        ServiceHistory = 16384,

        /// <summary>
        /// The component used to edit the driver log duty statuses and extent of driving.
        /// </summary>
        DriverLogEditor = 32768,

        /// <summary>
        /// The component used to view and modify vehicle activity not assigned to an order.
        /// </summary>
        UnassignedVehicleActivity = 65536,

        /// <summary>
        /// The component used to view recent activity in Certify/Repair for drivers and vehicles.
        /// </summary>
        CertifyRepair = 131072,

        /// <summary>
        /// The component used to create custom messages including text messages and forms.
        /// </summary>
        EnhancedMessaging = 262144,

        /// <summary>
        /// The component used to view equipment maintenance information.
        /// </summary>
        EquipmentMaintenancePlanning = 524288,

        /// <summary>
        /// The component used to view IFTA reporting.
        /// </summary>
        IFTA = 1048576,

        /// <summary>
        /// The components used to estimate distance and time using road network data.
        /// </summary>
        TravelPathEstimator = 2097152,

        /// <summary>
        /// The component used to view or modify routing parameters.
        /// </summary>
        Routing = 4194304,

        /// <summary>
        /// The component used to send and review messages related to an order.
        /// </summary>
        CentralizedMessaging = 8388608,

        /// <summary>
        /// The component used to review historical vehicle positions.
        /// </summary>
        VehicleHistory = 16777216,

        /// <summary>
        /// The component used to configure the enhanced driver logs feature.
        /// Enhanced driver logs require deployment of the Belbemex Logs solution.
        /// </summary>
        EnhancedDriverLogEditor = 33554432,

        /// <summary>
        /// The component used to retrieve diagnostic information from mobile devices.
        /// </summary>
        MobileDeviceDiagnostics = 67108864,

        /// <summary>
        /// The component used to view results and scores from qualifications and certifications.
        /// </summary>
        Safety= 134217728,

        /// <summary>
        /// The component used to install, configure and test delivery and sales devices.
        /// </summary>
        DSDManagement = 268435456,

        /// <summary>
        /// The component used to enable single-URL access to five Belbemex One devices.
        /// </summary>
        BelbemexOneDevices = 536870912,

        /// <summary>
        /// The component used to monitor and analyze messaging performance with Message Broker.
        /// </summary>
        PerformanceMonitoring = 1073741824,

        /// <summary>
        /// The component used to follow the vehicles of the fleet on a map.
        /// </summary>
        FleetView = 2147483648,

        /// <summary>
        /// The component used to view the Insight business measures.
        /// </summary>
        Insight = 4294967296,

        /// <summary>
        /// The component used to model routes and territories.
        /// </summary>
        Modeling = 8589934592,

    }

}
