/*
 * Sets up the reporting feature in the Unity container, adds its menu entries and disposes its
 * shared services when the module unloads. Initialize runs three steps in order: container
 * registration, menu creation under the View menu, then registration of
 * ReportingPersistableSettings. Most registrations are named mappings keyed by the ToString() of a
 * ReportCriteriaType or ReportType value, so callers can resolve a BaseReportViewModel,
 * ReportCriteriaView or ReportOptionsView by that name. ReportingService and ReportGroupService
 * are registered as singletons under a RegionContextLifetimeManager, and Unload resolves and
 * disposes both.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Modules.Reporting.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using static Fenrario.Apex.Client.Common.Core.Models.Report;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting
{
	/// <summary>
	/// Module for the reporting feature, built on BaseModule, which receives the same container and
	/// logger.
	/// </summary>
	public class ReportingModule : BaseModule
	{
		#region Fields

		/// <summary>
		/// Kept here as well as in the base, because the registration, menu and unload code all use
		/// the container directly.
		/// </summary>
		private readonly IUnityContainer _container;
		/// <summary>
		/// Provides the View menu and the AddMenuItems call that the two menu items are attached
		/// through.
		/// </summary>
		private IApplicationCommandManager _applicationCommandManager;

		#endregion

		#region Constructors and Destructor

		/// <summary>
		/// All three dependencies are injected; only the container and the command manager are kept
		/// here, and the logger goes only to the base.
		/// </summary>
		public ReportingModule(IUnityContainer container, IApplicationCommandManager applicationCommandManager, ICustomLogger logger)
			: base(container, logger)
		{
			_container = container;
			_applicationCommandManager = applicationCommandManager;
		}

		#endregion

		#region BaseModule Overrides

		/// <summary>
		/// Registration comes before the menu items, so ReportsView and the ReportGroup types a
		/// menu command points at are already mapped when the items are added.
		/// </summary>
		public override void Initialize()
		{
			// Fills the container with every reporting view, view model, data service and service
			// mapping.
			RegisterViewsAndServices();
			AddMenuItems();
			// Settings are registered last, once the services they go with are in the container.
			RegisterSettings<ReportingPersistableSettings>();
		}

		/// <summary>
		/// Base unload runs first, then the two singleton services registered in
		/// RegisterViewsAndServices are resolved and disposed, ReportingService before
		/// ReportGroupService.
		/// </summary>
		public override void Unload()
		{
			base.Unload();
			// Resolving through the same container returns the instance held by the
			// RegionContextLifetimeManager given at registration, so the disposed object is that
			// managed one.
			_container.Resolve<ReportingService>().Dispose();
			_container.Resolve<ReportGroupService>().Dispose();
		}

		/// <summary>
		/// Intentionally empty: the module registers no entity caches.
		/// </summary>
		public override void RegisterEntityCaches()
		{

		}

		#endregion

		#region Methods
		/// <summary>
		/// Adds two entries under the View menu, Reports first and then Report Groups, so they
		/// appear in that order.
		/// </summary>
		protected void AddMenuItems()
		{
			var viewMenu = _applicationCommandManager.ViewMenu;
			CreateReportsMenuItem(viewMenu);
			CreateReportGroupsMenuItem(viewMenu);
		}

		/// <summary>
		/// Default mappings come first, then named mappings for criteria views, criteria view
		/// models, per-report view models and per-report option views, then the ReportGroup entity
		/// set. With Unity, registering the same type and name a second time replaces the earlier
		/// mapping.
		/// </summary>
		private void RegisterViewsAndServices()
		{
			// Unnamed self-mappings, so these concrete types resolve through the default (unnamed)
			// registration.
			_container.RegisterType<ReportsViewModel, ReportsViewModel>();
			_container.RegisterType<ReportsView, ReportsView>();
			
			// Report is handled with the generic entity data service and children view model, with
			// ReportPropertyDescriptorList supplying its property descriptors.
			_container.RegisterType<IEntityDataService<Report>, EntityDataService<Report>>();
			_container.RegisterType<IEntityChildrenViewModel<Report>, EntityChildrenViewModel<Report>>();
			_container.RegisterType<EntityPropertyDescriptorList<Report>, ReportPropertyDescriptorList>();

			//ReportCriteria
			_container.RegisterType<IEntityDataService<CustomForm>, EntityDataService<CustomForm>>();

			//ReportJobInfo
			_container.RegisterType<IEntityDataService<ReportJobInfo>, EntityDataService<ReportJobInfo>>();			

			//Service
			// Use managed lifetime manager
			_container.RegisterTypeAsSingleton<ReportingService, ReportingService>(new RegionContextLifetimeManager( ));
			
				// Each criteria view is keyed by the enum member name, for example resolving
				// ReportCriteriaView with name "DateRange" returns ReportCriteriaDateRangeView.
				_container.RegisterType<ReportCriteriaView, ReportCriteriaDateRangeView>(ReportCriteriaType.DateRange.ToString());
				_container.RegisterType<ReportCriteriaView, ReportCriteriaRouteTemplateIdView>(ReportCriteriaType.RouteTemplateId.ToString());
				// ReportCriteriaType.None maps to the options-only view, so a report with no
				// criteria still gets a view for its options.
				_container.RegisterType<ReportCriteriaView, ReportCriteriaOptionsOnlyView>(ReportCriteriaType.None.ToString());
				_container.RegisterType<ReportCriteriaView, ReportCriteriaSessionView>(ReportCriteriaType.RoutingSessionId.ToString());
				_container.RegisterType<ReportCriteriaView, ReportCriteriaRouteIdView>(ReportCriteriaType.RoutingSessionRouteId.ToString());
				_container.RegisterType<ReportCriteriaView, ReportCriteriaDateRangeSessionRouteIdView>(ReportCriteriaType.DateRangeSessionRouteId.ToString());
				_container.RegisterType<ReportCriteriaView, ReportCriteriaSessionTerritoryDayWeekView>(ReportCriteriaType.SessionTerritoryDayWeek.ToString());
 				// StrategicRoutingSessions gets a criteria view here but has no matching entry in
 				// the criteria view model block below.
 				_container.RegisterType<ReportCriteriaView, ReportCriteriaStrategicRoutingSessionsView>(ReportCriteriaType.StrategicRoutingSessions.ToString());

				// Criteria-type view models share the BaseReportViewModel name space with the
				// per-report registrations that follow, so a key can be either a
				// ReportCriteriaType or a ReportType name.
				_container.RegisterType<BaseReportViewModel, CustomDateRangeViewModel>(ReportCriteriaType.DateRange.ToString());
				_container.RegisterType<BaseReportViewModel, CustomRouteIdViewModel>(ReportCriteriaType.RoutingSessionRouteId.ToString());
				_container.RegisterType<BaseReportViewModel, CustomRouteTemplateIdViewModel>(ReportCriteriaType.RouteTemplateId.ToString());
				_container.RegisterType<BaseReportViewModel, CustomSessionIdViewModel>(ReportCriteriaType.RoutingSessionId.ToString());
				_container.RegisterType<BaseReportViewModel, CustomDateRangeSessionRouteIdViewModel>(ReportCriteriaType.DateRangeSessionRouteId.ToString());
				// The None key resolves to BaseReportViewModel itself rather than a subclass.
				_container.RegisterType<BaseReportViewModel, BaseReportViewModel>(ReportCriteriaType.None.ToString());
				// The same view model is also mapped to ReportType.VolumeAnalysis further down.
				_container.RegisterType<BaseReportViewModel, SessionTerritoryDayWeekViewModel>(ReportCriteriaType.SessionTerritoryDayWeek.ToString());

			//Standard Reports
			//ReportCriteria-SingleID
			_container.RegisterType<BaseReportViewModel, AVPViewModel>(ReportType.ActualVersusPlanned.ToString());

			//ReportCriteria-SessionID
			_container.RegisterType<BaseReportViewModel, KPIViewModel>(ReportType.KeyPerformanceIndicator.ToString());
			// Per-report view models, keyed by ReportType name; several report types reuse the
			// same class under different keys.
			_container.RegisterType<BaseReportViewModel, DriverManifestViewModel>(ReportType.DriverManifest.ToString());
			_container.RegisterType<BaseReportViewModel, TimeWindowExceptionsViewModel>(ReportType.TimeWindowExceptions.ToString());
			_container.RegisterType<BaseReportViewModel, RouteSummaryStatisticsViewModel>(ReportType.RouteSummaryStatistics.ToString());
			_container.RegisterType<BaseReportViewModel, DailyOperationsViewModel>(ReportType.DailyOperations.ToString());
			_container.RegisterType<BaseReportViewModel, KpiOperationsViewModel>(ReportType.KpiOperations.ToString());
			_container.RegisterType<BaseReportViewModel, DriverPerformanceViewModel>(ReportType.DriverPerformance.ToString());
			_container.RegisterType<BaseReportViewModel, RouteMetricsViewModel>(ReportType.RouteMetrics.ToString());
			_container.RegisterType<BaseReportViewModel, LessThanMinimumViewModel>(ReportType.LessThanMinimum.ToString());

			// DateRangeViewModel serves every report that only needs a date range: LiveTracking,
			// LiveNotProcessing, RouteLiveTracking, SubcontractorUtilization,
			// LocationServiceTimes, FormsSummary and ServicedDuration.
			_container.RegisterType<BaseReportViewModel, DateRangeViewModel>(ReportType.LiveTracking.ToString());
			_container.RegisterType<BaseReportViewModel, DateRangeViewModel>(ReportType.LiveNotProcessing.ToString());
			_container.RegisterType<BaseReportViewModel, TimeWindowOverrideViewModel>(ReportType.TimeWindowOverride.ToString());
			_container.RegisterType<BaseReportViewModel, DateRangeSessionRouteIdViewModel>(ReportType.ActualLocationDetails.ToString());
			// SimpleStopList and SimpleRouteTemplateStopList share SimpleStopListViewModel, but
			// their option views differ (see the report options block).
			_container.RegisterType<BaseReportViewModel, SimpleStopListViewModel>(ReportType.SimpleStopList.ToString());
			_container.RegisterType<BaseReportViewModel, SimpleStopListViewModel>(ReportType.SimpleRouteTemplateStopList.ToString());
			_container.RegisterType<BaseReportViewModel, RouteTemplateStopListViewModel>(ReportType.RouteTemplate.ToString());
			_container.RegisterType<BaseReportViewModel, RouteExceptionsViewModel>(ReportType.RouteExceptions.ToString());
			_container.RegisterType<BaseReportViewModel, OffDayDeliveryViewModel>(ReportType.OffDayDelivery.ToString());
			_container.RegisterType<BaseReportViewModel, LocationStatisticsViewModel>(ReportType.LocationStatistics.ToString());
			_container.RegisterType<BaseReportViewModel, DelayedRoutesViewModel>(ReportType.RouteDelay.ToString());
			_container.RegisterType<BaseReportViewModel, OnTimeDeliveryViewModel>(ReportType.OnTimeService.ToString());
			_container.RegisterType<BaseReportViewModel, LocationDeliveryDetailViewModel>(ReportType.LocationDeliveryDetail.ToString());
			_container.RegisterType<BaseReportViewModel, DateRangeViewModel>(ReportType.RouteLiveTracking.ToString());
			_container.RegisterType<BaseReportViewModel, DateRangeViewModel>(ReportType.SubcontractorUtilization.ToString());
			_container.RegisterType<BaseReportViewModel, AverageDeliveryCostViewModel>(ReportType.LocationDeliveryCost.ToString());
			_container.RegisterType<BaseReportViewModel, IdlingViewModel>(ReportType.Idling.ToString());
			_container.RegisterType<BaseReportViewModel, SpeedingViewModel>(ReportType.Speeding.ToString());
			_container.RegisterType<BaseReportViewModel, HarshDrivingViewModel>(ReportType.HarshDriving.ToString());
			_container.RegisterType<BaseReportViewModel, DeviceCommunicationsViewModel>(ReportType.DeviceCommunications.ToString());
			_container.RegisterType<BaseReportViewModel, RestrictedLocationsViewModel>(ReportType.RestrictedLocations.ToString());
			_container.RegisterType<BaseReportViewModel, RestrictedDrivingViewModel>(ReportType.RestrictedDriving.ToString());
			_container.RegisterType<BaseReportViewModel, CustomFormResultsViewModel>(ReportType.CustomFormResults.ToString());
			_container.RegisterType<BaseReportViewModel, LocationProfitabilityViewModel>(ReportType.LocationProfitability.ToString());
			_container.RegisterType<BaseReportViewModel, DeliveryDetailViewModel>(ReportType.DeliveryDetail.ToString());
			_container.RegisterType<BaseReportViewModel, EquipmentUtilizationViewModel>(ReportType.EquipmentUtilization.ToString());
			_container.RegisterType<BaseReportViewModel, DateRangeViewModel>(ReportType.LocationServiceTimes.ToString());
			_container.RegisterType<BaseReportViewModel, DateRangeViewModel>(ReportType.FormsSummary.ToString());
			_container.RegisterType<BaseReportViewModel, CustomFormDetailViewModel>(ReportType.CustomFormDetail.ToString());
			// StrategicSessionSummary uses StrategicSessionIdViewModel, while
			// StrategicPlannerSessionAnalysis below uses StrategicRoutingSessionsViewModel.
			_container.RegisterType<BaseReportViewModel, StrategicSessionIdViewModel>(ReportType.StrategicSessionSummary.ToString());
			_container.RegisterType<BaseReportViewModel, DtcActiveViewModel>(ReportType.ActiveDiagnosticTroubleCodesReport.ToString());
			_container.RegisterType<BaseReportViewModel, DtcHistoryViewModel>(ReportType.DiagnosticTroubleCodeHistoryReport.ToString());
			_container.RegisterType<BaseReportViewModel, DateRangeViewModel>(ReportType.ServicedDuration.ToString());
			_container.RegisterType<BaseReportViewModel, SimpleActualStopListViewModel>(ReportType.SimpleActualStopList.ToString());
			_container.RegisterType<BaseReportViewModel, PanicButtonViewModel>(ReportType.PanicButton.ToString());
			_container.RegisterType<BaseReportViewModel, RemoteVehicleShutdownReportViewModel>(ReportType.RemoteShutdown.ToString());
			_container.RegisterType<BaseReportViewModel, OperationProfileAnalysisViewModel>(ReportType.PerformanceOperationProfileAnalysis.ToString());
			// VolumeAnalysis reuses the view model registered for the SessionTerritoryDayWeek
			// criteria key, so both names resolve to the same class.
			_container.RegisterType<BaseReportViewModel, SessionTerritoryDayWeekViewModel>(ReportType.VolumeAnalysis.ToString());
			_container.RegisterType<BaseReportViewModel, RerouteAnalysisViewModel>(ReportType.RerouteAnalysis.ToString());
			_container.RegisterType<BaseReportViewModel, StrategicRoutingSessionsViewModel>(ReportType.StrategicPlannerSessionAnalysis.ToString());
			_container.RegisterType<BaseReportViewModel, StrategicPlannerLicenseUsageViewModel>(ReportType.StrategicPlannerLicenseUsage.ToString());
			
			//report options
			_container.RegisterType<ReportOptionsView, ReportOptionsAVPView>(ReportType.ActualVersusPlanned.ToString());
			// Option views are keyed by ReportType name, as the view models are. Only the report
			// types listed here get a named options view; date-range-only reports such as
			// LiveTracking have none.
			_container.RegisterType<ReportOptionsView, ReportOptionsDailyOperationsView>(ReportType.DailyOperations.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsKpiOperationsView>(ReportType.KpiOperations.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsDriverManifestView>(ReportType.DriverManifest.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsDriverPerformanceView>(ReportType.DriverPerformance.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsKpiView>(ReportType.KeyPerformanceIndicator.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsLessThanMinimumView>(ReportType.LessThanMinimum.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsRouteExceptionsView>(ReportType.RouteExceptions.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsRouteSummaryStatisticsView>(ReportType.RouteSummaryStatistics.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsRouteTemplateStopListView>(ReportType.RouteTemplate.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsTimeWindowExceptionsView>(ReportType.TimeWindowExceptions.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsOffDayDeliveryView>(ReportType.OffDayDelivery.ToString());
			// ReportType.Custom gets an options view but no per-report view model in the block
			// above.
			_container.RegisterType<ReportOptionsView, ReportOptionsCustomView>(ReportType.Custom.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsTimeWindowOverrideView>(ReportType.TimeWindowOverride.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsRouteMetricsView>(ReportType.RouteMetrics.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsLocationStatisticsView>(ReportType.LocationStatistics.ToString());
			// SimpleRouteTemplateStopList takes ReportOptionsSimpleStopListView.
			_container.RegisterType<ReportOptionsView, ReportOptionsSimpleStopListView>(ReportType.SimpleRouteTemplateStopList.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsSimpleActualStopListView>(ReportType.SimpleActualStopList.ToString());
			// SimpleStopList takes ReportOptionsActualStopListView, even though both stop-list
			// report types share one view model.
			_container.RegisterType<ReportOptionsView, ReportOptionsActualStopListView>(ReportType.SimpleStopList.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsDelayedRoutesView>(ReportType.RouteDelay.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsOnTimeDeliveryView>(ReportType.OnTimeService.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsLocationDeliveryDetailView>(ReportType.LocationDeliveryDetail.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsAverageDeliveryCostView>(ReportType.LocationDeliveryCost.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsIdlingView>(ReportType.Idling.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsSpeedingView>(ReportType.Speeding.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsHarshDrivingView>(ReportType.HarshDriving.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsRestrictedDrivingView>(ReportType.RestrictedDriving.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsCustomFormResultsView>(ReportType.CustomFormResults.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsLocationProfitabilityView>(ReportType.LocationProfitability.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsDeliveryDetailView>(ReportType.DeliveryDetail.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsEquipmentUtilizationView>(ReportType.EquipmentUtilization.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsCustomFormDetailView>(ReportType.CustomFormDetail.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsOperationProfileAnalysisView>(ReportType.PerformanceOperationProfileAnalysis.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsRerouteAnalysisView>(ReportType.RerouteAnalysis.ToString());
			_container.RegisterType<ReportOptionsView, ReportOptionsDeviceCommunicationsView>(ReportType.DeviceCommunications.ToString());

			//ReportGroup
			RegisterCommonInterfacesForAggregateRootEntity<ReportGroup>(Name);
			_container.RegisterType<IEntityViewModel<ReportGroup>, ReportGroupViewModel>();
			_container.RegisterType<IEntityView<ReportGroup>, ReportGroupEditView>();
			_container.RegisterType<EntityPropertyDescriptorList<ReportGroup>, ReportGroupPropertyDescriptorList>();
			// One class, ReportGroupEntityActions, supplies both the aggregate-root actions
			// (unnamed) and the context-menu actions (named with the module Name).
			_container.RegisterType<IAggregateRootEntityActions<ReportGroup>, ReportGroupEntityActions>();
			_container.RegisterType<IEntityContextMenuActions<ReportGroup>, ReportGroupEntityActions>(Name);
			_container.RegisterType<IEntityDataService<ReportGroupJobInfo>, EntityDataService<ReportGroupJobInfo>>();
			// Shares the same lifetime-manager setup as ReportingService and is disposed with it
			// in Unload.
			_container.RegisterTypeAsSingleton<ReportGroupService, ReportGroupService>(new RegionContextLifetimeManager( ));
		}

		/// <summary>
		/// Builds the View-menu entry that opens ReportsView in the "WorkspaceRegion" region. The
		/// "Reports" string is passed as the item's key, and the display title comes from the
		/// localized ProjectResources.
		/// </summary>
		private void CreateReportsMenuItem(IApplicationMenuItem parentMenu)
		{
			// The command comes from the container and is configured before being handed to the
			// menu, so the menu item runs it as-is when clicked.
			var menuClickCommand = _container.Resolve<IOpenViewCommand>();
			menuClickCommand.TargetRegionName = "WorkspaceRegion";
			menuClickCommand.ViewType = typeof(ReportsView);

			// The small icon comes from the attributes declared on the Report entity type.
			var reportsIcon = Common.Core.Models.EntityTypeAttributes.GetEntityTypeAttributes(typeof(Report)).IconImageSmall;
			_applicationCommandManager.AddMenuItem(parentMenu, 
				"Reports", 
				ProjectResources.Tools_Menu_Reports_Title, 
				reportsIcon, 
				menuClickCommand,
				true);
		}

		/// <summary>
		/// Same pattern as CreateReportsMenuItem, with "ReportGroups" as the key and a different
		/// title and target view.
		/// </summary>
		private void CreateReportGroupsMenuItem(IApplicationMenuItem parentMenu)
		{
			var menuClickCommand = _container.Resolve<IOpenViewCommand>();
			menuClickCommand.TargetRegionName = "WorkspaceRegion";
			// The target is the generic list-view interface for ReportGroup rather than a concrete
			// view class.
			menuClickCommand.ViewType = typeof(IEntityListView<ReportGroup>);

			// Reads the icon from Report's attributes, not ReportGroup's, so both menu entries
			// show the same icon.
			var reportsIcon = Common.Core.Models.EntityTypeAttributes.GetEntityTypeAttributes(typeof(Report)).IconImageSmall;
			_applicationCommandManager.AddMenuItem(parentMenu, 
				"ReportGroups", 
				ProjectResources.Tools_Menu_ReportGroups_Title, 
				reportsIcon, 
				menuClickCommand,
				true);
		}
		#endregion
	}
}
