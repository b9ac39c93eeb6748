/*
 * Wires the dispatching module into the client: it fills the Unity container with mappings from
 * views, view models, data services, actions and property descriptor lists to concrete classes for
 * routes, stops, orders, resource exceptions, daily passes, reason codes and worker alerts, then
 * fills the Dispatching menu and toolbar. Initialize drives the whole sequence, and each menu
 * command carries a view type and a target region for opening a view later. Some registrations
 * depend on state read once while they run: the business unit's line-item flag, the user's
 * telematics permission and the experimental feature codes. Route-related descriptor lists and
 * view configurations are registered under names taken from RouteType keys, so one interface can
 * resolve to a different class for each route type.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Views;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching
{
    /// <summary>
    /// Module whose overrides of BaseModule (Initialize, RegisterEntityCaches and
    /// GetCannedLayoutPerspectiveInfo) supply the dispatching registrations; every RegisterType
    /// call in it writes to the container given to the constructor.
    /// </summary>
    public class DispatchingModule : BaseModule 
    {
        /// <summary>
        /// Container that every mapping in this class is registered in; the same instance is also
        /// handed to the base constructor.
        /// </summary>
        private IUnityContainer _container;
        /// <summary>
        /// Holds the Dispatching menu and toolbar that AddMenuItems makes visible and fills.
        /// </summary>
        private readonly IApplicationCommandManager _applicationCommandManager;
        /// <summary>
        /// Feature code looked up in UserPermissions.Current.ExperimentalFeatureCodes; the
        /// RouteOptimizationRejectionReasonCode menu item is added only when that list contains
        /// this exact string. Enumerable.Contains uses default string equality, which is ordinal
        /// and case-sensitive, so "AutonomousDispatch" would not match.
        /// </summary>
        private const string EXPERIMENTALFEATUREAUTONOMOUSDISPATCH = "autonomousdispatch";


        /// <summary>
        /// Dependencies arrive by constructor injection; the container and logger are also passed
        /// on to BaseModule.
        /// </summary>
        public DispatchingModule(IUnityContainer container, IApplicationCommandManager applicationCommandManager, ICustomLogger logger)
            :base(container, logger)
        {
            _container = container;
            _applicationCommandManager = applicationCommandManager;
        }


        /// <summary>
        /// Runs setup in a fixed order: entity mappings, entity actions, menu items, settings,
        /// route-type descriptor lists, then view configurations. Unity keeps the last unnamed
        /// registration for a type, so if a later step registers the same unnamed interface as an
        /// earlier one, the later mapping wins; reordering these calls can change what resolves.
        /// </summary>
        public override void Initialize()
        {
            RegisterViewsAndServices();
            RegisterEntityActions();
            AddMenuItems();

            // Settings are registered through the base helper after the menu exists and before the
            // descriptor lists.
            RegisterSettings<DispatchingPersistableSettings>();

            RegisterEntityPropertyDescriptorLists();

            RegisterQueryRouteViewConfigurations();

            RegisterCanceledStopRouteViewConfigurations();
        }


        /// <summary>
        /// Registers thirteen entity types for lookup through the base helper. Ten of them pass
        /// true; DailyPass, DailyPassTemplate and TelematicsInputOutputAccessory pass false.
        /// </summary>
        public override void RegisterEntityCaches()
        {
            RegisterEntityForLookup<ResourceExceptionRuleEx>(true);
            RegisterEntityForLookup<DailyPass>(false);
            RegisterEntityForLookup<DailyPassTemplate>(false);

            RegisterEntityForLookup<QuantityReasonCode>(true);
            RegisterEntityForLookup<StopCancelReasonCode>(true);
            RegisterEntityForLookup<OrderCancelReasonCode>(true);
            RegisterEntityForLookup<StopUnserviceableReasonCode>(true);
            RegisterEntityForLookup<RouteDelayReasonCode>(true);
            RegisterEntityForLookup<RouteBreakReasonCode>(true);
            RegisterEntityForLookup<RouteTenderReasonCode>(true);
            RegisterEntityForLookup<RouteOptimizationRejectionReasonCode>(true);
            RegisterEntityForLookup<WorkerAlert>(true);
            RegisterEntityForLookup<TelematicsInputOutputAccessory>(false);
        }


        /// <summary>
        /// Supplies one canned perspective, pairing the default route dispatching perspective
        /// identifier with the layout file DefaultRouteDispatchingPerspective.xml. Another canned
        /// layout needs another CreateCannedLayoutPerspectiveInfo entry in this list.
        /// </summary>
        protected override List<CannedLayoutPerspectiveInfo> GetCannedLayoutPerspectiveInfo()
        {
            return new List<CannedLayoutPerspectiveInfo>
                       {
                           CreateCannedLayoutPerspectiveInfo(
                               ProjectResources.DefaultRouteDispatchingPerspectiveIdentifier, "DefaultRouteDispatchingPerspective.xml"),
                           
                       };
        }

        #region Interface Registration

        /// <summary>
        /// Registers the shared interface sets for each dispatching aggregate root and detail
        /// entity, then the entity-specific mappings and the trouble-code library service.
        /// ResourceException and RouteNote pass listView: false, unlike the other aggregate roots
        /// registered here.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            //============================= Resource Exceptions ==========================================//
            RegisterCommonInterfacesForAggregateRootEntity<ResourceExceptionRuleEx>(Name);

            //============================= Resource Exceptions ==========================================//
            RegisterCommonInterfacesForAggregateRootEntity<ResourceException>(Name, listView: false);


            //================================= Daily Pass ===============================================//
            RegisterCommonInterfacesForAggregateRootEntity<DailyPass>(Name);

            //========================== Telematics Input Output Accessory ===============================//
            RegisterCommonInterfacesForAggregateRootEntity<TelematicsInputOutputAccessory>(Name);

            //========================== Route Jurisdiction ==============================================//
            RegisterCommonInterfacesForEntityDetail<RouteJurisdiction>();
            
            //============================ Route Notes ===================================================//

            // RouteNote in Dispatcher Module
            RegisterCommonInterfacesForAggregateRootEntity<RouteNote>(Name, listView: false);

            //============================ Reason Code ===================================================//
            //============================ QuantityReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<QuantityReasonCode>(Name);

            //============================ StopCancelReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<StopCancelReasonCode>(Name);

            //============================ OrderCancelReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<OrderCancelReasonCode>(Name);

            //============================ StopUnserviceableReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<StopUnserviceableReasonCode>(Name);

            //============================ RouteDelayReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<RouteDelayReasonCode>(Name);

            //============================ RouteBreakReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<RouteBreakReasonCode>(Name);

            //============================ RouteTenderReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<RouteTenderReasonCode>(Name);

            //============================ RouteOptimizationRejectionReasonCode 
            RegisterCommonInterfacesForAggregateRootEntity<RouteOptimizationRejectionReasonCode>(Name);
            
            //============================ Worker alerts =================================================//
            RegisterCommonInterfacesForAggregateRootEntity<WorkerAlert>(Name);
            // WorkerAlertAssignmentRule goes through the detail-entity helper rather than the
            // aggregate-root one; its detail list view model, edit view and expression types are
            // added in RegisterEntitySpecificInterfaces.
            RegisterCommonInterfacesForEntityDetail<WorkerAlertAssignmentRule>();


            // No lifetime manager is given, so Unity builds a new PassDataService on each resolve;
            // IEntityDataService<DailyPass> is later mapped to the same class and resolves to
            // separate instances.
            _container.RegisterType<IPassDataService, Infrastructure.Services.PassDataService>();


            // These run after the common helper calls above. Because Unity keeps the last unnamed
            // registration for a type, any mapping repeated here replaces the one made by the
            // helpers.
            RegisterEntitySpecificInterfaces();
            RegisterNonEntitySpecificInterfaces();
            _container.RegisterType<IDiagnosticTroubleCodeLibraryService, DiagnosticTroubleCodeLibraryService>();
        }


        /// <summary>
        /// Maps interfaces to concrete classes entity by entity: views, view models, data services,
        /// actions, explorer detail views, toolbars and property descriptor lists for resource
        /// exceptions, route notes, routes and stops, jurisdictions, daily passes, reason codes and
        /// worker alerts.
        /// </summary>
        private void RegisterEntitySpecificInterfaces()
        {
            //=============================== Resource Exception Rule Ex ==================================//

            _container.RegisterType<EntityPropertyDescriptorList<ResourceExceptionRuleEx>, ResourceExceptionRuleExPropertyDescriptorList>();
            // The custom edit view is registered as IStandardEntityView, while IEntityView maps to
            // the generic EntityEditView; WorkerAlert uses the same pairing further down.
            _container.RegisterType<IEntityViewModel<ResourceExceptionRuleEx>, ResourceExceptionRuleExViewModel>();
            _container.RegisterType<IStandardEntityView<ResourceExceptionRuleEx>, ResourceExceptionRuleExEditView>();
            _container.RegisterType<IEntityView<ResourceExceptionRuleEx>, EntityEditView<ResourceExceptionRuleEx>>();
            _container.RegisterType<IEntityEditorViewModel<ResourceExceptionRuleEx>, ResourceExceptionRuleExEditorViewModel>();
            _container.RegisterType<IResourceExceptionRuleExDataService, ResourceExceptionRuleExDataService>();

            // The Resource Exception menu item in AddMenuItems opens
            // typeof(IEntityListView<ResourceExceptionRuleEx>), so this mapping decides which list
            // view that item shows.
            _container.RegisterType<IEntityListView<ResourceExceptionRuleEx>, RouteExceptionRuleListView>();

            // Each of the five filter types gets expressions, query-expression and
            // composite-expression view models plus its own property descriptor list. The TList
            // constraint makes a descriptor list for the wrong entity type fail to compile.
            RegisterExpressionInterfaces<ExceptionRuleFilterRoute, ResourceExceptionRuleExRoutePropertyDescriptorList>();
            RegisterExpressionInterfaces<ExceptionRuleFilterStop, ResourceExceptionRuleExStopPropertyDescriptorList>();
            RegisterExpressionInterfaces<ExceptionRuleFilterServiceableStop, ResourceExceptionRuleExServiceableStopPropertyDescriptorList>();
            RegisterExpressionInterfaces<ExceptionRuleFilterNonServiceableStop, ResourceExceptionRuleExNonServiceableStopPropertyDescriptorList>();
            RegisterExpressionInterfaces<ExceptionRuleFilterMidRouteDepotStop, ResourceExceptionRuleExMidRouteDepotStopPropertyDescriptorList>();
            //=============================== Resource Exception ==========================================//

            _container.RegisterType<EntityPropertyDescriptorList<ResourceException>, ResourceExceptionPropertyDescriptorList>();
            // ResourceExceptionContextMenuActions is registered here without a name as
            // IAggregateRootEntityActions, and again in RegisterEntityActions as
            // IEntityContextMenuActions under the module's Name.
            _container.RegisterType<IEntityDataService<ResourceException>, ResourceExceptionDataService>();
            _container.RegisterType<IAggregateRootEntityActions<ResourceException>, ResourceExceptionContextMenuActions>();

            //============================ Route Notes ===================================================//

            _container.RegisterType<EntityPropertyDescriptorList<RouteNote>, RouteNotePropertyDescriptorList>();
            // RouteNote follows the ResourceException pattern: a data service, unnamed
            // aggregate-root actions here and a named context-menu registration in
            // RegisterEntityActions.
            _container.RegisterType<IEntityDataService<RouteNote>, RouteNoteDataService>();
            _container.RegisterType<IAggregateRootEntityActions<RouteNote>, RouteNoteContextMenuActions>();
            // Concrete types mapped to themselves, so they resolve through these registrations
            // with Unity's default transient lifetime.
            _container.RegisterType<RouteNoteDetailViewModel, RouteNoteDetailViewModel>();
            _container.RegisterType<RouteNoteDetailView, RouteNoteDetailView>();

            //============================ Route Stop ===================================================//
            _container.RegisterType<IDomainEntitiesRenderer<Location>, DomainEntitiesRenderer<Location>>();
            _container.RegisterType<IEntityDataService<Route>, RouteDataService>();

            // Unnamed default explorer detail view for a route: an alert grid whose second type
            // argument is Stop.
            _container
                .RegisterType<IExplorerDetailView<Route>, AlertGridExplorerDetailView<Route, Stop>>();

            // Named registration beside the unnamed one above. Unity keeps both, so a resolve by
            // the name "CanceledStopAnalyzer" returns CanceledStopExplorerDetailView, while an
            // unnamed resolve still returns the alert grid.
            _container.RegisterType<IExplorerDetailView<Route>, CanceledStopExplorerDetailView>("CanceledStopAnalyzer");

            _container.RegisterType<IEntityToolbar<Route>, RouteToolbar>();
            _container.RegisterType<IEntityToolbarViewModel<Route>, EntityToolbarViewModel<Route>>();

            // The alert grids chain through their second type arguments: RouteSet to Route here,
            // Route to Stop above and ServiceableStop to StopOrder below.
            _container.RegisterType<IExplorerDetailView<RouteSet>, AlertGridExplorerDetailView<RouteSet, Route>>();

            _container.RegisterType<IExplorerDetailView<ServiceableStop>, AlertGridExplorerDetailView<ServiceableStop, StopOrder>>();


            // Non-serviceable, layover, mid-route depot, delay, unknown, restricted and diversion
            // stops each get a card view typed on the stop itself.
            _container.RegisterType<IExplorerDetailView<NonServiceableStop>, CardExplorerDetailView<NonServiceableStop>>();

            _container.RegisterType<IExplorerDetailView<LayoverStop>, CardExplorerDetailView<LayoverStop>>();

            _container.RegisterType<IExplorerDetailView<MidRouteDepotStop>, CardExplorerDetailView<MidRouteDepotStop>>();


            // Arrival and departure depot stops use the two-argument card view with
            // MidRouteDepotStop as the first type argument, not a card view typed only on
            // themselves.
            _container.RegisterType<IExplorerDetailView<ArrivalDepotStop>, CardExplorerDetailView<MidRouteDepotStop, ArrivalDepotStop>>();

            _container.RegisterType<IExplorerDetailView<DepartureDepotStop>, CardExplorerDetailView<MidRouteDepotStop, DepartureDepotStop>>();


            _container.RegisterType<IExplorerDetailView<RouteDelayStop>, CardExplorerDetailView<RouteDelayStop>>();

            _container.RegisterType<IExplorerDetailView<UnknownStop>, CardExplorerDetailView<UnknownStop>>();

            _container.RegisterType<IExplorerDetailView<RestrictedStop>, CardExplorerDetailView<RestrictedStop>>();

            _container.RegisterType<IExplorerDetailView<DiversionStop>, CardExplorerDetailView<DiversionStop>>();

            // Stops get their own toolbar and a generic toolbar view model, mirroring the Route
            // pair above.
            _container.RegisterType<IEntityToolbar<Stop>, StopToolbar>();
            _container.RegisterType<IEntityToolbarViewModel<Stop>, EntityToolbarViewModel<Stop>>();

            //// Route Stop Order
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                // The business unit's UseLineItems flag is read when this method runs. When it is
                // true, a stop order's detail is a grid of StopActionLineItemQuantities; otherwise
                // it is a card. The choice made here stays in the container unless this method
                // runs again.
                _container
                    .RegisterType<IExplorerDetailView<StopOrder>, GridExplorerDetailView<StopOrder, StopActionLineItemQuantities>>();
            }
            else
            {
                _container.RegisterType<IExplorerDetailView<StopOrder>, CardExplorerDetailView<StopOrder>>();
            }

            // Registered on both branches, so line-item quantities have a card detail view
            // whichever layout stop orders use.
            _container.RegisterType<IExplorerDetailView<StopActionLineItemQuantities>,
                CardExplorerDetailView<StopActionLineItemQuantities>>();
            // RouteJurisdiction gets a detail list view model, a view model and an edit view,
            // alongside the detail-entity helper call in RegisterViewsAndServices.
            _container.RegisterType<EntityPropertyDescriptorList<RouteJurisdiction>, RouteJurisdictionPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<RouteJurisdiction>, EntityDetailListViewModel<RouteJurisdiction>>();
            _container.RegisterType<IEntityViewModel<RouteJurisdiction>, RouteJurisdictionViewModel>();
            _container.RegisterType<IEntityView<RouteJurisdiction>, RouteJurisdictionEditView>();
            //====== PlotInfoConfigurationViewModel ======//
            _container.RegisterType<EntityPlotInfoConfigurationViewModel<Route>, EntityPlotInfoConfigurationViewModel<Route>>();
            // The plot info configuration view and its view model for routes are concrete types
            // mapped to themselves.
            _container.RegisterType<PlotInfoConfigurationView<Route>, PlotInfoConfigurationView<Route>>();

            //================================= Daily Pass ===============================================//
            _container.RegisterType<EntityPropertyDescriptorList<DailyPass>, DailyPassPropertyDescriptorList>();
            // The DailyPass data service is the same PassDataService class that is registered for
            // IPassDataService.
            _container.RegisterType<IEntityDataService<DailyPass>, Infrastructure.Services.PassDataService>();
            _container.RegisterType<IEntityDataService<Pass>, EntityDataService<Pass>>(); //to retrive dispatch pass only

            ///=========================== QuantityReasonCodeEdit ======================================//
            _container.RegisterType<IEntityViewModel<QuantityReasonCode>, QuantityReasonCodeViewModel>();
            // Each reason code in this block gets the same three mappings: a view model, an edit
            // view as IEntityView and a property descriptor list. A new reason code type also
            // needs a lookup entry, a common-interface call and a menu item elsewhere in this
            // class.
            _container.RegisterType<IEntityView<QuantityReasonCode>, QuantityReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<QuantityReasonCode>, QuantityReasonCodePropertyDescriptorList>();


            ///=========================== StopCancelReasonCodeEdit ======================================//
            _container.RegisterType<IEntityViewModel<StopCancelReasonCode>, StopCancelReasonCodeViewModel>();
            _container.RegisterType<IEntityView<StopCancelReasonCode>, StopCancelReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<StopCancelReasonCode>, StopCancelReasonCodePropertyDescriptorList>();

            ///=========================== OrderCancelReasonCodeEdit ======================================//
            _container.RegisterType<IEntityViewModel<OrderCancelReasonCode>, OrderCancelReasonCodeViewModel>();
            _container.RegisterType<IEntityView<OrderCancelReasonCode>, OrderCancelReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<OrderCancelReasonCode>, OrderCancelReasonCodePropertyDescriptorList>();

            ///=========================== StopUnserviceableReasonCodeEdit ======================================//
            _container.RegisterType<IEntityViewModel<StopUnserviceableReasonCode>, StopUnserviceableReasonCodeViewModel>();
            _container.RegisterType<IEntityView<StopUnserviceableReasonCode>, StopUnserviceableReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<StopUnserviceableReasonCode>, StopUnserviceableReasonCodePropertyDescriptorList>();

            ///=========================== RouteDelayReasonCodeEdit ======================================//
            _container.RegisterType<IEntityViewModel<RouteDelayReasonCode>, RouteDelayReasonCodeViewModel>();
            _container.RegisterType<IEntityView<RouteDelayReasonCode>, RouteDelayReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<RouteDelayReasonCode>, RouteDelayReasonCodePropertyDescriptorList>();
            
            ///=========================== RouteBreakReasonCodeEdit ======================================//
            _container.RegisterType<IEntityViewModel<RouteBreakReasonCode>, RouteBreakReasonCodeViewModel>();
            _container.RegisterType<IEntityView<RouteBreakReasonCode>, RouteBreakReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<RouteBreakReasonCode>, RouteBreakReasonCodePropertyDescriptorList>();

            ///=========================== RouteTenderReasonCodeEdit ======================================//
            _container.RegisterType<IEntityViewModel<RouteTenderReasonCode>, RouteTenderReasonCodeViewModel>();
            _container.RegisterType<IEntityView<RouteTenderReasonCode>, RouteTenderReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<RouteTenderReasonCode>, RouteTenderReasonCodePropertyDescriptorList>();


            ///=============================== RouteOptimizationRejectionReasonCodeEdit =============================//
            _container.RegisterType<IEntityViewModel<RouteOptimizationRejectionReasonCode>, RouteOptimizationRejectionReasonCodeViewModel>();
            // Registered for every user, although its menu item is added only when the
            // experimental feature code is present.
            _container.RegisterType<IEntityView<RouteOptimizationRejectionReasonCode>, RouteOptimizationRejectionReasonCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<RouteOptimizationRejectionReasonCode>, RouteOptimizationRejectionReasonCodePropertyDescriptorList>();

            //=============================== WorkerAlertEdit ========================//
            _container.RegisterType<IEntityViewModel<WorkerAlert>, WorkerAlertViewModel>();
            // WorkerAlert pairs a custom IStandardEntityView with the generic EntityEditView as
            // IEntityView, as ResourceExceptionRuleEx does.
            _container.RegisterType<IStandardEntityView<WorkerAlert>, WorkerAlertEditView>();
            _container.RegisterType<IEntityView<WorkerAlert>, EntityEditView<WorkerAlert>>();
            _container.RegisterType<EntityPropertyDescriptorList<WorkerAlert>, WorkerAlertPropertyDescriptorList>();

            // Assignment rules use a detail list view model, an edit view, a view model and a
            // descriptor list, followed by three expression filter types.
            _container.RegisterType<IEntityDetailListViewModel<WorkerAlertAssignmentRule>, EntityDetailListViewModel<WorkerAlertAssignmentRule>>();
            _container.RegisterType<IEntityView<WorkerAlertAssignmentRule>, WorkerAlertAssignmentRuleEditView>();
            _container.RegisterType<IEntityViewModel<WorkerAlertAssignmentRule>, WorkerAlertAssignmentRuleViewModel>();
            _container.RegisterType<EntityPropertyDescriptorList<WorkerAlertAssignmentRule>, WorkerAlertAssignmentRulePropertyDescriptorList>();

            // Order, service-location and route filters for assignment rules, each with its own
            // descriptor list.
            RegisterExpressionInterfaces<WorkerAlertAssignmentRuleOrder, WorkerAlertAssignmentRuleOrderPropertyDescriptorList>();
            RegisterExpressionInterfaces<WorkerAlertAssignmentRuleServiceLocation, WorkerAlertAssignmentRuleServiceLocationPropertyDescriptorList>();
            RegisterExpressionInterfaces<WorkerAlertAssignmentRuleRoute, WorkerAlertAssignmentRuleRoutePropertyDescriptorList>();
        }


        private void RegisterNonEntitySpecificInterfaces() {}


        #endregion Interface Registration


        #region Entity Actions

        /// <summary>
        /// Registers action services and context-menu actions. The context-menu mappings are named
        /// with the module's Name, so they sit beside an unnamed registration or one under another
        /// name instead of replacing it.
        /// </summary>
        private void RegisterEntityActions()
        {
            // RegisterTypeAsSingleton with a RegionContextLifetimeManager shares one action
            // service within the scope that lifetime manager defines, instead of building a new
            // one on each resolve.
            _container.RegisterTypeAsSingleton<IEntityActionsService<ResourceException>, EntityActionsService<ResourceException>>(new RegionContextLifetimeManager());
            _container.RegisterType<IEntityContextMenuActions<ResourceException>, ResourceExceptionContextMenuActions>(Name);
            _container.RegisterType<IEntityContextMenuActions<RouteNote>, RouteNoteContextMenuActions>(Name);
            // ResourceExceptionRuleExActions serves as the unnamed aggregate-root actions here and
            // as the named context-menu actions on the next registration.
            _container.RegisterType<IAggregateRootEntityActions<ResourceExceptionRuleEx>, ResourceExceptionRuleExActions>();
            
            _container.RegisterType<IEntityContextMenuActions<ResourceExceptionRuleEx>, ResourceExceptionRuleExActions>(Name);
            _container.RegisterTypeAsSingleton<IEntityActionsService<DiversionStop>, EntityActionsService<DiversionStop>>(new RegionContextLifetimeManager()); // required for quicklaunch
        }

        #endregion Entity Actions


        /// <summary>
        /// Makes the dispatching toolbar and menu visible, then adds entries in display order:
        /// manifest explorers, mobile, telematics, messaging and print setup, resource exceptions,
        /// distance by jurisdiction, reason codes and worker alerts. Telematics devices and the
        /// route optimization rejection reason code appear only when the user's permissions allow,
        /// checked once when this method runs.
        /// </summary>
        private void AddMenuItems()
        {
            _applicationCommandManager.DispatchingToolbar.Visible = true;

            // Parent for the manifest items, the resource exception item and the
            // distance-by-jurisdiction item; CreateMenuItem reads DispatchingMenu itself.
            IApplicationMenuItem dispatchMenuItem = _applicationCommandManager.DispatchingMenu;
            dispatchMenuItem.Visible = true;

            //============================= Manifest Menu Item Setup =====================================//
            CreateManifestExplorerMenuItem(dispatchMenuItem, "Route_Dispatching", RouteType.Dispatch.ToLocalizedImage(),
                typeof(RouteDispatchManifestView));
            // Resource keys come from the name: "Dispatcher" gives the id
            // Dispatching_Menu_Dispatcher, and the item opens MyRouteDispatchManifestView in the
            // workspace region.
            CreateManifestExplorerMenuItem(dispatchMenuItem, "Dispatcher", RouteType.Dispatcher.ToLocalizedImage(), typeof(MyRouteDispatchManifestView));
            CreateManifestExplorerMenuItem(dispatchMenuItem, "CanceledStopAnalyzer",
                ProjectResources.CanceledStopAnalyzerImage, typeof(CanceledStopAnalyzerView), true);
            //============================= Mobile Menu =========================================//
            CreateMenuItem<MobileDevice>(true);

            //============================= Telematics Menu =====================================//
            if (UserPermissions.HasTelematics)
            {
                // Added only when UserPermissions.HasTelematics is true at setup.
                CreateMenuItem<TelematicsDevice>();
            }

            //============================= Messaging Menu ======================================//
            CreateMenuItem<CannedTextMessage>(true);

            //============================= Print Setup Menu 
            CreateMenuItem<PrintTemplate>(true);

            //============================= Resource Exception Menu Item Setup ===========================//
            _applicationCommandManager.AddEntityListViewMenuItem<ResourceExceptionRuleEx>(dispatchMenuItem, createToolbarItem: true,
                viewType: typeof(IEntityListView<ResourceExceptionRuleEx>),
                toolbarItemHint: ProjectResources.Dispatching_Menu_ResourceExceptionRuleEx_Hint);

            //=========================== Distance By Jurisdiction Menu Item Setup ===================//
            ICommand distanceByJurisdictionCommand = new DelegateCommandEx(DistanceByJurisdictionCommandExecute, false);
            // Unlike the other entries, this one passes no icon, and its command is a
            // DelegateCommandEx that adds DistanceByJurisdictionView directly rather than an
            // open-view command.
            _applicationCommandManager.AddMenuItem(dispatchMenuItem, "DistanceByJurisdiction", ProjectResources.Dispatching_Menu_DistanceByJurisdiction_Title, null, distanceByJurisdictionCommand, false);
            
            //================= Reason Codes =============================================================// 
            //==== QuantityReasonCode 
            CreateMenuItem<QuantityReasonCode>();

            //==== Stop Cancel Reason Code 
            CreateMenuItem<StopCancelReasonCode>();

            //==== Order Cancel Reason Code 
            CreateMenuItem<OrderCancelReasonCode>();

            //==== Stop Unserviceable Reason Code 
            CreateMenuItem<StopUnserviceableReasonCode>();

            //==== RouteDelayReasonCode 
            CreateMenuItem<RouteDelayReasonCode>();

            //==== RouteBreakReasonCode 
            CreateMenuItem<RouteBreakReasonCode>();

            //==== RouteTenderReasonCode 
            CreateMenuItem<RouteTenderReasonCode>();

            //==== RouteOptimizationRejectionReasonCode 
            if (Enumerable.Contains(UserPermissions.Current.ExperimentalFeatureCodes, EXPERIMENTALFEATUREAUTONOMOUSDISPATCH))
            {
                // Added only when the experimental feature code list contains the autonomous
                // dispatch code.
                CreateMenuItem<RouteOptimizationRejectionReasonCode>();
            }
            
            //=============== Worker alert menu item ============//
            CreateMenuItem<WorkerAlert>();

        }

        #region Command Execution 

        /// <summary>
        /// Resolves DistanceByJurisdictionView from the container each time the command runs and
        /// hands it to RegionTool.AddView; no target region is chosen in this method.
        /// </summary>
        private void DistanceByJurisdictionCommandExecute()
        {
            RegionTool.AddView(_container.Resolve<DistanceByJurisdictionView>());
        }

        #endregion   Command Execution 

        #region Menu Creation


        /// <summary>
        /// Adds a menu item under parentMenu that opens viewType in the workspace region. Keys come
        /// from the name: "Route_Dispatching" gives the id Dispatching_Menu_Route_Dispatching, the
        /// title key Dispatching_Menu_Route_Dispatching_Title and the hint key
        /// Dispatching_Menu_Route_Dispatching_Hint. If the title resource is missing or is not a
        /// string, GetObject plus the as-cast leaves the title null.
        /// </summary>
        private void CreateManifestExplorerMenuItem(IApplicationMenuItem parentMenu, string name, System.Drawing.Bitmap icon, Type viewType, object parameter = null, bool startsNewGroup = false)
        {
            string id = $"Dispatching_Menu_{name}";
            string titleName = $"{id}_Title";
            var title = ProjectResources.ResourceManager.GetObject(titleName) as string;
            var hint = ProjectResources.ResourceManager.GetString($"Dispatching_Menu_{name}_Hint");

            // The command's properties are set per item, so each resolve must return a separate
            // instance; a shared one would leave every item with the last view type set.
            var openCommand = Container.Resolve<IOpenViewCommand>();
            openCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            openCommand.ViewType = viewType;
            openCommand.OpenViewParameter = parameter;
            // Always asks for a toolbar item (the true argument) and passes no key gesture.
            _applicationCommandManager.AddMenuItem(parentMenu, id, title, icon, openCommand, true, null, startsNewGroup, hint);
        }

        /// <summary>
        /// Adds a menu item for entity type T under DispatchingMenu. The id, title and hint keys
        /// come from the type name, for example QuantityReasonCode gives
        /// Dispatching_Menu_QuantityReasonCode_Title. The icon is the small image from T's entity
        /// type attributes, and the optional arguments go straight to AddMenuItem.
        /// </summary>
        private void CreateMenuItem<T>(bool startsNewGroup = false, KeyGesture keyGesture = null, Type viewType = null, bool showPurchaseRequiredMessage = false, bool createToolbarItem = true, PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
            where T : DomainEntity
        {
            string id = $"Dispatching_Menu_{typeof (T).Name}";
            string titleName = $"{id}_Title";
            var title = ProjectResources.ResourceManager.GetObject(titleName) as string;
            var hint = ProjectResources.ResourceManager.GetString($"Dispatching_Menu_{typeof(T).Name}_Hint");
            var icon = EntityTypeAttributes.GetEntityTypeAttributes(typeof (T)).IconImageSmall;
            var openCommand = _container.Resolve<IOpenViewCommand>();
            openCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            // With no explicit view type, the command opens the list-view interface for T, and the
            // container maps it to a concrete list view.
            if (viewType != null)
            {
                openCommand.ViewType = viewType;
            }
            else
            {
                openCommand.ViewType = typeof(IEntityListView<T>);
            }
            
            _applicationCommandManager.AddMenuItem(_applicationCommandManager.DispatchingMenu, id, title, icon, openCommand, createToolbarItem, keyGesture, startsNewGroup, hint, showPurchaseRequiredMessage, purchaseFeature, purchaseModule);
        }
        #endregion Menu Setup

        /// <summary>
        /// Registers route, stop, stop-order and line-item descriptor lists named by RouteType Guid
        /// keys, so one descriptor-list type resolves differently for each route type. Some route
        /// types share a class: Dispatch, Open and UnplannedRoutes use
        /// DispatchedRoutePropertyDescriptorList, and Router, RouterClosed and UnplannedRoutes use
        /// RouterLineItemPropertyDescriptorList.
        /// </summary>
        private void RegisterEntityPropertyDescriptorLists()
        {
            _container.RegisterType<EntityPropertyDescriptorList<Route>, DispatchedRoutePropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, DispatcherRoutePropertyDescriptorList>(RouteType.Dispatcher.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, DispatchedRoutePropertyDescriptorList>(RouteType.Open.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, RoutePropertyDescriptorList>(RouteType.All.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, DispatchedRoutePropertyDescriptorList>(RouteType.UnplannedRoutes.ToGuidKey());

            // QueryRoute and CanceledStopRoute have a single unnamed descriptor list each.
            _container.RegisterType<EntityPropertyDescriptorList<QueryRoute>, QueryRoutePropertyDescriptorList>();
            _container.RegisterType<EntityPropertyDescriptorList<CanceledStopRoute>, CanceledStopRoutePropertyDescriptorList>();

            // Stop
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, DispatchStopPropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, DispatcherStopPropertyDescriptorList>(RouteType.Dispatcher.ToGuidKey());

            // Stop Order
            _container.RegisterType<EntityPropertyDescriptorList<StopOrder>, DispatchedStopOrderPropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopOrder>, DispatcherStopOrderPropertyDescriptorList>(RouteType.Dispatcher.ToGuidKey()); // This is the same as DispatchStopOrderPropertyDescriptorList but different 'sortoder'.

            // Stop Order Line Items
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, PlanActiveLineItemPropertyDescriptorList>(RouteType.PlanActive.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, PlanBuiltLineItemPropertyDescriptorList>(RouteType.PlanBuilt.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, RouterLineItemPropertyDescriptorList>(RouteType.Router.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, RouterLineItemPropertyDescriptorList>(RouteType.RouterClosed.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, RouterLineItemPropertyDescriptorList>(RouteType.UnplannedRoutes.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, DispatchedLineItemPropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, DispatcherLineItemPropertyDescriptorList>(RouteType.Dispatcher.ToGuidKey());
        }

        /// <summary>
        /// Registers the view-configuration and expression view models for QueryRoute, then one
        /// named EntityViewConfiguration for each of All, Dispatch, Open and Dispatcher.
        /// </summary>
        private void RegisterQueryRouteViewConfigurations()
        {
            _container.RegisterType<IEntityViewConfigurationView<QueryRoute>, EntityViewConfigurationView<QueryRoute>>();
            _container.RegisterType<IEntityViewConfigurationViewModel<QueryRoute>, EntityViewConfigurationViewModel<QueryRoute>>();
            _container.RegisterType<IExpressionsViewModel<QueryRoute>, ExpressionsViewModel<QueryRoute>>();
            _container.RegisterType<IExpressionsViewModel<QueryRoute>, ExpressionsViewModel<QueryRoute>>();
            _container.RegisterType<ICompositeExpressionViewModel<QueryRoute>, CompositeExpressionViewModel<QueryRoute>>();
            _container.RegisterType<IQueryExpressionViewModel<QueryRoute>, QueryExpressionViewModel<QueryRoute>>();

            // Each call adds a registration named by that route type's Guid string, so all four
            // exist side by side.
            RegisterQueryRouteViewConfiguration(RouteType.All);
            RegisterQueryRouteViewConfiguration(RouteType.Dispatch);
            RegisterQueryRouteViewConfiguration(RouteType.Open);
            RegisterQueryRouteViewConfiguration(RouteType.Dispatcher);
        }

        /// <summary>
        /// Uses the same view-configuration and expression registrations as QueryRoute, without any
        /// per-route-type named configurations.
        /// </summary>
        private void RegisterCanceledStopRouteViewConfigurations()
        {
            _container.RegisterType<IEntityViewConfigurationView<CanceledStopRoute>, EntityViewConfigurationView<CanceledStopRoute>>();
            _container.RegisterType<IEntityViewConfigurationViewModel<CanceledStopRoute>, EntityViewConfigurationViewModel<CanceledStopRoute>>();
            _container.RegisterType<IExpressionsViewModel<CanceledStopRoute>, ExpressionsViewModel<CanceledStopRoute>>();
            _container.RegisterType<IExpressionsViewModel<CanceledStopRoute>, ExpressionsViewModel<CanceledStopRoute>>();
            _container.RegisterType<ICompositeExpressionViewModel<CanceledStopRoute>, CompositeExpressionViewModel<CanceledStopRoute>>();
            _container.RegisterType<IQueryExpressionViewModel<CanceledStopRoute>, QueryExpressionViewModel<CanceledStopRoute>>();
        }

        /// <summary>
        /// Registers an EntityViewConfiguration&lt;QueryRoute&gt; named by the route type's Guid
        /// string. Unity then calls ContainerInjectionInitialize on each resolved instance with the
        /// localized display name, the Guid clause, the filter list and three flags.
        /// </summary>
        private void RegisterQueryRouteViewConfiguration(RouteType routeType)
        {
            string routeTypeIdString = routeType.ToGuidKey().ToString();
            string displayName = routeType.ToLocalizedString();
            Guid clause = routeType.ToGuidKey();
            SimpleExpressionBase[] expressions = routeType.ToRetrievalExpressions();

            // For example, a route type with two retrieval expressions yields a list holding one
            // AndExpression with both, and a route type with none yields an empty list rather than
            // an empty AndExpression.
            List<SimpleExpressionBase> expressionConditionList = new List<SimpleExpressionBase>();
            //if route has criteria then append to filter
            if (expressions.Length > 0)
            {
                expressionConditionList.Add(new AndExpression { Expressions = expressions });
            }

            // nameof ties the method name to ContainerInjectionInitialize at compile time, so
            // renaming that method breaks the build here instead of failing at resolve time. The
            // argument order must match that method's parameters.
            var injectionMethod = new InjectionMethod(nameof(EntityViewConfiguration<QueryRoute>.ContainerInjectionInitialize), displayName, clause, expressionConditionList, true, false, false);
            _container.RegisterType<EntityViewConfiguration<QueryRoute>, EntityViewConfiguration<QueryRoute>>(routeTypeIdString, injectionMethod);
        }

        /// <summary>
        /// Registers the expression view models and the property descriptor list for filter type T.
        /// The constraints require T to be a class and TList to be a descriptor list for that same
        /// T.
        /// </summary>
        private void RegisterExpressionInterfaces<T, TList>() where T : class where TList : EntityPropertyDescriptorList<T>
        {
            _container.RegisterType<IExpressionsViewModel<T>, ExpressionsViewModel<T>>();
            _container.RegisterType<IQueryExpressionViewModel<T>, QueryExpressionViewModel<T>>();
            _container.RegisterType<ICompositeExpressionViewModel<T>, CompositeExpressionViewModel<T>>();
            _container.RegisterType<EntityPropertyDescriptorList<T>, TList>();
        }
    }
}
