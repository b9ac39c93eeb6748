/*
 * Adds the planning features to the WPF shell. Initialize registers planning entities with the
 * Unity container: service patterns, strategic routing sessions, passes and their templates,
 * territories and recurring orders. For each it maps views, view models, data services, job
 * services and property descriptor lists. It then builds the Planning menu and registers settings,
 * grid controls and strategic descriptor lists. Each menu command pairs an execute method with a
 * can-execute check. Most checks use CanExecuteBase, which needs a logged-in user, a current
 * planning session key and a territory data store that has finished refreshing for that key.
 * Execute methods resolve an IOpenViewCommand aimed at the workspace region, or wrap a pre-filter
 * view model in a view and add it with RegionTool.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Modules.Planning.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Modules.Planning.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Planning.Tools;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using DevExpress.Xpf.Grid;

namespace Fenrario.Apex.Client.WPF.Modules.Planning
{
    /// <summary>
    /// Represents the WPF module that provides planning functionality.    
    /// </summary>
    public class PlanningModule : BaseModule
    {
        #region [ Fields ]

        /// <summary>
        /// Used both at Initialize time to register types and later, inside command handlers, to
        /// resolve views, view models and the territory data store on demand.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Supplies the planning toolbar and menu that AddPlanningMenuItems makes visible and
        /// fills.
        /// </summary>
        private readonly IApplicationCommandManager _applicationCommandManager;
        /// <summary>
        /// Consulted when a command runs or is queried: the license-compliance check for pending
        /// sessions, and the support-admin override that lets non-active sessions use some
        /// commands.
        /// </summary>
        private readonly CustomerLicenseInfoService _customerLicenseInfoService;
        /// <summary>
        /// Shows the unsaved-changes prompt before commands that act on the current session; a
        /// Cancel result aborts the command.
        /// </summary>
        private readonly IUserMessageService _userMessageService;
        #endregion [ Fields ] 

        #region [ Ctor ] 

        /// <summary>
        /// Initializes a new instance of the <see cref="PlanningModule"/> class.
        /// </summary>
        /// <param name="container">The application's unity container.</param>
        /// <param name="applicationCommandManager">The application's command manager.</param>
        /// <param name="logger">The application's logger.</param>
        public PlanningModule(CustomerLicenseInfoService customerLicenseInfoService, IUnityContainer container, IApplicationCommandManager applicationCommandManager,
            ICustomLogger logger, IUserMessageService userMessageService)
            : base(container, logger)
        {
            // The logger goes only to the base constructor; this class keeps no reference to it.
            _customerLicenseInfoService = customerLicenseInfoService;
            _container = container;
            _applicationCommandManager = applicationCommandManager;
            _userMessageService = userMessageService;
        }

        #endregion [ Ctor ]

        #region [ BaseModule Overrides ]

        /// <summary>
        /// Performs initializations required by this module.
        /// </summary>
        public override void Initialize()
        {
            // Container registrations run before the menu is built. The menu commands resolve
            // views, view models and services from the container only when they execute, so every
            // type they name must already be registered.
            RegisterViewsAndServices();
            RegisterEntityActions();
            AddPlanningMenuItems();
            AddToolsMenuItems();

            // Registers the module's persistable settings through the base class; the same type is
            // also mapped to IPlanningPersistableSettings in RegisterEntitySpecificInterfaces.
            RegisterSettings<PlanningPersistableSettings>();
            // Grid controls and property descriptor lists for routes and stops are registered
            // under the strategic route-type key. Only callers that resolve with that key get the
            // strategic variants.
            RegisterEntityGridControls();
            RegisterEntityPropertyDescriptorLists();
        }

        /// <summary>
        /// Entity caches that are used by this module.
        /// </summary>
        public override void RegisterEntityCaches()
        {
           
            // Sessions, patterns, pattern sets and the three pass kinds are registered with false.
            // The three pass template kinds that follow are registered with true. The flag's
            // meaning is defined by the base class's RegisterEntityForLookup.
            RegisterEntityForLookup<StrategicRoutingSession>(false);
            RegisterEntityForLookup<ServicePattern>(false);
            RegisterEntityForLookup<ServicePatternSet>(false);
            RegisterEntityForLookup<StrategicPass>(false);
            RegisterEntityForLookup<AssignDaysPass>(false);
            RegisterEntityForLookup<CreateTerritoriesPass>(false);
            RegisterEntityForLookup<StrategicPassTemplate>(true);
            RegisterEntityForLookup<AssignDaysPassTemplate>(true);
            RegisterEntityForLookup<CreateTerritoriesPassTemplate>(true);
            // Alongside the caches, ServicePatternSet gets its own lookup view and view model.
            // Lookups for that type use these rather than whatever the base registration provides.
            _container.RegisterType<IEntityLookupView<ServicePatternSet>, ServicePatternSetLookupView>();
            _container.RegisterType<IEntityLookupViewModel<ServicePatternSet>, ServicePatternSetLookupViewModel>();
        }

        /// <summary>
        /// Performs unload operations.
        /// </summary>
        public override void Unload()
        {
            // Base unload runs first. The strategic route creation service and territory creation
            // service are then disposed, and the territory data store is closed. All three are
            // resolved through the RegionContextLifetimeManager registrations made in
            // RegisterViewsAndServices.
            base.Unload();
            _container.Resolve<IStrategicRouteCreationService>().Dispose();
            _container.Resolve<ITerritoryCreationService>().Dispose();
            _container.Resolve<ITerritoryDataStore>().Close();
        }

        /// <summary>
        /// Returns a single canned perspective, the default planning layout, built from the
        /// identifier resource and its XML layout file.
        /// </summary>
        protected override List<CannedLayoutPerspectiveInfo> GetCannedLayoutPerspectiveInfo()
        {           
            var planningPerspectiveInfo = CreateCannedLayoutPerspectiveInfo(ProjectResources.DefaultPlanningPerspectiveIdentifier, "DefaultPlanningPerspective.xml");
            // Marks this perspective as a strategic layout so the base layout handling can treat
            // it apart from non-strategic perspectives.
            planningPerspectiveInfo.IsStrategicLayout = true; 

            return new List<CannedLayoutPerspectiveInfo>() { planningPerspectiveInfo};
        }
        #endregion [ BaseModule Overrides ]

        #region [ Methods ]

        #region [ Registration ]

        /// <summary>
        /// Both descriptor lists are named by the strategic route-type GUID key. Resolving
        /// EntityPropertyDescriptorList&lt;Route&gt; or &lt;Stop&gt; without that key does not
        /// reach these classes.
        /// </summary>
        private void RegisterEntityPropertyDescriptorLists()
        {
            _container.RegisterType<EntityPropertyDescriptorList<Route>, StrategicRoutePropertyDescriptorList>(RouteType.Strategic.ToGuidKey());   
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, StrategicStopPropertyDescriptorList>(RouteType.Strategic.ToGuidKey());
        }

        /// <summary>
        /// Route and stop grids are keyed by strategic route type like the descriptor lists. The
        /// RecurringOrder grid is an unnamed default registration.
        /// </summary>
        private void RegisterEntityGridControls()
        {
            _container.RegisterType<EntityGridControl<Route>, StrategicRouteGridControl>(RouteType.Strategic.ToGuidKey());
            _container.RegisterType<EntityGridControl<Stop>, StrategicStopGridControl>(RouteType.Strategic.ToGuidKey());       
            _container.RegisterType<EntityGridControl<RecurringOrder>, RecurringOrderGridControl>();
        }

        /// <summary>
        /// Builds the Planning menu once, during Initialize. The purchased-module and permission
        /// checks below are evaluated only at that point, so a later change in permissions does not
        /// add or remove items here. In the AddMenuItem calls the eighth argument is the
        /// group-start flag, the same position CreateManifestExplorerMenuItem fills with
        /// startsNewGroup.
        /// </summary>
        private void AddPlanningMenuItems()
        {
            _applicationCommandManager.PlanningToolbar.Visible = true;

            // menu and _applicationCommandManager.PlanningMenu are the same object. Later items
            // are added to it either through this local or through the property directly.
            IApplicationMenuItem menu = _applicationCommandManager.PlanningMenu;
            menu.Visible = true;
            // With name "Strategic_Planning", the helper looks up the resources
            // "Planning_Menu_Strategic_Planning_Title" and "Planning_Menu_Strategic_Planning_Hint"
            // and opens PlanningManifestView in the workspace region.
            CreateManifestExplorerMenuItem(menu, "Strategic_Planning", global::Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.StrategicPlanningManifestIconImage, typeof(PlanningManifestView));

            _applicationCommandManager.AddEntityListViewMenuItem<ServicePatternSet>(menu, true, typeof(IEntityListView<ServicePatternSet>), null, false, ProjectResources.Planning_Menu_Service_Pattern_Set_Hint);
            _applicationCommandManager.AddEntityListViewMenuItem<StrategicRoutingSession>(menu, true, typeof(IEntityListView<StrategicRoutingSession>), null, true, ProjectResources.Planning_Menu_Strategic_Routing_Session_Hint);

            // The icon comes from the RecurringOrder entity type attributes rather than a module
            // resource. The command is enabled only while a planning session is current.
            _applicationCommandManager.AddMenuItem(menu, "RecurringOrders", ProjectResources.RecurringOrdersTitle, EntityTypeAttributes.GetEntityTypeAttributes(typeof(RecurringOrder)).IconImageSmall,
                new DelegateCommandEx(RecurringOrdersViewExecute, RecurringOrdersViewCanExecute), false, null, true, ProjectResources.RecurringOrdersHint);

            // Shares the recurring-orders hint resource but opens the routed recurring order list
            // view.
            _applicationCommandManager.AddMenuItem(menu, "RoutedRecurringOrders", ProjectResources.RoutedRecurringOrdersTitle, ProjectResources.RoutedRecurringOrders16x16,
                new DelegateCommandEx(RoutedRecurringOrdersViewExecute, RoutedRecurringOrdersViewCanExecute), false, null, false, ProjectResources.RecurringOrdersHint);

            _applicationCommandManager.AddMenuItem(menu, "LocationsOriginSummary", ProjectResources.RecurringOrdersOriginSummaryTitle, ProjectResources.RecurringOrdersOriginSummaryIconImage16x16,
                new DelegateCommandEx(RecurringOrdersOriginSummaryViewExecute, RecurringOrdersOriginSummaryViewCanExecute), false, null, false, ProjectResources.RecurringOrdersOriginSummaryHint);

            _applicationCommandManager.AddEntityListViewMenuItem<CreateTerritoriesPassTemplate>(menu, true, typeof(IEntityListView<CreateTerritoriesPassTemplate>), null, true,
                ProjectResources.Planning_Menu_Create_Territories_Pass_Template_Hint);
            _applicationCommandManager.AddEntityListViewMenuItem<AssignDaysPassTemplate>(menu, true, typeof(IEntityListView<AssignDaysPassTemplate>), null, false,
                ProjectResources.Planning_Menu_Assign_Pass_Template_Hint);

            // Create Strategic Plan is gated by CanExecuteBase. Its execute method also performs a
            // license check for pending sessions.
            _applicationCommandManager.AddMenuItem(menu, "CreateStrategicPlanning", ProjectResources.CreateStrategicPlanTitle,
                ProjectResources.CreateStrategicPlanIconImage16x16, new DelegateCommandEx(OpenCreateStrategicPlanViewExecute, OpenCreateStrategicPlanViewCanExecute), true, null, true,
                ProjectResources.Planning_Menu_Create_Strategic_Plan_Hint);

            _applicationCommandManager.AddMenuItem(menu, "ShiftDays", ProjectResources.ShiftDaysPreFilterTitle, ProjectResources.ShiftDaysIconImage16x16,
                new DelegateCommandEx(ShiftDaysViewExecute, ShiftDaysViewCanExecute, false), true, null, true, ProjectResources.ShiftDaysPreFilterCaption);

            // With Dispatch or Route purchased, exactly one of Cascade Schedule or Update Daily
            // Routes is added, chosen by the rolling-horizon permission. With neither purchased,
            // both are left out. Example: Route purchased and HasRollingHorizonRouting true adds
            // only Cascade Schedule.
            if (IsDispatchOrRoutingModulePurchased())
            {
                if (UserPermissions.HasRollingHorizonRouting)
                {
                    _applicationCommandManager.AddMenuItem(menu, "CascadeSchedule", ProjectResources.CascadeScheduleTitle, global::Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.PrepareForNextDay,
                        new DelegateCommandEx(CascadeScheduleExecute, CascadeScheduleCanExecute, false), true, null, true, ProjectResources.Planning_Menu_Cascade_Schedule_Hint);
                }
                else
                {
                    _applicationCommandManager.AddMenuItem(menu, "UpdateDailyRoutes", ProjectResources.UpdateDailyRoutesPreFilterTitle, ProjectResources.UpdateDailyRoutesIconImage16x16,
                new DelegateCommandEx(this.UpdateDailyRoutesViewExecute, this.UpdateDailyRoutesViewCanExecute, false), true, null, false, ProjectResources.UpdateDailyRoutesPreFilterCaption);
                }
            }

            // Update Delivery Days, Export Planning Solution, Print Maps and Transfer Session are
            // added regardless of purchased modules. Each still has its own can-execute check.
            _applicationCommandManager.AddMenuItem(menu, "UpdateDeliveryDays", ProjectResources.UpdateDeliveryDaysPreFilterTitle, ProjectResources.UpdateDeliveryDaysIconImage16x16,
                new DelegateCommandEx(UpdateDeliveryDaysViewExecute, UpdateDeliveryDaysViewCanExecute, false), true, null, false, ProjectResources.UpdateDeliveryDaysPreFilterCaption);

            _applicationCommandManager.AddMenuItem(menu, "ExportPlanningSolution", ProjectResources.ExportPlanningSolutionTitle, ProjectResources.ExportPlanningSolutionIconImage16x16,
                new DelegateCommandEx(ExportPlanningSolutionViewExecute, ExportPlanningSolutionViewCanExecute, false), true, null, false, ProjectResources.ExportPlanningSolutionTooltip);

            _applicationCommandManager.AddMenuItem(menu, "PrintMaps", ProjectResources.PrintMapsCaption, ProjectResources.PrintMap16x16,
                new DelegateCommandEx(PrintMapsExecute, PrintMapsCanExecute, false), true, null, false, ProjectResources.PrintMapsTooltip);
            _applicationCommandManager.AddMenuItem(menu, "TransferSession", ProjectResources.TransferSessionCaption, ProjectResources.TransferSessionIconImage16x16,
              new DelegateCommandEx(TransferSessionViewExecute, TransferSessionViewCanExecute, false), true, null, true, ProjectResources.TransferSessionTooltip);

            // The analyzer item takes the IOpenViewCommand itself as its command rather than a
            // DelegateCommandEx. Its enabled state therefore comes from that command, not from any
            // can-execute method in this class.
            if (UserPermissions.HasDispatch || UserPermissions.HasRouting)
            {
                var openViewCommand = _container.Resolve<IOpenViewCommand>();
                openViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
                openViewCommand.ViewType = typeof(ServicePatternAnalyzerView);
                _applicationCommandManager.AddMenuItem(_applicationCommandManager.PlanningMenu, "ServicePatternAnalyzer", ProjectResources.ServicePatternAnalyzerTitle,
                        ProjectResources.ServicePatternAnalyzer16x16, openViewCommand, true, null, true, ProjectResources.ServicePatternAnalyzerTooltip);
            }

          
            //add Depot Planning View
            if (UserPermissions.HasDepotPlanner)
            {
                // Added only with the depot-planner permission. It reuses the Create Strategic
                // Plan icon and needs only a logged-in user to run.
                _applicationCommandManager.AddMenuItem(menu, "DepotView", ProjectResources.DepotViewCaption, ProjectResources.CreateStrategicPlanIconImage16x16,
                new DelegateCommandEx(DepotPlanningViewExecute, DepotPlanningViewCanExecute, false), true, null, false, ProjectResources.DepotPlanningTooltip);
            }
        }

        private bool IsDispatchOrRoutingModulePurchased()
        {
            // PurchasedModules is a flags value; either flag alone is enough. Example: a value
            // holding only Route returns true.
            return UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.Dispatch) ||
                   UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.Route);
        }

        private void AddToolsMenuItems()
        {
            // Add any menu items to the tools top level menu here.
        }

        private void RegisterEntityActions()
        {
            // Register entity actions here
        }

        private void RegisterViewsAndServices()
        {
            // Each aggregate root is registered through the base helper under the module Name.
            // ServicePatternSet, RecurringOrder and Territory pass four extra flags whose meaning
            // is defined by that helper, with Territory differing in its second flag.
            RegisterCommonInterfacesForAggregateRootEntity<StrategicRoutingSession>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<ServicePattern>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<ServicePatternSet>(Name,true,true,true,true);
            RegisterCommonInterfacesForAggregateRootEntity<RecurringOrder>(Name, true, true, true, true);

            // ServicePattern is registered both as an aggregate root above and as an entity detail
            // here, so both sets of common interfaces exist for it.
            RegisterCommonInterfacesForEntityDetail<ServicePatternLevel>();
            RegisterCommonInterfacesForEntityDetail<ServicePattern>();

            RegisterCommonInterfacesForAggregateRootEntity<StrategicPass>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<AssignDaysPass>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<CreateTerritoriesPass>(Name);

            RegisterCommonInterfacesForAggregateRootEntity<StrategicPassTemplate>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<AssignDaysPassTemplate>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<CreateTerritoriesPassTemplate>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<Territory>(Name, true, false, true, true);
            RegisterCommonInterfacesForDomainEntity<TerritoryWeek>();
            RegisterCommonInterfacesForEntityDetail<BreakTemplate>();
            RegisterCommonInterfacesForAggregateRootEntity<DailyPass>(Name);
            RegisterCommonInterfacesForAggregateRootEntity<DailyPassTemplate>(Name);

            // These two services are created per RegionContextLifetimeManager rather than per
            // resolve. Unload resolves them through the same registrations to dispose them.
            _container.RegisterType<IStrategicRouteCreationService, StrategicRouteCreationService>(new RegionContextLifetimeManager());
            _container.RegisterType<ITerritoryCreationService, TerritoryCreationService>(new RegionContextLifetimeManager());


            // The update-cache job gets a polling service, a data service, a view model and a
            // view. The previous-days job below gets only polling and data services.
            _container.RegisterType<IJobPollingService<UpdateStrategicPlanningSessionCacheJobInfo>, JobPollingService<UpdateStrategicPlanningSessionCacheJobInfo>>();
            _container.RegisterType<IEntityDataService<UpdateStrategicPlanningSessionCacheJobInfo>, EntityDataService<UpdateStrategicPlanningSessionCacheJobInfo>>();
            _container.RegisterType<UpdatePlanningCacheViewModel, UpdatePlanningCacheViewModel>();
            _container.RegisterType<UpdatePlanningCacheView, UpdatePlanningCacheView>();

            _container.RegisterType<IJobPollingService<UpdatePreviousDaysAndWeeksJobInfo>, JobPollingService<UpdatePreviousDaysAndWeeksJobInfo>>();
            _container.RegisterType<IEntityDataService<UpdatePreviousDaysAndWeeksJobInfo>, EntityDataService<UpdatePreviousDaysAndWeeksJobInfo>>();

            // Each job info type used by the planning commands needs its own EntityDataService
            // registration; these cover strategic routing, territory creation and save-session-as
            // jobs.
            _container.RegisterType<IEntityDataService<StrategicRoutingJobInfo>, EntityDataService<StrategicRoutingJobInfo>>();
            _container.RegisterType<IEntityDataService<CreateTerritoriesJobInfo>, EntityDataService<CreateTerritoriesJobInfo>>();
            _container.RegisterType<IEntityDataService<SaveSessionAsJobInfo>, EntityDataService<SaveSessionAsJobInfo>>();
            _container.RegisterType<IAssignDaysPassDataService, AssignDaysPassDataService>();
            _container.RegisterType<ICreateTerritoriesPassDataService, CreateTerritoriesPassDataService>();
            _container.RegisterType<ISaveSessionAsService, SaveSessionAsService>(new RegionContextLifetimeManager());

            // RegisterTypeAsSingleton pairs the mapping with a RegionContextLifetimeManager. The
            // SimpleRecurringOrder actions service is the subclass variant parameterized with
            // RecurringOrder as the base entity.
            _container.RegisterTypeAsSingleton<IEntityActionsService<TerritorySet>, EntityActionsService<TerritorySet>>(new RegionContextLifetimeManager());
            _container.RegisterTypeAsSingleton<IEntityActionsService<SimpleRecurringOrder>, EntityActionsServiceForSubClass<SimpleRecurringOrder, RecurringOrder>>(
                new RegionContextLifetimeManager());

            // Optimize and suggest territory services follow the same pattern: a region-scoped
            // service plus an EntityDataService for its job info.
            _container.RegisterType<IOptimizeTerritoriesService, OptimizeTerritoriesService>(new RegionContextLifetimeManager());
            _container.RegisterType<IEntityDataService<OptimizeTerritoriesJobInfo>, EntityDataService<OptimizeTerritoriesJobInfo>>();

            _container.RegisterType<ISuggestTerritoryService, SuggestTerritoryService>(new RegionContextLifetimeManager());
            _container.RegisterType<IEntityDataService<SuggestTerritoryJobInfo>, EntityDataService<SuggestTerritoryJobInfo>>();

            // The territory data store is shared state. CanExecuteBase and
            // CascadeScheduleCanExecute read it, and Unload closes it. Its lifetime follows the
            // region context manager given here.
            _container.RegisterTypeAsSingleton<ITerritoryDataStore, TerritoryDataStore>(new RegionContextLifetimeManager());
            _container.RegisterTypeAsSingleton<Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces.IRoutingLeftToolBarController, Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces.RoutingLeftToolBarController>(new RegionContextLifetimeManager());

            // Entity-specific mappings are registered before non-entity ones; the remaining view
            // and job registrations follow both.
            RegisterEntitySpecificInterfaces();
           
            RegisterNonEntitySpecificInterfaces();

            _container.RegisterType<IUpdateDeliveryDaysView, UpdateDeliveryDaysView>();

            _container.RegisterType<IEntityDataService<TransferRecurringOrdersJobInfo>, EntityDataService<TransferRecurringOrdersJobInfo>>();

            _container.RegisterType<ITransferSessionService, TransferSessionService>(new RegionContextLifetimeManager());
            _container.RegisterType<IEntityDataService<ExportPlanningSolutionJobInfo>, EntityDataService<ExportPlanningSolutionJobInfo>>();
            // Export uses a service, an interface-mapped view and concrete view models.
            // ExportPlanningSolutionViewExecute opens the view by its IExportPlanningSolutionView
            // interface type.
            _container.RegisterType<IExportPlanningSolutionService, ExportPlanningSolutionService>();
            _container.RegisterType<IExportPlanningSolutionView, ExportPlanningSolutionView>();
            _container.RegisterType<ExportPlanningSolutionViewModel, ExportPlanningSolutionViewModel>();
          
            // Single-type registrations map a concrete type to itself so Resolve can build it with
            // injected dependencies.
            _container.RegisterType<ExportPlanningSolutionResultsView>();
            _container.RegisterType<ExportPlanningSolutionResultsViewModel>();

            _container.RegisterType<IEntityDataService<ServicePatternAnalyzerJobInfo>, EntityDataService<ServicePatternAnalyzerJobInfo>>();
            // The analyzer's service, view and view model are concrete registrations. The menu
            // item created in AddPlanningMenuItems opens ServicePatternAnalyzerView by its
            // concrete type.
            _container.RegisterType<ServicePatternAnalyzerService>();
            _container.RegisterType<ServicePatternAnalyzerView>();
            _container.RegisterType<ServicePatternAnalyzerViewModel>();

        }

        private void RegisterEntitySpecificInterfaces()
        {
            _container.RegisterType<IEntityViewModel<ServicePattern>, ServicePatternViewModel>();
            _container.RegisterType<IEntityView<ServicePattern>, ServicePatternEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<ServicePattern>, ServicePatternPropertyDescriptorList>();
            // A second unnamed mapping for the same interface follows below.
            _container.RegisterType<IEntityEditorViewModel<ServicePattern>, EntityEditorViewModel<ServicePattern>>();
            _container.RegisterType<IEntityDataService<ServicePattern>, ServicePatternDataService>();
            _container.RegisterType<IEntityEditorView<ServicePattern>, ServicePatternEditorView>();
            // This mapping comes after the generic one on the same interface with no name. In
            // Unity the later mapping replaces the earlier, so Resolve returns
            // ServicePatternEditorViewModel.
            _container.RegisterType<IEntityEditorViewModel<ServicePattern>, ServicePatternEditorViewModel>();


            _container.RegisterType<IEntityViewModel<ServicePatternSet>, ServicePatternSetViewModel>();
            _container.RegisterType<IEntityView<ServicePatternSet>, ServicePatternSetEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<ServicePatternSet>, ServicePatternSetPropertyDescriptorList>();

            _container.RegisterType<IEntityViewModel<ServicePatternLevel>, ServicePatternSetLevelViewModel>();
            _container.RegisterType<IEntityView<ServicePatternLevel>, ServicePatternSetLevelEditView>();

            // Children of a ServicePattern are presented through the set-level children view
            // model.
            _container.RegisterType<IEntityChildrenViewModel<ServicePattern>, ServicePatternSetLevelChildrenViewModel>();

            _container.RegisterType<EntityPropertyDescriptorList<ServicePatternLevel>, ServicePatternLevelPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<ServicePatternLevel>, ServicePatternLevelDetailListViewModel>();
            _container.RegisterType<IEntityDetailEditorViewModel<ServicePatternLevel>, ServicePatternLevelDetailEditorViewModel>();
            _container.RegisterType<IEntityDetailEditorView<ServicePatternLevel>, ServicePatternLevelDetailEditorView>();

            _container.RegisterType<IEntityViewModel<StrategicRoutingSession>, StrategicRoutingSessionViewModel>();
            _container.RegisterType<IEntityListViewModel<StrategicRoutingSession>, StrategicRoutingSessionListViewModel>();
            _container.RegisterType<IEntityListView<StrategicRoutingSession>, StrategicRoutingSessionListView>();
            // A second list view for sessions is available only when resolved with the name
            // "Destination". Unnamed resolution still returns StrategicRoutingSessionListView.
            _container.RegisterType<IEntityListView<StrategicRoutingSession>, DestinationPlanningSessionsListView>("Destination");
            // One actions class serves two roles: aggregate-root actions, and context-menu actions
            // named by the module Name. Callers must pass that name to get the context-menu
            // mapping.
            _container.RegisterType<IAggregateRootEntityActions<StrategicRoutingSession>, StrategicRoutingSessionActions>();
            _container.RegisterType<IEntityContextMenuActions<StrategicRoutingSession>, StrategicRoutingSessionActions>(Name);
            _container.RegisterType<IEntityView<StrategicRoutingSession>, StrategicRoutingSessionEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<StrategicRoutingSession>, StrategicRoutingSessionPropertyDescriptorList>();

            // PassFilterOrder gets the expression, query-expression and composite-expression view
            // models used to edit filter expressions, plus its descriptor list.
            _container.RegisterType<IExpressionsViewModel<PassFilterOrder>, ExpressionsViewModel<PassFilterOrder>>();
            _container.RegisterType<IQueryExpressionViewModel<PassFilterOrder>, PassFilterOrderQueryExpressionViewModel<PassFilterOrder>>();
            _container.RegisterType<ICompositeExpressionViewModel<PassFilterOrder>, CompositeExpressionViewModel<PassFilterOrder>>();
            _container.RegisterType<EntityPropertyDescriptorList<PassFilterOrder>, PassFilterOrderPropertyDescriptorList>();

            // Pass settings are registered here through the base helper, separately from the
            // module's planning settings registered in Initialize.
            RegisterSettings<PassesPersistableSettings>();
            _container.RegisterType<IPassAttributesDepotEquipmentTypeQuantitiesViewModel, PassAttributesDepotEquipmentTypeQuantitiesViewModel>();
            _container.RegisterType<IDepotEquipmentTypeQuantitiesEditView, DepotEquipmentTypeQuantitiesEditView>();

            _container.RegisterType<IEntityViewModel<BreakTemplate>, BreakTemplateViewModel>();
            _container.RegisterType<IEntityView<BreakTemplate>, BreakTemplateDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<BreakTemplate>, BreakTemplatePropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<BreakTemplate>, EntityDetailListViewModel<BreakTemplate>>();

            _container.RegisterType<IEntityViewModel<StrategicPassTemplate>, StrategicPassTemplateViewModel>();
            _container.RegisterType<IEntityView<StrategicPassTemplate>, StrategicPassTemplateEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<StrategicPassTemplate>, StrategicPassTemplatePropertyDescriptorList>();

            _container.RegisterType<IEntityViewModel<CreateTerritoriesPassTemplate>, CreateTerritoriesPassTemplateViewModel>();
            _container.RegisterType<IEntityView<CreateTerritoriesPassTemplate>, CreateTerritoriesPassTemplateEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<CreateTerritoriesPassTemplate>, CreateTerritoriesPassTemplatePropertyDescriptorList>();

            _container.RegisterType<IEntityViewModel<AssignDaysPassTemplate>, AssignDaysPassTemplateViewModel>();
            _container.RegisterType<IEntityView<AssignDaysPassTemplate>, AssignDaysPassTemplateEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<AssignDaysPassTemplate>, AssignDaysPassTemplatePropertyDescriptorList>();

            // The base Pass and PassTemplate types get plain generic data services; specific pass
            // types below get their own.
            _container.RegisterType<IEntityDataService<Pass>, EntityDataService<Pass>>();
            _container.RegisterType<IEntityDataService<PassTemplate>, EntityDataService<PassTemplate>>();

            _container.RegisterType<IEntityViewModel<StrategicPass>, StrategicPassViewModel>();
            _container.RegisterType<IEntityView<StrategicPass>, StrategicPassEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<StrategicPass>, StrategicPassPropertyDescriptorList>();
            _container.RegisterType<IEntityDataService<StrategicPass>, EntityDataService<StrategicPass>>();

            _container.RegisterType<IEntityViewModel<CreateTerritoriesPass>, CreateTerritoriesPassViewModel>();
            _container.RegisterType<IEntityView<CreateTerritoriesPass>, CreateTerritoriesPassEditView>();
            // Both the interface and the concrete EntityDataService base are mapped to the custom
            // data service. Callers asking for either type get CreateTerritoriesPassDataService;
            // the AssignDaysPass mappings below do the same.
            _container.RegisterType<IEntityDataService<CreateTerritoriesPass>, CreateTerritoriesPassDataService>();
            _container.RegisterType<EntityDataService<CreateTerritoriesPass>, CreateTerritoriesPassDataService>();
            _container.RegisterType<EntityPropertyDescriptorList<CreateTerritoriesPass>, CreateTerritoriesPassPropertyDescriptorList>();

            _container.RegisterType<IEntityViewModel<AssignDaysPass>, AssignDaysPassViewModel>();
            _container.RegisterType<IEntityView<AssignDaysPass>, AssignDaysPassEditView>();
            _container.RegisterType<IEntityDataService<AssignDaysPass>, AssignDaysPassDataService>();
            _container.RegisterType<EntityDataService<AssignDaysPass>, AssignDaysPassDataService>();
            _container.RegisterType<EntityPropertyDescriptorList<AssignDaysPass>, AssignDaysPassPropertyDescriptorList>();


            _container.RegisterType<IEntityListViewModel<RecurringOrder>, RecurringOrderListViewModel>();
            _container.RegisterType<EntityListView<RecurringOrder>, RecurringOrderListView>();
            _container.RegisterType<EntityPropertyDescriptorList<RecurringOrder>, RecurringOrderPropertyDescriptorList>();
            // Besides the unnamed default, RecurringOrder has three named descriptor lists: origin
            // summary, depot planning, and the unassigned one named by
            // PlanningManifestView.UnassignedResolutionString. A caller gets each only by
            // resolving with exactly that name.
            _container.RegisterType<EntityPropertyDescriptorList<RecurringOrder>, RecurringOrderOriginSummaryPropertyDescriptorList>(
                "RecurringOrderOriginSummaryPropertyDescriptorList");
            _container.RegisterType<EntityPropertyDescriptorList<RecurringOrder>, RecurringOrderDepotPlanningPropertyDescriptorList>(
                "RecurringOrderDepotPlanningPropertyDescriptorList");

            _container.RegisterType<EntityPropertyDescriptorList<RecurringOrder>, RecurringOrderUnassignedPropertyDescriptorList>(
                PlanningManifestView.UnassignedResolutionString);
            _container.RegisterType<IEntityViewModel<RecurringOrder>, RecurringOrderViewModel>();
            // Recurring orders follow a pattern repeated for SimpleRecurringOrder,
            // TransferRecurringOrder and Territory. The specific edit view is registered under
            // IStandardEntityView, and the generic EntityEditView<T> under IEntityView.
            _container.RegisterType<IStandardEntityView<RecurringOrder>, RecurringOrderEditView>();
            _container.RegisterType<IEntityView<RecurringOrder>, EntityEditView<RecurringOrder>>();

            _container.RegisterType<IEntityMassEditViewModel<RecurringOrder>, RecurringOrderMassEditViewModel>();
            _container.RegisterType<IEntityMassEditorViewModel<RecurringOrder>, RecurringOrderMassEditorViewModel>();
            _container.RegisterType<IEntityEditorViewModel<RecurringOrder>, RecurringOrderEditorViewModel>();
            _container.RegisterType<IAggregateRootEntityActions<RecurringOrder>, RecurringOrderActions>();
            _container.RegisterType<IEntityActionsService<RecurringOrder>, RecurringOrderActionsService>();
            _container.RegisterType<IEntityListViewExporter<RecurringOrder>, RecurringOrderListViewExporter>();
            _container.RegisterType<IEntityRefreshDataService<RecurringOrder>, EntityRefreshDataService<RecurringOrder>>();

            _container.RegisterType<IEntityViewConfigurationView<RecurringOrder>, RecurringOrderViewConfigurationView>();
            _container.RegisterType<IEntityViewConfigurationViewModel<RecurringOrder>, RecurringOrderViewConfigurationViewModel>();
            // Maps the settings interface to the same class registered through RegisterSettings in
            // Initialize.
            _container.RegisterType<IPlanningPersistableSettings, PlanningPersistableSettings>();

            _container.RegisterType<IEntityViewModel<SimpleRecurringOrder>, SimpleRecurringOrderViewModel>();
            _container.RegisterType<IStandardEntityView<SimpleRecurringOrder>, SimpleRecurringOrderEditView>();
            _container.RegisterType<IEntityView<SimpleRecurringOrder>, EntityEditView<SimpleRecurringOrder>>();

            _container.RegisterType<IEntityViewModel<TransferRecurringOrder>, TransferRecurringOrderViewModel>();
            _container.RegisterType<IStandardEntityView<TransferRecurringOrder>, TransferRecurringOrderEditView>();
            _container.RegisterType<IEntityView<TransferRecurringOrder>, EntityEditView<TransferRecurringOrder>>();

            // TransferRecurringOrder uses the generic mass-edit, editor and actions types
            // throughout. The same actions class serves context-menu and aggregate-root actions;
            // SimpleRecurringOrder below is set up the same way.
            _container.RegisterType<IEntityMassEditorView<TransferRecurringOrder>, EntityMassEditorView<TransferRecurringOrder>>();
            _container.RegisterType<IEntityMassEditorViewModel<TransferRecurringOrder>, EntityMassEditorViewModel<TransferRecurringOrder>>();
            _container.RegisterType<IEntityMassEditViewModel<TransferRecurringOrder>, EntityMassEditViewModel<TransferRecurringOrder>>();
            _container.RegisterType<IEntityMassEditView<TransferRecurringOrder>, EntityMassEditView<TransferRecurringOrder>>();
            _container.RegisterType<IEntityContextMenuActions<TransferRecurringOrder>, AggregateRootEntityActions<TransferRecurringOrder>>();
            _container.RegisterType<IAggregateRootEntityActions<TransferRecurringOrder>, AggregateRootEntityActions<TransferRecurringOrder>>();
            _container.RegisterType<IEntityEditorView<TransferRecurringOrder>, EntityEditorView<TransferRecurringOrder>>();
            _container.RegisterType<IEntityEditorViewModel<TransferRecurringOrder>, EntityEditorViewModel<TransferRecurringOrder>>();

            _container.RegisterType<IEntityMassEditorView<SimpleRecurringOrder>, EntityMassEditorView<SimpleRecurringOrder>>();
            _container.RegisterType<IEntityMassEditorViewModel<SimpleRecurringOrder>, EntityMassEditorViewModel<SimpleRecurringOrder>>();
            _container.RegisterType<IEntityMassEditViewModel<SimpleRecurringOrder>, EntityMassEditViewModel<SimpleRecurringOrder>>();
            _container.RegisterType<IEntityMassEditView<SimpleRecurringOrder>, EntityMassEditView<SimpleRecurringOrder>>();
            _container.RegisterType<IEntityContextMenuActions<SimpleRecurringOrder>, AggregateRootEntityActions<SimpleRecurringOrder>>();
            _container.RegisterType<IAggregateRootEntityActions<SimpleRecurringOrder>, AggregateRootEntityActions<SimpleRecurringOrder>>();
            _container.RegisterType<IEntityEditorView<SimpleRecurringOrder>, EntityEditorView<SimpleRecurringOrder>>();
            _container.RegisterType<IEntityEditorViewModel<SimpleRecurringOrder>, EntityEditorViewModel<SimpleRecurringOrder>>();


            // Unity's InjectionMethod calls the method with this name on each instance after
            // constructing it, for the registrations that pass it. Registrations without it do not
            // get this call.
            const string initializeContextMenuMethodName = "EnableMultiMapToolbar";

            _container.RegisterType<EntityPropertyDescriptorList<Territory>, TerritoryPropertyDescriptorList>();
            // TransientLifetimeManager makes every resolve build a new detail view, and the
            // injection method then runs on each new instance.
            _container.RegisterType<IExplorerDetailView<TerritorySet>, TerritorySetGridExplorerDetailView>(new TransientLifetimeManager(),
                new InjectionMethod(initializeContextMenuMethodName));

            _container.RegisterType<IEntityToolbar<Territory>, TerritoryToolbar>();
            _container.RegisterType<IEntityToolbarViewModel<Territory>, EntityToolbarViewModel<Territory>>();

            // A region-scoped singleton actions service for Territory, matching the TerritorySet
            // registration in RegisterViewsAndServices.
            _container.RegisterTypeAsSingleton<IEntityActionsService<Territory>, EntityActionsService<Territory>>(new RegionContextLifetimeManager());

            // RecurringOrder, Territory and TerritoryWeek each map one class to two roles: generic
            // context-menu actions named "Manifest", and unnamed manifest context-menu actions.
            _container.RegisterType<IEntityContextMenuActions<RecurringOrder>, RecurringOrderContextMenuActions>("Manifest");
            _container.RegisterType<IManifestContextMenuActions<RecurringOrder>, RecurringOrderContextMenuActions>();

            _container.RegisterType<IEntityContextMenuActions<Territory>, TerritoryContextMenuActions>("Manifest");
            _container.RegisterType<IManifestContextMenuActions<Territory>, TerritoryContextMenuActions>();
            _container.RegisterType<IEntityListViewExporter<Territory>, TerritoryListViewExporter>();

            _container.RegisterType<IEntityContextMenuActions<TerritoryWeek>, TerritoryWeekContextMenuActions>("Manifest");
            _container.RegisterType<IManifestContextMenuActions<TerritoryWeek>, TerritoryWeekContextMenuActions>();

            _container.RegisterType<EntityPropertyDescriptorList<TerritoryWeek>, TerritoryWeekPropertyDescriptorList>();

            // Territory detail views are keyed by view context. The full type name of Territory,
            // the one-week session explorer name and two manifest resolution strings each select a
            // different grid.
            _container.RegisterType<IExplorerDetailView<Territory>, TerritoryAlertGridExplorerDetailView>(typeof(Territory).ToString(), new TransientLifetimeManager(),
                new InjectionMethod(initializeContextMenuMethodName));

            _container.RegisterType<IExplorerDetailView<Territory>, StrategicGridExplorerDetailView<Territory, Route>>(TerritoryExplorerView.OneWeekSessionTerritoryExplorerView, new TransientLifetimeManager(),
                new InjectionMethod(initializeContextMenuMethodName));
            // These two named registrations pass neither a lifetime manager nor the injection
            // method, so EnableMultiMapToolbar is not called on the views they produce.
            _container.RegisterType<IExplorerDetailView<Territory>, StrategicGridExplorerDetailView<Territory, RecurringOrder>>(PlanningManifestView.UnroutedResolutionString);
            _container.RegisterType<IExplorerDetailView<Territory>, StrategicGridExplorerDetailView<Territory, RecurringOrder>>(PlanningManifestView.RecurringOrdersOnTerritoryResolutionString);

            // TerritoryWeek and Route detail views are registered under the same two names used
            // for Territory, so a lookup by context name finds a matching view at each level.
            _container.RegisterType<IExplorerDetailView<TerritoryWeek>, StrategicTerritoryRouteGridExplorerDetailView>(typeof(Territory).ToString(), new TransientLifetimeManager(),
                new InjectionMethod(initializeContextMenuMethodName));

            _container.RegisterType<IExplorerDetailView<TerritoryWeek>, StrategicTerritoryRouteGridExplorerDetailView>(TerritoryExplorerView.OneWeekSessionTerritoryExplorerView, new TransientLifetimeManager(),
               new InjectionMethod(initializeContextMenuMethodName));

            _container.RegisterType<IExplorerDetailView<Route>, StrategicRouteStopGridExplorerDetailView>(typeof(Territory).ToString(), new TransientLifetimeManager(),
                  new InjectionMethod(initializeContextMenuMethodName));

            _container.RegisterType<IExplorerDetailView<Route>, StrategicRouteStopGridExplorerDetailView>(TerritoryExplorerView.OneWeekSessionTerritoryExplorerView, new TransientLifetimeManager(),
                  new InjectionMethod(initializeContextMenuMethodName));

            // ServiceableStop detail views use the same two context names without the injection
            // method.
            _container.RegisterType<IExplorerDetailView<ServiceableStop>, StrategicGridExplorerDetailView<ServiceableStop, RecurringOrder>>(typeof(Territory).ToString());
            _container.RegisterType<IExplorerDetailView<ServiceableStop>, StrategicGridExplorerDetailView<ServiceableStop, RecurringOrder>>(TerritoryExplorerView.OneWeekSessionTerritoryExplorerView);

            // Both recurring order subtypes share one speed editor view type; its view model is
            // registered as a concrete type below.
            _container.RegisterType<IExplorerDetailView<SimpleRecurringOrder>, RecurringOrderSpeedEditorView>();
            _container.RegisterType<IExplorerDetailView<TransferRecurringOrder>, RecurringOrderSpeedEditorView>();

            _container.RegisterType<RecurringOrderSpeedEditorViewModel>();

            _container.RegisterType<IStandardEntityView<Territory>, TerritoryEditView>();
            _container.RegisterType<IEntityView<Territory>, EntityEditView<Territory>>();
            _container.RegisterType<IEntityViewModel<Territory>, TerritoryViewModel>();
            // Unnamed resolution of ExplorerView<Territory> yields TerritoryExplorerView. The
            // unrouted and recurring-orders-on-territory explorers need their resolution strings.
            _container.RegisterType<ExplorerView<Territory>, UnroutedExplorerView>(PlanningManifestView.UnroutedResolutionString);
            _container.RegisterType<ExplorerView<Territory>, RecurringOrdersOnTerritoryExplorerView>(PlanningManifestView.RecurringOrdersOnTerritoryResolutionString);
            _container.RegisterType<ExplorerView<Territory>, TerritoryExplorerView>();

            _container.RegisterType<EntityListView<Territory>, TerritoryListView>();
            _container.RegisterType<IEntityListViewModel<Territory>, TerritoryListViewModel>();

            // ShiftDays, TransferSession, UpdateDailyRoutes and UpdateDeliveryDays view models
            // registered here are resolved by the matching execute methods in this class.
            _container.RegisterType<IEntityDataService<ShiftDaysJobInfo>, EntityDataService<ShiftDaysJobInfo>>();
            _container.RegisterType<IShiftDaysService, ShiftDaysService>();
            _container.RegisterType<ShiftDaysPreFilterViewModel, ShiftDaysPreFilterViewModel>();
            _container.RegisterType<IShiftDaysView, ShiftDaysView>();
            _container.RegisterType<ShiftDaysViewModel, ShiftDaysViewModel>();

            _container.RegisterType<TransferSessionView, TransferSessionView>();
            _container.RegisterType<TransferSessionViewModel, TransferSessionViewModel>();

            _container.RegisterType<IEntityDataService<UpdateDailyRoutesJobInfo>, EntityDataService<UpdateDailyRoutesJobInfo>>();
            _container.RegisterType<IUpdateDailyRoutesService, UpdateDailyRoutesService>();
            _container.RegisterType<UpdateDailyRoutesPreFilterViewModel, UpdateDailyRoutesPreFilterViewModel>();
            _container.RegisterType<UpdateDailyRoutesView, UpdateDailyRoutesView>();
            _container.RegisterType<UpdateDailyRoutesViewModel, UpdateDailyRoutesViewModel>();

            _container.RegisterType<IUpdateDeliveryDaysService, UpdateDeliveryDaysService>();
            _container.RegisterType<UpdateDeliveryDaysPreFilterViewModel, UpdateDeliveryDaysPreFilterViewModel>();

            //Recurring Order Service Pattern Edit
            _container.RegisterType<IRecurringOrderServicePatternSetEditorView, RecurringOrderServicePatternSetEditorView>();
            _container.RegisterType<RecurringOrderServicePatternSetEditorViewModel>();
            _container.RegisterType<IRecurringOrderBatchUpdateService, RecurringOrderBatchUpdateService>();
            // Maps the base grid detail view for territory weeks and routes to the strategic
            // variant for unnamed resolution.
            _container.RegisterType<GridExplorerDetailView<TerritoryWeek, Route>, StrategicGridExplorerDetailView<TerritoryWeek, Route>>();
            _container.RegisterType<IEntityDataService<Route>, RouteDataService>();
            _container.RegisterType<IEntityToolbar<Route>, RouteToolbar>();
            _container.RegisterType<IEntityToolbarViewModel<Route>, EntityToolbarViewModel<Route>>();
            // Strategic route detail view model, exporter and list view are keyed by the strategic
            // route-type GUID, like the grid controls and descriptor lists.
            _container.RegisterType<GridExplorerDetailViewModel<Route>, StrategicRouteGridExplorerDetailViewModel>(RouteType.Strategic.ToGuidKey());
            _container.RegisterType<IEntityListViewExporter<Route>, StrategicRouteListViewExporter>(RouteType.Strategic.ToGuidKey());
            // The keyed list view maps to the IStrategicRouteListView interface, and the next line
            // maps that interface to StrategicRouteListView. A keyed resolve follows both mappings
            // to reach the concrete view.
            _container.RegisterType<IEntityListView<Route>, IStrategicRouteListView>(RouteType.Strategic.ToGuidKey());
            _container.RegisterType<IStrategicRouteListView, StrategicRouteListView>();

            _container.RegisterType<IEntityToolbar<Stop>, StopToolbar>();
            _container.RegisterType<IEntityToolbarViewModel<Stop>, EntityToolbarViewModel<Stop>>();
            _container.RegisterType<GridExplorerDetailViewModel<Stop>, StrategicStopGridExplorerDetailViewModel>(RouteType.Strategic.ToGuidKey());

            // Route plot-info configuration uses the generic view model and view, while the
            // plot-info view model is replaced by the strategic one.
            _container.RegisterType<EntityPlotInfoConfigurationViewModel<Route>, EntityPlotInfoConfigurationViewModel<Route>>();
            _container.RegisterType<PlotInfoConfigurationView<Route>, PlotInfoConfigurationView<Route>>();
            _container.RegisterType<PlotInfoViewModel, StrategicPlotInfoViewModel>();

            // Assign-required-origin gets a service, an interface-mapped view, a job data service
            // and a concrete view model.
            _container.RegisterType<IAssignRequiredOriginService, AssignRequiredOriginService>();
            _container.RegisterType<IAssignRequiredOriginView, AssignRequiredOriginView>();
            _container.RegisterType<IEntityDataService<AssignRequiredOriginJobInfo>, EntityDataService<AssignRequiredOriginJobInfo>>();
            _container.RegisterType<AssignRequiredOriginViewModel>();

           
            _container.RegisterType<IPlanningSessionHasUnsavedChangesMessageBox, PlanningSessionHasUnsavedChangesMessageBox>();
            
        }

        private void RegisterNonEntitySpecificInterfaces()
        {
            // Registers the create-strategic-plan screen, its settings and the pre-filter and
            // daily-route settings types, plus the integer value renderer.
            _container.RegisterType<IPrimaryCriteriaCalculatorView, PrimaryCriteriaCalculatorView>();
            _container.RegisterType<ICreateStrategicPlanViewModel, CreateStrategicPlanViewModel>();
            _container.RegisterType<CreateStrategicPlanSettings>();
            _container.RegisterType<PreFilterSettings>();
            _container.RegisterType<UpdateDailyRoutesSettings>();
            _container.RegisterType<ICreateStrategicPlanView, CreateStrategicPlanView>();
            _container.RegisterType<IHorizontalValuesRenderer<int>, HorizontalIntValuesRender>();

            // Save-session-as view and view model are registered as concrete self-mappings.
            _container.RegisterType<StrategicRoutingSaveSessionAsView, StrategicRoutingSaveSessionAsView>();
            _container.RegisterType<StrategicRoutingSaveSessionAsViewModel, StrategicRoutingSaveSessionAsViewModel>();
        }

        #endregion [ Registration ]

        #region [ Menu creation]

        /// <summary>
        /// Builds resource keys from name and creates an open-view command for viewType in the
        /// workspace region. Example: name "X" gives menu name "Planning_Menu_X", title key
        /// "Planning_Menu_X_Title" and hint key "Planning_Menu_X_Hint". The call in
        /// AddPlanningMenuItems leaves parameter null and startsNewGroup false.
        /// </summary>
        private void CreateManifestExplorerMenuItem(IApplicationMenuItem parentMenu, string name, Bitmap icon, Type viewType, object parameter = null, bool startsNewGroup = false)
        {
            string menuName = String.Format("Planning_Menu_{0}", name);
            string menuTitleResourceKey = String.Format("{0}_Title", menuName);
            // GetObject with an as-cast yields null for a missing or non-string resource, so the
            // menu title is null in that case rather than throwing.
            string menuTitle = ProjectResources.ResourceManager.GetObject(menuTitleResourceKey) as string;
            string menuHint = ProjectResources.ResourceManager.GetString(String.Format("Planning_Menu_{0}_Hint", name));

            IOpenViewCommand newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.ViewType = viewType;
            // The parameter is stored on the command and reaches the opened view; it is null
            // unless a caller passes one.
            newOpenViewCommand.OpenViewParameter = parameter;

            _applicationCommandManager.AddMenuItem(parentMenu, menuName, menuTitle, icon, newOpenViewCommand, true, null, startsNewGroup, menuHint);
        }
        #endregion [ Menu creation]

        #region [ Recurring Orders ]

        /// <summary>
        /// Needs only a current planning session with a Session object. Unlike CanExecuteBase it
        /// checks neither login nor the territory data store.
        /// </summary>
        private bool RecurringOrdersViewCanExecute()
        {
            return PlanningSessionContext.Current != null &&
                PlanningSessionContext.Current.Session != null;
        }

        private void RecurringOrdersViewExecute()
        {
            IOpenViewCommand newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.ViewType = typeof(IEntityListView<RecurringOrder>);
            // Opens the registered list view for RecurringOrder in the workspace region; the
            // Execute argument is null because the target view is carried in ViewType.
            newOpenViewCommand.Execute(null);
        }

        #endregion [ Recurring Orders ]

        #region [ Routed Recurring Orders ]

        /// <summary>
        /// Same session-present check as the recurring orders command.
        /// </summary>
        private bool RoutedRecurringOrdersViewCanExecute()
        {
            return PlanningSessionContext.Current != null &&
                PlanningSessionContext.Current.Session != null;
        }

        private void RoutedRecurringOrdersViewExecute()
        {
            IOpenViewCommand newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.ViewType = typeof(RoutedRecurringOrderListView);
            newOpenViewCommand.Execute(null);
        }

        #endregion [ Routed Recurring Orders ]

        #region [ Locations Origin Summary ]

        /// <summary>
        /// Same session-present check as the other recurring order views.
        /// </summary>
        private bool RecurringOrdersOriginSummaryViewCanExecute()
        {
            return PlanningSessionContext.Current != null &&
                   PlanningSessionContext.Current.Session != null;
        }

        private void RecurringOrdersOriginSummaryViewExecute()
        {
            IOpenViewCommand newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.ViewType = typeof (RecurringOrdersOriginSummaryListView);
            newOpenViewCommand.Execute(null);
        }

        #endregion [ Locations Origin Summary ]

        #region [ Strategic Planning ]

        private bool OpenCreateStrategicPlanViewCanExecute()
        {
            return CanExecuteBase();
        }

        /// <summary>
        /// License compliance is checked only when the session mode is Pending. A non-compliant
        /// customer sees the violation message and no view opens; sessions in any other mode open
        /// the view without the check.
        /// </summary>
        private void OpenCreateStrategicPlanViewExecute()
        {
            if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Pending)
            {                
                if (!_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
                {
                    _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
                    return;
                }
            }

            IOpenViewCommand newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.ViewType = typeof(CreateStrategicPlanView);
            newOpenViewCommand.Execute(null);
        }

        #endregion [ Strategic Planning ]

        #region [ Shift Days ]

        private bool ShiftDaysViewCanExecute()
        {
            return CanExecuteBase();
        }

        /// <summary>
        /// Resolves the pre-filter view model, wraps it in a PlanningPreFilterView, populates the
        /// view model after the view exists and then adds the view with a null region argument.
        /// Update Daily Routes and Update Delivery Days use the same steps.
        /// </summary>
        private void ShiftDaysViewExecute()
        {
            var viewModel = _container.Resolve<ShiftDaysPreFilterViewModel>();
            var view = new PlanningPreFilterView(viewModel);
            viewModel.Populate();
            RegionTool.AddView(view, null);
        }

        #endregion [ Shift Days ]

        #region [ Print Maps ]
        
        /// <summary>
        /// Print maps shares the base login, session key and data-store-refresh gate.
        /// </summary>
        private bool PrintMapsCanExecute()
        {
            return CanExecuteBase();
        }

        /// <summary>
        /// Opens the multiple-map print view in the workspace region with no parameter.
        /// </summary>
        private void PrintMapsExecute()
        {
            IOpenViewCommand newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            newOpenViewCommand.ViewType = typeof(PrintMultipleMapsView);
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.Execute(null);
        }

        #endregion [ Print Maps ]        

        #region [ Depot Planning ]

        /// <summary>
        /// Opens the depot planning manifest view without checking for a planning session.
        /// </summary>
        private void DepotPlanningViewExecute()
        {
            IOpenViewCommand newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            newOpenViewCommand.ViewType = typeof(DepotPlanningManifestView);
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.Execute(null);
        }

        /// <summary>
        /// Enabled for any logged-in user, with no session or data store requirement.
        /// </summary>
        private bool DepotPlanningViewCanExecute()
        {
            return ApplicationPropertiesTool.IsUserLoggedIn;
        }

        #endregion [ Depot Planning ]

        #region [ Transfer Session ]

        private bool TransferSessionViewCanExecute()
        {
            return CanExecuteBase();
        }

        /// <summary>
        /// Runs two gates before opening. First, the license check for pending sessions. Then, with
        /// save-on-demand enabled and unsaved changes present, the unsaved-changes prompt: Cancel
        /// aborts, any other result proceeds. The resolved view's model is populated with the
        /// current session before it is added.
        /// </summary>
        private void TransferSessionViewExecute()
        {
            if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Pending )
            {
                if (!_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
                {
                    _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
                    return;
                }
            }

            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
                if (_userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                    return;

            var view = _container.Resolve<TransferSessionView>();
            view.ViewModel.Populate(PlanningSessionContext.Current.Session);
            RegionTool.AddView(view, null);
        }

        #endregion [ Transfer Session ]

        #region [ Update Daily Routes ]
        /// <summary>
        /// The cast and mode test run only after CanExecuteBase returns true, thanks to
        /// short-circuit &amp;&amp;. Enabled for an Active session, or for any mode when the user
        /// is a support admin.
        /// </summary>
        private bool UpdateDailyRoutesViewCanExecute()
        {
            return CanExecuteBase() && 
                   (((RoutingSession)PlanningSessionContext.Current.Session).Mode == SessionMode.Active || _customerLicenseInfoService.IsSupportAdmin);
        }

        private void UpdateDailyRoutesViewExecute()
        {
            // Same unsaved-changes prompt as Transfer Session; Cancel stops before the pre-filter
            // view is built.
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
                if (_userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                    return;

            var viewModel = _container.Resolve<UpdateDailyRoutesPreFilterViewModel>();
            var view = new PlanningPreFilterView(viewModel);
            viewModel.Populate();
            RegionTool.AddView(view, null);
        }

        #endregion [ Update Daily Routes]

        #region [ Update Delivery Days ]

        /// <summary>
        /// Same rule as Update Daily Routes: base gate, then Active mode or support admin.
        /// </summary>
        private bool UpdateDeliveryDaysViewCanExecute()
        {
            return CanExecuteBase() &&
                   (((RoutingSession) PlanningSessionContext.Current.Session).Mode == SessionMode.Active ||
                    _customerLicenseInfoService.IsSupportAdmin);
        }

        private void UpdateDeliveryDaysViewExecute()
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
                if (_userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                    return;

            var viewModel = _container.Resolve<UpdateDeliveryDaysPreFilterViewModel>();
            var view = new PlanningPreFilterView(viewModel);
            viewModel.Populate();
            RegionTool.AddView(view, null);
        }

        #endregion [ Update Delivery Days ]

        #region [ Session Export ]
        /// <summary>
        /// Does not use CanExecuteBase. It needs a current session object, not login or a finished
        /// data store refresh, then Active mode or support admin.
        /// </summary>
        private bool ExportPlanningSolutionViewCanExecute()
        {
             return (PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null) &&
                             (((RoutingSession)PlanningSessionContext.Current.Session).Mode == SessionMode.Active ||
                   _customerLicenseInfoService.IsSupportAdmin);
        }

        private void ExportPlanningSolutionViewExecute()
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
                if (_userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                    return;

            var newOpenViewCommand = _container.Resolve<IOpenViewCommand>();
            // The current session is passed to the opened export view as its parameter.
            newOpenViewCommand.OpenViewParameter = PlanningSessionContext.Current.Session;
            newOpenViewCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            newOpenViewCommand.ViewType = typeof(IExportPlanningSolutionView);
            newOpenViewCommand.Execute(null);
        }
        #endregion [ Session Export ]

        #region [ Cascade Schedule ]
        /// <summary>
        /// Four gates apply in order. First the base gate, then a current routing session, then at
        /// least one routed recurring order in the territory data store, then a session that is not
        /// a pending strategic one. Example: an active strategic session with routed orders returns
        /// true; the same session in Pending mode returns false.
        /// </summary>
        private bool CascadeScheduleCanExecute()
        {
            if (!CanExecuteBase())
            {
                return false;
            }
   
            if (RoutingSessionContext.Current == null || RoutingSessionContext.Current.Session == null)
            {
                return false;
            }

            if (!_container.Resolve<ITerritoryDataStore>().GetRoutedRecurringOrders().Any())
            {
                return false;
            }

            // If the planning session is null or not a StrategicRoutingSession, the pattern does
            // not match and this gate passes.
            if (PlanningSessionContext.Current?.Session is StrategicRoutingSession session && session.Mode == SessionMode.Pending)
            {
                return false;
            }

            return true;
        }

        private void CascadeScheduleExecute()
        {
            // Repeats the routing session check from the can-execute method, so execution without
            // a routing session does nothing.
            if (RoutingSessionContext.Current == null || RoutingSessionContext.Current.Session == null)
            {
                return;
            }

            var viewModel = _container.Resolve<CascadeScheduleViewModel>();

            var view = new CascadeScheduleView(viewModel);

            // As with the pre-filter commands, the view is constructed around the view model
            // before Populate is called, and only then added to the region.
            viewModel.Populate();

            RegionTool.AddView(view, null);
        }

        #endregion [ Cascade Schedule ]
        
        #region [ Helpers ]

        /// <summary>
        /// Shared gate for most planning commands: a logged-in user, a current session key, and a
        /// territory data store that is not refreshing and was last refreshed for that key.
        /// Example: current key 42 with the store last refreshed for 41 returns false until the
        /// refresh for 42 completes.
        /// </summary>
        private bool CanExecuteBase()
        {
            if (!ApplicationPropertiesTool.IsUserLoggedIn)
            {
                return false;
            }

            long? sessionKey = PlanningSessionContext.GetCurrentSessionKey();
            if (!sessionKey.HasValue)
            {
                return false;
            }

            var territoryDataStore = _container.Resolve<ITerritoryDataStore>();
            // GetValueOrDefault returns the real key here because HasValue was checked above.
            return !territoryDataStore.IsRefreshing && territoryDataStore.GetLastRefreshedSessionEntityKey() == sessionKey.GetValueOrDefault();
        }

        #endregion [ Helpers ]

        #endregion [ Methods ]
    }
}
