/*
 * Registers the routing module's types in a Unity container and builds its part of the Routing
 * menu and toolbar. Initialize runs the registration helpers in a fixed order and then adds the
 * menu entries. The mapped types include views, view models, data services, entity actions,
 * property descriptor lists and query-route view configurations. Menu commands later resolve views
 * and services from that same container. They read and change the shared
 * RoutingSessionContext.Current, switching to a daily or rolling session before a manifest view
 * opens. Unload runs the base unload and then disposes the route creation service resolved from
 * the container.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Routing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Input;

    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions;
    using Fenrario.Apex.Client.WPF.Modules.Routing.Persistence;
    using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
    using Fenrario.Apex.Client.WPF.Modules.Routing.Tools;
    using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Routing.Views;

    /// <summary>
    /// RoutingModule provides basic routing functionality and specific entity views through Unity.
    /// </summary>
    public class RoutingModule : BaseModule
    {
        #region Member Variables

        // Uses Composite Application Library - see BaseModule

        // Uses Unity Container - see BaseModule

        // Unity Injected
        private IUnityContainer _container = null;
        /// <summary>
        /// Used to show the Routing toolbar and menu and to add every menu and toolbar entry this
        /// module contributes.
        /// </summary>
        private IApplicationCommandManager _applicationCommandManager;
        /// <summary>
        /// Read only by the session fleet command's CanExecute, which uses a null-conditional
        /// access, so a null service makes that command unavailable rather than throwing.
        /// </summary>
        private IApplicationStatusService _applicationStatusService;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="RoutingModule"/> class.
        /// </summary>
        /// <param name="container">An instance of IUnityContainer</param>
        /// <param name="applicationCommandManager">An instance of IApplicationCommandManager </param>
        /// <param name="applicationStatusService">An instance of IApplicationStatusService</param>
        /// <param name="logger">An instance of ICustomLogger</param>
        public RoutingModule(
            IUnityContainer container, 
            IApplicationCommandManager applicationCommandManager,
            IApplicationStatusService applicationStatusService,
            ICustomLogger logger)
            :
                base(container, logger)
        {
            // The base class receives the same container, so the base helpers called during
            // Initialize register into the container this field points at.
            _container = container;
            _applicationCommandManager = applicationCommandManager;
            _applicationStatusService = applicationStatusService;
        }

        #endregion

        #region Method Overrides

        /// <summary>
        /// Registers types with the unity container and initializes the module.
        /// </summary>
        public override void Initialize()
        {
            // Type registration comes first. AddMenuItems, which runs next, resolves
            // IOpenViewCommand from the container while it builds the manifest explorer items, so
            // the container must already be usable at that point. The two settings registrations
            // differ: PassesPersistableSettings is registered inside RegisterViewsAndServices, and
            // RoutingPersistableSettings is registered here, after the menus are built.
            RegisterViewsAndServices();
            RegisterEntityActions();
            AddMenuItems();
            // Uses the base helper to register the routing settings type for persistence, the same
            // way pass settings are registered during entity interface registration.
            RegisterSettings<RoutingPersistableSettings>();
            // Registers property descriptor lists as named registrations keyed by route type,
            // followed by the query-route view configurations for a set of route types.
            RegisterEntityPropertyDescriptorLists();
            RegisterQueryRouteViewConfigurations();
        }

        /// <summary>
        /// Registers six entity types for lookup. The boolean argument is true only for
        /// DailyPassTemplate and false for the other five.
        /// </summary>
        public override void RegisterEntityCaches()
        {
            RegisterEntityForLookup<DailyRoutingSession>(false);
            RegisterEntityForLookup<RollingRoutingSession>(false);
            RegisterEntityForLookup<DailyPass>(false);
            RegisterEntityForLookup<DailyPassTemplate>(true);
            RegisterEntityForLookup<Pass>(false);
            RegisterEntityForLookup<PassTemplate>(false);
        }

        /// <summary>
        /// Called when the module is unloaded. This will dispose of any disposable objects resolved from
        /// the container for this module.
        /// </summary>
        public override void Unload()
        {
            // The base unload runs first. The route creation service mapping uses
            // RegionContextLifetimeManager, so which instance Resolve returns here, and is then
            // disposed, depends on that lifetime manager.
            base.Unload();
            _container.Resolve<IRouteCreationService>().Dispose();
        }

        /// <summary>
        /// Supplies one canned layout perspective, pairing the default routing perspective
        /// identifier with the XML layout file name that is passed to the base factory method.
        /// </summary>
        protected override List<CannedLayoutPerspectiveInfo> GetCannedLayoutPerspectiveInfo()
        {
            return new List<CannedLayoutPerspectiveInfo>
            {
                CreateCannedLayoutPerspectiveInfo(ProjectResources.DefaultRoutingPerspectiveIdentifier, "DefaultRoutingPerspective.xml")
            };
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Registers the region-scoped services, then the shared data services, then the common
        /// interfaces for aggregate roots and one entity detail type, and finally the
        /// entity-specific and the non-entity registrations.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // Per region, not per instance
            _container.RegisterType<RoutePathService, RoutePathService>(new RegionContextLifetimeManager());

            // Per region, not per instance
            _container.RegisterType<IRouteCreationService, RouteCreationService>(new RegionContextLifetimeManager());

            // Per region, not per instance
            _container.RegisterType<ISaveSessionAsService, SaveSessionAsService>(new RegionContextLifetimeManager());

            // Per region, not per instance
            _container.RegisterType<IPrepareForNextDayService, PrepareForNextDayService>(new RegionContextLifetimeManager());

            // Shared common services
            _container.RegisterType<IEntityDataService<RoutingJobInfo>, EntityDataService<RoutingJobInfo>>();
            // These mappings are made without a lifetime manager, so Unity's default transient
            // lifetime applies and every resolve builds a new data service.
            _container.RegisterType<IEntityDataService<SaveSessionAsJobInfo>, EntityDataService<SaveSessionAsJobInfo>>();
            _container.RegisterType<IEntityDataService<PrepareForNextDayJobInfo>, EntityDataService<PrepareForNextDayJobInfo>>();
            _container.RegisterType<IPassDataService, PassDataService>();
            _container.RegisterType<IPassTemplateDataService, PassTemplateDataService>();

            // The aggregate-root helper receives the module Name. BreakTemplate is registered
            // through the entity-detail helper instead, which takes no name.
            this.RegisterCommonInterfacesForAggregateRootEntity<DailyRoutingSession>(Name);
            this.RegisterCommonInterfacesForAggregateRootEntity<DailyPass>(Name);
            this.RegisterCommonInterfacesForAggregateRootEntity<DailyPassTemplate>(Name);
            base.RegisterCommonInterfacesForEntityDetail<BreakTemplate>();
            this.RegisterCommonInterfacesForAggregateRootEntity<RollingRoutingSession>(Name);

            // The entity-specific registrations run before the non-entity ones. Both write to the
            // same container, and in Unity a later registration for the same type and name
            // replaces an earlier one.
            RegisterEntitySpecificInterfaces();
            RegisterNonEntitySpecificInterfaces();
        }

        /// <summary>
        /// Maps each routing entity type to its explorer detail view, toolbar, view model, data
        /// service, descriptor list or exporter. Some mappings are named, and those resolve only
        /// when a caller asks for that exact name.
        /// </summary>
        private void RegisterEntitySpecificInterfaces()
        {
            // This string is passed to InjectionMethod, which makes Unity call a method of this
            // name on each newly built view of the registrations that use it. With
            // TransientLifetimeManager, that call happens on every resolve.
            string explorerToolbarSetting = "EnableMultiMapToolbar";

            // Routing

            _container.RegisterType<IExplorerDetailView<RouteSet>, AlertGridExplorerDetailView<RouteSet, Route>>(new TransientLifetimeManager(), new InjectionMethod(explorerToolbarSetting));
            // This Route detail view is registered under the name typeof(Route).ToString(), the
            // full type name, not as the unnamed default. A resolve must pass that string to
            // receive the alert grid with Stop children.
            _container.RegisterType<IExplorerDetailView<Route>, AlertGridExplorerDetailView<Route, Stop>>(typeof(Route).ToString(), new TransientLifetimeManager(), new InjectionMethod(explorerToolbarSetting));

            // Route Descriptors
            _container.RegisterType<IExplorerDetailView<Route>, CanceledStopExplorerDetailView>("CanceledStopAnalyzer");
            // The named Route detail views "CanceledStopAnalyzer" and "CompartmentDetails" sit
            // next to the type-name registration above, and each one is picked by its own name.
            _container.RegisterType<IExplorerDetailView<Route>, CompartmentContentsExplorerDetailView>("CompartmentDetails");
            // The Route toolbar and its view model are unnamed registrations, so a plain resolve
            // of either interface returns these types.
            _container.RegisterType<IEntityToolbar<Route>, RouteToolbar>();
            _container.RegisterType<IEntityToolbarViewModel<Route>, EntityToolbarViewModel<Route>>();

            // Routing
            _container.RegisterType<ExplorerView<RouteSet>, CompartmentRouteExplorerView>("CompartmentRouteView");
            // This named detail view sits next to the unnamed RouteSet alert grid registered at
            // the top of the method, so both can exist in the container at once.
            _container.RegisterType<IExplorerDetailView<RouteSet>, CompartmentRouteExplorerDetailView>("CompartmentRouteView");
            // The mapping is from a concrete generic view model to a subclass, so a named resolve
            // of GridExplorerDetailViewModel<Route> yields the compartment-route version.
            _container.RegisterType<GridExplorerDetailViewModel<Route>, CompartmentRouteGridExplorerDetailViewModel>("CompartmentRouteView");


            // Stop
            _container.RegisterType<IExplorerDetailView<ServiceableStop>, AlertGridExplorerDetailView<ServiceableStop, StopOrder>>();
            // A ServiceableStop is the only stop kind here shown as an alert grid with StopOrder
            // children. The other stop kinds get card views.
            _container.RegisterType<IExplorerDetailView<NonServiceableStop>, CardExplorerDetailView<NonServiceableStop>>();
            _container.RegisterType<IExplorerDetailView<LayoverStop>, CardExplorerDetailView<LayoverStop>>();
            _container.RegisterType<IExplorerDetailView<MidRouteDepotStop>, CardExplorerDetailView<MidRouteDepotStop>>();
            // Arrival and departure depot stops use the two-argument card view with
            // MidRouteDepotStop as the first type argument, which links them to the mid-route
            // depot stop card.
            _container.RegisterType<IExplorerDetailView<ArrivalDepotStop>, CardExplorerDetailView<MidRouteDepotStop, ArrivalDepotStop>>();
            _container.RegisterType<IExplorerDetailView<DepartureDepotStop>, CardExplorerDetailView<MidRouteDepotStop, DepartureDepotStop>>();
            _container.RegisterType<IExplorerDetailView<RouteDelayStop>, CardExplorerDetailView<RouteDelayStop>>();
            _container.RegisterType<IExplorerDetailView<UnknownStop>, CardExplorerDetailView<UnknownStop>>();
            _container.RegisterType<IExplorerDetailView<RestrictedStop>, CardExplorerDetailView<RestrictedStop>>();

            // Stop Descriptors
            _container.RegisterType<IEntityToolbar<Stop>, StopToolbar>();
            // The Stop toolbar is paired with the generic entity toolbar view model, just as Route
            // is above.
            _container.RegisterType<IEntityToolbarViewModel<Stop>, EntityToolbarViewModel<Stop>>();

            // Stop Order
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                // The choice between these two StopOrder views is made once, at registration time,
                // from the current business unit's UseLineItems flag. If the flag changes later,
                // this mapping does not follow it, and SingleRegionContext.Current must be set
                // before Initialize runs. When the flag is true, StopOrder shows as a grid of
                // StopActionLineItemQuantities.
                _container.RegisterType<IExplorerDetailView<StopOrder>, GridExplorerDetailView<StopOrder, StopActionLineItemQuantities>>();
            }
            else
            {
                // When line items are not used, a StopOrder is shown as a plain card with no child
                // grid.
                _container.RegisterType<IExplorerDetailView<StopOrder>, CardExplorerDetailView<StopOrder>>();
            }

            // Stop Action Line Item
            _container.RegisterType<IExplorerDetailView<StopActionLineItemQuantities>, CardExplorerDetailView<StopActionLineItemQuantities>>();

            // Route Template Set
            _container.RegisterType<IExplorerDetailView<RouteTemplateSet>, GridExplorerDetailView<RouteTemplateSet, RouteTemplate>>(new TransientLifetimeManager(), new InjectionMethod(explorerToolbarSetting));
            // RouteTemplateSet keeps the generic toolbar but uses its own toolbar view model type.
            _container.RegisterType<IEntityToolbar<RouteTemplateSet>, EntityToolbar<RouteTemplateSet>>();
            // This is the one toolbar view model mapping in this block that is not the generic
            // EntityToolbarViewModel.
            _container.RegisterType<IEntityToolbarViewModel<RouteTemplateSet>, RouteTemplateSetToolbarViewModel>();

            // Route Template
            _container.RegisterType<IExplorerDetailView<RouteTemplate>, AlertGridExplorerDetailView<RouteTemplate, StopTemplate>>(typeof(RouteTemplate).ToString(), new TransientLifetimeManager(), new InjectionMethod(explorerToolbarSetting));
            // Like Route, the RouteTemplate alert grid above is registered under its full type
            // name, not as the default.
            _container.RegisterType<IEntityToolbar<RouteTemplate>, EntityToolbar<RouteTemplate>>();
            _container.RegisterType<IEntityToolbarViewModel<RouteTemplate>, EntityToolbarViewModel<RouteTemplate>>();
            // The route template cache uses RegionContextLifetimeManager, so it does not get a new
            // instance on every resolve the way the transient mappings do.
            _container.RegisterType<IEntityCache<RouteTemplate>, RouteTemplateCache>(new RegionContextLifetimeManager());

            // Entity View Model
            _container.RegisterType<StopSignatureCache, StopSignatureCache>(new RegionContextLifetimeManager());

            // Stop templates follow the same card-view pattern as the live stop kinds above.
            _container.RegisterType<IExplorerDetailView<ServiceableStopTemplate>, CardExplorerDetailView<ServiceableStopTemplate>>();
            _container.RegisterType<IExplorerDetailView<MidRouteDepotStopTemplate>, CardExplorerDetailView<MidRouteDepotStopTemplate>>();
            _container.RegisterType<IExplorerDetailView<LayoverStopTemplate>, CardExplorerDetailView<LayoverStopTemplate>>();
            // Arrival and departure depot stop templates reuse the mid-route depot stop template
            // as their first card type argument, matching the live stop registrations.
            _container.RegisterType<IExplorerDetailView<ArrivalDepotStopTemplate>, CardExplorerDetailView<MidRouteDepotStopTemplate, ArrivalDepotStopTemplate>>();
            _container.RegisterType<IExplorerDetailView<DepartureDepotStopTemplate>, CardExplorerDetailView<MidRouteDepotStopTemplate, DepartureDepotStopTemplate>>();

            // Routing (Session) Entity.
            _container.RegisterType<IEntityViewModel<DailyRoutingSession>, SessionViewModel>();
            // SessionActions is mapped twice: unnamed for aggregate-root actions, and under the
            // module Name for context menu actions. A resolve of the context-menu interface must
            // therefore supply that name.
            _container.RegisterType<IEntityListViewModel<DailyRoutingSession>, SessionListViewModel>();
            _container.RegisterType<IAggregateRootEntityActions<DailyRoutingSession>, SessionActions>();
            _container.RegisterType<IEntityContextMenuActions<DailyRoutingSession>, SessionActions>(Name);
            _container.RegisterType<IEntityView<DailyRoutingSession>, SessionEditView>();
            // The DailyRoutingSession descriptor list is registered unnamed, unlike the Route,
            // Stop and StopOrder lists, which are keyed by route type.
            _container.RegisterType<EntityPropertyDescriptorList<DailyRoutingSession>, DailyRoutingSessionPropertyDescriptorList>();

            // Routing (Session) Entity.
            _container.RegisterType<IEntityViewModel<RollingRoutingSession>, RollingSessionViewModel>();
            // RollingRoutingSession gets a full set of editor, list, lookup, export, view
            // configuration and query expression registrations, several of them generic
            // infrastructure types closed over this entity.
            _container.RegisterType<IEntityEditorViewModel<RollingRoutingSession>, EntityEditorViewModel<RollingRoutingSession>>();
            _container.RegisterType<IEntityView<RollingRoutingSession>, RollingSessionEditView>();
            _container.RegisterType<IEntityEditorView<RollingRoutingSession>, EntityEditorView<RollingRoutingSession>>();
            _container.RegisterType<IEntityListView<RollingRoutingSession>, RollingSessionListView>();
            _container.RegisterType<IEntityListViewModel<RollingRoutingSession>, RollingSessionListViewModel>();
            // Rolling sessions have their own data service type here instead of the generic
            // EntityDataService used for the job-info types.
            _container.RegisterType<IEntityDataService<RollingRoutingSession>, RollingSessionDataService>();
            _container.RegisterType<IAggregateRootEntityActions<RollingRoutingSession>, RollingSessionActions>();
            // As with daily sessions, the actions class is registered unnamed for aggregate-root
            // actions and under Name for the context menu.
            _container.RegisterType<IEntityContextMenuActions<RollingRoutingSession>, RollingSessionActions>(Name);
            _container.RegisterType<EntityPropertyDescriptorList<RollingRoutingSession>, RollingRoutingSessionPropertyDescriptorList>();
            _container.RegisterType<IEntityListViewExporter<RollingRoutingSession>, EntityListViewExporter<RollingRoutingSession>>();
            _container.RegisterType<IEntityLookupViewModel<RollingRoutingSession>, RollingSessionLookupViewModel>();
            _container.RegisterType<IEntityViewConfigurationView<RollingRoutingSession>, EntityViewConfigurationView<RollingRoutingSession>>();
            _container.RegisterType<IEntityViewConfigurationViewModel<RollingRoutingSession>, EntityViewConfigurationViewModel<RollingRoutingSession>>();
            // The expressions, composite expression and query expression view models together back
            // filter editing for rolling sessions. The same trio is registered for
            // CompartmentContents and QueryRoute.
            _container.RegisterType<IExpressionsViewModel<RollingRoutingSession>, ExpressionsViewModel<RollingRoutingSession>>();
            _container.RegisterType<ICompositeExpressionViewModel<RollingRoutingSession>, CompositeExpressionViewModel<RollingRoutingSession>>();
            _container.RegisterType<IQueryExpressionViewModel<RollingRoutingSession>, QueryExpressionViewModel<RollingRoutingSession>>();

            // Passes
            _container.RegisterType<IEntityViewModel<DailyPassTemplate>, Infrastructure.Passes.ViewModels.DailyPassTemplateViewModel>();
            _container.RegisterType<IEntityView<DailyPassTemplate>, Infrastructure.Passes.Views.DailyPassTemplateEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<DailyPassTemplate>, DailyPassTemplatePropertyDescriptorList>();

            // Daily passes follow the same view model, edit view and descriptor list pattern as
            // daily pass templates.
            _container.RegisterType<IEntityViewModel<DailyPass>, Infrastructure.Passes.ViewModels.DailyPassViewModel>();
            _container.RegisterType<IEntityView<DailyPass>, Infrastructure.Passes.Views.DailyPassEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<DailyPass>, DailyPassPropertyDescriptorList>();

            // CompartmentContents gets a descriptor list and the view configuration and expression
            // view models, so its lists can be configured and filtered like rolling sessions.
            _container.RegisterType<EntityPropertyDescriptorList<CompartmentContents>, CompartmentContentsPropertyDescriptorList>();
            _container.RegisterType<IEntityViewConfigurationView<CompartmentContents>, EntityViewConfigurationView<CompartmentContents>>();
            _container.RegisterType<IEntityViewConfigurationViewModel<CompartmentContents>, EntityViewConfigurationViewModel<CompartmentContents>>();
            _container.RegisterType<IExpressionsViewModel<CompartmentContents>, ExpressionsViewModel<CompartmentContents>>();
            _container.RegisterType<ICompositeExpressionViewModel<CompartmentContents>, CompositeExpressionViewModel<CompartmentContents>>();
            _container.RegisterType<IQueryExpressionViewModel<CompartmentContents>, QueryExpressionViewModel<CompartmentContents>>();

            // CompartmentContents uses its own toolbar, toolbar view model and manifest context
            // menu actions instead of the generic ones.
            _container.RegisterType<IEntityToolbar<CompartmentContents>, CompartmentContentsToolbar>();
            _container.RegisterType<IEntityToolbarViewModel<CompartmentContents>, CompartmentContentsToolbarViewModel>();
            // Registered for the manifest context menu interface, not the entity context menu
            // interface that the session actions use.
            _container.RegisterType<IManifestContextMenuActions<CompartmentContents>, CompartmentContentsContextMenuActions>();

            // The explorer view name "CompartmentDetails" matches the named Route detail view
            // registered earlier, so the two can be resolved as a pair by that name.
            _container.RegisterType<ExplorerView<Route>, CompartmentContentsExplorerView>("CompartmentDetails");

            // PassDataService is also mapped to IPassDataService. Both mappings are transient, so
            // resolving each interface yields a separate instance.
            _container.RegisterType<IEntityDataService<DailyPass>, PassDataService>();
            _container.RegisterType<IEntityDataService<Pass>, EntityDataService<Pass>>();
            // PassTemplateDataService likewise serves both IPassTemplateDataService and the
            // DailyPassTemplate data service, while the base Pass and PassTemplate types use the
            // generic service.
            _container.RegisterType<IEntityDataService<DailyPassTemplate>, PassTemplateDataService>();
            _container.RegisterType<IEntityDataService<PassTemplate>, EntityDataService<PassTemplate>>();

            // Persistence - Settings
            base.RegisterSettings<PassesPersistableSettings>();

            // Pass Non-Entity
            _container.RegisterType<DailyPassAttributesViewModel, DailyPassAttributesViewModel>();
            // PassFilterOrder is not an entity view, yet it gets the same expression view model
            // trio so pass filters can be built from query expressions.
            _container.RegisterType<IExpressionsViewModel<PassFilterOrder>, ExpressionsViewModel<PassFilterOrder>>();
            // Uses a pass-specific query expression view model in place of the generic
            // QueryExpressionViewModel used for the other types.
            _container.RegisterType<IQueryExpressionViewModel<PassFilterOrder>, PassFilterOrderQueryExpressionViewModel<PassFilterOrder>>();
            _container.RegisterType<ICompositeExpressionViewModel<PassFilterOrder>, CompositeExpressionViewModel<PassFilterOrder>>();
            _container.RegisterType<EntityPropertyDescriptorList<PassFilterOrder>, PassFilterOrderPropertyDescriptorList>();
            // The depot equipment quantity view models and views are registered for pass
            // attributes and routing session resources.
            _container.RegisterType<IPassAttributesDepotEquipmentTypeQuantitiesViewModel, PassAttributesDepotEquipmentTypeQuantitiesViewModel>();
            _container.RegisterType<IDepotEquipmentTypeQuantitiesEditView, DepotEquipmentTypeQuantitiesEditView>();
            _container.RegisterType<IDepotEquipmentEditView, DepotEquipmentEditView>();
            _container.RegisterType<IRoutingSessionResourceDepotEquipmentViewModel, RoutingSessionResourceDepotEquipmentViewModel>();

            // BreakTemplate
            _container.RegisterType<IEntityViewModel<BreakTemplate>, BreakTemplateViewModel>();
            // BreakTemplate is registered as a detail entity, so it gets a detail list view model
            // and no list view or data service here.
            _container.RegisterType<IEntityView<BreakTemplate>, BreakTemplateDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<BreakTemplate>, BreakTemplatePropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<BreakTemplate>, EntityDetailListViewModel<BreakTemplate>>();

            // Passes - Non-Entity
            _container.RegisterType<DailyRoutingGoalsViewModel, DailyRoutingGoalsViewModel>();
            // Concrete view models are mapped to themselves so the container can build them with
            // injected dependencies.
            _container.RegisterType<ReloadOptionsViewModel, ReloadOptionsViewModel>();
            _container.RegisterType<PassAttributesFiltersViewModel, PassAttributesFiltersViewModel>();
            _container.RegisterType<PassAttributesAdvancedFiltersViewModel, PassAttributesAdvancedFiltersViewModel>();

            // Plot Info
            _container.RegisterType<EntityPlotInfoConfigurationViewModel<Route>, EntityPlotInfoConfigurationViewModel<Route>>();
            // Each plot info configuration view is paired with the generic view model for the same
            // entity type: Route, RouteTemplate and ServiceableStopTemplate.
            _container.RegisterType<PlotInfoConfigurationView<Route>, PlotInfoConfigurationView<Route>>();

            _container.RegisterType<EntityPlotInfoConfigurationViewModel<RouteTemplate>, EntityPlotInfoConfigurationViewModel<RouteTemplate>>();
            _container.RegisterType<PlotInfoConfigurationView<RouteTemplate>, PlotInfoConfigurationView<RouteTemplate>>();

            _container.RegisterType<EntityPlotInfoConfigurationViewModel<ServiceableStopTemplate>, EntityPlotInfoConfigurationViewModel<ServiceableStopTemplate>>();
            _container.RegisterType<PlotInfoConfigurationView<ServiceableStopTemplate>, PlotInfoConfigurationView<ServiceableStopTemplate>>();

            // Client Exporters
            _container.RegisterType<IEntityListViewExporter<ServiceLocation>, ServiceLocationExporter>();
            // Depot, layover and maintenance locations share the generic LocationExporter, while
            // service locations and unassigned order groups use their own exporters.
            _container.RegisterType<IEntityListViewExporter<Depot>, LocationExporter<Depot>>();
            _container.RegisterType<IEntityListViewExporter<LayoverLocation>, LocationExporter<LayoverLocation>>();
            _container.RegisterType<IEntityListViewExporter<MaintenanceLocation>, LocationExporter<MaintenanceLocation>>();
            _container.RegisterType<IEntityListViewExporter<UnassignedOrderGroup>, UnassignedOrderGroupExporter>();
        }

        /// <summary>
        /// Registers the create-routes, save-session-as, prepare-for-next-day and delete-session
        /// views, their view models and settings. The single-argument form registers a concrete
        /// type with the default transient lifetime.
        /// </summary>
        private void RegisterNonEntitySpecificInterfaces()
        {
            // Interfaces are used for the create-routes view model and view, and concrete
            // self-mappings for the save and prepare views.
            _container.RegisterType<ICreateRoutesViewModel, CreateRoutesViewModel>();
            _container.RegisterType<CreateRoutesViewSettings>();
            _container.RegisterType<ICreateRoutesView, CreateRoutesView>();
            _container.RegisterType<CreateRoutesResultsView>();
            _container.RegisterType<IRoutingResultsViewModel, RoutingResultsViewModel>();
            _container.RegisterType<IDisplayColumnsViewModel, DisplayColumnsViewModel>();
            _container.RegisterType<SaveSessionAsView, SaveSessionAsView>();
            _container.RegisterType<SaveSessionAsViewModel, SaveSessionAsViewModel>();
            _container.RegisterType<SaveSessionAsViewSettings>();
            _container.RegisterType<SessionEditViewSettings>();
            _container.RegisterType<PrepareForNextDayView, PrepareForNextDayView>();
            _container.RegisterType<PrepareForNextDayViewModel, PrepareForNextDayViewModel>();
            _container.RegisterType<SplitOrdersViewSettings>();
            _container.RegisterType<DeleteDailyRoutingSessionView, DeleteDailyRoutingSessionView>();
            _container.RegisterType<DeleteDailyRoutingSessionViewModel, DeleteDailyRoutingSessionViewModel>();
        }

        /// <summary>
        /// Registers entity action services with RegionContextLifetimeManager, plus context menu
        /// actions under the module Name for order groups, orders and daily pass templates.
        /// </summary>
        private void RegisterEntityActions()
        {
            _container.RegisterType<IEntityActionsService<UnassignedOrderGroup>, EntityActionsService<UnassignedOrderGroup>>(new RegionContextLifetimeManager());
            // UnassignedOrderGroupContextMenuActions serves both the aggregate-root and the
            // context menu interface, both under the module Name.
            _container.RegisterType<IAggregateRootEntityActions<UnassignedOrderGroup>, UnassignedOrderGroupContextMenuActions>(Name);
            _container.RegisterType<IEntityContextMenuActions<UnassignedOrderGroup>, UnassignedOrderGroupContextMenuActions>(Name);

            _container.RegisterType<IEntityContextMenuActions<Order>, OrderContextMenuActions>(Name);

            _container.RegisterType<IEntityActionsService<ServiceLocation>, EntityActionsService<ServiceLocation>>(new RegionContextLifetimeManager());
            _container.RegisterType<IEntityActionsService<MaintenanceLocation>, EntityActionsService<MaintenanceLocation>>(new RegionContextLifetimeManager());

            _container.RegisterType<IEntityActionsService<RollingRoutingSession>, EntityActionsService<RollingRoutingSession>>(new RegionContextLifetimeManager());

            _container.RegisterType<IEntityContextMenuActions<DailyPassTemplate>, DailyPassTemplateContextMenuActions>(Name);

            _container.RegisterType<IEntityActionsService<CompartmentContents>, EntityActionsService<CompartmentContents>>(new RegionContextLifetimeManager());

            // DailyOrderContainer is the only entity in this method that uses a specialised
            // actions service rather than the generic EntityActionsService.
            _container.RegisterType<IEntityActionsService<DailyOrderContainer>, DailyOrderContainerActionsService>(new RegionContextLifetimeManager());
        }

        /// <summary>
        /// Builds the Routing menu and toolbar. Whether the user has rolling-horizon routing
        /// decides which planning entries and session list entries appear, and a purchased feature
        /// flag decides whether the compartment details entry appears.
        /// </summary>
        private void AddMenuItems()
        {
            // The toolbar and menu are made visible before any entries are added to them.
            _applicationCommandManager.RoutingToolbar.Visible = true;

            IApplicationMenuItem menu = _applicationCommandManager.RoutingMenu;
            menu.Visible = true;

            // With rolling-horizon routing, the planning entries use delegate commands whose
            // handlers first switch the current session to the right kind. Without it, plain
            // open-view commands are used that leave the current session unchanged.
            if (UserPermissions.HasRollingHorizonRouting)
            {
                // Opens the route plan manifest after making sure a non-rolling daily session is
                // current.
                _applicationCommandManager.AddMenuItem(
                    parentMenu: menu, 
                    identifier: "Daily_Route_Planning",
                    title: ProjectResources.Routing_Menu_Daily_Route_Planning_Title,
                    icon: RouteType.DailyRoutePlan.ToLocalizedImage(), 
                    command: new DelegateCommandEx(OpenDailyRoutePlanManifestViewExecute, OpenDailyRoutePlanManifestViewCanExecute, true), 
                    createToolbarItem: true,
                    toolbarItemHint: ProjectResources.Routing_Menu_Daily_Route_Planning_Hint);

                // Opens the "my route plan" manifest, with the same session switching as the daily
                // plan entry.
                _applicationCommandManager.AddMenuItem(
                    parentMenu: menu,
                    identifier: "Daily_Router",
                    title: ProjectResources.Routing_Menu_Daily_Router_Title,
                    icon: RouteType.Router.ToLocalizedImage(),
                    command: new DelegateCommandEx(OpenDailyMyRoutePlanManifestViewExecute, OpenDailyMyRoutePlanManifestViewCanExecute, true),
                    createToolbarItem: true,
                    toolbarItemHint: ProjectResources.Routing_Menu_Daily_Router_Hint);

                // Opens the route plan manifest for a rolling session. The handler aborts with a
                // message when no rolling session is found.
                _applicationCommandManager.AddMenuItem(
                    parentMenu: menu,
                    identifier: "Rolling_Horizon_Planning",
                    title: ProjectResources.Routing_Menu_Rolling_Horizon_Planning_Title,
                    icon: ProjectResources.RollingHorizonPlanIcon,
                    command: new DelegateCommandEx(OpenRollingRoutePlanManifestViewExecute, OpenRollingRoutePlanManifestViewCanExecute, true),
                    createToolbarItem: true,
                    toolbarItemHint: ProjectResources.Routing_Menu_Rolling_Horizon_Planning_Hint);
            }
            else
            {
                // Both entries go through the helper, which looks up their titles and hints from
                // resources built from the given names.
                CreateManifestExplorerMenuItem(
                    parentMenu: menu,
                    name: "Route_Planning",
                    icon: RouteType.DailyRoutePlan.ToLocalizedImage(),
                    viewType: typeof(RoutePlanManifestView));

                CreateManifestExplorerMenuItem(
                    parentMenu: menu,
                    name: "Router",
                    icon: RouteType.Router.ToLocalizedImage(),
                    viewType: typeof(MyRoutePlanManifestView));
            }

            // Route templates appear for every user and start a new menu group.
            CreateManifestExplorerMenuItem(
                parentMenu: menu,
                name: "RouteTemplates",
                icon: RouteTemplateSet.EntityTypeAttributes.IconImageSmall, 
                viewType: typeof(RouteTemplateManifestView),
                startsNewGroup: true);

            // Positional arguments: parent menu, identifier, title, icon, command, create-toolbar
            // flag, and the Ctrl+R gesture. The trailing named arguments set grouping and hint.
            _applicationCommandManager.AddMenuItem(
                menu,
                "CreateRoutes",
                ProjectResources.CreateRoutesTitle,
                ProjectResources.RoutingItemsIcon,
                new DelegateCommandEx(OpenCreateRoutesViewExecute, OpenCreateRoutesViewCanExecute, true),
                true,
                new KeyGesture(Key.R, ModifierKeys.Control),
                startsNewGroup: true,
                toolbarItemHint: ProjectResources.Routing_Menu_CreateRoutes_Hint);

            // Checked again so that the session list entries match the planning entries chosen
            // above.
            if (UserPermissions.HasRollingHorizonRouting)
            {
                // Rolling-horizon users get separate list entries for daily and rolling sessions,
                // each with its own hint.
                _applicationCommandManager.AddEntityListViewMenuItem<DailyRoutingSession>(
                    parentMenu: menu,
                    createToolbarItem: true,
                    viewType: typeof(IEntityListView<DailyRoutingSession>),
                    startsNewGroup: true,
                    toolbarItemHint: ProjectResources.Routing_Menu_DailyRoutingSessions_Hint);

                _applicationCommandManager.AddEntityListViewMenuItem<RollingRoutingSession>(
                    parentMenu: menu,
                    createToolbarItem: true,
                    viewType: typeof(IEntityListView<RollingRoutingSession>),
                    toolbarItemHint: ProjectResources.Routing_Menu_RollingRoutingSessions_Hint);
            }
            else
            {
                // Users without rolling-horizon routing get a single session list, labelled with
                // the general routing sessions hint, plus Prepare For Next Day.
                _applicationCommandManager.AddEntityListViewMenuItem<DailyRoutingSession>(
                    parentMenu: menu,
                    createToolbarItem: true,
                    viewType: typeof(IEntityListView<DailyRoutingSession>),
                    startsNewGroup: true,
                    toolbarItemHint: ProjectResources.Routing_Menu_RoutingSessions_Hint);

                // Prepare For Next Day is bound to Ctrl+Alt+P. Its DelegateCommandEx is created
                // with false as the third argument, as the session fleet command is, while the
                // planning and create-routes commands pass true.
                _applicationCommandManager.AddMenuItem(
                    menu,
                    "PrepareForNextDay", 
                    ProjectResources.PrepareForNextDayTitle,
                    Infrastructure.Core.Resources.ProjectResources.PrepareForNextDay,
                    new DelegateCommandEx(PrepareForNextDayExecute, PrepareForNextDayCanExecute, false),
                    true,
                    new KeyGesture(Key.P, ModifierKeys.Alt | ModifierKeys.Control),
                    toolbarItemHint: ProjectResources.Routing_Menu_CreateRoutes_Hint);
            }

           // The session fleet entry is added in every permission case.
           CreateAndAddSessionFleetMenuItem(menu);

            // Pass templates appear for every user and start a new group.
            _applicationCommandManager.AddEntityListViewMenuItem<DailyPassTemplate>(
                parentMenu: menu,
                createToolbarItem: true,
                viewType: typeof(IEntityListView<DailyPassTemplate>),
                startsNewGroup: true,
                toolbarItemHint: ProjectResources.Routing_Menu_PassTemplates_Hint);

            // The compartment details entry is added only when the user's purchased extended
            // features include PostDispatchApex.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.PostDispatchApex))
            {
                // Create explorer menu item for Compartment Details
                CreateManifestExplorerMenuItem(
                    parentMenu: menu,
                    name: "CompartmentDetails",
                    icon: ProjectResources.CompartmentDetailsIcon,
                    viewType: typeof(CompartmentDetailsView), 
                    parameter: null,
                    startsNewGroup: true);
            }
        }

        /// <summary>
        /// Adds the session fleet entry as a new group with a toolbar item. Whether it is enabled
        /// comes from OpenSessionFleetViewCanExecute.
        /// </summary>
        private void CreateAndAddSessionFleetMenuItem(IApplicationMenuItem routingMenu)
        {
            _applicationCommandManager.AddMenuItem(
                parentMenu: routingMenu,
                identifier: "SessionFleet",
                title: ProjectResources.Routing_Menu_SessionFleet_Title,
                icon: ProjectResources.SessionFleetIcon,
                command: new DelegateCommandEx(OpenSessionFleetViewExecute, OpenSessionFleetViewCanExecute, false),
                createToolbarItem: true,
                startsNewGroup: true,
                toolbarItemHint: ProjectResources.Routing_Menu_SessionFleet_Hint);
        }

        /// <summary>
        /// Builds resource keys from the given name. For example, "Router" gives the menu key
        /// "Routing_Menu_Router", the title key "Routing_Menu_Router_Title" and the hint key
        /// "Routing_Menu_Router_Hint". It then adds an entry that opens viewType in the workspace
        /// region.
        /// </summary>
        private void CreateManifestExplorerMenuItem(IApplicationMenuItem parentMenu, string name, Bitmap icon, Type viewType, object parameter = null, bool startsNewGroup = false)
        {
            // Create menu item name.
            string menuItemKey = string.Format("Routing_Menu_{0}", name);

            // Create menu item header.
            string titleKey = string.Format("{0}_Title", menuItemKey);
            // GetObject followed by "as string" gives null if the resource is missing or is not a
            // string. The null header is passed on as is.
            string header = ProjectResources.ResourceManager.GetObject(titleKey) as string;

            // Create menu item hint.
            string hint = ProjectResources.ResourceManager.GetString(string.Format("Routing_Menu_{0}_Hint", name));

            // Create open-view command.
            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            // The command is set up once, when the menu is built, and is reused on every click.
            // Its view type and parameter are therefore fixed for that entry.
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = viewType;
            openViewCommand.OpenViewParameter = parameter;

            // Create and add the menu item.
            _applicationCommandManager.AddMenuItem(parentMenu, menuItemKey, header, icon, openViewCommand, true, null, startsNewGroup, hint);
        }

        #region Create Routes View

        /// <summary>
        /// Always true, so Create Routes is always enabled.
        /// </summary>
        private bool OpenCreateRoutesViewCanExecute()
        {
            return true;
        }

        /// <summary>
        /// A fresh open-view command is resolved on every click and executed with a null parameter.
        /// </summary>
        private void OpenCreateRoutesViewExecute()
        {
            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(CreateRoutesView);
            openViewCommand.Execute(null);
        }

        #endregion

        #region Daily Route Plan Manifest View

        /// <summary>
        /// Always enabled. The work of getting a suitable session happens in the execute handler.
        /// </summary>
        private bool OpenDailyRoutePlanManifestViewCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Makes a daily session current when there is no context, no session, or a rolling
        /// session. A daily session that is already current is kept.
        /// </summary>
        private void OpenDailyRoutePlanManifestViewExecute()
        {
            // If the user has opened other session, set as current session to daily
            if (RoutingSessionContext.Current == null ||
                RoutingSessionContext.Current.Session == null ||
                RoutingSessionContext.Current.Session.IsRollingSession)
            {
                // The initial daily session from the data service becomes the current session
                // before the view opens.
                DailyRoutingSession dailyRoutingSession = _container.Resolve<IRoutingSessionDataService>().GetInitialDailyRoutingSession();
                _container.Resolve<IRoutingSessionContextService>().ChangeSession(dailyRoutingSession);
            }

            // The view opens after any session switch, so it shows whatever session is current at
            // that moment.
            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(RoutePlanManifestView);
            openViewCommand.Execute(null);
        }
        #endregion

        #region Daily My Route Plan Manifest View

        private bool OpenDailyMyRoutePlanManifestViewCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Works the same way as the daily route plan handler but opens MyRoutePlanManifestView.
        /// </summary>
        private void OpenDailyMyRoutePlanManifestViewExecute()
        {
            // If the user has opened other session, set as current session to daily.
            if (RoutingSessionContext.Current == null ||
                RoutingSessionContext.Current.Session == null ||
                RoutingSessionContext.Current.Session.IsRollingSession)
            {
                // The same session switch as the daily route plan handler.
                DailyRoutingSession dailyRoutingSession = _container.Resolve<IRoutingSessionDataService>().GetInitialDailyRoutingSession();
                _container.Resolve<IRoutingSessionContextService>().ChangeSession(dailyRoutingSession);
            }

            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(MyRoutePlanManifestView);
            openViewCommand.Execute(null);
        }
        #endregion

        #region Rolling Route Plan Manifest View

        private bool OpenRollingRoutePlanManifestViewCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Makes a rolling session current when there is no context, no session, or a non-rolling
        /// session. A rolling session that is already current is kept.
        /// </summary>
        private void OpenRollingRoutePlanManifestViewExecute()
        {
            // If the user has opened other session, set as current session to rolling session.
            if (RoutingSessionContext.Current == null ||
                RoutingSessionContext.Current.Session == null ||
                !RoutingSessionContext.Current.Session.IsRollingSession)
            {
                // Rolling sessions come back typed as DailyRoutingSession and are told apart by
                // IsRollingSession, which is also what the checks above test.
                DailyRoutingSession rollingRoutingSession = _container.Resolve<IRoutingSessionDataService>().GetInitialRollingRoutingSession();

                // If no rolling session exists, the user sees a message and the method returns
                // before the view opens, so the current session stays as it was.
                if (rollingRoutingSession != null)
                {
                    _container.Resolve<IRoutingSessionContextService>().ChangeSession(rollingRoutingSession);
                }
                else
                {
                    _container.Resolve<IUserMessageService>().ShowMessage(ProjectResources.NoRollingSessionsFoundMessage, ProjectResources.NoRollingSessionsFoundTitle);
                    return;    
                }
            }

            // Rolling planning opens the same RoutePlanManifestView as daily planning. The session
            // made current above decides what it shows.
            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(RoutePlanManifestView);
            openViewCommand.Execute(null);
        }
        #endregion

        #region Session Fleet View

        /// <summary>
        /// Enabled only when the status view model exists, its current session type is
        /// DailyRoutingSession, and a routing session is current.
        /// </summary>
        private bool OpenSessionFleetViewCanExecute()
        {
            return _applicationStatusService?.ViewModel != null && 
                   _applicationStatusService.ViewModel.CurrentSessionType == typeof(DailyRoutingSession) && 
                   RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null;
        }

        private void OpenSessionFleetViewExecute()
        {
            // Runs when the resource view model raises SaveSessionResource. It turns on
            // UseSessionResource for the current session, lets the view model write its data into
            // the session, and saves that one session through a one-item list. A sender of any
            // other type is ignored.
            void SaveSessionResourceHandler(object sender)
            {
                RoutingSessionResourceViewModel resourceViewModel = sender as RoutingSessionResourceViewModel;

                if (resourceViewModel == null)
                {
                    return;
                }

                DailyRoutingSession currentSession = RoutingSessionContext.Current.Session;
                currentSession.UseSessionResource = true;
                resourceViewModel.Prepare(currentSession);
                _container.Resolve<IRoutingSessionDataService>().Update(new List<DailyRoutingSession> { currentSession });
            }

            // Becomes true only when the session did not yet use session resources and the user
            // agreed to enable them. The view model then starts out with unsaved changes.
            bool hasUnsavedChanges = false;

            DailyRoutingSession session = RoutingSessionContext.Current?.Session;

            // Checked again here because execution does not go through CanExecute.
            if (session == null)
            {
                return;
            }

            // If the session does not use session resources yet, the user is asked first.
            // Answering No leaves the session untouched and opens nothing.
            if (!session.UseSessionResource)
            {
                if (_container.Resolve<IUserMessageService>().AskQuestion(
                    string.Format(
                        ProjectResources.EnableSessionFleetQuestion, 
                        EntityDescriber.Describe(session, false)),
                    ProjectResources.EnableSessionFleetMessageBoxTitle,
                    MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }

                hasUnsavedChanges = true;
            }

            // The view and view model are resolved separately and wired together here, with the
            // view model filled from the session in read-write order before the view is shown.
            RoutingSessionResourceDepotEquipmentView view = _container.Resolve<RoutingSessionResourceDepotEquipmentView>();
            RoutingSessionResourceViewModel viewModel = _container.Resolve<RoutingSessionResourceViewModel>();
            viewModel.Populate(session, false);
            viewModel.HasUnsavedChanges = hasUnsavedChanges;
            // The save handler is attached before the view is added to the region.
            viewModel.SaveSessionResource += SaveSessionResourceHandler;

            view.ViewModel = viewModel;

            // The handler stays subscribed only while RegionTool.AddView runs. The finally block
            // removes it whether AddView returns or throws, so SaveSessionResource events raised
            // after that point do not reach this handler.
            try
            {
                RegionTool.AddView(view);
            }
            finally
            {
                viewModel.SaveSessionResource -= SaveSessionResourceHandler;
            }
        }

        #endregion

        #region PrepareForNextDay

        /// <summary>
        /// Requires a current session with more than one time unit. For example, NumberOfTimeUnits
        /// 1 disables the command, and 2 enables it.
        /// </summary>
        private bool PrepareForNextDayCanExecute()
        {
            return RoutingSessionContext.Current != null &&
                   RoutingSessionContext.Current.Session != null &&
                   RoutingSessionContext.Current.Session.NumberOfTimeUnits > 1;
        }

        /// <summary>
        /// Checks only that a session is current, not the time-unit count that CanExecute uses.
        /// </summary>
        private void PrepareForNextDayExecute()
        {
            if (RoutingSessionContext.Current == null || RoutingSessionContext.Current.Session == null)
            {
                return;
            }

            // The view's view model is filled with the current session before the view is added to
            // the region.
            PrepareForNextDayView view = _container.Resolve<PrepareForNextDayView>();
            view.ViewModel.Populate(RoutingSessionContext.Current.Session);
            RegionTool.AddView(view);
        }
        #endregion

        /// <summary>
        /// Registers descriptor lists as named mappings whose names come from
        /// RouteType.ToGuidKey(), so a consumer picks the list that matches a route's type by name.
        /// </summary>
        private void RegisterEntityPropertyDescriptorLists()
        {
            // Route
            _container.RegisterType<EntityPropertyDescriptorList<Route>, PlanActiveRoutePropertyDescriptorList>(RouteType.PlanActive.ToGuidKey());
            // DailyRoutePlan and Regular routes share RoutePropertyDescriptorList. SpeedAssign
            // uses its own key constant instead of a route type key.
            _container.RegisterType<EntityPropertyDescriptorList<Route>, PlanBuiltRoutePropertyDescriptorList>(RouteType.PlanBuilt.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, RouterRoutePropertyDescriptorList>(RouteType.Router.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, RoutePropertyDescriptorList>(RouteType.DailyRoutePlan.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, RoutePropertyDescriptorList>(RouteType.Regular.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, DispatchedRoutePropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Route>, SpeedAssignRoutePropertyDescriptorList>(SpeedAssignRoutePropertyDescriptorList.SpeedAssignKey);
            // QueryRoute has a single unnamed descriptor list.
            _container.RegisterType<EntityPropertyDescriptorList<QueryRoute>, QueryRoutePropertyDescriptorList>();

            // Stop
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, PlanActiveStopPropertyDescriptorList>(RouteType.PlanActive.ToGuidKey());
            // For Stop, the Router, DailyRoutePlan and Dispatch keys all map to
            // RouterStopPropertyDescriptorList. There is no Regular key for Stop.
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, PlanBuiltStopPropertyDescriptorList>(RouteType.PlanBuilt.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, RouterStopPropertyDescriptorList>(RouteType.Router.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, RouterStopPropertyDescriptorList>(RouteType.DailyRoutePlan.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<Stop>, RouterStopPropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());

            // StopOrder
            _container.RegisterType<EntityPropertyDescriptorList<StopOrder>, PlanActiveStopOrderPropertyDescriptorList>(RouteType.PlanActive.ToGuidKey());
            // StopOrder follows the same key pattern as Stop, with Router, DailyRoutePlan and
            // Dispatch sharing the Router list.
            _container.RegisterType<EntityPropertyDescriptorList<StopOrder>, PlanBuiltStopOrderPropertyDescriptorList>(RouteType.PlanBuilt.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopOrder>, RouterStopOrderPropertyDescriptorList>(RouteType.Router.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopOrder>, RouterStopOrderPropertyDescriptorList>(RouteType.DailyRoutePlan.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopOrder>, RouterStopOrderPropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());

            // StopActionLineItemQuantities
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, PlanActiveLineItemPropertyDescriptorList>(RouteType.PlanActive.ToGuidKey());
            // Line item quantities use the same five keys, again with Router, DailyRoutePlan and
            // Dispatch sharing the Router list.
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, PlanBuiltLineItemPropertyDescriptorList>(RouteType.PlanBuilt.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, RouterLineItemPropertyDescriptorList>(RouteType.Router.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, RouterLineItemPropertyDescriptorList>(RouteType.DailyRoutePlan.ToGuidKey());
            _container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, RouterLineItemPropertyDescriptorList>(RouteType.Dispatch.ToGuidKey());
        }

        /// <summary>
        /// Registers the generic view configuration and expression view models for QueryRoute, then
        /// asks ViewConfigurationTool to register a query-route view configuration for each of
        /// seven route types.
        /// </summary>
        private void RegisterQueryRouteViewConfigurations()
        {
            _container.RegisterType<IEntityViewConfigurationView<QueryRoute>, EntityViewConfigurationView<QueryRoute>>();
            _container.RegisterType<IEntityViewConfigurationViewModel<QueryRoute>, EntityViewConfigurationViewModel<QueryRoute>>();
            _container.RegisterType<IExpressionsViewModel<QueryRoute>, ExpressionsViewModel<QueryRoute>>();
            _container.RegisterType<IExpressionsViewModel<QueryRoute>, ExpressionsViewModel<QueryRoute>>();
            _container.RegisterType<ICompositeExpressionViewModel<QueryRoute>, CompositeExpressionViewModel<QueryRoute>>();
            _container.RegisterType<IQueryExpressionViewModel<QueryRoute>, QueryExpressionViewModel<QueryRoute>>();

            // The route types listed here are Regular, PlanActive, DailyRoutePlan, PlanBuilt,
            // Router, DispatchBuilt and Speedy, each registered through the same tool call.
            ViewConfigurationTool.RegisterQueryRouteViewConfiguration(_container, RouteType.Regular);
            ViewConfigurationTool.RegisterQueryRouteViewConfiguration(_container, RouteType.PlanActive);
            ViewConfigurationTool.RegisterQueryRouteViewConfiguration(_container, RouteType.DailyRoutePlan);
            ViewConfigurationTool.RegisterQueryRouteViewConfiguration(_container, RouteType.PlanBuilt);
            ViewConfigurationTool.RegisterQueryRouteViewConfiguration(_container, RouteType.Router);
            ViewConfigurationTool.RegisterQueryRouteViewConfiguration(_container, RouteType.DispatchBuilt);
            ViewConfigurationTool.RegisterQueryRouteViewConfiguration(_container, RouteType.Speedy);
        }

        #endregion
    }
}
