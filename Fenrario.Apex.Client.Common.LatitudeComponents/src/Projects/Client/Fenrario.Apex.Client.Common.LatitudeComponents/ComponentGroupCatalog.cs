/*
 * Defines the component groups as public fields, each a ComponentGroupDescriptor built with an
 * object initializer that sets a string Identifier and a Title from ProjectResources.
 * ComponentCatalog creates a new instance of this class for every component it describes and reads
 * one field from it. Every construction therefore builds all of the group objects again, and the
 * groups held by different components are never the same instance. GetAllComponentGroups returns a
 * hand-picked, ordered selection of these fields.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.LatitudeComponents.Resources;

namespace Fenrario.Apex.Client.Common.LatitudeComponents
{
	public class ComponentGroupCatalog
	{
		/// <summary>
		/// Returns a new list each call, holding this instance's own field objects in the order
		/// written here. The Reporting field is not among them, so a group lookup by Identifier
		/// over this list will not find "Reporting".
		/// </summary>
		public List<ComponentGroupDescriptor> GetAllComponentGroups()
		{
			return new List<ComponentGroupDescriptor>
			{
				CustomerService,
				Execution,
				Analytics,
				Maintenance,
				Administration,
				Scorecard,
				TelematicsDiagnostics,
				StopAnalyzer,
				Envision,
				Compliance, 
				ServicePatternAnalyzer,
				MapEditor,
				ServiceHistory,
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
		/// The object initializer runs after the parameterless constructor. Identifier and Title
		/// are set here, while GroupType and GroupTypeTitle keep the constructor's Applications
		/// defaults unless the initializer overwrites them, as it does for Maintenance.
		/// </summary>
		public ComponentGroupDescriptor CustomerService = new ComponentGroupDescriptor()
		{
			Identifier = "CustomerService",
			Title = ProjectResources.ComponentGroupCustomerServiceTitle
		};

		public ComponentGroupDescriptor Execution = new ComponentGroupDescriptor()
		{
			Identifier = "Execution",
			Title = ProjectResources.ComponentGroupExecutionTitle
		};

		public ComponentGroupDescriptor Analytics = new ComponentGroupDescriptor()
		{
			Identifier = "Analytics",
			Title = ProjectResources.ComponentGroupAnalyticsTitle
		};

		public ComponentGroupDescriptor Reporting = new ComponentGroupDescriptor()
		{
			Identifier = "Reporting",
			Title = ProjectResources.ComponentReportingTitle
		};

		/// <summary>
		/// Maintenance overrides the default with the Administration type and its matching title.
		/// Since GroupTypePriority is the enum's integer value, Maintenance gets 0 and a default
		/// group such as Compliance gets 1, so an ascending sort places Maintenance first.
		/// </summary>
		public ComponentGroupDescriptor Maintenance = new ComponentGroupDescriptor()
		{
			Identifier = "Maintenance",
			Title = ProjectResources.ComponentGroupMaintenanceTitle,
			GroupType = ComponentGroupDescriptor.ComponentGroupType.Administration,
			GroupTypeTitle = ProjectResources.AdministrationGroupTypeTitle
		};

		public ComponentGroupDescriptor Administration = new ComponentGroupDescriptor()
		{
			Identifier = "Administration",
			Title = ProjectResources.ComponentGroupAdministrationTitle,
			GroupType = ComponentGroupDescriptor.ComponentGroupType.Administration,
			GroupTypeTitle = ProjectResources.AdministrationGroupTypeTitle
		};

		public ComponentGroupDescriptor Scorecard = new ComponentGroupDescriptor()
		{
			Identifier = "Scorecard",
			Title = ProjectResources.ComponentGroupScorecardTitle
		};

		public ComponentGroupDescriptor TelematicsDiagnostics = new ComponentGroupDescriptor()
		{
			Identifier = "TelematicsDiagnostics",
			Title = ProjectResources.ComponentGroupTelematicsDiagnosticsTitle
		};

		/// <summary>
		/// MobileWorkflow is the third group, after Maintenance and Administration, to set the
		/// Administration type.
		/// </summary>
		public ComponentGroupDescriptor MobileWorkflow = new ComponentGroupDescriptor()
		{
			Identifier = "MobileWorkflow",
			Title = ProjectResources.ComponentGroupMobileWorkflowTitle,
			GroupType = ComponentGroupDescriptor.ComponentGroupType.Administration,
			GroupTypeTitle = ProjectResources.AdministrationGroupTypeTitle
		};

		public ComponentGroupDescriptor StopAnalyzer = new ComponentGroupDescriptor()
		{
			Identifier = "StopAnalyzer",
			Title = ProjectResources.ComponentGroupExecutionTitle
		};

		public ComponentGroupDescriptor Envision = new ComponentGroupDescriptor()
		{
			Identifier = "Envision",
			Title = ProjectResources.ComponentGroupEnvisionTitle
		};
	
		/// <summary>
		/// Compliance is the group shared by five components in ComponentCatalog. Each of those
		/// components still receives a separate object with this Identifier.
		/// </summary>
		public ComponentGroupDescriptor Compliance = new ComponentGroupDescriptor()
		{
			Identifier = "Compliance",
			Title = ProjectResources.ComponentGroupComplianceTitle
		};

		public ComponentGroupDescriptor ServicePatternAnalyzer = new ComponentGroupDescriptor()
		{
			Identifier = "ServicePatternAnalyzer",
			Title = ProjectResources.ComponentGroupServicePatternAnalyzerTitle
		};

		public ComponentGroupDescriptor MapEditor = new ComponentGroupDescriptor()
		{
			Identifier = "MapEditor",
			Title = ProjectResources.ComponentMapEditorTitle
		};

		public ComponentGroupDescriptor ServiceHistory = new ComponentGroupDescriptor()
		{
			Identifier = "ServiceHistory",
			Title = ProjectResources.ComponentServiceHistoryTitle
		};
		
		public ComponentGroupDescriptor EquipmentMaintenancePlanning = new ComponentGroupDescriptor()
		{
			Identifier = "EquipmentMaintenancePlanning",
			Title = ProjectResources.ComponentEquipmentMaintenancePlanningTitle
		};

		public ComponentGroupDescriptor TravelPathEstimator = new ComponentGroupDescriptor()
		{
			Identifier = "TravelPathEstimator",
			Title = ProjectResources.ComponentTravelPathEstimatorTitle
		};

		public ComponentGroupDescriptor Routing = new ComponentGroupDescriptor()
		{
			Identifier = "Routing",
			Title = ProjectResources.ComponentRoutingTitle
		};

		public ComponentGroupDescriptor CentralizedMessaging = new ComponentGroupDescriptor()
		{
			Identifier = "CentralizedMessaging",
			Title = ProjectResources.ComponentCentralizedMessagingTitle
		};

		public ComponentGroupDescriptor VehicleHistory = new ComponentGroupDescriptor()
		{
			Identifier = "VehicleHistory",
			Title = ProjectResources.ComponentVehicleHistoryTitle
		};

		public ComponentGroupDescriptor MobileDeviceDiagnostics = new ComponentGroupDescriptor()
		{
			Identifier = "MobileDeviceDiagnostics",
			Title = ProjectResources.ComponentGroupMobileDeviceDiagnosticsTitle
		};

		public ComponentGroupDescriptor Safety = new ComponentGroupDescriptor()
		{
			Identifier = "Safety",
			Title = ProjectResources.ComponentSafetyTitle
		};

		public ComponentGroupDescriptor PerformanceMonitoring = new ComponentGroupDescriptor()
		{
			Identifier = "PerformanceMonitoring",
			Title = ProjectResources.ComponentPerformanceMonitoringTitle
		};
		public ComponentGroupDescriptor EnhancedMessaging = new ComponentGroupDescriptor()
		{
			Identifier = "EnhancedMessaging",
			Title = ProjectResources.ComponentEnhancedMessagingTitle
		};

		public ComponentGroupDescriptor DSDManagement = new ComponentGroupDescriptor()
		{
			Identifier = "DSDManagement",
			Title = ProjectResources.ComponentDSDManagementTitle
		};
	}
}
