/*
 * Builds a fixed set of LatitudeComponentDescriptor objects, one per public field, each pairing a
 * LatitudeComponents value with title and description text from ProjectResources, a group and a
 * mobile-support flag. The fields are set by their initializers when a ComponentCatalog is
 * constructed, so every catalog instance holds its own descriptor objects. Each initializer
 * creates a new ComponentGroupCatalog just to read one group from it. As a result, descriptors
 * that name the same group hold separate group objects that only share an Identifier and Title.
 * GetAllComponents then gathers a hand-picked set of these fields into a list in display order.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.LatitudeComponents.Resources;

namespace Fenrario.Apex.Client.Common.LatitudeComponents
{
	public class ComponentCatalog
	{
		/// <summary>
		/// Returns a new list on every call, but the entries are this catalog's own field objects.
		/// Changing an entry's Title, Description or Group through the list therefore also changes
		/// what later calls on the same catalog return. Entries appear in the order written here,
		/// which is not the field declaration order: TravelPathEstimator is declared before
		/// MobileWorkflow but is listed after EquipmentMaintenancePlanning. The fields are read at
		/// call time, so a field reassigned after construction is picked up, and a field set to
		/// null would show up as a null entry.
		/// </summary>
		public List<LatitudeComponentDescriptor> GetAllComponents()
		{
			// The collection initializer adds the entries one by one in this order, so index 0 is
			// always OrderStatus and the last entry is DSDManagement.
			return new List<LatitudeComponentDescriptor>
			{
				OrderStatus,
				ServiceHistory,
				Dispatching,
				Analytics,
				Reporting,
				Maintenance,
				Administration,
				Scorecard,
				TelematicsDiagnostics,
				MobileWorkflow,
				Envision,
				MapEditor,
				DriverLogEditor,
				EnhancedDriverLogEditor,
				UnassignedVehicleActivity,
				CertifyRepair,
				IFTA,
				EquipmentMaintenancePlanning,
				TravelPathEstimator,
				Routing,
				CentralizedMessaging,
				VehicleHistory,
				MobileDeviceDiagnostics,
				Safety,
				PerformanceMonitoring,
				EnhancedMessaging,
				DSDManagement
			};
		}

		/// <summary>
		/// Field initializers run in declaration order before any constructor body. Each descriptor
		/// constructor requires its LatitudeComponents value to have exactly one bit set. A zero or
		/// combined value throws InvalidEnumArgumentException out of the ComponentCatalog
		/// constructor, so no catalog is created at all. The title and description strings are read
		/// from ProjectResources at this point and stored. Later changes to what ProjectResources
		/// returns do not reach a catalog that already exists. OrderStatus passes hasMobileSupport
		/// as true.
		/// </summary>
		public LatitudeComponentDescriptor OrderStatus = new LatitudeComponentDescriptor(
			LatitudeComponents.OrderStatus,
			hasMobileSupport: true,
			title: ProjectResources.ComponentOrderStatusTitle,
			description: ProjectResources.ComponentOrderStatusDescription,
			group: new ComponentGroupCatalog().CustomerService
		);

		/// <summary>
		/// Leaves out hasMobileSupport, so this goes through the four-argument constructor, which
		/// forwards false. The same holds for every field in this class except OrderStatus,
		/// Dispatching and Routing.
		/// </summary>
		public LatitudeComponentDescriptor ServiceHistory = new LatitudeComponentDescriptor
		(
			LatitudeComponents.ServiceHistory,
			title: ProjectResources.ComponentServiceHistoryTitle,
			description: ProjectResources.ComponentServiceHistoryDescription,
			group: new ComponentGroupCatalog().CustomerService
		);

		/// <summary>
		/// Dispatching takes the Execution group and is one of the three components that pass
		/// hasMobileSupport as true.
		/// </summary>
		public LatitudeComponentDescriptor Dispatching = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Dispatching,
			hasMobileSupport: true,
			title: ProjectResources.ComponentDispatchingTitle,
			description: ProjectResources.ComponentDispatchingDescription,
			group: new ComponentGroupCatalog().Execution
		);

		public LatitudeComponentDescriptor Analytics = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Analytics,
			title: ProjectResources.ComponentAnalyticsTitle,
			description: ProjectResources.ComponentAnalyticsDescription,
			group: new ComponentGroupCatalog().Analytics
		);

		public LatitudeComponentDescriptor Reporting = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Reporting,
			title: ProjectResources.ComponentReportingTitle,
			description: ProjectResources.ComponentReportingDescription,
			group: new ComponentGroupCatalog().Reporting
		);

		public LatitudeComponentDescriptor Maintenance = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Maintenance,
			title: ProjectResources.ComponentMaintenanceTitle,
			description: ProjectResources.ComponentMaintenanceDescription,
			group: new ComponentGroupCatalog().Maintenance
		);

		public LatitudeComponentDescriptor Administration = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Administration,
			title: ProjectResources.ComponentAdministrationTitle,
			description: ProjectResources.ComponentAdministrationDescription,
			group: new ComponentGroupCatalog().Administration
		);

		public LatitudeComponentDescriptor Scorecard = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Scorecard,
			title: ProjectResources.ComponentScorecardTitle,
			description: ProjectResources.ComponentScorecardDescription,
			group: new ComponentGroupCatalog().Scorecard
		);

		public LatitudeComponentDescriptor TelematicsDiagnostics = new LatitudeComponentDescriptor
		(
			LatitudeComponents.TelematicsDiagnostics,
			title: ProjectResources.ComponentTelematicsDiagnosticsTitle,
			description: ProjectResources.ComponentTelematicsDiagnosticsDescription,
			group: new ComponentGroupCatalog().TelematicsDiagnostics
		);

		public LatitudeComponentDescriptor TravelPathEstimator = new LatitudeComponentDescriptor
		(
			LatitudeComponents.TravelPathEstimator,
			title: ProjectResources.ComponentTravelPathEstimatorTitle,
			description: ProjectResources.ComponentTravelPathEstimatorDescription,
			group: new ComponentGroupCatalog().TravelPathEstimator
		);

		public LatitudeComponentDescriptor StopAnalyzer = new LatitudeComponentDescriptor
		(
			LatitudeComponents.StopAnalyzer,
			title: ProjectResources.ComponentStopAnalyzerTitle,
			description: ProjectResources.ComponentStopAnalyzerDescription,
			group: new ComponentGroupCatalog().StopAnalyzer
		);

		public LatitudeComponentDescriptor MobileWorkflow = new LatitudeComponentDescriptor
		(
			LatitudeComponents.MobileWorkflow,
			title: ProjectResources.ComponentMobileWorkflowTitle,
			description: ProjectResources.ComponentMobileWorkflowDescription,
			group: new ComponentGroupCatalog().MobileWorkflow
		);

		public LatitudeComponentDescriptor Envision = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Envision,
			title: ProjectResources.ComponentEnvisionTitle,
			description: ProjectResources.ComponentEnvisionDescription,
			group: new ComponentGroupCatalog().Envision
		);

		public LatitudeComponentDescriptor ServicePatternAnalyzer = new LatitudeComponentDescriptor
		(
			LatitudeComponents.ServicePatternAnalyzer,
			title: ProjectResources.ComponentServicePatternAnalyzerTitle,
			description: ProjectResources.ComponentServicePatternAnalyzerDescription,
			group: new ComponentGroupCatalog().ServicePatternAnalyzer
		);

		public LatitudeComponentDescriptor MapEditor = new LatitudeComponentDescriptor
		(
			LatitudeComponents.MapEditor,
			title: ProjectResources.ComponentMapEditorTitle,
			description: ProjectResources.ComponentMapEditorDescription,
			group: new ComponentGroupCatalog().MapEditor
		);

		/// <summary>
		/// DriverLogEditor, EnhancedDriverLogEditor, UnassignedVehicleActivity, CertifyRepair and
		/// IFTA all take the Compliance group. Each one, however, gets its own
		/// ComponentGroupDescriptor from a separate ComponentGroupCatalog. Code that groups these
		/// five must compare Identifier ("Compliance") rather than object references.
		/// ComponentGroupDescriptor does not override Equals, so reference equality would place
		/// each component in a group of its own.
		/// </summary>
		public LatitudeComponentDescriptor DriverLogEditor = new LatitudeComponentDescriptor
		(
			LatitudeComponents.DriverLogEditor,
			title: ProjectResources.ComponentDriverLogEditorTitle,
			description: ProjectResources.ComponentDriverLogEditorDescription,
			group: new ComponentGroupCatalog().Compliance
		);

		public LatitudeComponentDescriptor EnhancedDriverLogEditor = new LatitudeComponentDescriptor
		(
			LatitudeComponents.EnhancedDriverLogEditor,
			title: ProjectResources.ComponentDriverLogEditorTitle,
			description: ProjectResources.ComponentDriverLogEditorDescription,
			group: new ComponentGroupCatalog().Compliance
		);

		public LatitudeComponentDescriptor UnassignedVehicleActivity = new LatitudeComponentDescriptor
		(
			LatitudeComponents.UnassignedVehicleActivity,
			title: ProjectResources.ComponentUnassignedVehicleActivityTitle,
			description: ProjectResources.ComponentUnassignedVehicleActivityDescription,
			group: new ComponentGroupCatalog().Compliance
		);

		public LatitudeComponentDescriptor CertifyRepair = new LatitudeComponentDescriptor
		(
			LatitudeComponents.CertifyRepair,
			title: ProjectResources.ComponentCertifyRepairTitle,
			description: ProjectResources.ComponentCertifyRepairDescription,
			group: new ComponentGroupCatalog().Compliance
		);

		public LatitudeComponentDescriptor IFTA = new LatitudeComponentDescriptor
		(
			LatitudeComponents.IFTA,
			title: ProjectResources.ComponentIftaTitle,
			description: ProjectResources.ComponentIftaDescription,
			group: new ComponentGroupCatalog().Compliance
		);

		public LatitudeComponentDescriptor EquipmentMaintenancePlanning = new LatitudeComponentDescriptor
		(
			LatitudeComponents.EquipmentMaintenancePlanning,
			title: ProjectResources.ComponentEquipmentMaintenancePlanningTitle,
			description: ProjectResources.ComponentEquipmentMaintenancePlanningDescription,
			group: new ComponentGroupCatalog().EquipmentMaintenancePlanning
		);

		/// <summary>
		/// Routing is the third component with hasMobileSupport set to true. Its group is the
		/// Routing field of a fresh ComponentGroupCatalog, whose Identifier is "Routing".
		/// </summary>
		public LatitudeComponentDescriptor Routing = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Routing,
			hasMobileSupport: true,
			title: ProjectResources.ComponentRoutingTitle,
			description: ProjectResources.ComponentRoutingDescription,
			group: new ComponentGroupCatalog().Routing
		);

		public LatitudeComponentDescriptor CentralizedMessaging = new LatitudeComponentDescriptor
		(
			LatitudeComponents.CentralizedMessaging,
			title: ProjectResources.ComponentCentralizedMessagingTitle,
			description: ProjectResources.ComponentCentralizedMessagingDescription,
			group: new ComponentGroupCatalog().CentralizedMessaging
		);

		public LatitudeComponentDescriptor VehicleHistory = new LatitudeComponentDescriptor
		(
			LatitudeComponents.VehicleHistory,
			title: ProjectResources.ComponentVehicleHistoryTitle,
			description: ProjectResources.ComponentVehicleHistoryDescription,
			group: new ComponentGroupCatalog().VehicleHistory
		);

		public LatitudeComponentDescriptor MobileDeviceDiagnostics = new LatitudeComponentDescriptor
		(
			LatitudeComponents.MobileDeviceDiagnostics,
			title: ProjectResources.ComponentGroupMobileDeviceDiagnosticsTitle,
			description: ProjectResources.ComponentMobileDeviceDiagnosticsDescription,
			group: new ComponentGroupCatalog().MobileDeviceDiagnostics
		);

		public LatitudeComponentDescriptor Safety = new LatitudeComponentDescriptor
		(
			LatitudeComponents.Safety,
			title: ProjectResources.ComponentSafetyTitle,
			description: ProjectResources.ComponentSafetyDescription,
			group: new ComponentGroupCatalog().Safety
		);

		public LatitudeComponentDescriptor PerformanceMonitoring = new LatitudeComponentDescriptor
		(
			LatitudeComponents.PerformanceMonitoring,
			title: ProjectResources.ComponentPerformanceMonitoringTitle,
			description: ProjectResources.ComponentPerformanceMonitoringDescription,
			group: new ComponentGroupCatalog().PerformanceMonitoring
		);
		public LatitudeComponentDescriptor EnhancedMessaging = new LatitudeComponentDescriptor
		(
			LatitudeComponents.EnhancedMessaging,
			title: ProjectResources.ComponentEnhancedMessagingTitle,
			description: ProjectResources.ComponentEnhancedMessagingDescription,
			group: new ComponentGroupCatalog().EnhancedMessaging
		);

		/// <summary>
		/// DSDManagement is the last field. A new component needs both a field here and an entry in
		/// GetAllComponents. The list is built by hand, so a field that is not named in it is never
		/// returned by that method.
		/// </summary>
		public LatitudeComponentDescriptor DSDManagement = new LatitudeComponentDescriptor(
			LatitudeComponents.DSDManagement,
			title: ProjectResources.ComponentDSDManagementTitle,
			description: ProjectResources.ComponentDSDManagementDescription,
			group: new ComponentGroupCatalog().DSDManagement
		);
	}
}
